/*
 * Drives the tower main screen: current layer label, sweep countdown and cost, reset count,
 * mystery-layer button and the pending reward popup. On enable it registers response callbacks,
 * then either requests tower data or, when ConquestTower.Instance.IsFinished, loads layer models
 * directly; both paths reach LoadLayerViewSoldier, whose load callback runs Init to refill the
 * labels and open any pending reward. FixedUpdate polls MopUpStartTime every step to run the
 * countdown, redraw the buttons when a sweep starts or ends, and spin the mystery light. Game
 * state is read from the ConquestTower singleton; button handlers open panels, show notices or
 * send requests whose responses call Init again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Display;
using Traps;
using Activities;
using Battle2;
using Strings;
using App.Smithy;
using GameProtocol;
using GameConfig;
using ZoneRequests;

[global::System.Reflection.ObfuscationAttribute(Exclude = true)]
public class ConquestTowerScreen : BaseUI
{
    private Transform mTran;
    /// <summary>
    /// Fetched once in Awake; FillBtnData reads the sweep cost type and per-layer cost from it.
    /// </summary>
    private QMConquestTowerConfig mConquestTowerConfig;

    /// <summary>
    /// Countdown label; visible only while a sweep is running.
    /// </summary>
    private QMUILabelExtend mMopUpTimeLabel;
    /// <summary>
    /// Seconds since the countdown text was last refreshed. Starting at 1 lets the first
    /// FixedUpdate of a sweep refresh at once instead of waiting a second.
    /// </summary>
    private float mTimeDis = 1;
    /// <summary>
    /// Written by ResetSuccess and read later by SendFightMessage, which runs as a callback after
    /// the team change.
    /// </summary>
    private int mSmallLevelId;

    /// <summary>
    /// Whether the buttons were last drawn in the sweeping state; FixedUpdate compares it with
    /// MopUpStartTime to catch the moment a sweep starts or ends.
    /// </summary>
    private bool mIsMopUp = false;

    private Transform mMopUpBtn;

    private GameObject mMopUpPromptPanel;
    private GameObject mBuyDareCountPanel;
    private GameObject mMopUpStartPanel;
    private GameObject mResetPromptPanel;

    /// <summary>
    /// Its IsHeroMove and IsHeroMoveFight flags block most buttons while the hero is moving or
    /// fighting.
    /// </summary>
    private ConquestTowerLayerList mLayerList; 

    
    /// <summary>
    /// Finds the child objects, sets static button texts and wires every click. Several fields
    /// declared further down are assigned here, and the later methods assume Awake has run.
    /// </summary>
    private void Awake()
    {
        mTran = this.transform;

        Transform rewardBtn = mTran.FindChild(EncodedStringCache.GetString3518());
        rewardBtn.FindChild(EncodedStringCache.GetString595()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13772, ColorTag.Tone7));

        mMysteryLayerBtn = mTran.FindChild(EncodedStringCache.GetString3519());
        mMysteryLayerBtn.FindChild(EncodedStringCache.GetString595()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13773, ColorTag.Tone1));

        Transform resetBtn = mTran.FindChild(EncodedStringCache.GetString3520());
        resetBtn.FindChild(EncodedStringCache.GetString615()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13774, ColorTag.Tone1));

        Transform mopUpOverBtn = mTran.FindChild(EncodedStringCache.GetString3521());
        mopUpOverBtn.FindChild(EncodedStringCache.GetString615()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13775, ColorTag.Tone1));

        mMopUpBtn = mTran.FindChild(EncodedStringCache.GetString3522());
        mMopUpBtn.FindChild(EncodedStringCache.GetString615()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13783, ColorTag.Tone1));

        mMopUpTimeLabel = mTran.FindChild(EncodedStringCache.GetString3523()).GetComponent<QMUILabelExtend>();

        resetAddCountBtn = mTran.FindChild(EncodedStringCache.GetString3524());

        UIEventListener.Get(resetAddCountBtn.gameObject).onClick = OnResetAddCountClick;
        UIEventListener.Get(rewardBtn.gameObject).onClick = OnRewardBtnClick;
        UIEventListener.Get(mMysteryLayerBtn.gameObject).onClick = OnMysteryLayerBtnClick;
        UIEventListener.Get(resetBtn.gameObject).onClick = OnResetBtnClick;
        UIEventListener.Get(mopUpOverBtn.gameObject).onClick = OnMopUpOverBtnClick;
        UIEventListener.Get(mMopUpBtn.gameObject).onClick = OnMopUpBtnClick;

        Transform tipsBtn = mTran.FindChild(EncodedStringCache.GetString3525());
        // Uses onPress rather than onClick so the tip stays up only while the button is held.
        UIEventListener.Get(tipsBtn.gameObject).onPress = OnTipsPress;

        UIEventListener.Get(mTran.FindChild(EncodedStringCache.GetString3526()).gameObject).onClick = OnCloseClick;

        mConquestTowerConfig = QMConfigCenter.Instance.ConquestTowerManager.GetConquestTowerConfig();

        mMopUpPromptPanel = mTran.FindChild(EncodedStringCache.GetString3527()).gameObject;
        mBuyDareCountPanel = mTran.FindChild(EncodedStringCache.GetString3528()).gameObject;
        mMopUpStartPanel = mTran.FindChild(EncodedStringCache.GetString3529()).gameObject;
        mResetPromptPanel = mTran.FindChild(EncodedStringCache.GetString3530()).gameObject;

        mLayerList = mTran.FindChild(EncodedStringCache.GetString3531()).GetComponent<ConquestTowerLayerList>();

        // The light is a child of the mystery button and is rotated by FixedUpdate.
        m_light = mMysteryLayerBtn.FindChild(EncodedStringCache.GetString952()).gameObject;
        mCenter = mTran.FindChild(EncodedStringCache.GetString1373());
        mVipShow = mCenter.FindChild(EncodedStringCache.GetString3532());
    }


    /// <summary>
    /// Registers the five response callbacks before any request is sent, so the reply to
    /// EnterConquestTowerRequest is not missed.
    /// </summary>
    protected override void LogicOnEnable()
    {
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.RESPONE_GET_CONQUEST_TOWER_INFO, GetDataSuccess);
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.RESPONE_CANCEL_CONQUEST_TOWER_MOPUP, CancleMopUpSuccess);
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.RESPONE_RESET_CONQUEST_TOWER, ResetSuccess);
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.REPONSE_GET_CONQUKEST_TOWER_MOPUP_REWARD, MopUpOverSuccess);
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.RESPONE_RECOVER_VIP_FUNC_COUNT, OnRecFucBuyMsg);

        // Without finished data the screen waits for GetDataSuccess, which calls
        // LoadLayerViewSoldier; with it the models are loaded right away.
        if (!ConquestTower.Instance.IsFinished)
        {
            EnterConquestTowerRequest.Send();//发请求，若有数据则返回
        }
        else
        {
            LoadLayerViewSoldier();
        }
        ControlVipShow();
    }

    /// <summary>
    /// Same refresh path as LogicOnEnable without registering callbacks again.
    /// </summary>
    protected override void ReloginRefresh() 
    {
        if (!ConquestTower.Instance.IsFinished)
        {
            EnterConquestTowerRequest.Send();//发请求，若有数据则返回
        }
        else
        {
            LoadLayerViewSoldier();
        }
        ControlVipShow();
    }
 

    /// <summary>
    /// Only on resume (pause_status false): reloads models and labels and reinitialises the layer
    /// list with false.
    /// </summary>
    private void OnApplicationPause(bool pause_status)
    {
        if (!pause_status)
        {
            LoadLayerViewSoldier();
            mLayerList.Init(false);
        }
    }

    /// <summary>
    /// Shows a hint with the VIP level needed to buy resets when the player is below it, e.g. a
    /// required level of 5 and a player at 3 shows the hint with 5. It then hides the buy button
    /// when the player's VIP level grants zero purchases for this function.
    /// </summary>
    private void ControlVipShow()
    {
        QMVipConfig maxVip = QMConfigCenter.Instance.VIPConfigManager.GetFuncBuyMaxVip(QMFuncType.CONQUEST_TOWER_RESET);
        if (maxVip != null && maxVip.iVip_level > GameContext.GetInstance().GetPlayer().GetVipLevel())
        {
            mVipShow.gameObject.SetActive(true);
            LocalizedText2 vipStr = new LocalizedText2(152355, ColorTag.Tone0, new object[] { maxVip.iVip_level });
            mVipShow.FindChild(EncodedStringCache.GetString815()).GetComponent<QMUILabelExtend>().SetText(vipStr);
        }
        else
        {
            mVipShow.gameObject.SetActive(false);
        }
        int vipCount = QMConfigCenter.Instance.VIPConfigManager.GetByFuncTypeVip(QMFuncType.CONQUEST_TOWER_RESET, GameContext.GetInstance().GetPlayer().GetVipLevel());
        if (vipCount == 0)
        {
            resetAddCountBtn.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Redraws everything after data or models arrive: labels, buttons, then the reward popup. If
    /// mystery layers exist and the current big level is the tower type, it also switches straight
    /// to the mystery screen.
    /// </summary>
    private void Init()
    {
        mCenter.gameObject.SetActive(true);
        EndLogic();      
        FillData();
        FillBtnData();
        ViewConquestTowerReward();

        if (ConquestTower.Instance.HasMysteryLayers())
        {
            QMBigLevelType bigLevelType = QMConfigCenter.Instance.BigLevelConfigManager.GetBigLevelTypeByID(GameContext.GetInstance().GetCurrentBigLevelId());
            if (bigLevelType == QMBigLevelType.bigLevelConquestTower)
            {
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.ONE_CONQUEST_TOWER_MYSTERY_MAIN);
            }
        }
    }

    /// <summary>
    /// Loads models for up to three consecutive tower levels starting at the estimated layer, plus
    /// the first fight hero, then runs Init when loading finishes. Example: estimated layer at list
    /// index 3 loads indices 3, 4 and 5; at MAX_LAYER the start steps back one, so the last level
    /// is still shown with its predecessor. With no config for the layer the start stays at index
    /// 0.
    /// </summary>
    private void LoadLayerViewSoldier()
    {
        FillData();

        const int LOAD_MONSTER_NUM = 3;
        List<QMConquestTowerSmallLevelConfig> configList = new List<QMConquestTowerSmallLevelConfig>();
        List<QMConquestTowerSmallLevelConfig> fullConfigList = QMConfigCenter.Instance.ConquestTowerLevelManager.GetAllConquestTowerLevel();
        int currlv = ConquestTower.Instance.GetEstimatedLayer();
        QMConquestTowerSmallLevelConfig currLayerConfig = QMConfigCenter.Instance.ConquestTowerLevelManager.GetConquestTowerLevelConfigById(currlv);
        int num = 0;
        if (currLayerConfig != null)
        {
            num = fullConfigList.IndexOf(currLayerConfig);
            if (currlv == QMConquestTowerLevelManager.MAX_LAYER)
            {
                num--;
            }
        }
        // Stops at the end of the list, so fewer than three levels may be loaded near the top.
        for (int j = 0; j < LOAD_MONSTER_NUM; j++)
        {
            if (num + j < fullConfigList.Count)
            {
                configList.Add(fullConfigList[num + j]);
            }
        }

        List<ResourceEntry> listLoad = new List<ResourceEntry>();
        for (int i = 0; i < configList.Count; i++)
        {
            //加载模型
            QMConquestTowerSmallLevelConfig config = configList[i];
            QMSmallLevelConfig smallLevelConfig = QMConfigCenter.Instance.SmallLevelConfigManager.GetSmallLevelConfByID(config.iSmallLevelId);
            if (smallLevelConfig != null)
            {
                int monsterId = smallLevelConfig.iMonsterId;
                // The monster config is looked up with a small level id of 0.
                MonsterConfig monsterConfig = QMConfigCenter.Instance.MonsterConfigManager.GetConfigByMonsterIdAndSmallLevId(monsterId, 0);
                if (monsterConfig != null)
                {
                    string modelName = monsterConfig.ModelName;
                    ResourceEntry param = new ResourceEntry(ResourceType.SmAnimation, modelName);
                    listLoad.Add(param);
                }
            }
        }
        Hero fightItem = GameContext.GetInstance().GetPlayer().GetFightHero(FIGHT_EQUIP_INDEX.FIRST);
        ResourceEntry heroParam = new ResourceEntry(ResourceType.SmAnimation, fightItem.Config().ModelName);
        listLoad.Add(heroParam);
        if (listLoad.Count > 0)
        {
            ResourceManager.Instance().LoadResources( listLoad, LoadFinished);
        }
        else
        {
            Init();
        }
    }

    /// <summary>
    /// The list of loaded names is not used; finishing the load only triggers Init.
    /// </summary>
    private void LoadFinished( List<string> load_list)
    {
        Init();
    }

    /// <summary>
    /// Expands every chest id in RewardList into its items and, if any result, opens the ONE_GET
    /// screen with a ConquestTowerRewardPanel to claim them. The title uses text 13777 inside the
    /// tower big level and 202064 elsewhere.
    /// </summary>
    private void ViewConquestTowerReward()
    {
        if (ConquestTower.Instance.RewardList.Count > 0)//如果有奖励就去领奖
        {
            List<SingleDropInfo> dropList = new List<SingleDropInfo>();
            for (int i = 0; i < ConquestTower.Instance.RewardList.Count; i++)
            {
                int chestId = ConquestTower.Instance.RewardList[i];
                QMChestConfig chestConfig = QMConfigCenter.Instance.ChestConfigManager.GetChestConfig(chestId);
                if (chestConfig != null)
                {
                    for (int j = 0; j < chestConfig.iChestItemCount; j++)
                    {
                        QMRewardBoxItem item = chestConfig.astChestItemList[j];
                        enResourceType enType = (enResourceType)item.iType;
                        //转换类型给服务器
                        SingleDropInfo info = null;
                        // Non-record items are always appended as new entries; only record-type
                        // items are merged.
                        if (enType != enResourceType.enResource_Record)
                        {
                            info = new SingleDropInfo();
                            info.iDropID = item.iItemId;
                            info.iDropType = item.iType;
                            info.iDropAmt = item.iItemCount;
                            dropList.Add(info);
                        }
                        else
                        {
                            //同类型的记忆碎片放一起
                            for (int k = 0; k < dropList.Count; k++)
                            {
                                // The merge matches on iDropID alone, whatever the type of the
                                // existing entry. Example: two chests each holding record item 7
                                // with count 2 give one entry with amount 4.
                                if (dropList[k].iDropID == item.iItemId)
                                {
                                    info = dropList[k];
                                    info.iDropAmt += item.iItemCount;
                                    break;
                                }
                            }
                            if (info == null)
                            {
                                info = new SingleDropInfo();
                                info.iDropID = item.iItemId;
                                info.iDropType = item.iType;
                                info.iDropAmt = item.iItemCount;
                                dropList.Add(info);
                            }
                        }
                    }
                }
            }

            if (dropList.Count > 0)
            {
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.ONE_GET);
                GameObject go = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.ONE_GET);
                QMBigLevelType bigLevelType = QMConfigCenter.Instance.BigLevelConfigManager.GetBigLevelTypeByID(GameContext.GetInstance().GetCurrentBigLevelId());
                string stringLabel = LocalizedText2.GetTextById(202064);
                if (bigLevelType == QMBigLevelType.bigLevelConquestTower)
                {
                    stringLabel = LocalizedText2.GetTextById(13777);
                }
                if (go != null)
                {
                    go.GetComponent<ItemGetScreen>().ChangeTitleAndInitWithoutEffect(dropList, stringLabel, stringLabel, null);
                }
                // The panel component is added to the ONE_GET page object and receives the same
                // list, which it later uses for the bag check and the notice lines.
                ConquestTowerRewardPanel rewardPanel = UnityMiddleWare.AddOnlyComponent<ConquestTowerRewardPanel>(go);
                rewardPanel.Init(dropList);
            }
        }
    }


    /// <summary>
    /// Besides the triggered handlers, the VIP purchase callback is removed explicitly, and any
    /// ONE_GET page still open is destroyed so a reward popup does not outlive this screen.
    /// </summary>
    protected override void LogicOnDisable()
    {
        EndLogic();
        HandlerRegistry.GetInstance().TriggerHandler(ProtocolMsgID.RESPONE_RESET_CONQUEST_TOWER);
        HandlerRegistry.GetInstance().TriggerHandler(ProtocolMsgID.REPONSE_GET_CONQUKEST_TOWER_MOPUP_REWARD);      
        HandlerRegistry.GetInstance().TriggerHandler(ProtocolMsgID.RESPONE_GET_CONQUEST_TOWER_INFO);
        HandlerRegistry.GetInstance().TriggerHandler(ProtocolMsgID.RESPONE_CANCEL_CONQUEST_TOWER_MOPUP);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.RESPONE_RECOVER_VIP_FUNC_COUNT, OnRecFucBuyMsg);

        GameObject rewardPanel = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.ONE_GET);
        if (rewardPanel != null)
        {
            GameObject.DestroyImmediate(rewardPanel);
        }
        
    }


    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Clears the soldier factory delegate after the base teardown.
        UISoldierFactory.ClearSoldierDelegate();
    }

    private void GetDataSuccess(int result, System.Object obj)
    {
        if (result == (int)ErrorID.ERR_SUCCESS)
        {
            LoadLayerViewSoldier();
        }
    }


    private void CancleMopUpSuccess(int result, System.Object obj)
    {
        if (result == (int)ErrorID.ERR_SUCCESS)
        {
            Init();
        }
    }

    /// <summary>
    /// obj carries the reset mode as a boxed int. For RESET_AND_FIGHT it looks up the next layer's
    /// level, sets the current instance and passes SendFightMessage and Init to
    /// ChangeTeamForInstance; for other modes it only redraws. Example: estimated layer 0 after the
    /// reset gives level 1.
    /// </summary>
    private void ResetSuccess(int result, System.Object obj)
    {
        if (result == (int)ErrorID.ERR_SUCCESS)
        {
            eReset type = (eReset)(int)obj;
            if (type == eReset.RESET_AND_FIGHT)
            {
                int currLevel = ConquestTower.Instance.GetEstimatedLayer() + 1;//计算为下一关
                QMConquestTowerSmallLevelConfig conquestLayerConfig = QMConfigCenter.Instance.ConquestTowerLevelManager.GetConquestTowerLevelConfigById(currLevel);
                QMSmallLevelConfig smallConfig = QMConfigCenter.Instance.SmallLevelConfigManager.GetSmallLevelConfByID(conquestLayerConfig.iSmallLevelId);
                GameContext.GetInstance().SetCurrentInstanceId(smallConfig.iIPinstanceID);
                // Stored in a field because the fight request is sent later from a callback with
                // no arguments.
                mSmallLevelId = smallConfig.iICrossID;
                GameContext.GetInstance().ChangeTeamForInstance(smallConfig.iIPinstanceID, SendFightMessage, Init);
            }
            else
            {
                Init();
            }
        }
    }

    private void SendFightMessage()
    {
        GameContext.GetInstance().SendFightRequest(mSmallLevelId);
    }

    /// <summary>
    /// Shows a completion notice, then redraws so the layer, cost and buttons match the ended
    /// sweep.
    /// </summary>
    private void MopUpOverSuccess(int result, System.Object obj)
    {
        if (result == (int)ErrorID.ERR_SUCCESS)
        {
            NoticeManager.Instance.PopNotice(EncodedStringCache.GetString732(), LocalizedText2.GetTextById(202065), ColorTag.Tone9, NoticeStyle.DefaultParam);
            Init();
        }
    }

    /// <summary>
    /// Refreshes the info panel: mystery button and flag, current layer, the two sweep-count icons
    /// and the pass condition of the next layer.
    /// </summary>
    private void FillData()
    {
        Transform funcBg = mTran.FindChild(EncodedStringCache.GetString3533());
        Transform currLevel = funcBg.FindChild(EncodedStringCache.GetString3534());
#region 神秘层数
        if (ConquestTower.Instance.HasMysteryLayers())
        {
            mIsHaveMysteryLayer = true;
            mMysteryLayerBtn.gameObject.SetActive(true);
        }
        else
        {
            mIsHaveMysteryLayer = false;
            mMysteryLayerBtn.gameObject.SetActive(false);
        }
#endregion
#region 当前层数      
        // The displayed layer is one past the estimated layer, e.g. estimated 4 shows 5 followed
        // by text 13779; at MAX_LAYER text 136123 is shown instead of a number.
        int currLevelIndex = ConquestTower.Instance.GetEstimatedLayer() + 1;
        string currLevelString = LocalizedText2.GetTextByIdColored(13778, ColorTag.Tone12);
        if (ConquestTower.Instance.GetEstimatedLayer() == QMConquestTowerLevelManager.MAX_LAYER)
        {
            currLevelString += new LocalizedText2(136123, ColorTag.Tone1);
        }
        else
        {
            currLevelString += currLevelIndex.ToString();
            currLevelString += LocalizedText2.GetTextByIdColored(13779, ColorTag.Tone1);
        }
        currLevel.FindChild(EncodedStringCache.GetString595()).GetComponent<QMUILabelExtend>().SetText(currLevelString);
#endregion
#region 剩余神秘层可挑战次数  
        Transform layerCountBg = funcBg.FindChild(EncodedStringCache.GetString943());
        layerCountBg.FindChild(EncodedStringCache.GetString595()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13780, ColorTag.Tone12));
        int count = ConquestTower.Instance.MopUpCount;
        // Two fixed icon slots: slot i is visible when i is at most MopUpCount, so a count of 1
        // shows only the first and any count of 2 or more shows both.
        for (int i = 1; i <= 2; i++)
        {
            Transform prop = layerCountBg.FindChild(EncodedStringCache.GetString3535() + i.ToString());
            if (i <= count)
            {
                prop.gameObject.SetActive(true);
            }
            else
            {
                prop.gameObject.SetActive(false);
            }
        }
#endregion
#region 翻牌后增益
        Transform layerEffectBg = funcBg.FindChild(EncodedStringCache.GetString148());
        layerEffectBg.FindChild(EncodedStringCache.GetString735()).GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextByIdColored(13781, ColorTag.Tone12));
        // When no config exists for the next layer id, the default text 200077 is shown.
        QMConquestTowerSmallLevelConfig config = QMConfigCenter.Instance.ConquestTowerLevelManager.GetConquestTowerLevelConfigById(currLevelIndex);
        string label = null;
        if (config != null)
        {
            PassCondition type = (PassCondition)config.iPassLevelCondition;
            if (type == PassCondition.GreaterOrEqual)
            {
                // For GreaterOrEqual the shown value is one less than the parameter, e.g. 4 shows
                // 3.
                label = LocalizedText2.GetTextByIdColoredFormat(200075, ColorTag.Tone9, new object[] { (config.iPassLevelParam - 1).ToString() });
            }
            else if (type == PassCondition.LessThan)
            {
                // For LessThan the parameter is divided by 60 as a float, e.g. 90 shows 1.5.
                label = LocalizedText2.GetTextByIdFormat(200076, new object[] { LocalizedText2.ApplyColor((config.iPassLevelParam / 60.0f).ToString(), ColorTag.Tone9) });
            }
            else
            {
                label = LocalizedText2.GetTextByIdColored(200077, ColorTag.Tone9);
            }
        }
        else
        {
            label = LocalizedText2.GetTextByIdColored(200077, ColorTag.Tone9);
        }

        layerEffectBg.FindChild(EncodedStringCache.GetString595()).GetComponent<QMUILabelExtend>().SetText(label);
#endregion
    }

    /// <summary>
    /// Draws the sweep cost and icon, toggles between the countdown label and the sweep button,
    /// sets mIsMopUp to match, and ends by refreshing the reset count.
    /// </summary>
    private void FillBtnData()
    {
        Transform btnBg = mTran.FindChild(EncodedStringCache.GetString3536());
        Transform mopUpDescp = btnBg.FindChild(EncodedStringCache.GetString3537());
        UISprite iconSprite = mopUpDescp.FindChild(EncodedStringCache.GetString3538()).GetComponent<UISprite>();
        if (ConfigTypeConverter.ConvertResourceType(mConquestTowerConfig.iMopUpConsumeMoneyType) == ECONOMY_RESOURCE_TYPE.RESOURCE_DIAMOND)
        {
            iconSprite.spriteName = EncodedStringCache.GetString977();
        }
        else
        {
            iconSprite.spriteName = EncodedStringCache.GetString978();
        }
        int costMoney = 0;
        // Cost is charged per remaining layer and only counted while a sweep runs: highest 20,
        // estimated 15 and a per-layer value of 10 give 50; with no layers left or no sweep it
        // stays 0.
        int subCount = ConquestTower.Instance.HighestLayer - ConquestTower.Instance.GetEstimatedLayer();//可扫荡层数
        if (subCount > 0 && ConquestTower.Instance.MopUpStartTime != 0)
            costMoney = subCount * mConquestTowerConfig.iMopUpConsumeMoneyValue;
        mopUpDescp.FindChild(EncodedStringCache.GetString3539()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(costMoney.ToString()));
        if (ConquestTower.Instance.MopUpStartTime != 0)
        {
            mMopUpTimeLabel.gameObject.SetActive(true);
            mMopUpBtn.gameObject.SetActive(false);
            mopUpDescp.gameObject.SetActive(true);
            mIsMopUp = true;
        }
        else
        {
            mMopUpTimeLabel.gameObject.SetActive(false);
            mMopUpBtn.gameObject.SetActive(true);
            mopUpDescp.gameObject.SetActive(false);
            mIsMopUp = false;
        }
        ShowRestResetCount();
    }

    /// <summary>
    /// Shows the ClearedLayers value against the daily free reset count from config, coloured
    /// Tone32 at zero or below and Tone23 above.
    /// </summary>
    private void ShowRestResetCount()
    {
        //重置按钮
        int allCount = QMConfigCenter.Instance.ConquestTowerManager.GetConquestTowerConfig().iDailyFreeResetCount;
        int restCount = ConquestTower.Instance.ClearedLayers;

        string restCountStr;
        if (restCount <= 0)
        {
            restCountStr = LocalizedText2.ApplyColor(restCount.ToString(), ColorTag.Tone32);
        }
        else
        {
            restCountStr = LocalizedText2.ApplyColor(restCount.ToString(), ColorTag.Tone23);
        }      
        QMUILabelExtend resetLabel = mTran.FindChild(EncodedStringCache.GetString3540()).GetComponent<QMUILabelExtend>();
        resetLabel.SetText(LocalizedText2.GetTextByIdFormat(200009, new object[] { restCountStr, allCount }));
    }

    #region 倒计时

    /// <summary>
    /// Runs every physics step, where Time.deltaTime is the fixed step. While a sweep runs it
    /// redraws the buttons once on the start transition, then refreshes the countdown about once a
    /// second; when a sweep ends it hides the label and resets the button text once.
    /// </summary>
    private void FixedUpdate()
    {
        mTimeDis += Time.deltaTime;
        if (ConquestTower.Instance.MopUpStartTime != 0)
        {
            if (!mIsMopUp)
            {
                mMopUpTimeLabel.gameObject.SetActive(true);
                FillBtnData();
            }
            if (!mMopUpTimeLabel.gameObject.activeSelf)
            {
                mMopUpTimeLabel.gameObject.SetActive(true);
            }

            if (mTimeDis >= 1)
            {
                //倒计时
                int t = 0;                
                // TryMopUpTick writes the remaining time into t and returns true when the sweep
                // has finished, which triggers a full redraw and reinitialises the layer list with
                // true.
                if (ConquestTower.Instance.TryMopUpTick(ref t))
                {
                    //倒计时结束
                    FillData();
                    FillBtnData();
                    mLayerList.Init(true);
                }
                string result = GameUtility.FormatHoursMinutesSeconds(t);
                mMopUpTimeLabel.SetText(new LocalizedText2(result, ColorTag.Tone9));
                // Reset to 0 rather than reduced by one second, so any time over the second is
                // dropped.
                mTimeDis = 0;
            }
            mIsMopUp = true;
        }
        else
        {
            if (mIsMopUp)
            {
                mMopUpTimeLabel.gameObject.SetActive(false);
                mMopUpBtn.FindChild(EncodedStringCache.GetString615()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13783, (ColorTag.Tone9)));
            }
            mIsMopUp = false;
        }

        if (m_light != null && mIsHaveMysteryLayer)
        {
            // Spins the light at 40 degrees per second about the z axis and wraps to 0 after
            // passing 360.
            angle += Time.deltaTime * 40;
            if (angle > 360)
            {
                angle = 0;
            }
            m_light.transform.eulerAngles = new Vector3(0, 0, angle);
        }
    }

#endregion

#region UI响应
    private void OnRewardBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.ONE_CONQUEST_TOWER_REWARD);
    }

    /// <summary>
    /// Ignored while the hero is in a move-fight; during a sweep only notice 13793 is shown, and
    /// without mystery layers notice 202070.
    /// </summary>
    private void OnMysteryLayerBtnClick(GameObject go)
    {
        if (mLayerList.IsHeroMoveFight)
        {
            return;
        }
        if (ConquestTower.Instance.HasMysteryLayers())
        {
            if (ConquestTower.Instance.MopUpStartTime != 0)
            {
                NoticeManager.Instance.PopNotice(EncodedStringCache.GetString732(), 13793, ColorTag.Tone9, NoticeStyle.DefaultParam);
                return;
            }
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.ONE_CONQUEST_TOWER_MYSTERY_MAIN);
        }
        else
        {
            NoticeManager.Instance.PopNotice(EncodedStringCache.GetString732(), LocalizedText2.GetTextById(202070), ColorTag.Tone9, NoticeStyle.DefaultParam);
        }
    }

    /// <summary>
    /// Ignored while the hero moves; refused during a sweep, or at layer 0 while MopUpCount is
    /// above zero. Otherwise a positive ClearedLayers value opens the confirm panel, and zero or
    /// below opens the purchase screen.
    /// </summary>
    private void OnResetBtnClick(GameObject go)
    {
        if (mLayerList.IsHeroMoveFight || mLayerList.IsHeroMove)
        {
            return;
        }
        if (ConquestTower.Instance.MopUpStartTime != 0)
        {
            NoticeManager.Instance.PopNotice(EncodedStringCache.GetString732(), LocalizedText2.GetTextById(202071), ColorTag.Tone9, NoticeStyle.DefaultParam);
            return;
        }
        if (ConquestTower.Instance.GetEstimatedLayer() == 0 && ConquestTower.Instance.MopUpCount > 0)
        {
            NoticeManager.Instance.PopNotice(EncodedStringCache.GetString732(), LocalizedText2.GetTextById(202072), ColorTag.Tone9, NoticeStyle.DefaultParam);
            return;
        }
        if (ConquestTower.Instance.ClearedLayers > 0)
        {
            mResetPromptPanel.SetActive(true);
        }
        else
        {
            OnResetAddCountClick(null);//没有次数就买次数
        }
    }

    /// <summary>
    /// The confirm panel for ending a sweep opens only while one is running; otherwise notice 13786
    /// is shown.
    /// </summary>
    private void OnMopUpOverBtnClick(GameObject go)
    {
        if (mLayerList.IsHeroMoveFight || mLayerList.IsHeroMove)
        {
            return;
        }
        if (ConquestTower.Instance.MopUpStartTime != 0)
        {
            mMopUpPromptPanel.SetActive(true);
        }
        else
        {
            NoticeManager.Instance.PopNotice(EncodedStringCache.GetString732(), 13786, ColorTag.Tone9, NoticeStyle.DefaultParam);
        }
    }
    /// <summary>
    /// Rotated by FixedUpdate while mIsHaveMysteryLayer is true.
    /// </summary>
    private GameObject m_light;                 //神秘光圈
    /// <summary>
    /// Current light rotation in degrees, kept between 0 and 360.
    /// </summary>
    private float angle;
    /// <summary>
    /// Set by FillData and read by FixedUpdate to decide whether to spin the light.
    /// </summary>
    private bool mIsHaveMysteryLayer = false;   //是否有神秘层数
    private Transform mMysteryLayerBtn;         //神秘层数按钮
    private Transform mCenter;
    private Transform mVipShow;
    private Transform resetAddCountBtn;
    /// <summary>
    /// The same button cancels a running sweep or starts a new one. Starting needs CurrentLayer
    /// below HighestLayer, a nonzero HighestLayer and a bag with space; the last two fail silently,
    /// and only the first shows notice 202073.
    /// </summary>
    private void OnMopUpBtnClick(GameObject go)
    {
        if (mLayerList.IsHeroMoveFight || mLayerList.IsHeroMove)
        {
            return;
        }
        if (mIsMopUp)
        {
            CancelSweepRequest.Send();
        }
        else//开始扫荡
        {
            if (ConquestTower.Instance.CurrentLayer < ConquestTower.Instance.HighestLayer)
            {
                if (ConquestTower.Instance.HighestLayer == 0)//0层直接不允许扫荡
                {
                    return;
                }
                if (GameContext.GetInstance().GetPlayer().GetBag().IsFull())
                {
                    return;
                }
                mMopUpStartPanel.SetActive(true);
            }
            else
            {
                NoticeManager.Instance.PopNotice(EncodedStringCache.GetString732(), LocalizedText2.GetTextById(202073), ColorTag.Tone9, NoticeStyle.DefaultParam);
            }
        }

    }

    /// <summary>
    /// Opens the function purchase screen for tower resets; the screen is only initialised if its
    /// page object exists.
    /// </summary>
    private void OnResetAddCountClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.ONE_FUNC);
        GameObject funPanel = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.ONE_FUNC);
        if (funPanel != null)
        {
            funPanel.GetComponent<FuncBuyScreen>().Init(QMFuncType.CONQUEST_TOWER_RESET, 0, true);
        }
    }
    /// <summary>
    /// Ignored while the hero is in a move-fight, so the screen cannot close mid-fight.
    /// </summary>
    private void OnCloseClick(GameObject go)
    {
        if (mLayerList.IsHeroMoveFight)
        {
            return;
        }

        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.ONE_MIAN_CITY_SCREEN, SCREEN_TYPE.EMPTY);
    }

    /// <summary>
    /// Joins texts 13799, 13800 and 13801 with a separator string into one tip shown while the
    /// button is held.
    /// </summary>
    private void OnTipsPress(GameObject go, bool isPress)
    {
        LocalizedText2 tipsStr = new LocalizedText2(13799);
        tipsStr += new LocalizedText2(EncodedStringCache.GetString279());
        tipsStr += new LocalizedText2(13800);
        tipsStr += new LocalizedText2(EncodedStringCache.GetString279());
        tipsStr += new LocalizedText2(13801);
        TipsManager.GetInstance().Show(go, isPress, tipsStr, 22, 500);
    }
     

    #endregion
    /// <summary>
    /// After a successful purchase only the reset count label is refreshed.
    /// </summary>
    private void OnRecFucBuyMsg(int result, System.Object res)
    {
        if (result == (int)ErrorID.ERR_SUCCESS)
        {
            ShowRestResetCount();
        }
    }
}
