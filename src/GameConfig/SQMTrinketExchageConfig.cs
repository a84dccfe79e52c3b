/*
 * Holds one exchange record of six 32-bit integers: a pre-exchange triple and an exchange triple,
 * each of type, ID and number. It converts the record to and from TDR binary and a text dump. The
 * byte-array overloads check the array, wrap it in a buffer and hand off to the buffer overloads,
 * which do the field-by-field work. pack, unpack and load share one field order and one version
 * rule: a cut version of 0, or one above CURRVERSION, is treated as CURRVERSION. Every step
 * returns the first error it meets.
 */
using tsf4g_tdr_csharp;
// GameConfig.SQMTrinketExchageConfig
namespace GameConfig
{
	public class SQMTrinketExchageConfig : tsf4g_csharp_interface
	{
		/// <summary>
		/// Fields are serialized in declaration order, the three Pre fields first. A packed record
		/// is 24 bytes (six 4-byte integers), and pack, unpack, load and visualize must keep this
		/// order in step.
		/// </summary>
		public int iPreExchangeType;
		public int iPreExchangeID;
		public int iPreExchangeNum;
		public int iExchangeType;
		public int iExchangeID;
		public int iExchangeNum;
		public SQMTrinketExchageConfig()
		{
		}
		/// <summary>
		/// Both versions are 1, so the clamped cut version is always 1 and the too-small check
		/// below cannot fire with these values.
		/// </summary>
		public static readonly uint BASEVERSION = 1u;
		public static readonly uint CURRVERSION = 1u;
		/// <summary>
		/// Does no initialisation, so all six fields stay at zero until unpack or load fills them.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			return result;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array, or a size beyond the array's length, before any
			// buffer is built.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType errorType = this.pack(ref destBuf, cutVer);
			if (errorType == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// The array and usedSize are updated only on success. On a clean pack of all six
				// fields, the size covers 24 bytes.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return errorType;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			// For example, cutVer 0 or 2 becomes 1, and cutVer 1 is kept.
			if (cutVer == 0u || cutVer > SQMTrinketExchageConfig.CURRVERSION)
			{
				cutVer = SQMTrinketExchageConfig.CURRVERSION;
			}
			if (cutVer < SQMTrinketExchageConfig.BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Writing stops at the first error, and any fields already written stay in the buffer.
			result = destBuf.writeInt32(this.iPreExchangeType);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = destBuf.writeInt32(this.iPreExchangeID);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = destBuf.writeInt32(this.iPreExchangeNum);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = destBuf.writeInt32(this.iExchangeType);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = destBuf.writeInt32(this.iExchangeID);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = destBuf.writeInt32(this.iExchangeNum);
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
			// usedSize is reported even when unpacking fails, showing how far reading got.
			usedSize = srcBuf.getUsedSize();
			return result;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || cutVer > SQMTrinketExchageConfig.CURRVERSION)
			{
				cutVer = SQMTrinketExchageConfig.CURRVERSION;
			}
			if (cutVer < SQMTrinketExchageConfig.BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Each field is overwritten as soon as it is read, so a failed read leaves the earlier
			// fields updated and the later ones unchanged.
			result = srcBuf.readInt32(ref this.iPreExchangeType);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readInt32(ref this.iPreExchangeID);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readInt32(ref this.iPreExchangeNum);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readInt32(ref this.iExchangeType);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readInt32(ref this.iExchangeID);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readInt32(ref this.iExchangeNum);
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
			// Same path as unpack, except that the buffer overload switches the read buffer
			// through disableEndian first.
			TdrError.ErrorType result = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return result;
		}
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Called on the caller's buffer before the version check, so it happens even when the
			// method returns an error.
			srcBuf.disableEndian();
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || cutVer > SQMTrinketExchageConfig.CURRVERSION)
			{
				cutVer = SQMTrinketExchageConfig.CURRVERSION;
			}
			if (cutVer < SQMTrinketExchageConfig.BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			result = srcBuf.readInt32(ref this.iPreExchangeType);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readInt32(ref this.iPreExchangeID);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readInt32(ref this.iPreExchangeNum);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readInt32(ref this.iExchangeType);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readInt32(ref this.iExchangeID);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readInt32(ref this.iExchangeNum);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			// The dump is built in a fresh visual buffer, and its contents are returned even if
			// printing stopped early.
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType errorType = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return errorType;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			// Each field is printed with its bracketed name in decimal format, in the same order
			// as the binary layout, and printing stops at the first error.
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPreExchangeType]", "{0:d}", new object[]
			{
				this.iPreExchangeType
			});
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPreExchangeID]", "{0:d}", new object[]
			{
				this.iPreExchangeID
			});
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPreExchangeNum]", "{0:d}", new object[]
			{
				this.iPreExchangeNum
			});
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iExchangeType]", "{0:d}", new object[]
			{
				this.iExchangeType
			});
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iExchangeID]", "{0:d}", new object[]
			{
				this.iExchangeID
			});
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iExchangeNum]", "{0:d}", new object[]
			{
				this.iExchangeNum
			});
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// Checks the array and hands off, but the buffer overload returns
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
