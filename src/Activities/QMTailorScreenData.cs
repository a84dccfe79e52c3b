/*
 * Keeps the tailoring screen's state in static fields: drawing slots, material slots,
 * score-threshold rewards, stage, score, used tailor count and credit. The loaders fill these
 * fields from the protocol lists TAILORMATRIAL and ONETAILORREWARD, and the getters return list
 * copies. Changing the score, the used count or the reward list triggers a red-dot refresh, and
 * HasClaimableReward compares the score with each reward's threshold and claimed flag. The three
 * GetGraph helpers turn a graph config's colour type into a text tone or a Color32. The value
 * structs read icon names from the stuff config when they are built.
 */
using App.Smithy;
using Display;
using GameConfig;
using GameProtocol;
using Strings;
using System.Collections.Generic;
using UnityEngine;

//订制系统的一些数据缓存
namespace Activities
{
    /// <summary>
    /// Static cache of tailoring data for the screen; cleared by ResetAll.
    /// </summary>
    public class TailorData
    {
        #region 操作界面的图纸属性
        /// <summary>
        /// Drawing slots kept in server order; each slot's index equals its position in this list,
        /// because LoadDrawings passes the loop counter as the index, and MarkDrawingUsed depends
        /// on that.
        /// </summary>
        private static List<TailorDrawing> mDrawings = new List<TailorDrawing>();
        #endregion
        /// <summary>
        /// Returns a copy, so callers cannot change the cache list; the structs inside are copies
        /// too.
        /// </summary>
        public static List<TailorDrawing> GetDrawings()
        {
            List<TailorDrawing> tempList = new List<TailorDrawing>();
            tempList.AddRange(mDrawings);
            return tempList;
        }
        public static void LoadDrawings(List<TAILORMATRIAL> drawList)
        {
            // Clearing first makes each load a full replacement; an empty drawList leaves the
            // cache empty.
            mDrawings.Clear();
            for(int i = 0; i < drawList.Count; i++)
            {
                // The loop counter i becomes the slot's index, so mDrawings[i].GetIndex() is i.
                mDrawings.Add(new TailorDrawing(drawList[i],i));
            }
        }
        /// <summary>
        /// TailorDrawing is a struct, so it is read, changed and written back; changing
        /// mDrawings[idx] in place would not compile. A negative idx is not checked and would
        /// throw.
        /// </summary>
        public static void MarkDrawingUsed(int idx)
        {
            // An idx equal to or above Count is logged instead of throwing; for example, with 3
            // drawings, idx 3 fails 3 <= 2 and reaches the log branch.
            if(idx <= mDrawings.Count - 1)
            {
                TailorDrawing cache = mDrawings[idx];
                cache.SetHasMaterial(true);
                mDrawings[idx] = cache;
            }
            else
            {
                // Only the log is written; the cache stays unchanged.
                UnityMiddleWare.LogError(EncodedStringCache.Hq() + idx);
            }
        }

        #region 操作界面的材料属性
        /// <summary>
        /// Material slots, rebuilt wholesale by LoadStuffs; unlike drawings they carry no
        /// has-material flag, so nothing here marks them used.
        /// </summary>
        private static List<TailorStuff> mStuffs = new List<TailorStuff>();
        #endregion
        public static List<TailorStuff> GetStuffs()
        {
            List<TailorStuff> tempList = new List<TailorStuff>();
            tempList.AddRange(mStuffs);
            return tempList;
        }
        public static void LoadStuffs(List<TAILORMATRIAL> stuffList)
        {
            // Same full-replacement rule as LoadDrawings: the old slots are dropped before the new
            // ones are added.
            mStuffs.Clear();
            for (int i = 0; i < stuffList.Count; i++)
            {
                // As with drawings, slot i gets index i.
                mStuffs.Add(new TailorStuff(stuffList[i],i));
            }
        }

