/*
 * Holds static, app-wide state for the snatch feature and answers questions about it from config
 * and the player's bags. Composability checks read item configs and count chips in the chip bags.
 * Cooldown and instant-compose prices combine a table of cooldown end times with the snatch
 * config, and the recovery countdown compares a stored timestamp with server time. The other
 * members are plain stored values for the UI, except two: the SelectedAcc setter also copies the
 * target into the equip or other tab slot chosen by the current tag, and FightRecordFlag is kept
 * in PlayerPrefs. ResetState returns these values to their defaults, apart from the sort mode and
 * that flag.
 */
using System;
using static AccItemsManager;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using GameConfig;
using GameProtocol;
using UnityEngine;
using Battle2;
using Display;
using IntroBehaviours;
using Strings;
using Traps;

namespace App.Smithy
{
    public class SnatchState
    {
        /// <summary>
        /// Maps an id to the server timestamp at which its compose cooldown ends. LoadComposeCDs
        /// keys it by compose id, while SetComposeCD and GetComposeRestTime use accId, so both must
        /// use the same ids.
        /// </summary>
        private static Dictionary<int, int> mComposeCDInfos = new Dictionary<int, int>();
        /// <summary>
        /// 争夺特殊装备类型
        /// </summary>
        private static QMEquipmentSubType mCurSelectedTag = QMEquipmentSubType.SpecialEquipment;

        #region  装备和芯片碎片
        /// <summary>
        /// 所有可争夺的装备
        /// </summary>
        public static List<int> GetEquipIdsByTag(QMEquipmentSubType tag)
        {
            // Collects the id of every equip whose slot matches the tag, after conversion by
            // ConfigTypeConverter, and which CanComposeEquip accepts. The order follows
            // GetAllEquips, and an empty list means nothing qualifies.
            List<int> equipIds = new List<int>();

            List<EquipConfig> allEquips = QMConfigCenter.Instance.EquipmentConfigManager.GetAllEquips();
            for (int i = 0; i < allEquips.Count; i++)
            {
                if (allEquips[i].EquipPos == ConfigTypeConverter.ConvertEquipSubType(tag) && SnatchState.CanComposeEquip(allEquips[i].EquipId))
                {
                    equipIds.Add(allEquips[i].EquipId);
                }
            }
            return equipIds;
        }

        /// <summary>
        /// 碎片是否增加了数量
        /// </summary>
        public static bool CanComposeEquip(int equipId)
        {
            // Only jewelry configs can pass; any other config type or an unknown id yields false.
            JewelryConfig jewelryConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(equipId) as JewelryConfig;
            bool canCompose = false;
            if (jewelryConfig != null)
            {
                ITEM_QUALITY quality = jewelryConfig.Quality;
                // Gold special jewelry qualifies without any chips in the bag.
                if (quality == ITEM_QUALITY.ITEM_QUALITY_GOLD && jewelryConfig.IsSpecial)
                {
                    canCompose = true;
                }
                else
                {
                    // Every other jewelry qualifies as soon as one of its needed chips has a count
                    // above zero in the special equipment chip bag. A piece with an empty
                    // needed-chip list stays false.
                    BagManager bagManager = GameContext.GetInstance().GetSelfPlayerData().GetBagManager();
                    BagContainer chipBag = bagManager.GetBag(QMBagType.SPECIAL_EQUIPMENT_CHIP_BAG);
                    List<int> neededChips = QMConfigCenter.Instance.PropConfigManager.GetNeededChips(jewelryConfig.EquipId);
                    for (int i = 0; i < neededChips.Count; i++)
                    {
                        if (chipBag.CountByType(neededChips[i]) > 0)
                        {
                            canCompose = true;
                            break;
                        }
                    }
                }
            }
            return canCompose;
        }


        /// <summary>
        /// 获得可争夺的碎片id
        /// </summary>
        public static List<int> GetComposableProps()
        {
            // Walks all prop configs for fragments whose use type is exchanging props. UseParam is
            // the prop id the fragment exchanges into, and that is the id collected.
            List<int> propIds = new List<int>();
            ReadOnlyCollection<PropConfig> propConfigs = QMConfigCenter.Instance.PropConfigManager.GetProConfigList();
            for (int i = 0; i < propConfigs.Count; i++)
            {
                PropConfig propConfig = propConfigs[i];
                // Several fragments can name the same target, so Contains keeps each target id
                // once, in the order its first fragment is met.
                if (propConfig != null && propConfig.Type == PROP_TYPE.FRAGMENT && propConfig.UseType == QMFuncType.FUNCTYPE_EXCHANGE_PROPS && !propIds.Contains(propConfig.UseParam) && SnatchState.CanComposeProp(propConfig.UseParam))
                {
                    propIds.Add(propConfig.UseParam);
                }
            }
            return propIds;
        }

