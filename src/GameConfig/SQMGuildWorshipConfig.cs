/*
 * Holds one record of nine 32-bit integers and moves it between the object and byte buffers
 * through pack, unpack and load, with visualize rendering it as labelled text. Each byte[]
 * overload validates the buffer, wraps it in a TDR buffer and calls the overload that does the
 * work. Every path handles the fields in one fixed order and returns the first non-success code it
 * meets. With no variable-length field, pack and unpack share a flat layout of nine 4-byte values,
 * and load reads the same sequence after calling disableEndian on the buffer.
 */
namespace GameConfig
{
	/// <summary>
	/// Fields are public and are the only state; the order they are written in pack is the order
	/// unpack and load must read.
	/// </summary>
	public class SQMGuildWorshipConfig : tsf4g_csharp_interface
	{
		/// <summary>
		/// The constructor allocates nothing, so every field starts at 0 until unpack or load fills
		/// it.
		/// </summary>
		public  SQMGuildWorshipConfig()
			{
			}
		/// <summary>
		/// Both versions are 1, so any cutVer given to pack, unpack or load becomes 1, and all nine
		/// fields are always handled.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		/**
		*@in cutVer, the version that determine which fields to be packed
		*/
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer,int size, ref int usedSize, uint cutVer)
		{
			// A null or empty buffer, or a size beyond the array length, is refused before a
			// TdrWriteBuf is created.
			if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);//刷新缓冲区长度和指针
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf,cutVer);
			// buffer and usedSize change only on success; on failure the caller's usedSize keeps
			// whatever it held.
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		} 
		/**
		*@in cutVer, the version that determine which fields to be packed
		*/
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// cutVer 0 means the current version, as does any value above CURRVERSION, so 0 and 3
			// both become 1.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Each value takes one writeInt32 call, so the full record is 9 × 4 = 36 bytes; the
			// first write that fails ends pack with that code, and the byte[] overload then
			// reports no used size.
			iRet = destBuf.writeInt32(iIId);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(iINeedVip);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(iICostType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(iICostAmount);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(iIGetType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(iIGetAmount);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(iIWorshipedCoinAmt);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(iIGetGuildBadgeAmt);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// This is the last field written; a field added after it must also be added at the
			// same position in unpack, load and visualize to keep the layouts matched.
			iRet = destBuf.writeInt32(iIWorshipedBadgeAmt);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		/**
		*@in cutVer, the version that determine which fields to be unpacked
		*/
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer,int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size) ;
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf,cutVer);
			// usedSize is assigned even after a failure, showing how many bytes were read before
			// it; for a complete record it is 36.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		/**
		*@in cutVer, the version that determine which fields to be unpacked
		*/
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			// Version handling matches pack: 0 or anything above 1 becomes 1, which passes the
			// BASEVERSION check.
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if ( cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Reads mirror pack exactly: a buffer shorter than 36 bytes fails at the first integer
			// that does not fit, and the fields read before it keep their new values.
			iRet = srcBuf.readInt32( ref iIId);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32( ref iINeedVip);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32( ref iICostType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32( ref iICostAmount);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32( ref iIGetType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32( ref iIGetAmount);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32( ref iIWorshipedCoinAmt);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32( ref iIGetGuildBadgeAmt);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32( ref iIWorshipedBadgeAmt);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;	
		}
		/**
		*@in cutVer, the version that determine which fields to be loaded
		*/
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer,int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf,cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		} 
		/**
		*@in cutVer, the version that determine which fields to be loaded
		*/
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref  tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian is applied before the first read; apart from this call, load reads
			// exactly the same nine fields in the same order as unpack.
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if ( cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// Every read stops load at the first failure, so a short buffer leaves the earlier
			// fields updated and the later ones as they were.
			iRet = srcBuf.readInt32( ref iIId);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32( ref iINeedVip);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32( ref iICostType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32( ref iICostAmount);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32( ref iIGetType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32( ref iIGetAmount);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32( ref iIWorshipedCoinAmt);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32( ref iIGetGuildBadgeAmt);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32( ref iIWorshipedBadgeAmt);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;	
		}
		/**
		*@out buffer, save the visualization results
		*@separator  used to separate the fileds.
		*/
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf(); 
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			// The rendered text is returned even when a field fails to print, and then holds only
			// the fields printed before the failure.
			buffer = destBuf.getVisualBuf();
			return iRet;
		} 
		/**
		*@separator  used to separate the fileds.
		*@out destBuf, save the visualization results
		*/
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// Each field prints with its bracketed name and the {0:d} decimal format at the given
			// indent and separator, in the same order as pack.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent,separator,  "[iIId]", "{0:d}",this.iIId);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{ 
				return iRet; 
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent,separator,  "[iINeedVip]", "{0:d}",this.iINeedVip);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{ 
				return iRet; 
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent,separator,  "[iICostType]", "{0:d}",this.iICostType);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{ 
				return iRet; 
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent,separator,  "[iICostAmount]", "{0:d}",this.iICostAmount);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{ 
				return iRet; 
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent,separator,  "[iIGetType]", "{0:d}",this.iIGetType);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{ 
				return iRet; 
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent,separator,  "[iIGetAmount]", "{0:d}",this.iIGetAmount);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{ 
				return iRet; 
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent,separator,  "[iIWorshipedCoinAmt]", "{0:d}",this.iIWorshipedCoinAmt);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{ 
				return iRet; 
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent,separator,  "[iIGetGuildBadgeAmt]", "{0:d}",this.iIGetGuildBadgeAmt);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{ 
				return iRet; 
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent,separator,  "[iIWorshipedBadgeAmt]", "{0:d}",this.iIWorshipedBadgeAmt);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{ 
				return iRet; 
			}
			return iRet;
		} 
		/**
		*@out sizeInfo, save the variable length information.
		*/
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer,int size, ref uint sizeInfo)
		{
			// Checks the array length against zero and against size before wrapping it; the result
			// then comes from the overload below.
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		} 
		/**
		*@out sizeInfo, save the variable length information.
		*/
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf,ref uint sizeInfo)
		{
			// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input and leaves sizeInfo unchanged.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		/// <summary>
		/// iIId fills the first 4 bytes of every packed or loaded record.
		/// </summary>
		public int iIId;
		public int iINeedVip;
		public int iICostType;
		public int iICostAmount;
		public int iIGetType;
		public int iIGetAmount;
		public int iIWorshipedCoinAmt;
		public int iIGetGuildBadgeAmt;
		public int iIWorshipedBadgeAmt;
	}
}
