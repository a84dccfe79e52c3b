/*
 * Holds four 32-bit integer settings and converts them to and from a byte stream, and to text.
 * Each byte-array entry point (pack, unpack, load) wraps the caller's array in a TdrWriteBuf or
 * TdrReadBuf and hands it to the buffer-based overload. That overload reads or writes the fields
 * in one fixed order: iRefreshCount_Min, iRefreshCount_Max, iMoneyType, iCostAmount. The version
 * argument is clamped before any field is touched. The first failing write or read returns its
 * error at once, and fields handled before it keep their new values.
 */
namespace GameConfig
{
	using tsf4g_tdr_csharp;
	
	public class BlackMarketCostConfig : tsf4g_csharp_interface
	{
		/// <summary>
		/// BASEVERSION and CURRVERSION are both 1, so after clamping every cutVer becomes 1 and the
		/// too-small check below it cannot trigger.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
	
		public static readonly uint CURRVERSION = 1;
		
		public int iRefreshCount_Min;
	
		public int iRefreshCount_Max;
	
		public int iMoneyType;
	
		public int iCostAmount;
	
		/// <summary>
		/// Does no initialisation and only reports success, so a new instance starts with all four
		/// fields at zero.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		
		//! pack
		public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array, or a size larger than the array; size, not the array
			// length, is what the write buffer is given.
			if (buffer == null || buffer.GetLength(0) == 0 || size > (buffer.GetLength(0))) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		
			TdrWriteBuf destBuf_ = new TdrWriteBuf( ref buffer, size);
		
			TdrError.ErrorType iRet = pack( ref destBuf_, cutVer);
			// buffer and usedSize are written back only on success; on failure the caller's
			// usedSize keeps its old value.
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
			// A cutVer of 0, or one above CURRVERSION, is treated as CURRVERSION; for example
			// cutVer 7 becomes 1.
			if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
			if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			// This order is the wire layout and must match unpack and load exactly: four Int32
			// values, 16 bytes in all.
			iRet = destBuf.writeInt32( iRefreshCount_Min);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			iRet = destBuf.writeInt32( iRefreshCount_Max);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			iRet = destBuf.writeInt32( iMoneyType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			iRet = destBuf.writeInt32( iCostAmount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			return iRet;
		}
		
		
		//! unpack
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > (buffer.GetLength(0))) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		
			TdrReadBuf srcBuf_ = new TdrReadBuf( ref buffer, size);
		
			TdrError.ErrorType iRet = unpack( ref srcBuf_, cutVer);
		
			// usedSize is set even when unpacking fails, so it reports the read position where the
			// read stopped.
			usedSize = srcBuf_.getUsedSize();
		
			return iRet;
		}
		
		//! unpack
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
			if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			iRet = srcBuf.readInt32( ref iRefreshCount_Min);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			iRet = srcBuf.readInt32( ref iRefreshCount_Max);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			iRet = srcBuf.readInt32( ref iMoneyType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			iRet = srcBuf.readInt32( ref iCostAmount);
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
			// load differs from unpack only by this call, which is made on the caller's own buffer
			// object, passed by ref.
			srcBuf.disableEndian();
		
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
			if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			iRet = srcBuf.readInt32( ref iRefreshCount_Min);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			iRet = srcBuf.readInt32( ref iRefreshCount_Max);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			iRet = srcBuf.readInt32( ref iMoneyType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			iRet = srcBuf.readInt32( ref iCostAmount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			return iRet;
		}
		
		
		//! visualize
		public TdrError.ErrorType visualize( ref string buffer, int indent, char separator)
		{
			TdrVisualBuf dest_ = new TdrVisualBuf();
		
			// The text is taken even if formatting failed, so the caller gets whatever was printed
			// before the failing field.
			TdrError.ErrorType iRet = visualize( ref dest_, indent, separator);
			buffer = dest_.getVisualBuf();
		
			return iRet;
		}
		
		//! visualize
		public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Each field prints with its bracketed name in decimal; the first failure skips the
			// remaining fields.
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iRefreshCount_Min]", "{0:d}",
						iRefreshCount_Min);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iRefreshCount_Max]", "{0:d}",
						iRefreshCount_Max);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iMoneyType]", "{0:d}",
						iMoneyType);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iCostAmount]", "{0:d}",
						iCostAmount);
		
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
			// This type defines no size field, so the size query always reports
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched.
			return  TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		
		}
	}
}
