/*
 * Holds eleven integer settings and converts them to and from the TDR binary form and a readable
 * text dump. The array-taking overloads of pack, unpack and load check the array and size, wrap it
 * in a TdrWriteBuf or TdrReadBuf, and delegate to the overloads that do the field-by-field work.
 * visualize follows the same wrapper pattern with a TdrVisualBuf. pack, unpack and load all walk
 * the fields in the same fixed order, so that order is the binary layout. The class keeps no state
 * besides its public fields, and getSizeInfo reports that no size information is set.
 */
using tsf4g_tdr_csharp;
namespace GameConfig
{
	public class QMChatParamsConfig: tsf4g_csharp_interface
	{
		/// <summary>
		/// BASEVERSION and CURRVERSION bound the cutVer that pack, unpack and load accept; both are
		/// 1, so every cutVer they receive is normalized to 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Each of the following fields is stored as one 32-bit signed integer. Their position in
		/// pack, unpack, load and visualize fixes the layout, not their names, so adding or
		/// reordering a field means changing all four in step.
		/// </summary>
		public int iChannalType;
		public int iFreeCount;
		public int iPropId;
		public int iDiamondCost;
		public int iSendGap;
		public int iVoiceTimeLimit;
		public int iChatHistoryLimit;
		public int iMinRecTime;
		public int iIsOpenVoiceChat;
		public int iWarningSwitch;
		public int iWarningText;
		/// <summary>
		/// Returns success without touching any field, so the fields keep the runtime's default
		/// zeros or whatever earlier calls set.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			return iRet;
		}
		/// <summary>
		/// Serializes into a caller array, rejecting a null or empty array and a size larger than
		/// the array; size bounds the writer. buffer and usedSize are updated only on success, so
		/// after a failure usedSize still holds the caller's old value.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0))) 
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// buffer is reassigned from the writer's begin pointer, so callers should use the
				// ref value that comes back rather than assume it is the array they passed in.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			
			return iRet;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0, or anything above CURRVERSION, is replaced by CURRVERSION; for
			// example, 0 becomes 1, 7 becomes 1, and 1 stays 1.
			if ((0 == cutVer) || (CURRVERSION < cutVer)) 
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer) 
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// Fields are written one after another, and the method returns the error of the first
			// write that fails; fields already written stay in the buffer.
			iRet = destBuf.writeInt32(this.iChannalType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = destBuf.writeInt32(this.iFreeCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = destBuf.writeInt32(this.iPropId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = destBuf.writeInt32(this.iDiamondCost);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = destBuf.writeInt32(this.iSendGap);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = destBuf.writeInt32(this.iVoiceTimeLimit);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = destBuf.writeInt32(this.iChatHistoryLimit);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = destBuf.writeInt32(this.iMinRecTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = destBuf.writeInt32(this.iIsOpenVoiceChat);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = destBuf.writeInt32(this.iWarningSwitch);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = destBuf.writeInt32(this.iWarningText);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		/// <summary>
		/// Deserializes from the first size bytes with the same checks as pack. Unlike pack,
		/// usedSize is set from the reader even when unpacking fails, so it then shows how far
		/// reading got.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// Reads in the same order pack writes. On a failing read the method returns at once,
			// leaving the earlier fields overwritten and the later ones with their previous
			// values.
			iRet = srcBuf.readInt32(ref this.iChannalType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref this.iFreeCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref this.iPropId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref this.iDiamondCost);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref this.iSendGap);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref this.iVoiceTimeLimit);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref this.iChatHistoryLimit);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref this.iMinRecTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref this.iIsOpenVoiceChat);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref this.iWarningSwitch);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref this.iWarningText);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		/// <summary>
		/// Same validation and delegation as unpack, but it goes through the load overload instead.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Calling disableEndian on the reader before any read is the only difference from
			// unpack. The field order, version handling and error handling are otherwise
			// identical.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = srcBuf.readInt32(ref this.iChannalType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref this.iFreeCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref this.iPropId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref this.iDiamondCost);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref this.iSendGap);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref this.iVoiceTimeLimit);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref this.iChatHistoryLimit);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref this.iMinRecTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref this.iIsOpenVoiceChat);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref this.iWarningSwitch);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref this.iWarningText);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		/// <summary>
		/// Builds the text form in a fresh TdrVisualBuf and hands its string back through buffer.
		/// buffer is assigned even when a field fails to print, so it may hold a partial dump.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Each field is printed under its bracketed name with the {0:d} format, that is, as a
			// decimal integer, using the given indent and separator; printing stops at the first
			// error.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iChannalType]", "{0:d}", new object[]{this.iChannalType});
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFreeCount]", "{0:d}", new object[]{this.iFreeCount});
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPropId]", "{0:d}", new object[]{this.iPropId});
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDiamondCost]", "{0:d}", new object[]{this.iDiamondCost});
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSendGap]", "{0:d}", new object[]{this.iSendGap});
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iVoiceTimeLimit]", "{0:d}", new object[]{this.iVoiceTimeLimit});
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iChatHistoryLimit]", "{0:d}", new object[]{this.iChatHistoryLimit});
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMinRecTime]", "{0:d}", new object[]{this.iMinRecTime});
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIsOpenVoiceChat]", "{0:d}", new object[]{this.iIsOpenVoiceChat});
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWarningSwitch]", "{0:d}", new object[]{this.iWarningSwitch});
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWarningText]", "{0:d}", new object[]{this.iWarningText});
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		/// <summary>
		/// Checks only that the array is non-empty and that size fits it, then wraps the first size
		/// bytes in a reader for the overload below.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or writing sizeInfo,
		/// so callers get no size from this type.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
