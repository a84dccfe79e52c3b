/*
 * Holds one price entry of three ints and converts it to and from TDR byte buffers or a text dump.
 * The byte[] entry points check the array, wrap it, and call the TdrWriteBuf or TdrReadBuf
 * overload, which writes or reads iBuyCountMin, iBuyCountMax and iCostAmount in that fixed order
 * and stops at the first error. QMTailorRefreshConfig calls these buffer overloads once per slot
 * on its own shared buffer, so the field order here fixes the layout of every slot in its data.
 */
using tsf4g_tdr_csharp;
using ErrorType = tsf4g_tdr_csharp.TdrError.ErrorType;
namespace GameConfig
{
	public class QMTailorRefreshItemConfig : tsf4g_csharp_interface 
	{
		public int iBuyCountMin;
		public int iBuyCountMax;
		public int iCostAmount;
		public QMTailorRefreshItemConfig ()
		{
		}
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Nothing to set up; always reports success.
		/// </summary>
		public ErrorType construct()
		{
			ErrorType iRet = ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		
		public ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A null or empty array, or a size larger than the array, is rejected before a writer
			// is built.
			if(null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			ErrorType iRet = this.pack(ref destBuf, cutVer);
			if (ErrorType.TDR_NO_ERROR == iRet)
			{
				// The caller's buffer and usedSize change only when every write succeeded.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		
		public ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			ErrorType iRet = ErrorType.TDR_NO_ERROR;
			
			// cutVer 0 or above 1 becomes 1; no field depends on the version, so the value only
			// matters for the check below.
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
					
			// Field order is the wire layout: reordering these writes, or the matching reads in
			// unpack and load, makes existing data decode into the wrong fields.
			iRet = destBuf.writeInt32((iBuyCountMin));
			
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
					
			iRet = destBuf.writeInt32((iBuyCountMax));
			
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
					
			iRet = destBuf.writeInt32((iCostAmount));
			
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			return iRet;
		}
		
		public ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			// usedSize is set even on failure, showing the read position reached.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		
		public ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			ErrorType iRet = ErrorType.TDR_NO_ERROR;
			
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
					
			// A failed read leaves earlier fields updated and later ones at their old values.
			iRet = srcBuf.readInt32(ref iBuyCountMin);
			
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
					
			iRet = srcBuf.readInt32(ref iBuyCountMax);
			
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
					
			iRet = srcBuf.readInt32(ref iCostAmount);
			
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			return iRet;
		}
		
		public ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		
		public ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Same reads as unpack but after disableEndian; when called from
			// QMTailorRefreshConfig.load, that parent has already made this call on the same
			// buffer.
			srcBuf.disableEndian();
			ErrorType iRet = ErrorType.TDR_NO_ERROR;
			
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
					
			iRet = srcBuf.readInt32(ref iBuyCountMin);
			
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
					
			iRet = srcBuf.readInt32(ref iBuyCountMax);
			
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
					
			iRet = srcBuf.readInt32(ref iCostAmount);
			
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			return iRet;
		}
		
		public ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		public ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			ErrorType iRet = ErrorType.TDR_NO_ERROR;
			
			// Each field is printed as a decimal under its bracketed name at the given indent; the
			// first failing print ends the dump.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBuyCountMin]", "{0:d}", new object[]{iBuyCountMin});
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBuyCountMax]", "{0:d}", new object[]{iBuyCountMax});
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCostAmount]", "{0:d}", new object[]{iCostAmount});
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			return iRet;
		}
		
		public ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// An empty array or a size above its length fails before a reader is built.
			if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		
		public ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// No size field is defined for this type, so this always returns the error and leaves
			// sizeInfo untouched.
			return ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
