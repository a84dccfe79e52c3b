/*
 * Holds one drop-reward record of five 32-bit integers and converts it to and from the TDR binary
 * format and a readable text dump. The byte-array overloads of pack, unpack and load check the
 * array, wrap it in a write or read buffer, and hand off to the buffer overloads, which do the
 * field-by-field work in a fixed order. Each of the three serializers first clamps the requested
 * cut version to CURRVERSION. Each stops at the first failing read or write and returns that error
 * code.
 */
using tsf4g_tdr_csharp;
// GameConfig.QMDropReward
namespace GameConfig
{
	public class QMDropReward : tsf4g_csharp_interface
	{
		/// <summary>
		/// The five fields are written and read in declaration order. pack, unpack, load and
		/// visualize must all keep that same order, or records will shift against one another.
		/// </summary>
		public int iIItemType;
		public int iIItemID;
		public int iIItemNum;
		public int iIDropRateMin;
		public int iIDropRateMax;
		public QMDropReward()
		{
		}
		/// <summary>
		/// Both versions are 1, so after the clamp in pack, unpack and load the cut version is
		/// always 1, and TDR_ERR_CUTVER_TOO_SMALL cannot be returned with these values.
		/// </summary>
		public static readonly uint BASEVERSION = 1u;
		public static readonly uint CURRVERSION = 1u;
		/// <summary>
		/// Does no initialisation, so every field keeps its C# default of zero.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			return result;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array, or a size larger than the array, before a write
			// buffer is built over the first size bytes.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType errorType = this.pack(ref destBuf, cutVer);
			if (errorType == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// The array and usedSize are updated only on success, so after a failure the
				// caller's usedSize keeps its old value. A full record is five 32-bit integers,
				// which is 20 bytes.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return errorType;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			// A cut version of 0, or one above CURRVERSION, means current: for example, cutVer 0
			// and cutVer 7 both become 1.
			if (cutVer == 0u || cutVer > QMDropReward.CURRVERSION)
			{
				cutVer = QMDropReward.CURRVERSION;
			}
			if (cutVer < QMDropReward.BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Fields are written one at a time and the first error is returned at once, so the
			// fields before it stay in the buffer.
			result = destBuf.writeInt32(this.iIItemType);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = destBuf.writeInt32(this.iIItemID);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = destBuf.writeInt32(this.iIItemNum);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = destBuf.writeInt32(this.iIDropRateMin);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = destBuf.writeInt32(this.iIDropRateMax);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType result = this.unpack(ref srcBuf, cutVer);
			// usedSize is set even when unpacking fails, so it reports how far reading got.
			usedSize = srcBuf.getUsedSize();
			return result;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || cutVer > QMDropReward.CURRVERSION)
			{
				cutVer = QMDropReward.CURRVERSION;
			}
			if (cutVer < QMDropReward.BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Each field is overwritten as soon as it is read, so a failed read leaves the earlier
			// fields updated and the later ones unchanged.
			result = srcBuf.readInt32(ref this.iIItemType);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readInt32(ref this.iIItemID);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readInt32(ref this.iIItemNum);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readInt32(ref this.iIDropRateMin);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readInt32(ref this.iIDropRateMax);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType result = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return result;
		}
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// load differs from unpack only in this disableEndian call. The call is made on the
			// caller's buffer before the version check, so it happens even when the method then
			// returns an error.
			srcBuf.disableEndian();
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || cutVer > QMDropReward.CURRVERSION)
			{
				cutVer = QMDropReward.CURRVERSION;
			}
			if (cutVer < QMDropReward.BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			result = srcBuf.readInt32(ref this.iIItemType);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readInt32(ref this.iIItemID);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readInt32(ref this.iIItemNum);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readInt32(ref this.iIDropRateMin);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readInt32(ref this.iIDropRateMax);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			// Builds the dump in a fresh visual buffer and hands back its contents even if
			// printing failed partway.
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType errorType = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return errorType;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			// Each field is printed with its bracketed name in decimal format, and printing stops
			// at the first error.
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIItemType]", "{0:d}", new object[]
			{
				this.iIItemType
			});
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIItemID]", "{0:d}", new object[]
			{
				this.iIItemID
			});
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIItemNum]", "{0:d}", new object[]
			{
				this.iIItemNum
			});
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIDropRateMin]", "{0:d}", new object[]
			{
				this.iIDropRateMin
			});
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIDropRateMax]", "{0:d}", new object[]
			{
				this.iIDropRateMax
			});
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// Checks the array and hands off to the buffer overload, but that overload returns
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO unconditionally, so sizeInfo is never written.
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType result = this.getSizeInfo(srcBuf, ref sizeInfo);
			return result;
		}
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
