/*
 * Holds a player's qualifying arena state: rank, points, season value, integration with its
 * division config, win count, last fight time, free challenge counters, an enemy list and the
 * store goods table. Goods are filled by LoadGoods and flagged by MarkGoodsReceived, and the
 * store-facing aliases read from the same table. UpdateIntegration keeps the division config in
 * step with the integration, while RemainingFreeCount and IsInFightCooldown combine stored values
 * with the qualifying config.
 */
using GameConfig;
using System.Collections.Generic;
using Display;

namespace Traps
{
    public class QualifyingData
    {
        /// <summary>
        /// Enemy player id and rank pairs, appended in call order with no duplicate check until
        /// ClearFightEnemies empties them.
        /// </summary>
        private System.Collections.Generic.List<TupleStruct<int, int>> mFightEnemyList
            = new System.Collections.Generic.List<TupleStruct<int, int>>();

        /// <summary>
        /// Division config for the current integration; null until UpdateIntegration first runs.
        /// </summary>
        private global::GameConfig.QMQualifyingDivisionConfig mDivisionConfig;

        /// <summary>
        /// Goods keyed by the first value of each LoadGoods tuple, storing its second value and a
        /// received flag.
        /// </summary>
        private Dictionary<int, TupleStruct<int, bool>> mGoodsInfos = new Dictionary<int, TupleStruct<int, bool>>();

        private int mRank;

        private int mPoints;

        private int mSeason;

        private int mIntegration;

        private int mWinCount;

        /// <summary>
        /// Compared with the server timestamp in IsInFightCooldown.
        /// </summary>
        private int mLastFightTime;

        private int mUsedFreeCount;

        private int mExtraCount;

        private int mRankStage;

        // The login's historic best rank and score (MAX_QUALIFYING_RANK/SCORE) land in Rank/Points.
        public int GetHighestIntegration() { return Points(); }

        public int GetQualifyingBestRank() { return Rank(); }

        // The arena store's view of the goods: slots keyed by index, each holding its config id;
        // the refresh count arrives as exchangeNum (Season).
        public System.Collections.Generic.List<int> MGoodsList { get { return GetGoodsIds(); } }

        public int MRefreshTimes { get { return Season(); } }

        /// <summary>
        /// Gives -1 for an id not in the goods table.
        /// </summary>
        public int GetQualifyingGoodsIndex(int goodsId) { return GetGoodsCount(goodsId); }

        /// <summary>
        /// Gives false, and logs an error, for an id not in the goods table.
        /// </summary>
        public bool IsQualifyingGoodsBought(int goodsId) { return IsGoodsReceived(goodsId); }

        public QualifyingData()
        {

        }

        public int Rank()
        {
            return mRank;
        }

        public void SetRank(int value)
        {
            mRank = value;
        }

        public int Points()
        {
            return mPoints;
        }

        public void SetPoints(int value)
        {
            mPoints = value;
        }

        public int Season()
        {
            return mSeason;
        }

        private void SetSeason(int value)
        {
            mSeason = value;
        }

        public System.Collections.Generic.List< int> GetGoodsIds()
        {
            System.Collections.Generic.List< int> rt = new System.Collections.Generic.List<int>();
            // Returns a new list of the keys, so changing it leaves the goods table alone; the
            // order follows dictionary enumeration.
            rt.AddRange(mGoodsInfos.Keys);
            return rt;
        }

        public int Integration()
        {
            return mIntegration;
        }

        private void SetIntegration(int value)
        {
            mIntegration = value;
        }

        /// <summary>
        /// 刷新段位 根据积分
        /// </summary>
        public void UpdateIntegration(int value_)
        {
            // Integration is stored first because the division lookup reads it back through
            // Integration().
            SetIntegration(value_);
            mDivisionConfig = QMConfigCenter.Instance.QualifyingDivisionConfigManager
                            .GetDivisionConfigByIntegration(Integration());
        }

        public int WinCount()
        {
            return mWinCount;
        }

