/*
 * Holds one level's configuration as 25 public int fields plus a fixed array of five QMCrossReward
 * records, and converts it to and from the TDR binary buffers and a text dump. The byte-array
 * overloads of pack, unpack and load wrap the caller's array in a TdrWriteBuf or TdrReadBuf and
 * hand off to the buffer overloads, which write or read every field in one fixed order. pack and
 * unpack send only the first iITotalRewardNum rewards, while load always reads all five reward
 * slots and calls disableEndian on the buffer first. The field sequence is the record layout, so
 * pack, unpack, load and visualize must keep the same order.
 */
using tsf4g_tdr_csharp;
namespace GameConfig { 
/// <summary>
/// Every member is public and mutable, so callers may change fields or replace array entries
/// between calls. The serialization methods read them as they stand at call time.
/// </summary>
public class QMSmallLevelConfig : tsf4g_csharp_interface
{
	public QMSmallLevelConfig ()
	{
		// Fills all five reward slots up front, because pack, unpack and load call methods on the
		// slots directly without checking for null. The 5 here must match the array length and the
		// literal 5 used by the count checks and by the load loop.
		for (int i = 0;i < 5;i++)
		{
			astAstRewards[i] = new QMCrossReward();
		}
	}
	/// <summary>
	/// BASEVERSION and CURRVERSION are both 1. The methods that take a cut version normalise it to
	/// 1, for example 0 becomes 1 and 7 becomes 1. With these values the too-small check cannot
	/// fire unless the constants change.
	/// </summary>
	public static readonly uint BASEVERSION = (uint)1;
	public static readonly uint CURRVERSION = (uint)1;
	/// <summary>
	/// Leaves every field untouched and reports success, so it neither resets nor validates the
	/// record.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}
	
	/// <summary>
	/// Rejects a null or empty array, or a size larger than the array, before any writing. On
	/// success it replaces buffer with the write buffer's begin pointer and sets usedSize to the
	/// bytes written. On any error usedSize keeps the caller's value.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size,
              ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType ret = pack(ref destBuf, cutVer);
		if (ret == TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return ret;
	}

