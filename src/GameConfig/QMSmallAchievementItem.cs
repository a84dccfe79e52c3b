/*
 * Holds five 32-bit integers for one entry of an achievement's item list, and converts them to and
 * from bytes and text. QMAchievementConfig calls the buffer-based pack, unpack, load and visualize
 * overloads once for each of its items, so those calls work in the middle of a shared stream. The
 * byte-array overloads instead wrap a standalone array. Every path handles the fields in one
 * order: iIndex, iParam, iRewardType, iRewardID, iRewardCount. Each path stops at the first error.
 */
namespace GameConfig
{
	using tsf4g_tdr_csharp;
	
	public class QMSmallAchievementItem : tsf4g_csharp_interface
	{
		/// <summary>
		/// Both versions are 1, so any cutVer passed in, including 0 from a parent, resolves to 1
		/// here.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
	
		public static readonly uint CURRVERSION = 1;
		
		public int iIndex;
	
		public int iParam;
	
		public int iRewardType;
	
		public int iRewardID;
	
		public int iRewardCount;
	
		/// <summary>
		/// Does no initialisation and only reports success; all five fields start at zero.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		
		//! pack
		public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array, or a size beyond the array's length, before any
			// buffer is built.
			if (buffer == null || buffer.GetLength(0) == 0 || size > (buffer.GetLength(0))) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		
			TdrWriteBuf destBuf_ = new TdrWriteBuf( ref buffer, size);
		
			TdrError.ErrorType iRet = pack( ref destBuf_, cutVer);
			// The caller's buffer and usedSize change only when packing succeeds.
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf_.getBeginPtr();
				usedSize = destBuf_.getUsedSize();
			}
		
			return iRet;
		}
		
		//! pack
		public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
			if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			// This order is the wire layout shared with unpack and load. Five Int32 values make
			// each item 20 bytes, so a parent with count 3 writes 60 bytes of items.
			iRet = destBuf.writeInt32( iIndex);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			iRet = destBuf.writeInt32( iParam);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			iRet = destBuf.writeInt32( iRewardType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			iRet = destBuf.writeInt32( iRewardID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			iRet = destBuf.writeInt32( iRewardCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			return iRet;
		}
		
		
		//! unpack
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > (buffer.GetLength(0))) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		
			TdrReadBuf srcBuf_ = new TdrReadBuf( ref buffer, size);
		
			TdrError.ErrorType iRet = unpack( ref srcBuf_, cutVer);
		
			// usedSize is reported even after a failed read, giving the position where reading
			// stopped.
			usedSize = srcBuf_.getUsedSize();
		
			return iRet;
		}
		
		//! unpack
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
			if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			// A failed read returns at once: fields before it hold the new values, and fields
			// after it keep their old ones.
			iRet = srcBuf.readInt32( ref iIndex);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			iRet = srcBuf.readInt32( ref iParam);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			iRet = srcBuf.readInt32( ref iRewardType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			iRet = srcBuf.readInt32( ref iRewardID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			iRet = srcBuf.readInt32( ref iRewardCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			return iRet;
		}
		
		//! load
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > (buffer.GetLength(0))) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		
			TdrReadBuf srcBuf_ = new TdrReadBuf( ref buffer, size);
		
			TdrError.ErrorType iRet = load( ref srcBuf_, cutVer);
		
			usedSize = srcBuf_.getUsedSize();
		
			return iRet;
		}
		
		//! load
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// A parent's load calls this once per slot, so disableEndian runs on the same shared
			// stream for each of the 25 items; otherwise load matches unpack.
			srcBuf.disableEndian();
		
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
			if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			iRet = srcBuf.readInt32( ref iIndex);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			iRet = srcBuf.readInt32( ref iParam);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			iRet = srcBuf.readInt32( ref iRewardType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			iRet = srcBuf.readInt32( ref iRewardID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			iRet = srcBuf.readInt32( ref iRewardCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			return iRet;
		}
		
		
		//! visualize
		public TdrError.ErrorType visualize( ref string buffer, int indent, char separator)
		{
			TdrVisualBuf dest_ = new TdrVisualBuf();
		
			TdrError.ErrorType iRet = visualize( ref dest_, indent, separator);
			// The text is collected even when formatting fails partway, so it holds the fields
			// printed before the error.
			buffer = dest_.getVisualBuf();
		
			return iRet;
		}
		
		//! visualize
		public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Each field prints under its bracketed name in decimal, at the indent the parent
			// passed in.
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iIndex]", "{0:d}",
						iIndex);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iParam]", "{0:d}",
						iParam);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iRewardType]", "{0:d}",
						iRewardType);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iRewardID]", "{0:d}",
						iRewardID);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iRewardCount]", "{0:d}",
						iRewardCount);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > (buffer.GetLength(0))) return  TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf src = new TdrReadBuf( ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo( src, ref sizeInfo);
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// No size field exists for this item type, so the query always reports
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
			return  TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		
		}
	}
}