        public void SetWinCount(int value)
        {
            mWinCount = value;
        }

        public int LastFightTime()
        {
            return mLastFightTime;
        }

        public void SetLastFightTime(int value)
        {
            mLastFightTime = value;
        }

        public int UsedFreeCount()
        {
            return mUsedFreeCount;
        }

        public void SetUsedFreeCount(int value)
        {
            mUsedFreeCount = value;
        }

        public int ExtraCount()
        {
            return mExtraCount;
        }

        public void SetExtraCount(int value)
        {
            mExtraCount = value;
        }

        public int DailyFreeCount()
        {
            return QMConfigCenter.Instance.QualifyingConfigManager.GetQualifyingConfig().iDayFreeCount;
        }

        public int RemainingFreeCount()
        {
            // No clamping: with 5 daily, 2 extra and 3 used it gives 4, and with 8 used it gives
            // -1.
            return DailyFreeCount() + ExtraCount() - UsedFreeCount();
        }

        public int RankStage()
        {
            return mRankStage;
        }

        public void SetRankStage(int value)
        {
            mRankStage = value;
        }

        public bool IsGoodsReceived(int itemId)
        {
            bool isBuy = false;
            if (mGoodsInfos.ContainsKey(itemId))
            {
                isBuy = mGoodsInfos[itemId].Value2;
            }
            else
            {
                UnityMiddleWare.LogError("itemid is not find: " + itemId);
            }

            return isBuy;
        }

        public void LoadGoods(System.Collections.Generic.List<TupleStruct<int, int, bool>> goodsInfos, int exchangeNum)
        {
            // A null list logs an error and keeps the previous goods and refresh count.
            if (goodsInfos != null)
            {
                // Old goods are cleared so entries missing from the new list do not linger.
                mGoodsInfos.Clear();
                SetSeason(exchangeNum);

                for (int iIndex = 0; iIndex < goodsInfos.Count; iIndex++)
                {
                    TupleStruct<int, int, bool> item = goodsInfos[iIndex];
                    // A repeated key overwrites the earlier entry, so the last tuple with that key
                    // wins.
                    mGoodsInfos[goodsInfos[iIndex].Value1] = new TupleStruct<int, bool>(item.Value2, item.Value3);
                }
            }
            else
            {
                UnityMiddleWare.LogError("goodsInfos is null");
            }
        }

        public void MarkGoodsReceived(int itemId)
        {
            if (mGoodsInfos.ContainsKey(itemId))
            {
                // The entry is rebuilt with its stored value kept and the flag set to true; an id
                // not in the table is ignored without logging.
                mGoodsInfos[itemId] = new TupleStruct<int, bool>(mGoodsInfos[itemId].Value1, true);
            }
        }

        public int GetGoodsCount(int itemId)
        {
            if (mGoodsInfos.ContainsKey(itemId))
            {
                return mGoodsInfos[itemId].Value1;
            }

            return -1;
        }

        public void AddFightEnemy(int enemyPlayerId, int enemyRank)
        {
            mFightEnemyList.Add(new TupleStruct<int, int>(enemyPlayerId, enemyRank));
        }


        public void ClearFightEnemies()
        {
            mFightEnemyList.Clear();
        }

        public System.Collections.Generic.List<TupleStruct<int, int>> FightEnemies()
        {
            return mFightEnemyList;
        }

        public global::GameConfig.QMQualifyingDivisionConfig DivisionConfig()
        {
            return mDivisionConfig;
        }

        /// <summary>
        /// 判断是否处于挑战CD中
        /// </summary>
        /// <returns></returns>
        public bool IsInFightCooldown()
        {
            // In cooldown while less than the configured CD has passed since the last fight: now
            // 1000, last 950 and CD 60 give 50 < 60, so true; at now 1010 the gap equals 60 and it
            // gives false.
            if (GameUtility.GetServerTimestamp() - LastFightTime() < QMConfigCenter.Instance.QualifyingConfigManager.GetQualifyingConfig().iFightCDTime)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
