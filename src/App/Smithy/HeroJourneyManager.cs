/*
 * Holds the client-side journey state between server replies and turns player actions into
 * one-shot requests. Server replies overwrite the cross counters, the box and opponent lists and
 * the goods flags. After each reply the code recomputes the real cross from config and refreshes
 * the registered main screen if it is active. Several paths turn server hero blood values into
 * attack bonus rates on heroes of the self or fight player. Screens read everything through the
 * getters and must register to be refreshed. One instance is shared by all callers.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using GameProtocol;
using GameConfig;
using Battle2;
using Traps;
using Display;
using GameRequests;

namespace App.Smithy
{
    /// <summary>
    /// 仙劫真正数据支持层。请不要继续添加其他类型的代码，可以通过Ioop继续封装
    /// </summary>
    public class HeroJourneyManager
    {
        private int mLeftRefreshTimes;                                              //剩余刷新玩家次数
        private int mTotalCross;                                                    //当前总关数
        private int mCurCross;                                                      //今日剩余关数
        /// <summary>
        /// Never set from a server value directly: CalculateRealCross derives it from mCurCross
        /// through the journey config.
        /// </summary>
        private int mRealCurCross;                                                  //真实的剩余关数
        /// <summary>
        /// Raw server flag; HasReward treats any nonzero value as true, and OnRaidSuccess clears it
        /// to 0.
        /// </summary>
        private int mHasReward;                                                     //是否可以翻牌
        /// <summary>
        /// Written by SetCurSelect from the UI and read by StartFightWithTarget to pick the
        /// opponent.
        /// </summary>
        private int mCurSelect;                                                     //当前选择的牌
        private int mJourneyStoreRefreshTimes;                                      //商店刷新次数
        private int mJourneyStoreBuyCount;                                          //当前购买次数
        private int mLastMaxCross;                                                  //之前最大的Cross
        /// <summary>
        /// mBoxIDs, mPlayers and mPlayersHeroInfo are cleared and refilled together by
        /// UpdateJourneyState, and only when it receives a non-null list.
        /// </summary>
        private List<int> mBoxIDs = new List<int>();                                  //当前可翻的牌的怪物组id                                                  
        private List<FightInfo> mPlayers = new List<FightInfo>();                     //当前匹配的玩家信息
        private Dictionary<int,AnabasisInfo> mPlayersHeroInfo = new Dictionary<int,AnabasisInfo>();             //当前玩家武将信息
        private List<SinglePvpStoreInfo> mStoreInfos = new List<SinglePvpStoreInfo>();          //服务器过来的商品信息
        /// <summary>
        /// Keyed by store id, true means bought. Entries are added or updated but never removed, so
        /// an id missing from a later store list keeps its last flag.
        /// </summary>
        private Dictionary<int, bool> mGoodsInfos = new Dictionary<int, bool>();                //目前显示的商品信息
        /// <summary>
        /// Kept between StartFightWithTarget and the asynchronous PlayerInfoLoadOver callback,
        /// which reads it once the player details have loaded.
        /// </summary>
        private RoleFightInfo mFightTargetInfo;                                                  //战斗对方的信息

        //查找管理器
        private HerosJourneyMainScreen mMainScreen;
        private HerosJourneyStoreScreen mStoreScreen;
        #region
        private static HeroJourneyManager mInstance = null;
        /// <summary>
        /// Lazily creates the shared instance on the first call; every later caller gets the same
        /// object and therefore the same state.
        /// </summary>
        public static HeroJourneyManager GetInstance()
        {
            if (mInstance == null)
            {
                mInstance = new HeroJourneyManager();
            }
            return mInstance;
        }
        #endregion

        /// <summary>
        /// Keeps the screen references that state updates refresh. A UI of any other type is
        /// ignored, and a later registration of the same screen type replaces the earlier one.
        /// </summary>
        public void RegisterScreen(BaseUI ui)
        {
            if (ui is HerosJourneyMainScreen)
            {
                mMainScreen = ui as HerosJourneyMainScreen;
            }
            else if (ui is HerosJourneyStoreScreen)
            {
                mStoreScreen = ui as HerosJourneyStoreScreen;
            }
        }
        /// <summary>
        /// 获取玩家
        /// </summary>
        /// <returns></returns>
        public List<FightInfo> GetPlayers()
        {
            // Returns the field itself, so callers holding it see it change when
            // UpdateJourneyState refills it.
            return mPlayers;
        }
        /// <summary>
        /// 箱子id
        /// </summary>
        /// <returns></returns>
        public List<int> GetBoxIds()
        {
            return mBoxIDs;
        }
        /// <summary>
        /// 获得当前的关
        /// </summary>
        /// <returns></returns>
        public int GetCurCross()
        {
            return mCurCross;
        }
        /// <summary>
        /// 最大关数
        /// </summary>
        /// <returns></returns>
        public int GetTotalCross()
        {
            return mTotalCross;
        }
        /// <summary>
        /// 获得之前的最大关
        /// </summary>
        /// <returns></returns>
        public int GetLastMaxCross()
        {
            return mLastMaxCross;
        }
        /// <summary>
        /// 获得真实的关！
        /// </summary>
        /// <returns></returns>
        public int GetRealCurCross()
        {
            return mRealCurCross;
        }
        /// <summary>
        /// 当前选中的牌！
        /// </summary>
        /// <returns></returns>
        public int GetCurSelect()
        {
            return mCurSelect;
        }
        /// <summary>
        /// 当前选中的牌！
        /// </summary>
        /// <returns></returns>
        public void SetCurSelect(int index)
        {
            mCurSelect = index;
        }
        /// <summary>
        /// 是否可以翻牌
        /// </summary>
        /// <returns></returns>
        public bool HasReward()
        {
            return mHasReward == 0 ? false : true ;
        }
        /// <summary>
        /// 获取剩余玩家次数
        /// </summary>
        public int GetLeftRefreshTimes()
        {
            return mLeftRefreshTimes;
        }
        /// <summary>
        /// 获取商品信息
        /// </summary>
        /// <returns></returns>
        public List<int> GetStoreIds()
        {
            // Builds a new list of store ids on every call, in the order the server sent them.
            List<int> stores = new List<int>();
            foreach (var item in mStoreInfos)
            {
                stores.Add(item.iStoreid);
            }
            return stores;
        }
        public int GetJourneyStoreRefreshTimes()
        {
            return mJourneyStoreRefreshTimes;
        }
        /// <summary>
        /// 根据客户的选择的牌索引获取对战的玩家
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public FightInfo GetPlayer(int index)
        {
            // Any index outside the list, including a negative one, yields null instead of
            // throwing.
            if (index >= 0 && index < mPlayers.Count)
            {
                return mPlayers[index];
            }
            return null;
        }
        /// <summary>
        /// 请求刷新仙劫
        /// </summary>
        public void RequestJourneyRefresh()
        {
            // The request methods below only send a message; local state changes when the matching
            // reply reaches one of the update methods.
            ResetAnabasisRequest.Send();    
        }
        /// <summary>
        /// 请求选择关卡
        /// </summary>
        public void RequestSelectCross(int index)
        {
            StartAnabasisRequest.Send(index);
        }

        /// <summary>
        /// Sends the finish request first, then applies the blood values locally. aBefore entries
        /// go to the self player's heroes and aAfter entries go to the fight player's heroes, each
        /// as a percentage. Heroes not found by index are skipped, and a whole side is skipped when
        /// its player is absent.
        /// </summary>
        public void ApplyHeroBloodChanges(int nDone, int nBoxid, List<AnabasisInfo> aBefore, List<AnabasisInfo> aAfter)
        { 
            FinAnabasisRequest.Send(nDone, nBoxid, aBefore, aAfter); 
            if (GameContext.GetInstance().GetSelfPlayer() != null)
            { 
                for (int i = 0; i < aBefore.Count; i++)
                {
                    Hero objHero = GameContext.GetInstance().GetSelfPlayer().GetHero(aBefore[i].iHeroIdx);
                    if (objHero != null)
                    { 
                        // Dividing by 100.0f keeps the result fractional: blood 75 gives a rate of
                        // 0.75, where integer division would give 0.
                        objHero.SetAttackBonusRate(aBefore[i].iHeroBlood / 100.0f);
                    }
                }
            }
            if (GameContext.GetInstance().GetFightPlayer() != null)
            { 
                for (int i = 0; i < aAfter.Count; i++)
                {
                    Hero objHero = GameContext.GetInstance().GetFightPlayer().GetHero(aAfter[i].iHeroIdx);
                    if (objHero != null)
                    { 
                        objHero.SetAttackBonusRate(aAfter[i].iHeroBlood / 100.0f);
                    }
                }
            }
        }
        public void RequestLeaveJourney()
        {
            GetAwardAnabasisRequest.Send();
        }

        public void RequestCrossAction(int cmd,int idx)
        { 
            AnabasisStoreBuyRequest.Send(cmd,idx);
        }

        public void RequestRaidStart()
        {
            FreshStoreAnabasisRequest.Send();
        }

        public void RequestReward()
        {
            AnabasisSweepRequest.Send();
        }

        /// <summary>
        /// Applies a full state reply. Box, opponent and hero blood data are replaced only when
        /// anabasisList is non-null; otherwise the old lists stay and only the counters change. The
        /// counters are written before CalculateRealCross, which depends on mCurCross. The main
        /// screen refreshes last so it reads the final state.
        /// </summary>
        public void UpdateJourneyState(int nLeftRefreshTimes, int nCross, int nTotalCross, int nLeftDone, AnabasisList anabasisList, AnabasisInfoList anabasisInfoList, int nLastMaxCross)
        {
            if (anabasisList != null)
            {
                mBoxIDs.Clear();
                mPlayers.Clear();
                mPlayersHeroInfo.Clear();
                mBoxIDs.AddRange(anabasisList.stBoxid);
                mPlayers.AddRange(anabasisList.stList);
                // Runs after mPlayersHeroInfo was cleared, so its Add calls start from an empty
                // dictionary.
                ApplyAnabasisHeroBlood(anabasisInfoList);
            }
            mLeftRefreshTimes = nLeftRefreshTimes;
            mCurCross = nCross;
            mTotalCross = nTotalCross;
            mHasReward = nLeftDone;
            mLastMaxCross = nLastMaxCross;
            CalculateRealCross();
            if (mMainScreen != null && mMainScreen.gameObject.activeInHierarchy)
            {
                mMainScreen.RefreshScreen();
            }
        }

        /// <summary>
        /// Logs the received hero blood values, then records each entry in mPlayersHeroInfo and
        /// sets the matching self-player hero's attack bonus rate. A null list or a null stList
        /// changes nothing beyond the log line.
        /// </summary>
        public void ApplyAnabasisHeroBlood(AnabasisInfoList anabasisInfoList)
        {
            if (anabasisInfoList == null)
            {
                Debug.Log("anabasis info list is null");
            }
            else if (anabasisInfoList.stList == null)
            {
                Debug.Log("anabasis info list has no heroes");
            }
            else
            {
                Debug.Log("anabasis hero info:");
                for (int i = 0; i < anabasisInfoList.stList.Count; i++)
                {
                    Debug.Log("hero idx: " + anabasisInfoList.stList[i].iHeroIdx + ", blood: " + anabasisInfoList.stList[i].iHeroBlood);
                }
            }
            if (anabasisInfoList != null && anabasisInfoList.stList != null)
            {
                for (int i = 0; i < anabasisInfoList.stList.Count; i++)
                {
                    // Dictionary.Add throws on a repeated key, so each hero index may appear only
                    // once per list. Any caller other than UpdateJourneyState must clear
                    // mPlayersHeroInfo first.
                    mPlayersHeroInfo.Add(anabasisInfoList.stList[i].iHeroIdx, anabasisInfoList.stList[i]);
                    Hero objHero = GameContext.GetInstance().GetSelfPlayer().GetHero(anabasisInfoList.stList[i].iHeroIdx);
                    if (objHero != null)
                    {
                        // Multiplying by 1.0f makes the division floating point, so blood 40
                        // yields 0.4.
                        objHero.SetAttackBonusRate(anabasisInfoList.stList[i].iHeroBlood * 1.0f / 100.0f);
                    }
                }
            }
        }

        /// <summary>
        /// Stores the target's fight data, then starts an asynchronous load of the selected
        /// opponent's details; the fight itself begins only in PlayerInfoLoadOver. A null target is
        /// stored and nothing is loaded.
        /// </summary>
        public void StartFightWithTarget(RoleFightInfo fightTargetInfo)
        {
            mFightTargetInfo = fightTargetInfo;
            if (mFightTargetInfo != null)
            {
                // The selection is treated as 1-based: mCurSelect 1 reads mPlayers[0], and 3 reads
                // mPlayers[2].
                FightInfo target = GetInstance().GetPlayer(GetInstance().GetCurSelect() - 1);
                PlayerDetailInfoCache.Instance().Load(target.iRoleID, new PlayerDetailInfoCache.PlayerDetailInfoLoadOver(PlayerInfoLoadOver), RobotType.ANABASIS);
            }
        }

        /// <summary>
        /// Starts the journey PvP fight with the loaded player's name and the stored target data.
        /// If mFightTargetInfo was set to null before the load finished, no fight starts.
        /// </summary>
        private void PlayerInfoLoadOver(PlayerDetailInfo psi)
        {
            if (mFightTargetInfo != null)
            {
                GameContext.GetInstance().StartPvpJourney(psi.Summary().GetPlayerName(), mFightTargetInfo.iTalian, mFightTargetInfo.stHeroInfo, new List<int>(), mFightTargetInfo.HeroForm);
            }
        }

        /// <summary>
        /// 1.当箱子中的怪物被击败时，服务器返回响应
        /// </summary>
        /// <param name="result">1为胜利，0为失败</param>
        /// <param name="nCross"></param>
        /// <param name="nTotalCross"></param>
        /// <param name="nLeftDone"></param>
        /// <param name="dropInfoList"></param>
        public void OnJourneyEnd(int result,int nCross,int nTotalCross,int nLeftDone, DropInfoList dropInfoList)
        {
            // The counters are updated before the HUD takes over, so anything reading the manager
            // afterwards sees the new values.
            mHasReward = nLeftDone;
            mCurCross = nCross;
            mTotalCross = nTotalCross;
            CalculateRealCross();
                // The end of a fight is shown only through the HUD. The main screen is not
                // refreshed here, unlike in ShowDropReward.
                FightHudPVPMode tempHUD = (FightHudPVPMode)FightHUD.Instance;
                if (tempHUD != null)
                {
                    tempHUD.HeroJourneyEnd(result, dropInfoList);
                    return;
                }
        }

        /// <summary>
        /// Updates the counters, then opens the item-get screen over the current one and fills it
        /// with the drops under two localized title strings. The main screen refreshes only if it
        /// is active.
        /// </summary>
        public void ShowDropReward(DropInfoList dropInfoList,int nCross ,int nLeftDone,int nTotalCross)
        {
            mHasReward = nLeftDone;
            mCurCross = nCross;
            mTotalCross = nTotalCross;
            CalculateRealCross();
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.ITEM_GET);
            GameObject victoryScreenObj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.ITEM_GET);
            if (victoryScreenObj != null)
            {
                victoryScreenObj.GetComponent<ItemGetScreen>().SetIsCombineDrop(false);
                victoryScreenObj.GetComponent<ItemGetScreen>().ChangeTitleAndInit(dropInfoList.stSingleDropInfo, LocalizedText2.GetTextById(15361), LocalizedText2.GetTextById(202014), null);
            }
            if (mMainScreen != null && mMainScreen.gameObject.activeInHierarchy)
            {
                mMainScreen.RefreshScreen();
            }
        }
        /// <summary>
        /// 商店操作协议
        /// </summary>
        /// <param name="nStoreId"></param>
        /// <param name="cmd"></param>
        /// <param name="iCanBuyTimes"></param>
        public void UpdateStoreBuyCount(int nStoreId, int cmd, int iCanBuyTimes)
        {
            // The server's remaining buy count replaces the local one. A store id not already in
            // mGoodsInfos is not added, so only goods known from an earlier SetStoreInfos can be
            // marked bought.
            mJourneyStoreBuyCount = iCanBuyTimes;
            if (mGoodsInfos.ContainsKey(nStoreId))
            {
                mGoodsInfos[nStoreId] = true;
            }
        }
        /// <summary>
        /// 商店刷新
        /// </summary>
        /// <param name="nHerosJourneyRefreshTimes"></param>
        public void SetStoreRefreshTimes(int nHerosJourneyRefreshTimes)
        {
            mJourneyStoreRefreshTimes = nHerosJourneyRefreshTimes;
        }

        /// <summary>
        /// Opens the raid popup with the awards, clears the reward flag, adopts the new cross and
        /// refreshes the main screen. mTotalCross is left unchanged here. When castAnabasis is
        /// given, null entries are skipped and each found self-player hero gets its blood as an
        /// attack bonus rate; mPlayersHeroInfo is not touched.
        /// </summary>
        public void OnRaidSuccess(List<AnaSingleAward> stAward, int iCross, AnabasisInfoList castAnabasis)
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.HEROS_JOURNEY_RAID);
            GameObject raidScreenObj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.HEROS_JOURNEY_RAID);
            if (raidScreenObj != null)
            {
                raidScreenObj.GetComponent<HerosJourneyRaidPop>().RaidSuccess(stAward);
            }

            mHasReward = 0;
            mCurCross = iCross;
            CalculateRealCross();
            if (mMainScreen != null && mMainScreen.gameObject.activeInHierarchy)
            {
                mMainScreen.RefreshScreen();
            }
             
            if (castAnabasis!=null)
            {
                List<AnabasisInfo> stList = castAnabasis.stList;
                for (int i = 0; i < stList.Count;++i )
                {
                    AnabasisInfo hInfo = stList[i];
                    if (hInfo != null)
                    { 
                        Hero objHero = GameContext.GetInstance().GetSelfPlayer().GetHero(hInfo.iHeroIdx);
                        if (objHero != null)
                        {
                            objHero.SetAttackBonusRate(hInfo.iHeroBlood * 1.0f / 100.0f);
                        }
                    }       
                } 
            }
        }

        public void SetStoreInfos(List<SinglePvpStoreInfo> singlePvpStoreInfo,int nHerosJourneyRefreshTimes)
        {
            // Keeps the server's list object itself, which GetStoreIds reads later. A null list
            // still updates the refresh count, but it leaves mGoodsInfos unchanged and logs an
            // error.
            mStoreInfos = singlePvpStoreInfo;
            mJourneyStoreRefreshTimes = nHerosJourneyRefreshTimes; 
            if (mStoreInfos != null)
            {
                for (int i = 0; i < mStoreInfos.Count; i++)
                {
                    SinglePvpStoreInfo temp = mStoreInfos[i];
                    if (!mGoodsInfos.ContainsKey(temp.iStoreid))
                    {
                        // An iIsBuy of 0 means not bought; any other value means bought.
                        mGoodsInfos.Add(temp.iStoreid, temp.iIsBuy == 0 ? false : true);
                    }
                    else
                    {
                        //如果返回的协议字段中指定的index 已经有，则对此商品状态进行刷新
                        //针对打怪回来的刷新
                        mGoodsInfos[temp.iStoreid] = temp.iIsBuy == 0 ? false : true;
                    }
                }
            }
            else
            {
                UnityMiddleWare.LogError("protocal error: singlePvpStore is null");
            }
        }

        /// <summary>
        /// 根据index获取当前服务器返回的商店物品是否被买下（发生改变时要刷新，特别是打怪回来）
        /// </summary>
        /// <param name="index">商品id</param>
        /// <returns>(服务器返回：true为已买，false为未买)</returns>
        public bool IsGoodsBought(int index)
        {
            // An unknown id logs an error and is reported as not bought.
            bool is_buy = false;
            if (mGoodsInfos.ContainsKey(index))
            {
                is_buy = mGoodsInfos[index];//true 是已经购买
            }
            else
            {
                UnityMiddleWare.LogError("Can't Find The Index :" + index);
            }
            return is_buy;
        }

        private void CalculateRealCross()
        {
            // Config is indexed from 0 while mCurCross counts from 1: mCurCross 3 looks up index 2
            // and copies that entry's iCrossIndex. When no config is returned, the real cross
            // becomes 0.
            QMHeroJourneyConfig config = QMConfigCenter.Instance.HeroJourneyConfigManager.GetPlayerConfigByIndex(mCurCross - 1);
            if (config != null)
            {
                mRealCurCross = config.iCrossIndex;
            }
            else
            { 
                mRealCurCross = 0;
            }
        }
    }
}
