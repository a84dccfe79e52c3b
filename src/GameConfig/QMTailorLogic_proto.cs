/*
 * Defines two configuration records and moves them between objects and byte buffers using the
 * tsf4g_tdr_csharp read and write buffers. In each class, the byte-array entry points for pack,
 * unpack and load check the buffer, wrap it, and hand off to an overload that works on a
 * TdrWriteBuf or TdrReadBuf. A nested record therefore continues on the same cursor as the record
 * that contains it. The first class also nests RewardSet records and calls their own pack, unpack,
 * load and visualize on that shared buffer. pack and unpack move only the counted prefix of each
 * five-slot array, while load always reads all five slots, so the two byte layouts differ.
 */
using System;
using tsf4g_tdr_csharp;
namespace GameConfig
{
	// struct(TDRMETALIB) 
	public class QMTailorGraphStuffConfig : tsf4g_csharp_interface
	{
		/// <summary>
		/// This is the version range for cutVer. Every pack, unpack and load first replaces a
		/// cutVer of 0, or one above CURRVERSION, with CURRVERSION, then rejects anything below
		/// BASEVERSION. With both set to 1, an input of 0 or 7 becomes 1 and passes.
		/// </summary>
		public static readonly uint BASEVERSION = 1U;
		public static readonly uint CURRVERSION = 1U;

		/// <summary>
		/// pack, unpack and load move these fields in the order they are declared here. Inserting
		/// or moving a field has to be matched in all three methods, or the byte layout shifts.
		/// </summary>
		public Int32 iTailorLevel;
		public Int32 iTailorLevelName;
		public Int32 iReleaseLevel;
		public Int32 iLevelUpExperience;
		/// <summary>
		/// This is the number of leading PaperScore entries that pack, unpack and visualize use.
		/// Those paths reject a value below 0 or above 5; load stores it without checking.
		/// </summary>
		public Int32 iDailyPaperCount;
		/// <summary>
		/// The array always has five slots. With iDailyPaperCount 2, pack writes only PaperScore[0]
		/// and [1], and unpack leaves [2] to [4] holding whatever they held before.
		/// </summary>
		public Int32[] PaperScore; /* [5] */
		public Int32 iDailyMaxScore;
		/// <summary>
		/// This counts the leading astJewelryRewardSet entries and follows the same 0 to 5 rule as
		/// iDailyPaperCount. iPaperRewardCount and iStuffRewardCount pair with their arrays the
		/// same way.
		/// </summary>
		public Int32 iJewelryRewardCount;
		public RewardSet[] astJewelryRewardSet; /* [5] */
		public Int32 iPaperRewardCount;
		public RewardSet[] astPaperRewardSet; /* [5] */
		public Int32 iStuffRewardCount;
		public RewardSet[] astStuffRewardSet; /* [5] */
		public Int32 iColorType;
		/// <summary>
		/// Allocates every array at its fixed length of five and fills each RewardSet slot with a
		/// new instance. unpack, load and pack call methods directly on the slot objects and would
		/// throw on a null slot.
		/// </summary>
		public QMTailorGraphStuffConfig()
		{
			PaperScore = new Int32[5];
			astJewelryRewardSet = new RewardSet[5];
			for (int iloop_0=0; iloop_0<5; iloop_0++)
			{
				astJewelryRewardSet[iloop_0] = new RewardSet();
			}
			astPaperRewardSet = new RewardSet[5];
			for (int iloop_0=0; iloop_0<5; iloop_0++)
			{
				astPaperRewardSet[iloop_0] = new RewardSet();
			}
			astStuffRewardSet = new RewardSet[5];
			for (int iloop_0=0; iloop_0<5; iloop_0++)
			{
				astStuffRewardSet[iloop_0] = new RewardSet();
			}
		}
		/// <summary>
		/// Returns TDR_NO_ERROR without touching any field; all defaults come from the constructor.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		/// <summary>
		/// Rejects a null or empty buffer, or a size larger than the array, before anything is
		/// written. The size then bounds the TdrWriteBuf. buffer and usedSize are assigned only
		/// when packing succeeds, so after an error the caller's usedSize keeps its old value.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// Replaces the caller's reference with the array the write buffer reports as its
				// start.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}