        public static bool CanComposeProp(int propId)
        {
            bool canCompose = false;
            PropConfig propConfig = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(propId);

            // Only props whose use type is exchange can qualify; a missing config returns false.
            if (propConfig != null && propConfig.UseType == QMFuncType.FUNCTYPE_EXCHANGE_PROPS)
            {
                ITEM_QUALITY quality = propConfig.Quality;

                switch (quality)
                {
                    // Silver targets are composable without any chip check.
                    case ITEM_QUALITY.ITEM_QUALITY_SILVER:
                        canCompose = true;
                        break;
                    case ITEM_QUALITY.ITEM_QUALITY_GOLD:
                    case ITEM_QUALITY.ITEM_QUALITY_PURPLE:
                    case ITEM_QUALITY.ITEM_QUALITY_DIAMOND:
                        // Gold, purple and diamond targets need at least one of their chips in the
                        // ordinary chip bag. This is not the special equipment chip bag used by
                        // the equip checks.
                        BagManager bagManager = GameContext.GetInstance().GetSelfPlayerData().GetBagManager();
                        BagContainer chipBag = bagManager.GetBag(QMBagType.CHIP_BAG);
                        List<int> neededChips = QMConfigCenter.Instance.PropConfigManager.GetNeededChips(propId);
                        for (int i = 0; i < neededChips.Count; i++)
                        {
                            if (chipBag.CountByType(neededChips[i]) > 0)
                            {
                                canCompose = true;
                                break;
                            }
                        }
                        break;
                    case ITEM_QUALITY.ITEM_QUALITY_INVALID:
                    case ITEM_QUALITY.ITEM_QUALITY_WHITE:
                    case ITEM_QUALITY.ITEM_QUALITY_GREEN:
                    case ITEM_QUALITY.ITEM_QUALITY_BLUE:
                    default:
                        canCompose = false;
                        break;
                }
            }
            return canCompose;
        }

        /// <summary>
        /// 该道具当前是否可以拿来合成
        /// </summary>
        public static bool HasAllChips(int accId)
        {
            // Starts true, so an id with no needed chips counts as complete. The first chip with a
            // count of zero or less in the special equipment chip bag turns it false and stops the
            // scan.
            bool hasAllChips = true;
            List<int> neededChips = QMConfigCenter.Instance.PropConfigManager.GetNeededChips(accId);
            for (int i = 0; i < neededChips.Count; i++)
            {
                BagManager bagManager = GameContext.GetInstance().GetSelfPlayerData().GetBagManager();
                BagContainer chipBag = bagManager.GetBag(QMBagType.SPECIAL_EQUIPMENT_CHIP_BAG);
                int count = chipBag.CountByType(neededChips[i]);
                if (count <= 0)
                {
                    hasAllChips = false;
                    break;
                }
            }
            return hasAllChips;
        }

        #endregion

        #region //合成CD
        public static void LoadComposeCDs(List<SingleCompose> composes)
        {
            // The table is cleared first, so every load replaces what came before, and a null list
            // leaves no cooldowns at all.
            mComposeCDInfos.Clear();
            if (composes != null)
            {
                for (int i = 0; i < composes.Count; i++)
                {
                    int composeId = composes[i].iComposeid;
                    // For a duplicate compose id, the first end time is kept and the repeat is
                    // only logged.
                    if (!mComposeCDInfos.ContainsKey(composeId))
                    {
                        mComposeCDInfos.Add(composeId, composes[i].iEndTime);

                    }
                    else
                    {
                        UnityMiddleWare.LogError(EncodedStringCache.ro() + composeId);
                    }
                }
            }
        }

