/*
 * Holds four 32-bit integers (a player level, the experience to the next level, an experience
 * award and an energy amount) and converts them to and from byte buffers through tsf4g_tdr_csharp.
 * The byte-array pack, unpack and load overloads check the array, wrap it in a TdrWriteBuf or
 * TdrReadBuf, and call the stream overloads. Those handle the four fields in declaration order and
 * return the first error code. Load reads the same sequence as unpack, after calling disableEndian
 * on the reader.
 */
using System;

namespace GameConfig
{
	public class QMPlayerExpConfig : tsf4g_csharp_interface
	{
		//玩家等级
		public Int32	iPlayer_level;
		//升级所需经验
		public Int32	iPlayer_level_up_exp;
		//通关VCS可以获得的经验
		public Int32	iPve_get_experienc;
		//每日领取免费体力数量
		public Int32	iSend_energy;
		/// <summary>
		/// All four fields are value types starting at 0, so there is nothing to set up.
		/// </summary>
		public QMPlayerExpConfig()
		{
		}
	
		/// <summary>
		/// cutVer 0, or above CURRVERSION, is clamped to CURRVERSION, and below BASEVERSION it is
		/// refused. With both at 1, every accepted call runs as version 1.
		/// </summary>
		public static readonly UInt32 BASEVERSION = 1;
		public static readonly UInt32 CURRVERSION = 1;
	
		/// <summary>
		/// Reports success and leaves all fields unchanged.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		
		}
	
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(
				ref Byte[] 	buffer, int size, 
				ref int usedSize, UInt32 cutVer)
		{
			// A null or empty array, or a size larger than the array, fails before any byte is
			// written.
			if( buffer == null || 
				0 == buffer.GetLength(0) || 
				size > buffer.GetLength(0) )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			// The caller's buffer and usedSize change only on success, taking the writer's start
			// buffer and byte count.
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{		
				buffer = destBuf.getBeginPtr();				
		
				usedSize = destBuf.getUsedSize();				
			}
		
			return iRet;
		}
	
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(
				ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, 
				UInt32 cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;	
		
			if( 0==cutVer || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}
		
			if( BASEVERSION > cutVer )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
		
		
			// Write order is the wire order. unpack and load read in this same sequence, so all
			// three must change together.
			iRet = destBuf.writeInt32(iPlayer_level);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
		
			iRet = destBuf.writeInt32(iPlayer_level_up_exp);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
		
			iRet = destBuf.writeInt32(iPve_get_experienc);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
		
			iRet = destBuf.writeInt32(iSend_energy);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
		
			return iRet; 
		}	
	
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(
				ref Byte[] 	buffer, 
				int size, ref int usedSize, UInt32 cutVer)
		{
			if( buffer == null || 
				0 == buffer.GetLength(0) || 
				size > buffer.GetLength(0) )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
		
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		
			// Set whether or not unpack succeeded, so it shows how many bytes were consumed before
			// any failure.
			usedSize = srcBuf.getUsedSize();
		
			return iRet;
		}
	
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(
				ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
		{
		
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		
			if( 0 == cutVer || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}
		
			if( BASEVERSION > cutVer )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
		
			// Each read fills the field directly. On a short buffer, fields after the failing read
			// keep their old values.
			iRet = srcBuf.readInt32(ref iPlayer_level);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
		
			iRet = srcBuf.readInt32(ref iPlayer_level_up_exp);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
		
			iRet = srcBuf.readInt32(ref iPve_get_experienc);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
		
			iRet = srcBuf.readInt32(ref iSend_energy);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
		
			return iRet; 
		}
	
		public tsf4g_tdr_csharp.TdrError.ErrorType load(
				ref Byte[] 	buffer, int size, 
				ref int usedSize, UInt32 cutVer)
		{
			if( buffer == null || 
				0 == buffer.GetLength(0) || 
				size > buffer.GetLength(0) )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
		
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
		
			usedSize = srcBuf.getUsedSize();
		
			return iRet;
		}
	
		public tsf4g_tdr_csharp.TdrError.ErrorType load(
				ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
		{
			// The reader's disableEndian is called first; apart from that, the reads mirror
			// unpack.
			srcBuf.disableEndian();
		
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		
			if( 0 == cutVer || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}
		
			if( BASEVERSION > cutVer )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
		
			iRet = srcBuf.readInt32(ref iPlayer_level);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
		
			iRet = srcBuf.readInt32(ref iPlayer_level_up_exp);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
		
			iRet = srcBuf.readInt32(ref iPve_get_experienc);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
		
			iRet = srcBuf.readInt32(ref iSend_energy);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
		
			return iRet; 
		}	
	
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(
				ref string buffer, int indent, char separator)
		{
			// Collects the text in a new visual buffer and returns it through buffer, even if a
			// print failed part way.
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			
			buffer = destBuf.getVisualBuf();
			
			return iRet;
		}
	
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(
				ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, 
				int indent, char separator)
		{	
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		
		
			// Every field is printed as its bracketed name and a decimal value, at the caller's
			// indent and separator.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, 
												"[iPlayer_level]","{0:d}",iPlayer_level);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, 
												"[iPlayer_level_up_exp]","{0:d}",iPlayer_level_up_exp);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, 
												"[iPve_get_experienc]","{0:d}",iPve_get_experienc);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, 
												"[iSend_energy]","{0:d}",iSend_energy);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			return iRet;
		
		}
	
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(
				Byte[] 	buffer, int size, ref UInt32 sizeInfo)
		{
			// Checks the array only; the forwarded overload always returns
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO and never sets sizeInfo.
			if( 0 == buffer.GetLength(0) || 
				size > buffer.GetLength(0) )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
		
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		
			return iRet;
		}
	
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(
				tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
	
}
