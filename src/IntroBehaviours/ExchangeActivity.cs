/*
 * Runs an exchange activity: the constructor claims a free red point slot for the multi-exchange
 * and equipment-exchange types and builds one ActivityRewardEntry per reward, keyed by reward id.
 * HandleInfo records how many times the server says an entry was exchanged, and the hidden
 * GetBatchId hands out the entries. The hidden GetActivityType reports whether any entry can be
 * exchanged now by checking its limit and the player's talent, currencies, qualifying equipment or
 * qualifying heroes against each condition. Refresh releases the claimed red point slot so a later
 * activity can take it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameProtocol;
using GameConfig;
using Activities;
using App.Smithy;
using Battle2;
using Buffs;
using Traps;

namespace IntroBehaviours
{
    public class ExchangeActivity : ActivityEntry
    {
        /// <summary>
        /// Holds the red point slot this activity claimed; other activity types, or a full set of
        /// five slots, leave it at the enum's default value.
        /// </summary>
        public RedPointManager.NoticeType ActiveNotice;

        /// <summary>
        /// Keyed by reward id, so HandleInfo finds an entry by the exchange id sent from the
        /// server.
        /// </summary>
        private Dictionary<int, ActivityRewardEntry> mActivityConvertItemList = new Dictionary<int, ActivityRewardEntry>();

        public ExchangeActivity(ACTIVITY_DATA data)
            : base(data)
        {
            if (base.GetActivityType() == SQMActivityType._ACT_EXCHANGE_MULTI)
            {
                List<RedPointManager.NoticeType> list = ActivityManager.GetInstance().RedPointList();
                // Takes the first notice from TIME_LIMIT_CONVERT1 to TIME_LIMIT_CONVERT5 not
                // already listed in the manager and adds it, so up to five such activities hold
                // distinct red points until Refresh removes them.
                for (int i = (int)RedPointManager.NoticeType.TIME_LIMIT_CONVERT1; i <= (int)RedPointManager.NoticeType.TIME_LIMIT_CONVERT5; i++)
                {
                    if (!list.Contains((RedPointManager.NoticeType)i))
                    {
                        ActiveNotice = (RedPointManager.NoticeType)i;
                        ActivityManager.GetInstance().RedPointList().Add(ActiveNotice);
                        break;
                    }
                }
            }
            else if (base.GetActivityType() == SQMActivityType._ACT_EXCHANGE_EQUIP_COMMON)
            {
                List<RedPointManager.NoticeType> redPoints = ActivityManager.GetInstance().RedPointList();
                // Runs the same slot search over the TIME_LIMIT_BUY1 to TIME_LIMIT_BUY5 notices.
                for (int j = (int)RedPointManager.NoticeType.TIME_LIMIT_BUY1; j <= (int)RedPointManager.NoticeType.TIME_LIMIT_BUY5; j++)
                {
                    if (!redPoints.Contains((RedPointManager.NoticeType)j))
                    {
                        ActiveNotice = (RedPointManager.NoticeType)j;
                        ActivityManager.GetInstance().RedPointList().Add(ActiveNotice);
                        break;
                    }
                }
            }
            if (data.stDetial != null && data.stDetial.stReward != null)
            {
                mActivityConvertItemList.Clear();

                for (int i = 0; i < data.stDetial.stReward.Count; ++i)
                {
                    ACTIVITY_REWARD stReward = data.stDetial.stReward[i];
                    if (stReward != null)
                    {
                        ActivityRewardEntry convertEntry = new ActivityRewardEntry(stReward);
                        // Dictionary.Add throws on a repeated key, so the detail must carry
                        // distinct reward ids.
                        mActivityConvertItemList.Add(convertEntry.GetRewardId(), convertEntry);
                    }
                }
            }
            RedPointManager.RefreshNotice(ActiveNotice);
        }

        //this function called from ACT_EXCHANGE_INFO
        public override void HandleInfo(object data)
        {
            ACT_EXCHANGE_INFO exchangeInfo = data as ACT_EXCHANGE_INFO;
            if (exchangeInfo != null)
            {
                // Info for another batch returns before the red point refresh; an unknown exchange
                // id is ignored but still triggers the refresh.
                if (base.GetBatchId() != exchangeInfo.iBatchId)
                {
                    return;
                }
                if (mActivityConvertItemList.ContainsKey(exchangeInfo.iExchangeId) == true)
                {
                    mActivityConvertItemList[exchangeInfo.iExchangeId].SetExchangedCount(exchangeInfo.iExchangeAmt);
                }
            }
            RedPointManager.RefreshNotice(ActiveNotice);
        }

        /// <summary>
        /// Returns a new list, so changing it leaves the dictionary alone, though the entries
        /// themselves are shared.
        /// </summary>
        public new List<ActivityRewardEntry> GetBatchId()
        {
            List<ActivityRewardEntry> list = new List<ActivityRewardEntry>();
            list.AddRange(mActivityConvertItemList.Values);
            return list;
        }

        public override void Refresh()
        {
            ActivityManager.GetInstance().RedPointList().Remove(ActiveNotice);
        }

        //this function return activity convert is available or not
        public new bool GetActivityType()
        {
            // Example: an entry needing 100 gold, with a limit of 3 and 1 exchange so far, passes
            // when the player has 100 or more gold, and that makes the whole result true. An entry
            // with an empty condition list is accepted without the limit check, since both checks
            // run inside the loop.
            foreach (ActivityRewardEntry tmpItem in mActivityConvertItemList.Values)
            {
                bool canConvert = true;
                for (int i = 0; i < tmpItem.GetConditionList().Count; ++i)
                {
                    ResourceRequirement tmpRewardInfo = tmpItem.GetConditionList()[i];
                    ECONOMY_RESOURCE_TYPE resourceType = ConfigTypeConverter.ConvertResourceType(tmpRewardInfo.GetDropType());
                    TupleStruct<ECONOMY_RESOURCE_TYPE, int, int> pair = new TupleStruct<ECONOMY_RESOURCE_TYPE, int, int>(resourceType, tmpRewardInfo.GetDropId(), tmpRewardInfo.GetAmount());
                    // An entry whose exchanged count has reached its exchange limit is used up.
                    if (tmpItem.GetExchangedCount() >= tmpItem.GetConditionParam() || CheckConvertCondition(pair) == false)
                    {
                        canConvert = false;
                        break;
                    }
                }
                if (canConvert == true)
                {
                    return true;
                }
            }
            return false;
        }

        //this function return condition is satisfy or not
        private bool CheckConvertCondition(TupleStruct<ECONOMY_RESOURCE_TYPE, int, int> rewardInfo)
        {
            float tmpValue = 0;

            // Value1 is the resource type, Value2 the item or hero config id, and Value3 the
            // required amount. Types outside the switch leave the held value at 0, so they pass
            // only when the required amount is 0 or less.
            switch (rewardInfo.Value1)
            {
                case ECONOMY_RESOURCE_TYPE.TALENT:
                    {
                        tmpValue = GameContext.GetInstance().GetPlayerData().GetTalent();
                    }
                    break;
                case ECONOMY_RESOURCE_TYPE.EQUIPMENT:
                    {
                        tmpValue = GetConsumeEquipCount(rewardInfo.Value2);
                    }
                    break;
                case ECONOMY_RESOURCE_TYPE.SOLDIER_CARD:
                    {
                        tmpValue = GetConsumeHeroCount(rewardInfo.Value2);
                    }
                    break;
                case ECONOMY_RESOURCE_TYPE.HONOR:
                case ECONOMY_RESOURCE_TYPE.GOLD:
                case ECONOMY_RESOURCE_TYPE.DIAMOND:
                case ECONOMY_RESOURCE_TYPE.GUILD_CONTRIBUTION:
                case ECONOMY_RESOURCE_TYPE.ARENA_COIN:
                case ECONOMY_RESOURCE_TYPE.EXPEDITION_COIN:
                    {
                        tmpValue = GameContext.GetInstance().GetPlayerData().GetResourceValue(rewardInfo.Value1);
                    }
                    break;
                default:
                    break;
            }
            if (tmpValue >= rewardInfo.Value3)
            {
                return true;
            }
            return false;
        }

        private int GetConsumeEquipCount(int equipId)
        {
            // Counts only copies of the given id with FightIndex -1 and level 1 or below that are
            // also not refined for normal equipment, or have an ItemCount of 0 for jewelry; a
            // config of neither type gives 0.
            EquipConfig tempEquipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(equipId);

            int tmpCount = 0;
            if (tempEquipConfig is NormalEquipConfig)
            {
                BagContainer equipBag = GameContext.GetInstance().GetPlayerData().GetBagManager().GetBag(GameConfig.QMBagType.EQUIP);
                for (int i = 0; i < equipBag.Items().Count; ++i)
                {
                    NormalEquipment tempNormalEquip = equipBag.Items()[i].Item() as NormalEquipment;
                    if (((EquipmentBase)tempNormalEquip).FightIndex == -1 && ((EquipmentBase)tempNormalEquip).GetLevel() <= 1 && tempNormalEquip.IsRefined() == false)
                    {
                        if (tempNormalEquip.ItemId() == equipId)
                        {
                            ++tmpCount;
                        }
                    }
                }
            }
            else if (tempEquipConfig is JewelryConfig)
            {
                BagContainer jewelBag = GameContext.GetInstance().GetPlayerData().GetBagManager().GetBag(GameConfig.QMBagType.JEWELRY);
                for (int i = 0; i < jewelBag.Items().Count; ++i)
                {
                    JewelryItem2 tempJewelryEquip = jewelBag.Items()[i].Item() as JewelryItem2;
                    if (((EquipmentBase)tempJewelryEquip).FightIndex == -1 && ((EquipmentBase)tempJewelryEquip).GetLevel() <= 1 && tempJewelryEquip.ItemCount() == 0)
                    {
                        if (tempJewelryEquip.ItemId() == equipId)
                        {
                            ++tmpCount;
                        }
                    }
                }
            }

            return tmpCount;
        }

        private int GetConsumeHeroCount(int soldierId)
        {
            // A hero counts only if it is out of the lineup, at degree stage 0 and train level 1,
            // and has no more stars than its config's base star.
            System.Collections.Generic.List<Hero> tempHeroList = GameContext.GetInstance().GetPlayerData().GetHeroesByConfigId(soldierId);
            int tmpCount = 0;
            for (int i = 0; i < tempHeroList.Count; ++i)
            {
                Hero tempSoldierInfo = tempHeroList[i];
                if (tempSoldierInfo != null)
                {
                    if (GameContext.GetInstance().GetPlayerData().IsInLineUp(tempSoldierInfo) == false)
                    {
                        if (tempSoldierInfo.DegreeStage() == 0 && tempSoldierInfo.TrainLevel() == 1 && tempSoldierInfo.Star() <= tempSoldierInfo.Config().BaseStar)
                        {
                            ++tmpCount;
                        }
                    }
                }
            }
            return tmpCount;
        }
    }
}