        public static void SetComposeCD(int accId, int endTime)
        {
            // Only ids whose snatch config has a positive cooldown duration are stored; for any
            // other id the call is ignored.
            if (SnatchState.HasComposeCD(accId))
            {
                // Overwrites an existing end time or adds a new entry.
                if (mComposeCDInfos.ContainsKey(accId))
                {
                    mComposeCDInfos[accId] = endTime;
                }
                else
                {
                    mComposeCDInfos.Add(accId, endTime);
                }
            }
        }

        /// <summary>
        /// 获得万象合成的剩余冷却时间
        /// </summary>
        public static int GetComposeRestTime(int accId)
        {
            int restTime = 0;
            // Ids absent from the table have no cooldown and return 0.
            if (mComposeCDInfos.ContainsKey(accId))
            {
                // Rest time is the stored end time minus the current server timestamp, clamped at
                // 0 once it has passed. For example, end 1000 and now 940 gives 60, while now 1010
                // gives 0.
                restTime = mComposeCDInfos[accId] - GameUtility.GetServerTimestamp();
                if (restTime < 0)
                {
                    restTime = 0;
                }
            }
            return restTime;
        }

        /// <summary>
        /// 清除CD费用
        /// </summary>
        public static int GetClearCDCost(int accId)
        {
            // The price depends only on what is left of the cooldown at this moment, so it falls
            // as time passes and is 0 once the cooldown is over.
            int restTime = SnatchState.GetComposeRestTime(accId);
            return SnatchState.CalculateClearCDCost(accId, restTime);
        }

        private static int CalculateClearCDCost(int accId, int restCdTime)
        {
            int cost = 0;
            QMSnatchConfig snatchConfig = QMConfigCenter.Instance.SnatchConfigMgr.GetConfigByAcc(accId, QMSnatchTargetType.Equip);
            // A zero block size gives a price of 0 and also keeps the division below from running;
            // a missing config gives 0 as well.
            if (snatchConfig != null && snatchConfig.iCLEAR_COMPOSE_CD_COST_AREA != 0)
            {
                // Rounds the rest time up to whole blocks. With a block of 60 and 130 left, 130 %
                // 60 is 10, so 130 / 60 + 1 gives 3 blocks; exactly 120 gives 2.
                int blockCount = (restCdTime % snatchConfig.iCLEAR_COMPOSE_CD_COST_AREA == 0) ? (restCdTime / snatchConfig.iCLEAR_COMPOSE_CD_COST_AREA) : (restCdTime / snatchConfig.iCLEAR_COMPOSE_CD_COST_AREA + 1);
                // Each started block costs the configured amount, so 3 blocks at 5 each cost 15.
                cost = blockCount * snatchConfig.iCLEAR_COMPOSE_CD_COST_AMOUNT;
            }
            return cost;
        }
        #endregion

        #region //购买碎片
        /// <summary>
        /// 构成数量
        /// </summary>
        public static int CountMissingChips(int accId)
        {
            List<int> neededChips = QMConfigCenter.Instance.PropConfigManager.GetNeededChips(accId);
            // Starts from the number of needed-chip entries and subtracts one for each chip held
            // at least once, so counts above one make no difference. For 4 needed chips with 3
            // held, the result is 1.
            int missingCount = neededChips.Count;
            BagManager bagManager = GameContext.GetInstance().GetSelfPlayerData().GetBagManager();
            BagContainer chipBag = bagManager.GetBag(QMBagType.SPECIAL_EQUIPMENT_CHIP_BAG);
            for (int i = 0; i < neededChips.Count; i++)
            {
                int count = chipBag.CountByType(neededChips[i]);
                if (count > 0)
                {
                    missingCount--;
                }
            }
            return missingCount;
        }

        /// <summary>
        /// 瞬时合成费用的库id
        /// </summary>
        public static int GetPrestoComposeCost(int accId)
        {
            int cost = 0;
            QMSnatchConfig snatchConfig = QMConfigCenter.Instance.SnatchConfigMgr.GetConfigByAcc(accId, QMSnatchTargetType.Equip);
            if (snatchConfig != null)
            {
                // With a rest time of 0, the block count works out to 0, so this part adds 0 and
                // the total comes from the chip part.
                int cdCost = SnatchState.CalculateClearCDCost(accId, 0);
                int chipCost = 0;
                int missingCount = SnatchState.CountMissingChips(accId);
                if (missingCount > 0)
                {
                    // The table is indexed by missing count minus one: 1 missing reads entry 0 and
                    // 3 missing read entry 2. It therefore needs at least as many entries as the
                    // largest possible missing count, and nothing missing adds no chip cost.
                    chipCost = snatchConfig.PrestoComposeCostInfos[--missingCount];
                }
                cost = cdCost + chipCost;
            }
            return cost;
        }

