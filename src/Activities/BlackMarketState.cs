/*
 * Keeps the black market's client-side state in static fields that every caller shares: when the
 * current opening ends, the goods offered this round and which were bought, and how many refreshes
 * have been used. SetGoods fills two parallel lists from a server item list, so index i in both
 * refers to the same slot. MarkGoodsBought and IsGoodsBought address slots by that index. The
 * timing and cost helpers combine this state with the server clock and config tables, and Reset
 * returns everything to a closed, empty, zero-refresh state.
 */
using Display;
using Battle2;
using GameConfig;
using System.Collections.Generic;

namespace Activities
{
    public class BlackMarketState
    {
        public static void Reset()
        {
            mOpenEndTime = 0;
            mGoodsBuyStates.Clear();
            mCurrentGoods.Clear();
            SetRefreshCount(0);
        }

        /// <summary>
        /// Server timestamp at which the current opening ends, compared against GetServerTimestamp;
        /// after Reset it is 0, which GetRemainingOpenTime reports as no time left.
        /// </summary>
        private static int mOpenEndTime;

        /// <summary>
        /// 黑市开放状态
        /// </summary>
        public static bool IsForeverStayUnlocked()
        {
            int vipLevel = GameContext.GetInstance().GetPlayerData().GetVipLevel();
            BlackMarketBasicConfig bmc = QMConfigCenter.Instance.BlackMarketBasicConfigMgr.Config;
            int requireVip = bmc.iForeverStayNeedVIP;
            // Both conditions must hold: the VIP level must reach the configured threshold and the
            // black market module must pass the unlock check, so a high VIP level alone is not
            // enough.
            return vipLevel >= requireVip && RootUIManager.Instance.ModuleUnlockCheck(QMModuleType.QMMODULE_BLACK_MARKET, false);
        }

        public static void SetOpenEndTime(int iCurDayLastTimeStamp)
        {
            mOpenEndTime = iCurDayLastTimeStamp;
        }

        /// <summary>
        /// 获取离开时间
        /// </summary>
        public static int GetRemainingOpenTime()
        {
            // Clamped at zero: an end of 1000 and a server time of 1200 give -200, which is
            // returned as 0, so callers can test for <= 0 to mean closed.
            int left = mOpenEndTime - GameUtility.GetServerTimestamp();
            if (left < 0)
            {
                left = 0;
            }
            return left;
        }

        #region 商品购买状态

        /// <summary>
        /// 当前黑市商品列表是否已购买标记
        /// </summary>
        private static List<bool> mGoodsBuyStates = new List<bool>();

        /// <summary>
        /// 当前黑市商品列表商品ID列表
        /// </summary>
        private static List<int> mCurrentGoods = new List<int>();

        /// <summary>
        /// 获取当前黑市开放商品列表
        /// </summary>
        public static List<BlackMarketGoodsConfig> GetCurrentGoods()
        {
            // Ids with no config are skipped, so when any id is missing the returned list is
            // shorter than the stored slots and its positions no longer line up with the indices
            // used by IsGoodsBought and MarkGoodsBought.
            List<BlackMarketGoodsConfig> ret = new List<BlackMarketGoodsConfig>();
            for (int i = 0; i < mCurrentGoods.Count; i++)
            {
                BlackMarketGoodsConfig config = QMConfigCenter.Instance.BlackMarketGoodsConfigMgr.GetConfig(mCurrentGoods[i]);
                if (config != null)
                {
                    ret.Add(config);
                }
            }
            return ret;
        }

        /// <summary>
        /// 购买某个物品
        /// </summary>
        /// <param name="iIndex">当前黑市商品列表索引</param>
        public static void MarkGoodsBought(int iIndex)
        {
            // An index past the end is only logged, and the flag list is left unchanged.
            if (mGoodsBuyStates != null && iIndex < mGoodsBuyStates.Count)
            {
                mGoodsBuyStates[iIndex] = true;
            }
            else
            {
                UnityMiddleWare.LogError("设置购买商品状态出错");
            }
        }

        /// <summary>
        /// 保存商品列表
        /// </summary>
        public static void SetGoods(List<GameProtocol.MYSTERIOUS_SHOPITEM> infoList)
        {
            // Both lists are cleared first, so a null list leaves the market empty instead of
            // keeping the previous round's goods.
            mGoodsBuyStates.Clear();
            mCurrentGoods.Clear();
            if (infoList != null)
            {
                for (int i = 0; i < infoList.Count; i++)
                {
                    //如果购买次数大于0，则表示已经购买，已购买设置为true
                    mGoodsBuyStates.Add(infoList[i].iBuyTimes > 0);
                    mCurrentGoods.Add(infoList[i].iShopItemId);
                }
            }
            else
            {
                UnityMiddleWare.LogError("商品列表为空");
            }
        }

        /// <summary>
        /// 获得商品购买状态
        /// </summary>
        public static bool IsGoodsBought(int iIndex)
        {
            // Defaults to not bought, which is what an index past the end returns after it is
            // logged.
            bool ret = false;
            if (mGoodsBuyStates != null && iIndex < mGoodsBuyStates.Count)
            {
                ret = mGoodsBuyStates[iIndex];
            }
            else
            {
                UnityMiddleWare.LogError("获取物品购买状态出错 物品索引= " + iIndex);
            }
            return ret;
        }

        #endregion

        #region 刷新

        /// <summary>
        /// 当前刷新次数
        /// </summary>
        private static int mRefreshCount;

        public static int GetRefreshCount()
        {
            return mRefreshCount;
        }

        public static void SetRefreshCount(int value)
        {
            mRefreshCount = value;
        }

        /// <summary>
        /// 获取当前刷新的花费
        /// </summary>
        public static TupleClass<ECONOMY_RESOURCE_TYPE, int> GetRefreshCost()
        {
            // The current refresh count is the lookup key, so the cost returned is for the next
            // refresh given how many have already been made; how it grows depends entirely on the
            // refresh config rows.
            BlackMarketCostConfig config = QMConfigCenter.Instance.BlackMarketRefreshConfigMgr.GetConfig(GetRefreshCount());
            ECONOMY_RESOURCE_TYPE costResType = ConfigTypeConverter.ConvertResourceType(config.iMoneyType);
            int costResAmt = config.iCostAmount;
            return new TupleClass<ECONOMY_RESOURCE_TYPE, int>(costResType, costResAmt);
        }

        /// <summary>
        /// 获取下一次刷新的倒计时
        /// </summary>
        public static int GetSecondsUntilAutoRefresh()
        {
            int scheduleID = QMConfigCenter.Instance.BlackMarketBasicConfigMgr.Config.iAutoRefreshScheduleId;
            // Only the first trigger time of the configured schedule is used.
            string timeStr = CommonTools.GetStringFromByteArr(QMConfigCenter.Instance.ScheduleConfigMgr.GetConfig(scheduleID).astTriggerTimeList[0].szTrigTime);
            int endTimeOfDay = GameUtility.ParseTriggerTimeSeconds(timeStr);
            int left = endTimeOfDay - GameUtility.GetServerSecondOfDay();
            // A trigger time already passed today wraps to tomorrow: a trigger at second 75600 and
            // a current second of 79200 give -3600, and adding 86400 leaves 82800 seconds.
            if (left < 0)
            {
                left += 86400;
            }
            return left;
        }
        #endregion
    }
}
