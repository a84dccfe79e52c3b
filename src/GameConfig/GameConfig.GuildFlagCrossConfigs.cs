/*
 * Defines three record types for guild cross configuration and moves each one between its public
 * fields and a TDR byte stream. Each type follows the same pattern. A byte-array wrapper checks
 * the array and builds a TdrWriteBuf or TdrReadBuf. A buffer-level method then handles the fields
 * one by one in declaration order and stops at the first error code. pack and unpack mirror each
 * other, load reads after calling disableEndian on the source buffer, and visualize renders the
 * fields as text. SQMGuildCrossRankConfig nests up to four QMFixedItemConfig records through the
 * same methods, and iIRewardNum decides how many of them pack, unpack and visualize handle.
 */
using tsf4g_tdr_csharp;
namespace GameConfig
{
	/// <summary>
	/// Holds one 32-bit value, iIId, and its stream form is exactly that single field.
	/// </summary>
	public class SQMGuildFlagConfig : tsf4g_csharp_interface
	{
		public SQMGuildFlagConfig()
		{
		}
		/// <summary>
		/// BASEVERSION and CURRVERSION bound the cutVer accepted by pack, unpack and load. With
		/// both at 1, a cutVer of 0 or of 7 is turned into 1 before the lower-bound check runs.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// There is nothing to reset here, so construct only reports success and leaves iIId as it
		/// is.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

			return terr;
		}

		/// <summary>
		/// Rejects a null or empty array, or a size larger than its length, before anything is
		/// written. buffer and usedSize are updated only on success, from the write buffer's begin
		/// pointer and used count, so after any failure the caller still sees the old values.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType terr = pack(ref destBuf, cutVer);
			if (terr == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return terr;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 means the current version, and any value newer than CURRVERSION is
			// also clamped down to it.
			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The whole stream form is this one 32-bit field, and unpack and load read it back
			// from the same position.
			terr = destBuf.writeInt32(iIId);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}