        public static bool HasComposeCD(int accId)
        {
            bool hasComposeCD = false;
            QMSnatchConfig snatchConfig = QMConfigCenter.Instance.SnatchConfigMgr.GetConfigByAcc(accId, QMSnatchTargetType.Equip);
            if (snatchConfig != null)
            {
                // A cooldown exists only when the config sets a duration above zero; without a
                // config there is none.
                hasComposeCD = snatchConfig.iCOMPOSE_CD_DURATION > 0;
            }
            return hasComposeCD;
        }

        #endregion

        #region //当前争夺值
        /// <summary>
        /// Timestamp stored by SetLastRecoverTime; RecoverRemainTime adds the configured recovery
        /// period to it.
        /// </summary>
        private static int mLastRecoverTime;
        private static int mCurSnatchIndex;
        public static int CurSnatchIndex()
        {
            {
                return mCurSnatchIndex;
            }
        }

        public static void CurSnatchIndex(int value)
        {
            {
                mCurSnatchIndex = value;
            }
        }
        #region //争夺值恢复剩余时间
        public static void SetLastRecoverTime(int lastRecoverTime)
        {
            mLastRecoverTime = lastRecoverTime;
        }

        public static int RecoverRemainTime()
        {
            {
                int remainTime = 0;
                QMSnatchCountConfig countConfig = QMConfigCenter.Instance.SnatchCountConfigMgr.GetConfig();
                // A countdown runs only while the player's remaining snatch count is below the
                // configured limit; at or above the limit the result is 0.
                if (GameContext.GetInstance().GetSelfPlayerData().RestSnatchCount() < countConfig.iCountLimit)
                {
                    // Time left is the stored timestamp plus the recovery period minus server
                    // time, clamped at 0. For example, stored 1000, period 300 and now 1200 give
                    // 100.
                    remainTime = mLastRecoverTime + countConfig.iNeedTime - GameUtility.GetServerTimestamp();
                    if (remainTime < 0)
                    {
                        remainTime = 0;
                    }
                }
                return remainTime;
            }
        }

        #endregion
        /// <summary>
        /// 争夺值颜色描述
        /// </summary>
        public static string BuildSnatchCountText()
        {
            int restCount = GameContext.GetInstance().GetSelfPlayerData().RestSnatchCount();
            // The count is coloured Tone23 and switches to Tone32 once no snatches remain. Only
            // the count is wrapped in LocalizedText2; the cached separator and the configured
            // limit are appended as they are.
            ColorTag colorTag = ColorTag.Tone23;
            if (restCount <= 0)
            {
                colorTag = ColorTag.Tone32;
            }
            string countText = new LocalizedText2(restCount.ToString(), colorTag).GetText();
            return countText + EncodedStringCache.rD() + QMConfigCenter.Instance.SnatchCountConfigMgr.GetConfig().iCountLimit.ToString();
        }

        #endregion

        #region //对手列表

        /// <summary>
        /// Backing list for the opponents; neither accessor hands this list itself to callers.
        /// </summary>
        private static List<FightInfo> mOppositePlayers = new List<FightInfo>();
        public static List<FightInfo> OppositePlayers()
        {
            {
                // Returns a new list, so adding to or removing from it leaves the stored list as
                // it is.
                List<FightInfo> players = new List<FightInfo>();
                players.AddRange(mOppositePlayers);
                return players;
            }
        }

        public static void OppositePlayers(List<FightInfo> value)
        {
            {
                // Clears the stored list and then copies the given entries in. Null leaves it
                // empty, and later changes to the caller's list are not seen here.
                mOppositePlayers.Clear();
                if (value != null)
                {
                    mOppositePlayers.AddRange(value);
                }
            }
        }

        #endregion

        public static QMEquipmentSubType CurSelectedTag()
        {
            {
                return mCurSelectedTag;
            }
        }

        public static void CurSelectedTag(QMEquipmentSubType value)
        {
            {
                mCurSelectedTag = value;
            }
        }