		/// <summary>
		/// Writes the fields in a fixed order, placing each counted array right after its count. It
		/// stops at the first error from the buffer or from a nested RewardSet, and whatever was
		/// already written stays in destBuf.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = destBuf.writeInt32(iTailorLevel);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(iTailorLevelName);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(iReleaseLevel);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(iLevelUpExperience);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(iDailyPaperCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			// The count has already been written when this range check runs. A rejected count of 6
			// is therefore in destBuf before TDR_ERR_REFER_SURPASS_COUNT returns. The check is
			// what keeps PaperScore[i] within its five slots.
			if (0 > iDailyPaperCount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (5 < iDailyPaperCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Writes exactly iDailyPaperCount scores, so a count of 0 puts nothing between the
			// count and iDailyMaxScore.
			for (int i = 0; i < iDailyPaperCount; i++)
			{

				iRet = destBuf.writeInt32(PaperScore[i]);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}

			iRet = destBuf.writeInt32(iDailyMaxScore);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(iJewelryRewardCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			if (0 > iJewelryRewardCount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (5 < iJewelryRewardCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for (int i = 0; i < iJewelryRewardCount; i++)
			{

				// Each nested record gets the same destBuf and the adjusted cutVer, so its bytes
				// follow directly after the count or the previous record.
				iRet = astJewelryRewardSet[i].pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}

			iRet = destBuf.writeInt32(iPaperRewardCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			if (0 > iPaperRewardCount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (5 < iPaperRewardCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// The same count-then-records layout is used for paper rewards; a count of 3 writes
			// slots 0, 1 and 2 only.
			for (int i = 0; i < iPaperRewardCount; i++)
			{

				iRet = astPaperRewardSet[i].pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}

			iRet = destBuf.writeInt32(iStuffRewardCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			if (0 > iStuffRewardCount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (5 < iStuffRewardCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for (int i = 0; i < iStuffRewardCount; i++)
			{

				iRet = astStuffRewardSet[i].pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}

			iRet = destBuf.writeInt32(iColorType);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			return iRet;
		}

		/// <summary>
		/// Uses the same buffer checks as pack. usedSize is taken from the read buffer whether or
		/// not unpack succeeded, so after a failure it still reports the read buffer's used size.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{

			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		/// <summary>
		/// Mirrors pack: it reads each count, checks that it lies in 0 to 5, then reads exactly
		/// that many entries. Fields are overwritten as they are read, so an error partway through
		/// leaves this object holding a mix of new and old values.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			iRet = srcBuf.readInt32(ref iTailorLevel);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iTailorLevelName);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iReleaseLevel);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iLevelUpExperience);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iDailyPaperCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			// These checks run after the read, so a negative or oversized count stays stored in
			// iDailyPaperCount when the error returns. They keep the loop below from indexing past
			// PaperScore[4].
			if (0 > iDailyPaperCount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (5 < iDailyPaperCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for (int i = 0; i < iDailyPaperCount; i++)
			{

				iRet = srcBuf.readInt32(ref PaperScore[i]);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}

			iRet = srcBuf.readInt32(ref iDailyMaxScore);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iJewelryRewardCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			if (0 > iJewelryRewardCount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (5 < iJewelryRewardCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for (int i = 0; i < iJewelryRewardCount; i++)
			{

				// Each slot's own unpack fills the RewardSet created in the constructor. Slots
				// from iJewelryRewardCount up to 4 keep their previous contents.
				iRet = astJewelryRewardSet[i].unpack(ref srcBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}

			iRet = srcBuf.readInt32(ref iPaperRewardCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			if (0 > iPaperRewardCount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (5 < iPaperRewardCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for (int i = 0; i < iPaperRewardCount; i++)
			{

				iRet = astPaperRewardSet[i].unpack(ref srcBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}

			iRet = srcBuf.readInt32(ref iStuffRewardCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			if (0 > iStuffRewardCount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (5 < iStuffRewardCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for (int i = 0; i < iStuffRewardCount; i++)
			{

				iRet = astStuffRewardSet[i].unpack(ref srcBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}

			iRet = srcBuf.readInt32(ref iColorType);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			return iRet;
		}

		/// <summary>
		/// Applies the same checks and the same usedSize handling as the byte-array unpack, but
		/// dispatches to load.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{

			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		/// <summary>
		/// Reads a fixed-width layout: counts are stored but never checked, and every array is read
		/// in full, five entries each, whatever its count. For example, with iDailyPaperCount 2,
		/// pack and unpack move two scores while load reads five, so bytes made by pack do not line
		/// up with what load reads.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Called on the caller's srcBuf before the first read. The nested RewardSet.load calls
			// below receive this same buffer.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			iRet = srcBuf.readInt32(ref iTailorLevel);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iTailorLevelName);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iReleaseLevel);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iLevelUpExperience);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iDailyPaperCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			// Reads all five PaperScore slots; the count read just above does not limit this loop.
			for (int i = 0; i < 5; i++)
			{

				iRet = srcBuf.readInt32(ref PaperScore[i]);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}

			iRet = srcBuf.readInt32(ref iDailyMaxScore);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iJewelryRewardCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			// Loads every one of the five RewardSet slots, so all five must be non-null here,
			// which the constructor ensures.
			for (int i = 0; i < 5; i++)
			{

				iRet = astJewelryRewardSet[i].load(ref srcBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}

			iRet = srcBuf.readInt32(ref iPaperRewardCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			// The paper and stuff reward arrays are likewise loaded in full, five records each,
			// with their counts only stored.
			for (int i = 0; i < 5; i++)
			{

				iRet = astPaperRewardSet[i].load(ref srcBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}

			iRet = srcBuf.readInt32(ref iStuffRewardCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			for (int i = 0; i < 5; i++)
			{

				iRet = astStuffRewardSet[i].load(ref srcBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}

			iRet = srcBuf.readInt32(ref iColorType);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			return iRet;
		}

		/// <summary>
		/// Builds the text in a new TdrVisualBuf and assigns it to buffer even when rendering
		/// stopped early, so a failed call still returns the partial text.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{

			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		/// <summary>
		/// Prints each scalar with its bracketed name through TdrBufUtil.printVariable. It applies
		/// the same 0 to 5 count checks as pack, so an out-of-range count returns an error instead
		/// of reading past the fifth slot.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTailorLevel]", "{0:d}", iTailorLevel);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTailorLevelName]", "{0:d}", iTailorLevelName);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iReleaseLevel]", "{0:d}", iReleaseLevel);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevelUpExperience]", "{0:d}", iLevelUpExperience);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDailyPaperCount]", "{0:d}", iDailyPaperCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			if (0 > iDailyPaperCount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (5 < iDailyPaperCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// printArray receives the count, then each score is appended with sprintf, and one
			// separator closes the list. With iDailyPaperCount 0, only the printArray output and
			// that separator are written.
			iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[PaperScore]", iDailyPaperCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			for (int i = 0; i < iDailyPaperCount; i++)
			{

				iRet = destBuf.sprintf("{0:d}", PaperScore[i]);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}

			iRet = destBuf.sprintf("{0}", separator);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDailyMaxScore]", "{0:d}", iDailyMaxScore);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iJewelryRewardCount]", "{0:d}", iJewelryRewardCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			if (0 > iJewelryRewardCount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (5 < iJewelryRewardCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for (int i = 0; i < iJewelryRewardCount; i++)
			{
				// A null slot is skipped without printing its index line.
				if (astJewelryRewardSet[i] == null)
					continue;
				// The index line for the slot is printed before the nested record's fields, so
				// each record appears under its position.
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astJewelryRewardSet]", i, true);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				// A negative indent is passed to the nested record unchanged. Otherwise nesting
				// adds one level; for example, indent 2 renders the RewardSet at 3.
				if (0 > indent)
				{
					iRet = astJewelryRewardSet[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = astJewelryRewardSet[i].visualize(ref destBuf, indent + 1, separator);
				}

				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPaperRewardCount]", "{0:d}", iPaperRewardCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			if (0 > iPaperRewardCount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (5 < iPaperRewardCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for (int i = 0; i < iPaperRewardCount; i++)
			{
				if (astPaperRewardSet[i] == null)
					continue;
				// Paper reward records are printed the same way, index first and then the nested
				// fields one level deeper.
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astPaperRewardSet]", i, true);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				if (0 > indent)
				{
					iRet = astPaperRewardSet[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = astPaperRewardSet[i].visualize(ref destBuf, indent + 1, separator);
				}

				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStuffRewardCount]", "{0:d}", iStuffRewardCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			if (0 > iStuffRewardCount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (5 < iStuffRewardCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for (int i = 0; i < iStuffRewardCount; i++)
			{
				if (astStuffRewardSet[i] == null)
					continue;
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astStuffRewardSet]", i, true);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				if (0 > indent)
				{
					iRet = astStuffRewardSet[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = astStuffRewardSet[i].visualize(ref destBuf, indent + 1, separator);
				}

				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iColorType]", "{0:d}", iColorType);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			return iRet;
		}

		/// <summary>
		/// Wraps the buffer and defers to the overload below, returning its result unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{

			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo as it was.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{

			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	} // End of struct QMTailorGraphStuffConfig

	// struct(TDRMETALIB) 
	public class QMTailorScoreRewardConfig : tsf4g_csharp_interface
	{
		/// <summary>
		/// This second record has five Int32 fields and no arrays or nested records, and uses the
		/// same cutVer adjustment as the first class.
		/// </summary>
		public static readonly uint BASEVERSION = 1U;
		public static readonly uint CURRVERSION = 1U;

		/// <summary>
		/// pack, unpack and load all move these five fields in this declared order. Unlike the
		/// first class, this record has the same byte layout in all three.
		/// </summary>
		public Int32 iRewardIndex;
		public Int32 iRewardType;
		public Int32 iRewardID;
		public Int32 iPreviewID;
		public Int32 iPreviewOrder;
		/// <summary>
		/// The constructor is empty, so every field starts at zero.
		/// </summary>
		public QMTailorScoreRewardConfig()
		{
		}
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		/// <summary>
		/// Applies the same buffer checks as the first class's byte-array pack, and assigns buffer
		/// and usedSize only on success.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}



		/// <summary>
		/// Writes the five fields in order and returns the first error, leaving any earlier fields
		/// already in destBuf.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = destBuf.writeInt32(iRewardIndex);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(iRewardType);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(iRewardID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(iPreviewID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(iPreviewOrder);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			return iRet;
		}

		/// <summary>
		/// usedSize is set from the read buffer even when unpack fails.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{

			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		/// <summary>
		/// Reads the fields in the same order pack writes them; a failed read leaves the earlier
		/// fields already updated.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			iRet = srcBuf.readInt32(ref iRewardIndex);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iRewardType);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iRewardID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iPreviewID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iPreviewOrder);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			return iRet;
		}

		/// <summary>
		/// Shares the buffer checks and the usedSize handling of the byte-array unpack above.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{

			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		/// <summary>
		/// Differs from unpack only by calling disableEndian on srcBuf before reading.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			iRet = srcBuf.readInt32(ref iRewardIndex);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iRewardType);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iRewardID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iPreviewID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iPreviewOrder);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			return iRet;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{

			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		/// <summary>
		/// Prints each field with its bracketed name and stops at the first failing print.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardIndex]", "{0:d}", iRewardIndex);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardType]", "{0:d}", iRewardType);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardID]", "{0:d}", iRewardID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPreviewID]", "{0:d}", iPreviewID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPreviewOrder]", "{0:d}", iPreviewOrder);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			return iRet;
		}

		/// <summary>
		/// Wraps the buffer and returns whatever the overload below reports.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{

			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{

			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	} // End of struct QMTailorScoreRewardConfig

} // End of Struct Code Generation