			return terr;
		}

		/// <summary>
		/// Unlike pack's wrapper, this sets usedSize even when unpacking fails, taking the read
		/// buffer's used count at the point where it stopped.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType terr = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return terr;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			terr = srcBuf.readInt32(ref iIId);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}



			return terr;
		}

		/// <summary>
		/// Uses the same array checks as the unpack wrapper, and also sets usedSize from the read
		/// buffer whether load succeeds or not.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType terr = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return terr;
		}

		/// <summary>
		/// Same version handling and field layout as unpack. The only difference is the
		/// disableEndian call on the source buffer before any read.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			terr = srcBuf.readInt32(ref iIId);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }



			return terr;
		}

		/// <summary>
		/// Builds a fresh TdrVisualBuf and lets the buffer-level overload fill it. Its text is
		/// assigned to buffer whatever error code comes back.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType terr = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return terr;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

			// Each field is printed as its bracketed name, with the value formatted as a decimal
			// integer.
			terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIId]", "{0:d}", iIId);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}



			return terr;
		}

		/// <summary>
		/// Checks that the array is non-empty and at least size long, then defers to the
		/// buffer-level overload below.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType terr = getSizeInfo(srcBuf, ref sizeInfo);

			return terr;
		}

		/// <summary>
		/// This record defines no size-info field, so the method always returns
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

		/// <summary>
		/// The single value serialized, read and printed by every method of this class.
		/// </summary>
		public int iIId;
	}

	/// <summary>
	/// Holds nine 32-bit fields, streamed in declaration order from iICrossID to iIBlood, with no
	/// counts or nested records.
	/// </summary>
	public class SQMGuildCrossParamConfig : tsf4g_csharp_interface
	{
		public SQMGuildCrossParamConfig()
		{
		}
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

			return terr;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType terr = pack(ref destBuf, cutVer);
			if (terr == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return terr;
		}

		/// <summary>
		/// Fields are written in exactly the order that unpack and load read them. Reordering any
		/// call here without the same change there would shift every later field. If a write fails,
		/// the earlier fields are already in destBuf and the error is returned at once.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			terr = destBuf.writeInt32(iICrossID);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}



			terr = destBuf.writeInt32(iINeedGuildCrossId);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}



			terr = destBuf.writeInt32(iINeedNormalCrossId);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}



			terr = destBuf.writeInt32(iIOpenCostAmount);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}



			terr = destBuf.writeInt32(iIResetCostAmount);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}



			terr = destBuf.writeInt32(iIDropType);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}



			terr = destBuf.writeInt32(iIDropID);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}



			terr = destBuf.writeInt32(iIDropAmt);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}



			terr = destBuf.writeInt32(iIBlood);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}



			return terr;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType terr = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return terr;
		}

		/// <summary>
		/// Reads the nine fields back in pack's order. If a read fails partway, the fields already
		/// read hold their new values and the rest keep their old ones.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			terr = srcBuf.readInt32(ref iICrossID);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}



			terr = srcBuf.readInt32(ref iINeedGuildCrossId);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}



			terr = srcBuf.readInt32(ref iINeedNormalCrossId);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}



			terr = srcBuf.readInt32(ref iIOpenCostAmount);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}



			terr = srcBuf.readInt32(ref iIResetCostAmount);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}



			terr = srcBuf.readInt32(ref iIDropType);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}



			terr = srcBuf.readInt32(ref iIDropID);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}



			terr = srcBuf.readInt32(ref iIDropAmt);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}



			terr = srcBuf.readInt32(ref iIBlood);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}



			return terr;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType terr = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return terr;
		}

		/// <summary>
		/// Performs the same nine reads as unpack, preceded by the disableEndian call on the source
		/// buffer.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			terr = srcBuf.readInt32(ref iICrossID);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }



			terr = srcBuf.readInt32(ref iINeedGuildCrossId);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }



			terr = srcBuf.readInt32(ref iINeedNormalCrossId);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }



			terr = srcBuf.readInt32(ref iIOpenCostAmount);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }



			terr = srcBuf.readInt32(ref iIResetCostAmount);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }



			terr = srcBuf.readInt32(ref iIDropType);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }



			terr = srcBuf.readInt32(ref iIDropID);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }



			terr = srcBuf.readInt32(ref iIDropAmt);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }



			terr = srcBuf.readInt32(ref iIBlood);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }



			return terr;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType terr = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return terr;
		}

		/// <summary>
		/// Prints the nine fields in stream order and stops at the first printVariable error.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

			terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iICrossID]", "{0:d}", iICrossID);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}



			terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iINeedGuildCrossId]", "{0:d}", iINeedGuildCrossId);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}



			terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iINeedNormalCrossId]", "{0:d}", iINeedNormalCrossId);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}



			terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIOpenCostAmount]", "{0:d}", iIOpenCostAmount);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}



			terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIResetCostAmount]", "{0:d}", iIResetCostAmount);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}



			terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIDropType]", "{0:d}", iIDropType);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}



			terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIDropID]", "{0:d}", iIDropID);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}



			terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIDropAmt]", "{0:d}", iIDropAmt);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}



			terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIBlood]", "{0:d}", iIBlood);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}



			return terr;
		}

		/// <summary>
		/// Uses the same array checks as the other wrappers; the overload below always returns the
		/// not-set size-info code.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType terr = getSizeInfo(srcBuf, ref sizeInfo);

			return terr;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

		public int iICrossID;
		public int iINeedGuildCrossId;
		public int iINeedNormalCrossId;
		public int iIOpenCostAmount;
		public int iIResetCostAmount;
		public int iIDropType;
		public int iIDropID;
		public int iIDropAmt;
		public int iIBlood;
	}

	/// <summary>
	/// Holds a rank range for one cross id plus up to four reward records. iIRewardNum says how
	/// many leading entries of astStRewardItems take part in pack, unpack and visualize.
	/// </summary>
	public class SQMGuildCrossRankConfig : tsf4g_csharp_interface
	{
		public SQMGuildCrossRankConfig()
		{
			// All four slots are created up front, so the loops below can call into any index
			// under 4 without building items first.
			astStRewardItems = new QMFixedItemConfig[4];
			for (int i=0; i<4; ++i)
				astStRewardItems[i] = new QMFixedItemConfig();
		}
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

			return terr;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType terr = pack(ref destBuf, cutVer);
			if (terr == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return terr;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			terr = destBuf.writeInt32(iICrossId);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}



			terr = destBuf.writeInt32(iIRankMin);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}



			terr = destBuf.writeInt32(iIRankMax);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}



			// The count is written into the stream before it is range-checked. An out-of-range
			// count therefore fails after the four leading ints are already in destBuf, and the
			// byte-array wrapper then leaves buffer and usedSize unchanged.
			terr = destBuf.writeInt32(iIRewardNum);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}



			// Allowed counts run from 0 to 4, the array length. For example, an iIRewardNum of 2
			// writes four ints and then items 0 and 1. A value of 5 returns
			// TDR_ERR_REFER_SURPASS_COUNT and writes no items, and -1 returns
			// TDR_ERR_MINUS_REFER_VALUE.
			if (0 > iIRewardNum)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if (4 < iIRewardNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Each item packs its own record with the same cutVer. Slots at iIRewardNum and above
			// are skipped, so whatever they hold never reaches the stream.
			for (int i=0; i<iIRewardNum; ++ i)
			{
				terr = astStRewardItems[i].pack(ref destBuf, cutVer);
				if (terr != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return terr;
				}
			}

			return terr;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType terr = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return terr;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			terr = srcBuf.readInt32(ref iICrossId);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}



			terr = srcBuf.readInt32(ref iIRankMin);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}



			terr = srcBuf.readInt32(ref iIRankMax);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}



			terr = srcBuf.readInt32(ref iIRewardNum);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}



			// The count read from the stream is checked before it becomes a loop bound, so it
			// cannot index past the four allocated items. For example, a stream count of 9 fails
			// here with TDR_ERR_REFER_SURPASS_COUNT, but iIRewardNum is already set to 9.
			if (0 > iIRewardNum)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if (4 < iIRewardNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Only the first iIRewardNum items are refilled. This loop does not touch later slots,
			// so they keep their earlier contents.
			for (int i=0; i<iIRewardNum; ++ i)
			{
				terr = astStRewardItems[i].unpack(ref srcBuf, cutVer);
				if (terr != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return terr;
				}
			}

			return terr;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType terr = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return terr;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			terr = srcBuf.readInt32(ref iICrossId);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }



			terr = srcBuf.readInt32(ref iIRankMin);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }



			terr = srcBuf.readInt32(ref iIRankMax);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }



			terr = srcBuf.readInt32(ref iIRewardNum);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }



			// load does not check iIRewardNum and always reads four item records. Its input layout
			// therefore holds all four slots whatever the count says, while pack and unpack carry
			// only iIRewardNum of them.
			for (int i=0; i<4; ++ i)
			{
				terr = astStRewardItems[i].load(ref srcBuf, cutVer);
				if (terr != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return terr;
				}
			}

			return terr;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType terr = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return terr;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

			terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iICrossId]", "{0:d}", iICrossId);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}



			terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIRankMin]", "{0:d}", iIRankMin);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}



			terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIRankMax]", "{0:d}", iIRankMax);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}



			terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIRewardNum]", "{0:d}", iIRewardNum);
			if (terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}



			// As in pack, the count is printed first and only then range-checked, so an
			// out-of-range value appears in the text before the error is returned.
			if (0 > iIRewardNum)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if (4 < iIRewardNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for (int i=0; i<iIRewardNum; ++ i)
			{
				// A slot that a caller has set to null is skipped instead of printed, and the loop
				// moves on to the next index.
				if (astStRewardItems[i] == null)
					continue;
				// Prints a header for element i of astStRewardItems ahead of that item's nested
				// fields.
				terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astStRewardItems]", i, true);
				if (terr != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return terr;
				}

				// A negative indent is passed to the nested item unchanged; otherwise the nested
				// fields go one level deeper. For example, indent 2 prints the item at 3, while
				// indent -1 stays at -1.
				if (indent < 0)
				{
					terr = astStRewardItems[i].visualize(ref destBuf, indent, separator);	
					if (terr != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return terr;
					}
				}
				else	
				{
					terr = astStRewardItems[i].visualize(ref destBuf, indent + 1, separator);	
					if (terr != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return terr;
					}
				}
			}

			return terr;
		}

		/// <summary>
		/// Same array checks as in the other record types. When they pass, the result is always
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType terr = getSizeInfo(srcBuf, ref sizeInfo);

			return terr;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

		public int iICrossId;
		public int iIRankMin;
		public int iIRankMax;
		/// <summary>
		/// The number of leading astStRewardItems entries in use; pack, unpack and visualize accept
		/// only values from 0 to 4.
		/// </summary>
		public int iIRewardNum;
		/// <summary>
		/// The constructor fixes this at four entries, and that length is the upper bound checked
		/// against iIRewardNum.
		/// </summary>
		public QMFixedItemConfig[] astStRewardItems;
	}

}