        #region 订制界面的奖励属性
        /// <summary>
        /// Score-threshold rewards in server order; HasClaimableReward scans this list against
        /// mScore, and MergeRewards matches entries in it by score.
        /// </summary>
        private static List<TailorReward> mRewards = new List<TailorReward>();
        #endregion
        public static List<TailorReward> GetRewards()
        {
            List<TailorReward> tempList = new List<TailorReward>();
            tempList.AddRange(mRewards);
            return tempList;
        }
        /// <summary>
        /// Replaces every score reward and refreshes the reward red dot.
        /// </summary>
        public static void LoadDrawings(List<ONETAILORREWARD> rewardList)
        {
            // Clearing first means rewards missing from rewardList disappear from the cache.
            mRewards.Clear();
            for (int i = 0; i < rewardList.Count; i++)
            {
                mRewards.Add(new TailorReward(rewardList[i]));
            }
            // The refresh runs after the list is fully rebuilt, so the red dot reflects the new
            // claimed flags.
            RedPointManager.RefreshNotice(RedPointManager.NoticeType.TAILOR_REWARD);
        }
        /// <summary>
        /// Only rewards not yet claimed are replaced, matched by index, so rewardList must be at
        /// least as long as the cache. The red dot is not refreshed here.
        /// </summary>
        public static void LoadStuffs(List<ONETAILORREWARD> rewardList)
        {
            // The loop is bounded by the cache count, not by rewardList. Example: with 3 cached
            // rewards and only the second claimed, entries 0 and 2 are rebuilt from rewardList[0]
            // and rewardList[2], and entry 1 is kept.
            for(int i = 0; i < mRewards.Count; i++)
            {
                if (!mRewards[i].GetIsTagged())
                {
                    mRewards[i] = new TailorReward(rewardList[i]);
                }
            }
        }
        /// <summary>
        /// Each incoming reward replaces the first cached reward with the same score threshold;
        /// rewards with an unmatched score are dropped, and nothing is added.
        /// </summary>
        public static void MergeRewards(List<ONETAILORREWARD> rewardList)
        {
            for (int k = 0; k < rewardList.Count; k++)
            {
                // The incoming reward is built once, before the inner search.
                TailorReward cache = new TailorReward(rewardList[k]);
                for (int j = 0; j < mRewards.Count; j++)
                {
                    // Scores are compared for exact equality. For example, an incoming reward with
                    // score 100 overwrites the first cached reward with score 100, claimed flag
                    // included; an incoming score of 120 with no cached 120 changes nothing.
                    if (mRewards[j].GetScore() == cache.GetScore())
                    {
                        mRewards[j] = cache;
                        break;
                    }
                }
            }
            // The refresh runs even when no score matched.
            RedPointManager.RefreshNotice(RedPointManager.NoticeType.TAILOR_REWARD);
        }

        /// <summary>
        /// Stored as given and reset to 0 by ResetAll; no method in this class reads it apart from
        /// GetStage.
        /// </summary>
        private static int mStage = 0;
        public static int GetStage()
        {
            return mStage;
        }
        public static void SetStage(int stage)
        {
            mStage = stage;
        }

        #region 订制的数据属性
        /// <summary>
        /// Compared against each reward threshold in HasClaimableReward, so every change goes
        /// through SetScore to refresh the red dot.
        /// </summary>
        private static int mScore = 0;
        #endregion
        public static int GetScore()
        {
            return mScore;
        }
        public static void SetScore(int inScore)
        {
            mScore = inScore;
            // A higher score can make a reward claimable, so the reward red dot is refreshed on
            // every set, even when the value is unchanged.
            RedPointManager.RefreshNotice(RedPointManager.NoticeType.TAILOR_REWARD);
        }


        #region 已经使用的订制次数
        
        /// <summary>
        /// Feeds GetRemainingTailorCount; the value is stored as given, with no clamping.
        /// </summary>
        private static int mUsedTailorCount = 0;//已经使用的订制次数
        #endregion
        public static int GetUsedTailorCount()
        {
            return mUsedTailorCount;
        }
        public static void SetUsedTailorCount(int usedCount)
        {
            mUsedTailorCount = usedCount;
            // This refreshes a different notice type from the reward methods, the one tied to
            // tailoring count.
            RedPointManager.RefreshNotice(RedPointManager.NoticeType.TAILOR_ON_TAG);
        }

