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
    /// <summary>
    /// Static state for the snatch feature; it lives for the whole session, so ResetState must
    /// clear every field added here.
    /// </summary>
    public class SnatchState
    {
        /// <summary>
        /// Maps compose id to the server timestamp at which its compose cooldown ends, not to a
        /// remaining duration.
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
        public static List<int> GetEquipIdsByTag(QMEquipmentSubType aa)
        {
            List<int> ab = new List<int>();

            // Keeps only equips whose slot matches the tag and that CanComposeEquip accepts; the
            // result follows config order and is empty when nothing qualifies.
            List<EquipConfig> ac = QMConfigCenter.Instance.EquipmentConfigManager.GetAllEquips();
            for (int ad = 0; ad < ac.Count; ad++)
            {
                if (ac[ad].EquipPos == ConfigTypeConverter.ConvertEquipSubType(aa) && SnatchState.CanComposeEquip(ac[ad].EquipId))
                {
                    ab.Add(ac[ad].EquipId);
                }
            }
            return ab;
        }

        /// <summary>
        /// 碎片是否增加了数量
        /// </summary>
        public static bool CanComposeEquip(int aa)
        {
            // Ids that are not JewelryConfig give null here and count as not composable.
            JewelryConfig ab = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(aa) as JewelryConfig;
            bool ac = false;
            if (ab != null)
            {
                ITEM_QUALITY ad = ab.Quality;
                // Special gold equips are always listed; every other quality needs at least one of
                // its chips in the special equipment chip bag.
                if (ad == ITEM_QUALITY.ITEM_QUALITY_GOLD && ab.IsSpecial)
                {
                    ac = true;
                }
                else
                {
                    BagManager ae = GameContext.q().v().g();
                    BagContainer af = ae.GetBag(QMBagType.SPECIAL_EQUIPMENT_CHIP_BAG);
                    List<int> ag = QMConfigCenter.Instance.PropConfigManager.GetNeededChips(ab.EquipId);
                    for (int ah = 0; ah < ag.Count; ah++)
                    {
                        if (af.CountByType(ag[ah]) > 0)
                        {
                            ac = true;
                            break;
                        }
                    }
                }
            }
            return ac;
        }


        /// <summary>
        /// 获得可争夺的碎片id
        /// </summary>
        public static List<int> GetComposableProps()
        {
            List<int> aa = new List<int>();
            ReadOnlyCollection<PropConfig> ab = QMConfigCenter.Instance.PropConfigManager.GetProConfigList();
            for (int ac = 0; ac < ab.Count; ac++)
            {
                PropConfig ad = ab[ac];
                // Fragments point at their composed item through UseParam, so several fragments of
                // one item are deduplicated by the Contains check.
                if (ad != null && ad.Type == PROP_TYPE.FRAGMENT && (int)ad.UseType == 3712 && !aa.Contains(ad.UseParam) && SnatchState.CanComposeProp(ad.UseParam))
                {
                    aa.Add(ad.UseParam);
                }
            }
            return aa;
        }

        public static bool CanComposeProp(int aa)
        {
            bool ab = false;
            PropConfig ac = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(aa);

            if (ac != null && (int)ac.UseType == 3712)
            {
                ITEM_QUALITY ad = ac.Quality;

                // Silver is always snatchable; gold, purple and diamond need at least one owned
                // chip from the chip bag; lower or unknown qualities never are.
                switch (ad)
                {
                    case ITEM_QUALITY.ITEM_QUALITY_SILVER:
                        ab = true;
                        break;
                    case ITEM_QUALITY.ITEM_QUALITY_GOLD:
                    case ITEM_QUALITY.ITEM_QUALITY_PURPLE:
                    case ITEM_QUALITY.ITEM_QUALITY_DIAMOND:
                        BagManager ae = GameContext.q().v().g();
                        BagContainer af = ae.GetBag(QMBagType.CHIP_BAG);
                        List<int> ag = QMConfigCenter.Instance.PropConfigManager.GetNeededChips(aa);
                        for (int ah = 0; ah < ag.Count; ah++)
                        {
                            if (af.CountByType(ag[ah]) > 0)
                            {
                                ab = true;
                                break;
                            }
                        }
                        break;
                    case ITEM_QUALITY.ITEM_QUALITY_INVALID:
                    case ITEM_QUALITY.ITEM_QUALITY_WHITE:
                    case ITEM_QUALITY.ITEM_QUALITY_GREEN:
                    case ITEM_QUALITY.ITEM_QUALITY_BLUE:
                    default:
                        ab = false;
                        break;
                }
            }
            return ab;
        }

        /// <summary>
        /// 该道具当前是否可以拿来合成
        /// </summary>
        public static bool HasAllChips(int aa)
        {
            // Returns true when no chips are needed, because the loop never runs.
            bool ab = true;
            List<int> ac = QMConfigCenter.Instance.PropConfigManager.GetNeededChips(aa);
            for (int ad = 0; ad < ac.Count; ad++)
            {
                BagManager ae = GameContext.q().v().g();
                BagContainer af = ae.GetBag(QMBagType.SPECIAL_EQUIPMENT_CHIP_BAG);
                int ag = af.CountByType(ac[ad]);
                if (ag <= 0)
                {
                    ab = false;
                    break;
                }
            }
            return ab;
        }

        #endregion

        #region //合成CD
        public static void LoadComposeCDs(List<SingleCompose> aa)
        {
            // The server list replaces local state entirely; a duplicate id keeps its first end
            // time and is only logged.
            mComposeCDInfos.Clear();
            if (aa != null)
            {
                for (int ab = 0; ab < aa.Count; ab++)
                {
                    int ac = aa[ab].iComposeid;
                    if (!mComposeCDInfos.ContainsKey(ac))
                    {
                        mComposeCDInfos.Add(ac, aa[ab].iEndTime);

                    }
                    else
                    {
                        UnityMiddleWare.LogError(EncodedStringCache.ro() + ac);
                    }
                }
            }
        }

        public static void SetComposeCD(int aa, int ab)
        {
            // Cooldowns are stored only when config gives this acc a positive compose CD duration;
            // otherwise the call does nothing.
            if (SnatchState.HasComposeCD(aa))
            {
                if (mComposeCDInfos.ContainsKey(aa))
                {
                    mComposeCDInfos[aa] = ab;
                }
                else
                {
                    mComposeCDInfos.Add(aa, ab);
                }
            }
        }

        /// <summary>
        /// 获得万象合成的剩余冷却时间
        /// </summary>
        public static int GetComposeRestTime(int aa)
        {
            int ab = 0;
            if (mComposeCDInfos.ContainsKey(aa))
            {
                // Clamped at zero, so an expired cooldown reads the same as having none.
                ab = mComposeCDInfos[aa] - GameUtility.GetServerTimestamp();
                if (ab < 0)
                {
                    ab = 0;
                }
            }
            return ab;
        }

        /// <summary>
        /// 清除CD费用
        /// </summary>
        public static int GetClearCDCost(int aa)
        {
            int ab = SnatchState.GetComposeRestTime(aa);
            return SnatchState.CalculateClearCDCost(aa, ab);
        }

        private static int CalculateClearCDCost(int accId, int restCdTime)
        {
            int aa = 0;
            QMSnatchConfig ab = QMConfigCenter.Instance.SnatchConfigMgr.GetConfigByAcc(accId, QMSnatchTargetType.Equip);
            // A block size of zero would divide by zero, so that config yields a cost of 0.
            if (ab != null && ab.iCLEAR_COMPOSE_CD_COST_AREA != 0)
            {
                // Ceiling division, so every started block is charged. Example: 125 seconds left
                // with a 60 second block and a cost of 5 gives 3 blocks, so 15.
                int ac = (restCdTime % ab.iCLEAR_COMPOSE_CD_COST_AREA == 0) ? (restCdTime / ab.iCLEAR_COMPOSE_CD_COST_AREA) : (restCdTime / ab.iCLEAR_COMPOSE_CD_COST_AREA + 1);
                aa = ac * ab.iCLEAR_COMPOSE_CD_COST_AMOUNT;
            }
            return aa;
        }
        #endregion

        #region //购买碎片
        /// <summary>
        /// 构成数量
        /// </summary>
        public static int CountMissingChips(int aa)
        {
            // Counts needed chips with none in the special equipment chip bag; a chip listed twice
            // in the needed list is counted twice.
            List<int> ab = QMConfigCenter.Instance.PropConfigManager.GetNeededChips(aa);
            int ac = ab.Count;
            BagManager ad = GameContext.q().v().g();
            BagContainer ae = ad.GetBag(QMBagType.SPECIAL_EQUIPMENT_CHIP_BAG);
            for (int af = 0; af < ab.Count; af++)
            {
                int ag = ae.CountByType(ab[af]);
                if (ag > 0)
                {
                    ac--;
                }
            }
            return ac;
        }

        /// <summary>
        /// 瞬时合成费用的库id
        /// </summary>
        public static int GetPrestoComposeCost(int aa)
        {
            int ab = 0;
            QMSnatchConfig ac = QMConfigCenter.Instance.SnatchConfigMgr.GetConfigByAcc(aa, QMSnatchTargetType.Equip);
            if (ac != null)
            {
                // With zero rest time the CD part is always 0, so the presto cost comes only from
                // missing chips.
                int ad = SnatchState.CalculateClearCDCost(aa, 0);
                int ae = 0;
                int af = SnatchState.CountMissingChips(aa);
                if (af > 0)
                {
                    // The cost table is indexed by missing count minus one: one missing chip reads
                    // entry 0. The table needs at least as many entries as the most chips any item
                    // can lack.
                    ae = ac.PrestoComposeCostInfos[--af];
                }
                ab = ad + ae;
            }
            return ab;
        }

        public static bool HasComposeCD(int aa)
        {
            bool ab = false;
            QMSnatchConfig ac = QMConfigCenter.Instance.SnatchConfigMgr.GetConfigByAcc(aa, QMSnatchTargetType.Equip);
            if (ac != null)
            {
                ab = ac.iCOMPOSE_CD_DURATION > 0;
            }
            return ab;
        }

        #endregion

        #region //当前争夺值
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
        public static void SetLastRecoverTime(int aa)
        {
            mLastRecoverTime = aa;
        }

        public static int RecoverRemainTime()
        {
            {
                int aa = 0;
                QMSnatchCountConfig ab = QMConfigCenter.Instance.SnatchCountConfigMgr.GetConfig();
                if (GameContext.q().v().RestSnatchCount() < ab.iCountLimit)
                {
                    // Recovery counts down only below the count limit; at or above the limit it
                    // reads 0. Example: last recovery at 1000 with a need time of 300, now 1200,
                    // gives 100.
                    aa = mLastRecoverTime + ab.iNeedTime - GameUtility.GetServerTimestamp();
                    if (aa < 0)
                    {
                        aa = 0;
                    }
                }
                return aa;
            }
        }

        #endregion
        /// <summary>
        /// 争夺值颜色描述
        /// </summary>
        public static string BuildSnatchCountText()
        {
            int aa = GameContext.q().v().RestSnatchCount();
            ColorTag ab = ColorTag.Tone23;
            // Zero or negative snatch points use a different colour tag than positive ones.
            if (aa <= 0)
            {
                ab = ColorTag.Tone32;
            }
            string ac = new LocalizedText2(aa.ToString(), ab).GetText();
            string ad = ac + EncodedStringCache.rD() + QMConfigCenter.Instance.SnatchCountConfigMgr.GetConfig().iCountLimit.ToString();
            return ad;
        }

        #endregion

        #region //对手列表

        private static List<FightInfo> mOppositePlayers = new List<FightInfo>();
        public static List<FightInfo> OppositePlayers()
        {
            {
                // The getter returns a copy, so callers that change it do not touch the stored
                // list; the setter copies too and treats null as empty.
                List<FightInfo> aa = new List<FightInfo>();
                aa.AddRange(mOppositePlayers);
                return aa;
            }
        }

        public static void OppositePlayers(List<FightInfo> value)
        {
            {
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

                // The selection is also remembered for the current tab, so switching tabs can
                // restore each tab's own target.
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
                // The key includes the value from GameContext so each account keeps its own flag
                // in PlayerPrefs; a missing key reads 0, which is false.
                int aa = PlayerPrefs.GetInt(GameContext.q().v().d() + EncodedStringCache.rP());
                return aa == 1;
            }
        }

        public static void FightRecordFlag(bool value)
        {
            {
                int ab = value ? 1 : 0;
                PlayerPrefs.SetInt(GameContext.q().v().d() + EncodedStringCache.rP(), ab);
                // Setting the flag also refreshes the fight record red point.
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
            // Runs the SelectedAcc setter, which writes null to the tab the selected tag points
            // at; the tag is reset on the line before, so that is the equip tab.
            SelectedAcc(null);
            mOppositePlayers.Clear();
        }

    }
}
