/*
 * Holds a count and up to ten attribute entries, and converts them to and from TDR binary and a
 * text dump. The constructor fills all ten slots, so every method can index the array directly.
 * pack, unpack and visualize handle iAttributecount entries and reject counts below 0 or above 10,
 * while load always reads all ten slots. The byte-array overloads check the array and hand off to
 * the buffer overloads, which clamp the cut version and pass it down to each entry.
 */
using tsf4g_tdr_csharp;
// GameConfig.SQMPosyExtraConfig
namespace GameConfig
{
	public class SQMPosyExtraConfig : tsf4g_csharp_interface
	{
		/// <summary>
		/// This is how many leading entries of astAttributes pack, unpack and visualize handle, and
		/// its valid range is 0 to 10.
		/// </summary>
		public int iAttributecount;
		public PosyExtraAttribute[] astAttributes;
		public SQMPosyExtraConfig()
		{
			// The capacity of 10 matches the bound checks and load's fixed loop, so changing one
			// means changing all of them.
			this.astAttributes = new PosyExtraAttribute[10];
			for (int i = 0; i < 10; i++)
			{
				this.astAttributes[i] = new PosyExtraAttribute();
			}
		}
		public static readonly uint BASEVERSION = 1u;
		public static readonly uint CURRVERSION = 1u;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			return result;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType errorType = this.pack(ref destBuf, cutVer);
			if (errorType == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// The array and usedSize change only when packing succeeds.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return errorType;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || cutVer > SQMPosyExtraConfig.CURRVERSION)
			{
				cutVer = SQMPosyExtraConfig.CURRVERSION;
			}
			if (cutVer < SQMPosyExtraConfig.BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// The count is written before it is range-checked, so a count of -1 or 11 returns an
			// error after its four bytes are already in the buffer.
			result = destBuf.writeInt32(this.iAttributecount);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			if (0 > this.iAttributecount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (10 < this.iAttributecount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Only the first iAttributecount entries are written. With a count of 3, the output is
			// the count followed by entries 0, 1 and 2, and entries 3 to 9 are left out.
			for (int i = 0; i < this.iAttributecount; i++)
			{
				result = this.astAttributes[i].pack(ref destBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return result;
				}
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
			usedSize = srcBuf.getUsedSize();
			return result;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || cutVer > SQMPosyExtraConfig.CURRVERSION)
			{
				cutVer = SQMPosyExtraConfig.CURRVERSION;
			}
			if (cutVer < SQMPosyExtraConfig.BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			result = srcBuf.readInt32(ref this.iAttributecount);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			// These checks keep the loop below inside the ten-slot array. On failure, the count
			// field already holds the rejected value.
			if (0 > this.iAttributecount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (10 < this.iAttributecount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int i = 0; i < this.iAttributecount; i++)
			{
				// Entries are unpacked into the existing objects in place, so slots beyond the
				// count keep whatever they held before.
				result = this.astAttributes[i].unpack(ref srcBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return result;
				}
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
			// Called on the caller's buffer before the version check, so it happens even when an
			// error is returned.
			srcBuf.disableEndian();
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || cutVer > SQMPosyExtraConfig.CURRVERSION)
			{
				cutVer = SQMPosyExtraConfig.CURRVERSION;
			}
			if (cutVer < SQMPosyExtraConfig.BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			result = srcBuf.readInt32(ref this.iAttributecount);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			// Unlike unpack, the count is not range-checked here and all ten entries are read
			// whatever the count is, so the loaded layout has a fixed size.
			for (int i = 0; i < 10; i++)
			{
				result = this.astAttributes[i].load(ref srcBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return result;
				}
			}
			return result;
		}
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType errorType = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return errorType;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAttributecount]", "{0:d}", new object[]
			{
				this.iAttributecount
			});
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			if (0 > this.iAttributecount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (10 < this.iAttributecount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int i = 0; i < this.iAttributecount; i++)
			{
				// Null slots are skipped. For each other slot, a header with its index is printed
				// and then the entry itself.
				if (this.astAttributes[i] != null)
				{
					result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAttributes]", i, true);
					if (result != TdrError.ErrorType.TDR_NO_ERROR)
					{
						break;
					}
					// A negative indent is passed to the entry unchanged; otherwise the entry is
					// indented one level deeper.
					if (0 > indent)
					{
						result = this.astAttributes[i].visualize(ref destBuf, indent, separator);
					}
					else
					{
						result = this.astAttributes[i].visualize(ref destBuf, indent + 1, separator);
					}
					if (result != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return result;
					}
				}
			}
			return result;
		}
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// Hands off to the overload that returns TDR_ERR_HAVE_NOT_SET_SIZEINFO
			// unconditionally, so sizeInfo is never set.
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
