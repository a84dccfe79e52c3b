/*
 * Holds a pair of ints, iResourceType and iItemID, and converts it to and from TDR byte buffers or
 * a text dump. Byte-array entry points validate the array and size, wrap it in a reader or writer,
 * and call the buffer overload, which handles the two ints in that order and stops at the first
 * error. pack, unpack and load differ only in direction and in load's disableEndian call, while
 * visualize prints both fields.
 */
using tsf4g_tdr_csharp;
using ErrorType = tsf4g_tdr_csharp.TdrError.ErrorType;
namespace GameConfig
{
	public class QMViewResouceItem : tsf4g_csharp_interface 
	{
		public int iResourceType;
		public int iItemID;
		public QMViewResouceItem ()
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
				// buffer and usedSize are only updated when both writes succeeded.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		
		public ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			ErrorType iRet = ErrorType.TDR_NO_ERROR;
			
			// cutVer 0 or above 1 becomes 1; neither field depends on the version.
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
					
			// iResourceType precedes iItemID; unpack and load read in the same order, so changing
			// one side alone swaps the decoded values.
			iRet = destBuf.writeInt32((iResourceType));
			
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
					
			iRet = destBuf.writeInt32((iItemID));
			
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
			// usedSize is set even on failure, giving the read position reached.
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
					
			// If the second read fails, iResourceType already holds the new value while iItemID
			// keeps its old one.
			iRet = srcBuf.readInt32(ref iResourceType);
			
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
					
			iRet = srcBuf.readInt32(ref iItemID);
			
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
			// The only difference from unpack is this disableEndian call before reading.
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
					
			iRet = srcBuf.readInt32(ref iResourceType);
			
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
					
			iRet = srcBuf.readInt32(ref iItemID);
			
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
			
			// Both fields are printed as decimals under their bracketed names; the first failing
			// print ends the dump.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResourceType]", "{0:d}", new object[]{iResourceType});
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemID]", "{0:d}", new object[]{iItemID});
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
			// No size field is defined for this type, so this always returns the error and never
			// writes sizeInfo.
			return ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