        #region 每天可以获得的订制次数
        public static int GetRemainingTailorCount()
        {
            // The daily limit is read from config on each call, not cached here.
            QMTailorConfig tailorConfig = QMConfigCenter.Instance.TailorConfigMgr.Config;
            // Remaining count is the daily limit minus the used count, floored at zero, for
            // example 5 - 7 gives 0.
            int totalCount = tailorConfig.iDailyTailorLimitCount - mUsedTailorCount;
            if(totalCount < 0)
            {
                totalCount = 0;
            }
            return totalCount;
        }
        #endregion
        ///是否有可领取的积分奖励
        public static bool HasClaimableReward()
        {
            // A reward is claimable when the score reaches its threshold and it is not yet
            // claimed. Example: with a score of 120, rewards at 100 (claimed) and 150 give false;
            // an unclaimed reward at 100 gives true.
            bool res = false;
            for (int i = 0; i < mRewards.Count; i++)
            {
                if(GetScore() >= mRewards[i].GetScore())
                {
                    //说明其已经满足条件了
                    if (!mRewards[i].GetIsTagged())
                    {
                        res = true;
                        // The first hit is enough, so the scan stops there.
                        break;
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Set through SetCredit, whose parameter is named pType; the value is stored as given, and
        /// ResetAll sets it back to 0.
        /// </summary>
        private static int mCredit;
        public static int GetCredit()
        {
            return mCredit;
        }
        public static void SetCredit(int pType)
        {
            mCredit = pType;
        }
        /// <summary>
        /// Clears all cached data; it does not refresh red dots.
        /// </summary>
        public static void ResetAll()
        {
            mDrawings.Clear();
            mStuffs.Clear();
            mRewards.Clear();
            SetStage(0);
            // Score and used count are assigned directly; calling SetScore or SetUsedTailorCount
            // would trigger red-dot refreshes.
            mScore = 0;
            mUsedTailorCount = 0;
            SetCredit(0);
        }
        /// <summary>
        /// The title colour comes from the graph config's colour type. A missing config keeps Tone1
        /// and logs nothing; an unknown type logs an error.
        /// </summary>
        public static LocalizedText2 GetGraphTitle(int id)
        {
            // The default equals the blue tone, so blue and a missing config give the same colour.
            ColorTag textColor = ColorTag.Tone1;
            QMTailorGraphStuffConfig stuffConfig = QMConfigCenter.Instance.TailorGraphConfigMgr.GetConfig(id);
            if (stuffConfig != null)
            {
                switch ((QMColorType)stuffConfig.iColorType)
                {
                    case QMColorType.COLOR_BLUE:
                        textColor = ColorTag.Tone1;
                        break;
                    case QMColorType.COLOR_GREEN:
                        textColor = ColorTag.Tone23;
                        break;
                    case QMColorType.COLOR_PURPLE:
                        textColor = ColorTag.Tone28;
                        break;
                    case QMColorType.COLOR_ORANGE:
                        textColor = ColorTag.Tone31;
                        break;
                    case QMColorType.COLOR_RED:
                        textColor = ColorTag.Tone3;
                        break;
                    case QMColorType.COLOR_GOLDEN:
                        textColor = ColorTag.Tone36;
                        break;
                    default:
                        // An unknown type only adds a log entry; textColor keeps Tone1.
                        UnityMiddleWare.LogError(EncodedStringCache.HR() + id);
                        break;
                }
            }
            // The text is an encoded prefix followed by the id, and it is built whether or not the
            // config exists.
            return new LocalizedText2(EncodedStringCache.Hr() + id, textColor);
        }
        /// <summary>
        /// Same colour mapping as GetGraphTitle except orange and red use different tones. The
        /// final line reads the config again without a null check, so a missing id throws there.
        /// </summary>
        public static string GetGraphLabel(int id)
        {
            // Same default as GetGraphTitle, so blue and unknown types also share Tone1 here.
            ColorTag textColor = ColorTag.Tone1;
            QMTailorGraphStuffConfig stuffConfig = QMConfigCenter.Instance.TailorGraphConfigMgr.GetConfig(id);
            if (stuffConfig != null)
            {
                switch ((QMColorType)stuffConfig.iColorType)
                {
                    case QMColorType.COLOR_BLUE:
                        textColor = ColorTag.Tone1;
                        break;
                    case QMColorType.COLOR_GREEN:
                        textColor = ColorTag.Tone23;
                        break;
                    case QMColorType.COLOR_PURPLE:
                        textColor = ColorTag.Tone28;
                        break;
                    case QMColorType.COLOR_ORANGE:
                        textColor = ColorTag.Tone30;
                        break;
                    case QMColorType.COLOR_RED:
                        textColor = ColorTag.Tone2;
                        break;
                    case QMColorType.COLOR_GOLDEN:
                        textColor = ColorTag.Tone36;
                        break;
                    default:
                        // Logged like GetGraphTitle; the label is still built with Tone1.
                        UnityMiddleWare.LogError(EncodedStringCache.HR() + id);
                        break;
                }
            }
            // The label joins the encoded prefix and id, a separator string, and the localized
            // level name found by the config's iTailorLevelName, then colours the whole string.
            return LocalizedText2.ApplyColor(EncodedStringCache.Hr() + id + EncodedStringCache.GetString279() + LocalizedText2.GetTextById(QMConfigCenter.Instance.TailorGraphConfigMgr.GetConfig(id).iTailorLevelName), textColor);
        }
        /// <summary>
        /// Grey when the config is missing, white with an error log for an unknown colour type.
        /// </summary>
        public static Color32 GetGraphColor(int id)
        {
            // Opaque grey is what a missing config returns.
            Color32 color = new Color32(92, 92, 92, 255);
            QMTailorGraphStuffConfig stuffConfig = QMConfigCenter.Instance.TailorGraphConfigMgr.GetConfig(id);
            if (stuffConfig != null)
            {
                switch ((QMColorType)stuffConfig.iColorType)
                {
                    case QMColorType.COLOR_BLUE:
                        color = new Color32(57, 41, 27, 255);
                        break;
                    case QMColorType.COLOR_GREEN:
                        color = new Color32(18, 70, 35, 255);
                        break;
                    case QMColorType.COLOR_PURPLE:
                        color = new Color32(30, 45, 111, 255);
                        break;
                    case QMColorType.COLOR_ORANGE:
                        color = new Color32(47, 16, 113, 255);
                        break;
                    case QMColorType.COLOR_RED:
                        color = new Color32(126, 22, 22, 255);
                        break;
                    case QMColorType.COLOR_GOLDEN:
                        color = new Color32(69, 18, 15, 255);
                        break;
                    default:
                        // Color.white is converted implicitly to an opaque white Color32.
                        color = Color.white;
                        UnityMiddleWare.LogError(EncodedStringCache.HR() + id);
                        break;
                }
            }
            return color;
        }
    }

    #region 操作界面的数据
    /// <summary>
    /// Value type: changes to a copy do not reach the cache, which is why MarkDrawingUsed writes
    /// back.
    /// </summary>
    public struct TailorDrawing//操作界面的图纸数据
    {
        #region 对应对应的id
        private int mMaterialId;
        #endregion
        /// <summary>
        /// this() zeroes every field first; a struct constructor must have all fields assigned
        /// before it can call instance setters like these.
        /// </summary>
        public TailorDrawing(TAILORMATRIAL newTM, int idx) : this()
        {
            // The material id is set before the config lookup, since that lookup reads it back
            // through GetMaterialId.
            SetMaterialId(newTM.iMatrialId);
            SetIndex(idx);
            // Any non-zero material number counts as having the material.
            SetHasMaterial(newTM.iMatrialNum == 0 ? false : true);

            // The icon name stays null if no stuff config exists for the material id.
            var tailorDrawInfo = QMConfigCenter.Instance.TailorStuffConfigMgr.GetConfig(GetMaterialId());
            if (tailorDrawInfo != null)
            {
                // The icon name is decoded from the config's byte array with
                // CommonTools.GetStringFromByteArr.
                SetIconName(CommonTools.GetStringFromByteArr(tailorDrawInfo.szIconName));
            }
        }

        public int GetMaterialId()
        {
            return mMaterialId;
        }
        private void SetMaterialId(int value)
        {
            mMaterialId = value;
        }

        #region 当前位置所摆放的idx属性
        private int mIndex;
        #endregion
        public int GetIndex()
        {
            return mIndex;
        }
        private void SetIndex(int value)
        {
            mIndex = value;
        }

        #region 是否已经选择过
        private bool mHasMaterial;
        #endregion
        public bool GetHasMaterial()
        {
            return mHasMaterial;
        }
        public void SetHasMaterial(bool value)
        {
            mHasMaterial = value;
        }

        #region 对应的原料图标名称
        private string mIconName;
        #endregion
        public string GetIconName()
        {
            return mIconName;
        }
        private void SetIconName(string value)
        {
            mIconName = value;
        }
    }
    public struct TailorStuff//操作界面的原料数据
    {
        /// <summary>
        /// As in TailorDrawing, this() lets the constructor call setters, and the material id must
        /// be set before the config lookup below.
        /// </summary>
        public TailorStuff(TAILORMATRIAL newTM, int idx) : this()
        {
            SetMaterialId(newTM.iMatrialId);
            SetIndex(idx);

            // The icon name stays null when no stuff config exists for the id.
            var tailorDrawInfo = QMConfigCenter.Instance.TailorStuffConfigMgr.GetConfig(GetMaterialId());
            if(tailorDrawInfo != null)
            {
                SetIconName(CommonTools.GetStringFromByteArr(tailorDrawInfo.szIconName));
            }
        }

        #region 对应材料的id属性
        private int mMaterialId;
        #endregion
        public int GetMaterialId()
        {
            return mMaterialId;
        }
        private void SetMaterialId(int value)
        {
            mMaterialId = value;
        }

        #region 当前位置所摆放的idx属性
        private int mIndex;
        #endregion
        public int GetIndex()
        {
            return mIndex;
        }
        private void SetIndex(int value)
        {
            mIndex = value;
        }

        private string mIconName;
        public string GetIconName()
        {
            return mIconName;
        }
        private void SetIconName(string value)
        {
            mIconName = value;
        }
    }
    /// <summary>
    /// Score threshold reward; mIsTagged marks it as already claimed.
    /// </summary>
    public struct TailorReward//订制界面的积分奖励数据
    {
        #region 完成对应的积分数的奖励
        /// <summary>
        /// The drop id is copied from the protocol's iDropID; this struct does not resolve it
        /// further.
        /// </summary>
        private int mDropId;
        #endregion
        #region 完成对应的积分数
        private int mScore;
        #endregion
        #region 奖励的类型
        private ECONOMY_RESOURCE_TYPE mResourceType;
        #endregion
        #region 奖励的数量
        private int mDropAmount;
        #endregion
        #region 本段积分段是否已经领取
        /// <summary>
        /// Claimed rewards are skipped both by HasClaimableReward and by the partial reload in
        /// LoadStuffs(List&lt;ONETAILORREWARD&gt;).
        /// </summary>
        private bool mIsTagged;
        #endregion
        /// <summary>
        /// this() zeroes every field so the setters can be called inside the constructor.
        /// </summary>
        public TailorReward(ONETAILORREWARD newReward) : this()
        {
            SetDropId(newReward.iDropID);
            SetScore(newReward.iScore);
            // The protocol's drop type goes through ConfigTypeConverter.ConvertResourceType
            // instead of a plain cast.
            SetResourceType(ConfigTypeConverter.ConvertResourceType(newReward.iDropType));
            SetDropAmount(newReward.iDropAmt);
            // Any non-zero tag counts as claimed.
            SetIsTagged(newReward.iRewardTag == 0 ? false : true);
        }

        public int GetDropId()
        {
            return mDropId;
        }
        private void SetDropId(int value)
        {
            mDropId = value;
        }
        public int GetScore()
        {
            return mScore;
        }
        private void SetScore(int value)
        {
            mScore = value;
        }
        public ECONOMY_RESOURCE_TYPE GetResourceType()
        {
            return mResourceType;
        }
        private void SetResourceType(ECONOMY_RESOURCE_TYPE value)
        {
            mResourceType = value;
        }
        public int GetDropAmount()
        {
            return mDropAmount;
        }
        private void SetDropAmount(int value)
        {
            mDropAmount = value;
        }
        public bool GetIsTagged()
        {
            return mIsTagged;
        }
        private void SetIsTagged(bool value)
        {
            mIsTagged = value;
        }
    }
    #endregion
}