	/// <summary>
	/// Writes fields in declaration order and stops at the first failing write. Bytes already
	/// written stay in the buffer, so a failed call leaves partial output behind.
	/// </summary>
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		// A cut version of 0, or one newer than CURRVERSION, is treated as the current version.
		// The normalised value is also passed to each reward's pack.
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		ret = destBuf.writeInt32(iICrossID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = destBuf.writeInt32(iICrossGroupID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = destBuf.writeInt32(iLevelConfigId);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = destBuf.writeInt32(iLevelDifficultyLevel);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = destBuf.writeInt32(iMode);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = destBuf.writeInt32(iRewardStarCount);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = destBuf.writeInt32(iINameID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = destBuf.writeInt32(iIPinstanceID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = destBuf.writeInt32(iINeededLevel);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = destBuf.writeInt32(iIsBossLevel);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = destBuf.writeInt32(iIIsUnlockPinstance);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = destBuf.writeInt32(iINextNormalCrossID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = destBuf.writeInt32(iINextModeCrossID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = destBuf.writeInt32(iINextTrialCrossID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = destBuf.writeInt32(iIExpendPower);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		// The count goes out before it is range-checked. If iITotalRewardNum is -1 or 6, that
		// value is already in the buffer when the error is returned.
		ret = destBuf.writeInt32(iITotalRewardNum);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		// Accepts counts from 0 to 5 only. A negative count returns the minus-refer error, and
		// anything above the array length of 5 returns the surpass-count error.
		if (0 > iITotalRewardNum)
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		if (5 < iITotalRewardNum)
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		// Only the first iITotalRewardNum slots are written, so the reward section has a variable
		// length. With a count of 3, slots 0 to 2 are packed and slots 3 and 4 are skipped, and
		// iMonsterId follows right after the third reward.
		for (int i0 = 0;i0 < iITotalRewardNum;i0++)
		{
			ret = astAstRewards[i0].pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
		}
		// The fields after the rewards keep their fixed order. A reader finds them only after
		// consuming exactly iITotalRewardNum reward records.
		ret = destBuf.writeInt32(iMonsterId);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = destBuf.writeInt32(iReviveCost);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = destBuf.writeInt32(iIThreeStarMin);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = destBuf.writeInt32(iIThreeStarMax);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = destBuf.writeInt32(iITwoStarMin);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = destBuf.writeInt32(iITwoStarMax);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = destBuf.writeInt32(iIOneStarMin);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = destBuf.writeInt32(iIOneStarMax);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = destBuf.writeInt32(iILockTipTextID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;

		return ret;
	}
	
	/// <summary>
	/// Uses the same argument checks as pack. Unlike pack, it sets usedSize even when unpacking
	/// fails, so the caller learns how far the read got.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return ret;
	}

	/// <summary>
	/// Mirrors pack field for field. Each read overwrites this instance directly, so a failure
	/// partway leaves earlier fields updated and later fields holding their old values.
	/// </summary>
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		ret = srcBuf.readInt32(ref this.iICrossID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = srcBuf.readInt32(ref this.iICrossGroupID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = srcBuf.readInt32(ref this.iLevelConfigId);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = srcBuf.readInt32(ref this.iLevelDifficultyLevel);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = srcBuf.readInt32(ref this.iMode);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = srcBuf.readInt32(ref this.iRewardStarCount);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = srcBuf.readInt32(ref this.iINameID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = srcBuf.readInt32(ref this.iIPinstanceID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = srcBuf.readInt32(ref this.iINeededLevel);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = srcBuf.readInt32(ref this.iIsBossLevel);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = srcBuf.readInt32(ref this.iIIsUnlockPinstance);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = srcBuf.readInt32(ref this.iINextNormalCrossID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = srcBuf.readInt32(ref this.iINextModeCrossID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = srcBuf.readInt32(ref this.iINextTrialCrossID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = srcBuf.readInt32(ref this.iIExpendPower);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		// The count is stored in the instance before it is validated. An out-of-range value
		// therefore stays in iITotalRewardNum when the error is returned.
		ret = srcBuf.readInt32(ref this.iITotalRewardNum);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		if (0 > iITotalRewardNum)
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		if (5 < iITotalRewardNum)
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		// Only slots below the count are refreshed. With a count of 2, slots 2 to 4 keep whatever
		// they held before this call.
		for (int i0 = 0;i0 < iITotalRewardNum;i0++)
		{
			ret = astAstRewards[i0].unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
		}
		ret = srcBuf.readInt32(ref this.iMonsterId);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = srcBuf.readInt32(ref this.iReviveCost);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = srcBuf.readInt32(ref this.iIThreeStarMin);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = srcBuf.readInt32(ref this.iIThreeStarMax);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = srcBuf.readInt32(ref this.iITwoStarMin);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = srcBuf.readInt32(ref this.iITwoStarMax);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = srcBuf.readInt32(ref this.iIOneStarMin);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = srcBuf.readInt32(ref this.iIOneStarMax);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = srcBuf.readInt32(ref this.iILockTipTextID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;

		return ret;
	}
	
	/// <summary>
	/// Uses the same argument checks and usedSize behaviour as the byte-array unpack, but hands off
	/// to load.
	/// </summary>
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return ret;
	}

	/// <summary>
	/// Reads the same scalar fields in the same order as unpack, after calling disableEndian on the
	/// source buffer. Unlike unpack, it applies no range check to iITotalRewardNum.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		srcBuf.disableEndian();
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		ret = srcBuf.readInt32(ref this.iICrossID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = srcBuf.readInt32(ref this.iICrossGroupID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = srcBuf.readInt32(ref this.iLevelConfigId);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = srcBuf.readInt32(ref this.iLevelDifficultyLevel);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = srcBuf.readInt32(ref this.iMode);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = srcBuf.readInt32(ref this.iRewardStarCount);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = srcBuf.readInt32(ref this.iINameID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = srcBuf.readInt32(ref this.iIPinstanceID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = srcBuf.readInt32(ref this.iINeededLevel);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = srcBuf.readInt32(ref this.iIsBossLevel);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = srcBuf.readInt32(ref this.iIIsUnlockPinstance);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = srcBuf.readInt32(ref this.iINextNormalCrossID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = srcBuf.readInt32(ref this.iINextModeCrossID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = srcBuf.readInt32(ref this.iINextTrialCrossID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = srcBuf.readInt32(ref this.iIExpendPower);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = srcBuf.readInt32(ref this.iITotalRewardNum);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		// Always reads five reward records, whatever iITotalRewardNum holds, so this layout has a
		// fixed-size reward section. With a count of 2, slots 2 to 4 are still read, and
		// iMonsterId starts after the fifth reward.
		for (int i0 = 0;i0 < 5;i0++)
		{
			ret = astAstRewards[i0].load(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
		}
		ret = srcBuf.readInt32(ref this.iMonsterId);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = srcBuf.readInt32(ref this.iReviveCost);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = srcBuf.readInt32(ref this.iIThreeStarMin);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = srcBuf.readInt32(ref this.iIThreeStarMax);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = srcBuf.readInt32(ref this.iITwoStarMin);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = srcBuf.readInt32(ref this.iITwoStarMax);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = srcBuf.readInt32(ref this.iIOneStarMin);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = srcBuf.readInt32(ref this.iIOneStarMax);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = srcBuf.readInt32(ref this.iILockTipTextID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;

		return ret;
	}
	
	/// <summary>
	/// Collects text into a fresh TdrVisualBuf and copies it into buffer even when an error occurs.
	/// The caller may therefore get partial text together with a failure code.
	/// </summary>
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return ret;
	}

	/// <summary>
	/// Prints each scalar with the "{0:d}" format under a bracketed label, in the same order as
	/// pack.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iICrossID]", "{0:d}", iICrossID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iICrossGroupID]", "{0:d}", iICrossGroupID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevelConfigId]", "{0:d}", iLevelConfigId);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevelDifficultyLevel]", "{0:d}", iLevelDifficultyLevel);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMode]", "{0:d}", iMode);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardStarCount]", "{0:d}", iRewardStarCount);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iINameID]", "{0:d}", iINameID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIPinstanceID]", "{0:d}", iIPinstanceID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iINeededLevel]", "{0:d}", iINeededLevel);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIsBossLevel]", "{0:d}", iIsBossLevel);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIIsUnlockPinstance]", "{0:d}", iIIsUnlockPinstance);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iINextNormalCrossID]", "{0:d}", iINextNormalCrossID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iINextModeCrossID]", "{0:d}", iINextModeCrossID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iINextTrialCrossID]", "{0:d}", iINextTrialCrossID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIExpendPower]", "{0:d}", iIExpendPower);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iITotalRewardNum]", "{0:d}", iITotalRewardNum);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		// Applies the same 0 to 5 bound as pack before indexing the array. The count itself has
		// already been printed when an out-of-range value is rejected.
		if (0 > iITotalRewardNum)
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		if (5 < iITotalRewardNum)
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		for (int i0 = 0;i0 < iITotalRewardNum; i0++)
		{
			// Skips a null slot without printing its header, and the loop goes on to the next one.
			// This covers a caller who has replaced an array entry with null.
			if(astAstRewards[i0] == null)
				continue;
			// Prints an "[astAstRewards]" header carrying the slot index before the nested record.
			// The reward's own fields then follow it.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAstRewards]", i0, true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// Nested rewards are indented one level deeper. When indent is negative, the same
			// value is passed down unchanged, so no nesting depth is added.
			if (0 > indent)
			{
				ret = astAstRewards[i0].visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = astAstRewards[i0].visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
		}
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMonsterId]", "{0:d}", iMonsterId);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iReviveCost]", "{0:d}", iReviveCost);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIThreeStarMin]", "{0:d}", iIThreeStarMin);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIThreeStarMax]", "{0:d}", iIThreeStarMax);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iITwoStarMin]", "{0:d}", iITwoStarMin);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iITwoStarMax]", "{0:d}", iITwoStarMax);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIOneStarMin]", "{0:d}", iIOneStarMin);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIOneStarMax]", "{0:d}", iIOneStarMax);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iILockTipTextID]", "{0:d}", iILockTipTextID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		return ret;
	}
	
	/// <summary>
	/// Checks for an empty array or an oversized size, then wraps the array and hands off. Since
	/// the inner overload returns an error unconditionally, this method cannot succeed either.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
		return ret;
	}

	/// <summary>
	/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf. sizeInfo keeps the caller's
	/// value.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
	
	/// <summary>
	/// The fields are declared in the same order in which pack, unpack and load handle them.
	/// Reordering the serialization calls changes the byte layout.
	/// </summary>
	public int iICrossID;
	public int iICrossGroupID;
	public int iLevelConfigId;
	public int iLevelDifficultyLevel;
	public int iMode;
	public int iRewardStarCount;
	public int iINameID;
	public int iIPinstanceID;
	public int iINeededLevel;
	public int iIsBossLevel;
	public int iIIsUnlockPinstance;
	public int iINextNormalCrossID;
	public int iINextModeCrossID;
	public int iINextTrialCrossID;
	public int iIExpendPower;
	/// <summary>
	/// Says how many leading entries of astAstRewards are used by pack, unpack and visualize. The
	/// valid range is 0 to 5.
	/// </summary>
	public int iITotalRewardNum;
	/// <summary>
	/// The array has fixed length 5, and its slots are filled by the constructor. Assigning a
	/// shorter array, or null entries, breaks the index-based loops in pack, unpack and load.
	/// </summary>
	public QMCrossReward[] astAstRewards = new QMCrossReward[5];
	/// <summary>
	/// This is the first field after the reward section. Its position in the byte stream depends on
	/// how many reward records come before it.
	/// </summary>
	public int iMonsterId;
	public int iReviveCost;
	public int iIThreeStarMin;
	public int iIThreeStarMax;
	public int iITwoStarMin;
	public int iITwoStarMax;
	public int iIOneStarMin;
	public int iIOneStarMax;
	public int iILockTipTextID;
}
}