        #region // 当前选择的争夺目标
        /// <summary>
        /// Per-tab targets: the SelectedAcc setter writes the equip slot when the tag is
        /// SpecialEquipment and the other slot for any other tag.
        /// </summary>
        private static AccData mEquipTabAcc = null;
        private static AccData mOtherTabAcc = null;
        private static AccData mSelectedAcc = null;
        /// <summary>
        /// 当前选择的装备
        /// </summary>
        public static AccData EquipTabAcc()
        {
            {
                return mEquipTabAcc;
            }
        }

        public static void EquipTabAcc(AccData value)
        {
            {
                mEquipTabAcc = value;
            }
        }

        /// <summary>
        /// 当前选择的芯片
        /// </summary>
        public static AccData OtherTabAcc()
        {
            {
                return mOtherTabAcc;
            }
        }

        public static void OtherTabAcc(AccData value)
        {
            {
                mOtherTabAcc = value;
            }
        }

        /// <summary>
        /// 当前选择的争夺目标
        /// </summary>
        public static AccData SelectedAcc()
        {
            {
                return mSelectedAcc;
            }
        }

        public static void SelectedAcc(AccData value)
        {
            {
                mSelectedAcc = value;

                // The tag must already be set when a target is selected, because it decides which
                // slot receives the copy. Changing the tag afterwards leaves the target in the
                // slot of the old tag.
                if (SnatchState.CurSelectedTag() == QMEquipmentSubType.SpecialEquipment)
                {
                    SnatchState.EquipTabAcc(SnatchState.SelectedAcc());
                }
                else
                {
                    SnatchState.OtherTabAcc(SnatchState.SelectedAcc());
                }
            }
        }
        #endregion

        #region 其他状态


        private static int mExtraSnatchCount = 0;
        public static int ExtraSnatchCount()
        {
            {
                return mExtraSnatchCount;
            }
        }

        public static void ExtraSnatchCount(int value)
        {
            {
                mExtraSnatchCount = value;
            }
        }

        private static int mListScrollIndex = 0;
        public static int ListScrollIndex()
        {
            {
                return mListScrollIndex;
            }
        }

        public static void ListScrollIndex(int value)
        {
            {
                mListScrollIndex = value;
            }
        }
        private static string mSearchKeyword;
        public static string SearchKeyword()
        {
            {
                return mSearchKeyword;
            }
        }

        public static void SearchKeyword(string value)
        {
            {
                mSearchKeyword = value;
            }
        }

        /// <summary>
        /// Unlike the other stored values here, the sort mode is not touched by ResetState.
        /// </summary>
        private static int mSortMode = 0;
        public static int SortMode()
        {
            {
                return mSortMode;
            }
        }

        public static void SortMode(int value)
        {
            {
                mSortMode = value;
            }
        }
        #endregion


        #region //中奖记录Tip
        public static bool FightRecordFlag()
        {
            {
                // The flag is kept in PlayerPrefs under the player id joined with a cached suffix,
                // so each player on the device has a separate value. A key that was never written
                // reads as 0, which means false.
                int flag = PlayerPrefs.GetInt(GameContext.GetInstance().GetSelfPlayerData().GetPlayerId() + EncodedStringCache.rP());
                return flag == 1;
            }
        }

        public static void FightRecordFlag(bool value)
        {
            {
                // Stored as 1 or 0 to match the getter's check for 1. The snatch fight record red
                // point is then refreshed so it reflects the new value.
                int flagValue = value ? 1 : 0;
                PlayerPrefs.SetInt(GameContext.GetInstance().GetSelfPlayerData().GetPlayerId() + EncodedStringCache.rP(), flagValue);
                RedPointManager.RefreshNotice(RedPointManager.NoticeType.FIGHT_RECORD_SNATCH);
            }
        }
        #endregion


        public static void ResetState()
        {
            mComposeCDInfos.Clear();
            CurSnatchIndex(0);
            mLastRecoverTime = 0;
            ExtraSnatchCount(0);
            ListScrollIndex(0);
            SearchKeyword(null);
            mCurSelectedTag = QMEquipmentSubType.SpecialEquipment;
            EquipTabAcc(null);
            OtherTabAcc(null);
            // The tag was put back to SpecialEquipment two lines above, so this null is mirrored
            // into the equip tab slot, which EquipTabAcc(null) has already cleared.
            SelectedAcc(null);
            mOppositePlayers.Clear();
        }

    }
}
