/*
 * Keeps the arena's client-side state in static fields that every caller shares. The state covers
 * the purchase flag of each store slot, keyed by an (item id, slot id) pair, plus the daily
 * challenge limit, the refresh count and the time of the last player-list request. Honour is read
 * and written through the role info, not stored here. The fight-record "read" flag is kept in
 * PlayerPrefs under a key built from the role id. LoadGoodsInfos must run before the store asks
 * for ids or states, and ResetAll clears everything except the PlayerPrefs flag.
 */
using System.Collections.Generic;
using UnityEngine;
using App.Smithy;
using Battle2;
using Display;
using Strings;

namespace Activities
{
    public class ArenaState
    {
        /// <summary>
        /// Returned as is by GetDailyChallengeLimit, which HasChallengesLeft compares against the
        /// server timestamp.
        /// </summary>
        static int mDailyChallengeLimit;

        static int mRefreshTimes;

        /// <summary>
        /// Holds a Time.time value. Zero means no request has been recorded, so the next interval
        /// check passes once more than the interval has elapsed since startup.
        /// </summary>
        static float mLastRequestTime;

        //购买记录
        static Dictionary<TupleStruct<int, int>, bool> mGoodsInfos = new Dictionary<TupleStruct<int, int>, bool>();

        #region 方法
        /// <summary>
        /// 获取玩家竞技场荣誉
        /// </summary>
        /// <returns></returns>
        public static int GetArenaScore()
        {
            return GameContext.Instance().RoleInfo.GetHonour();
        }

        /// <summary>
        /// 设置玩家竞技场荣誉
        /// </summary>
        /// <param name="honour"></param>
        public static void SetArenaScore(int honour)
        {
            GameContext.Instance().RoleInfo.SetHonour(honour);
        }

        /// <summary>
        /// 更新商品购买状态
        /// </summary>
        /// <param name="goodsItemID"></param>
        /// <param name="slotID"></param>
        public static void MarkGoodsBought(int goodsItemID, int slotID)
        {
            // Only pairs already loaded by LoadGoodsInfos are updated. An unknown pair is ignored
            // without a log.
            TupleStruct<int, int> tuple = new TupleStruct<int, int>(goodsItemID, slotID);
            if (mGoodsInfos.ContainsKey(tuple))
            {
                mGoodsInfos[tuple] = true;
            }
        }

        /// <summary>
        /// 设置商品购买记录
        /// </summary>
        /// <param name="goodsInfos"></param>
        public static void LoadGoodsInfos(List<GameProtocol.SinglePvpStoreInfo> goodsInfos)
        {
            // The clear runs first, so a null list leaves the store empty rather than keeping the
            // old goods.
            mGoodsInfos.Clear();
            if (goodsInfos != null)
            {
                for (int i = 0; i < goodsInfos.Count; i++)
                {
                    GameProtocol.SinglePvpStoreInfo info = goodsInfos[i];
                    TupleStruct<int, int> tuple = new TupleStruct<int, int>(info.iStoreid, info.iSlotid);
                    // On a duplicate pair the first record wins and the later one is only logged.
                    if (!mGoodsInfos.ContainsKey(tuple))
                    {
                        // Any nonzero iIsBuy counts as bought.
                        mGoodsInfos.Add(tuple, info.iIsBuy == 0 ? false : true);
                    }
                    else
                    {
                        UnityMiddleWare.LogError("重复的商品(" + goodsInfos[i].iStoreid + ")，槽位(" + goodsInfos[i].iSlotid);
                    }
                }
            }
            else
            {
                UnityMiddleWare.LogError("商品信息为空！！！！！");
            }
        }

        /// <summary>
        /// 获取道具的购买状态(true：已购买、false：未购买)
        /// </summary>
        /// <param name="goodsItemID"></param>
        /// <param name="slotID"></param>
        /// <returns></returns>
        public static bool IsGoodsBought(int goodsItemID, int slotID)
        {
            bool state = false;
            TupleStruct<int, int> tuple = new TupleStruct<int, int>(goodsItemID, slotID);
            // A pair that was never loaded reads as not bought, and the miss is logged.
            if (mGoodsInfos.ContainsKey(tuple))
            {
                state = mGoodsInfos[tuple];
            }
            else
            {
                UnityMiddleWare.LogError("GetGoodsBuyState 为获取到道具(" + goodsItemID + ")的购买记录！" + "道具槽位(" + slotID);
            }
            return state;
        }

        public static List<TupleStruct<int, int>> GetGoodsIds()
        {
            // Returns a new list, so callers can keep or modify it without touching the
            // dictionary. The order is the dictionary's key enumeration order, which
            // ArenaStoreGoodsList uses to lay out slots.
            List<TupleStruct<int, int>> goodsIDs = new List<TupleStruct<int, int>>();
            goodsIDs.AddRange(mGoodsInfos.Keys);
            return goodsIDs;
        }

        public static int GetDailyChallengeLimit()
        {
            return mDailyChallengeLimit;
        }

        public static void SetDailyChallengeLimit(int limit)
        {
            mDailyChallengeLimit = limit;
        }

        public static bool HasChallengesLeft()
        {
            // True only while the server timestamp is below the stored value. A limit of 0, as
            // after ResetAll, makes this false.
            return GameUtility.GetServerTimestamp() < GetDailyChallengeLimit();
        }

        public static int GetRefreshTimes()
        {
            return mRefreshTimes;
        }

        public static void SetRefreshTimes(int times)
        {
            mRefreshTimes = times;
        }

        public static float GetLastRequestTime()
        {
            return mLastRequestTime;
        }

        public static void SetLastRequestTime(float time)
        {
            mLastRequestTime = time;
        }

        public static bool IsFightRecordRead()
        {
            // A missing key yields PlayerPrefs' default of 0, so a role with no stored flag counts
            // as unread.
            return PlayerPrefs.GetInt(GameContext.Instance().RoleInfo.GetRoleId() + EncodedStringCache.IL()) == 1 ? true : false;
        }

        public static void SetFightRecordRead(bool isRead)
        {
            int value = isRead ? 1 : 0;
            PlayerPrefs.SetInt(GameContext.Instance().RoleInfo.GetRoleId() + EncodedStringCache.IL(), value);
            // The notice refresh follows the write so that the red point reads the new value.
            RedPointManager.RefreshNotice(RedPointManager.NoticeType.FIGHT_RECORD_ARENA);
        }

        public static void ResetAll()
        {
            // Zeroes the honour on the role info as well as this class's own fields.
            SetArenaScore(0);
            mGoodsInfos.Clear();
            SetDailyChallengeLimit(0);
            SetRefreshTimes(0);
            SetLastRequestTime(0f);
        }

        #endregion
    }

}
