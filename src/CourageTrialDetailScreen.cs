/*
 * Shows the detail popup for one courage-trial small level: its name, difficulty text, energy
 * cost, remaining challenge count, drop previews and the current four-slot formation. Init stores
 * the level ID both on the instance and in a static field. When the screen is enabled while the
 * hero-list-select screen is missing or inactive, LogicOnEnable re-shows the last level and opens
 * that screen with the level's big-level ID. While enabled, the screen listens for DATA_UPDATE and
 * redraws the formation. The confirm button checks remaining tries first, then energy, and only
 * then starts the team check that leads to the fight request.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using App.Smithy;
using Battle2;
using Display;
using Strings;
using Traps;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class CourageTrialDetailScreen : PopRegisteredInScreenType 
{
    /// <summary>
    /// ShowFormation indexes slots 0 to 3 here, so the list needs at least four entries.
    /// </summary>
    public List<SelectedHeroInArena> mSelectedHeros;
    private GameObject mCloseBtn;
    private GameObject mAdjustBtn;
    private GameObject mConfirmBtn;
    private GameObject mInfoBtn;
    private QMUILabelExtend mLevelName_label;
    private QMUILabelExtend mDifficulty_label;
    private QMUILabelExtend mCostEnergy_label;
    private QMUILabelExtend mRestCount_label;
    private QMUILabelExtend mHeroSelectionTip_label;
    private UIPanel mPanel;
    private GameObject mRewardItemDemo;
    private Transform mTable_trans;
    private int mSmallLevID;
    /// <summary>
    /// Set inside InitSelf, so child lookups and handler wiring run once, whether Awake or Show
    /// comes first.
    /// </summary>
    private bool mSelfInited;
    /// <summary>
    /// Rebuilt by GetAllRewardsInCurSmallLev on each Show; its Count sets how many reward items are
    /// active and, for four or fewer, the table's x offset.
    /// </summary>
    private List<TupleClass<ECONOMY_RESOURCE_TYPE, int>> mAllRewardsInfos = new List<TupleClass<ECONOMY_RESOURCE_TYPE, int>>();
    /// <summary>
    /// Static, so the last level passed to Init outlives this instance and is shown again when
    /// LogicOnEnable re-opens the screen.
    /// </summary>
    private static int LastChallengeSmallLevID = 0;
    private void Awake() 
    {
        if (!mSelfInited)
        {
            InitSelf();
        }
    }
    /// <summary>
    /// Looks up children by fixed names under "Panel" and "Panel/Toolbar". FindChild returns null
    /// for a missing name, and the following .gameObject or GetComponent call would then throw, so
    /// the prefab must contain every one of these children.
    /// </summary>
    private void InitSelf()
    {
        if (!mSelfInited)
        {
            mSelfInited = true;
            Transform mainPanel = transform.FindChild("Panel");
            Transform toolbar = mainPanel.FindChild("Toolbar");
            mCloseBtn = toolbar.FindChild("CloseBtn").gameObject;
            mAdjustBtn = toolbar.FindChild("AdjustBtn").gameObject;
            mConfirmBtn = toolbar.FindChild("ConfirmBtn").gameObject;
            mInfoBtn = toolbar.FindChild("Info").gameObject;
            mLevelName_label = mainPanel.FindChild("LevelName").GetComponent<QMUILabelExtend>();
            mDifficulty_label = mainPanel.FindChild("Difficulty").GetComponent<QMUILabelExtend>();
            mCostEnergy_label = mainPanel.FindChild("CostEnergy").GetComponent<QMUILabelExtend>();
            mRestCount_label = mainPanel.FindChild("RestCount").GetComponent<QMUILabelExtend>();
            mHeroSelectionTip_label = mainPanel.FindChild("HeroSelectionTip").GetComponent<QMUILabelExtend>();
            mPanel = mainPanel.FindChild("RewardScrollView").GetComponent<UIPanel>();
            mTable_trans = mPanel.transform.FindChild("Table");
            mRewardItemDemo = mainPanel.FindChild("RewardItem").gameObject;
            UIEventListener.Get(mAdjustBtn).onClick = AdjustBtnClick;
            UIEventListener.Get(mConfirmBtn).onClick = ConfirmBtnClick;
            UIEventListener.Get(mCloseBtn).onClick = CloseBtnClick;
            // A touch on the background area closes the screen the same way as the close button.
            UIEventListener.Get(transform.FindChild("CloseScreenOnTouch").gameObject).onClick = CloseBtnClick;
            // onPress fires on both press and release, and InfoBtnPress forwards isPressed, so the
            // tip is shown while the button is held.
            UIEventListener.Get(mInfoBtn).onPress = InfoBtnPress;
        }
    }
    protected override void LogicOnEnable() 
    {
        base.LogicOnEnable();
        // Registered here and removed in LogicOnDisable, so team updates only redraw the formation
        // while the screen is enabled.
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.DATA_UPDATE, OnRecTeamConfigMsg);
        
        // The restore path runs only when the hero-list-select page does not exist or is inactive.
        // It re-shows the last level, opens that page, and initialises its DifficultySelection
        // with the level's big-level ID; a missing small-level config would throw on conf here.
        if (RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_HERO_LIST_SELECT) == null ||
            !RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_HERO_LIST_SELECT).activeInHierarchy)
        {
            Init(LastChallengeSmallLevID);
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_NONE, SCREEN_TYPE.SCREEN_HERO_LIST_SELECT);
            GameObject page = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_HERO_LIST_SELECT);
            GameConfig.QMSmallLevelConfig conf = QMConfigCenter.Instance.SmallLevelConfigManager.GetSmallLevelConfByID(mSmallLevID);
            page.GetComponent<DifficultySelection>().Init(conf.iIPinstanceID);
        }
        EndLogic();
    }
    protected override void LogicOnDisable()
    {
        base.LogicOnDisable();
        HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.DATA_UPDATE, OnRecTeamConfigMsg);
    }
    public void Init(int smallLevId)
    {
        mSmallLevID = smallLevId;
        // Recorded statically so that reopening this screen, for example after the hero team
        // screen closes, shows the same level.
        LastChallengeSmallLevID = mSmallLevID;
        Show();
    }
    private void Show()
    {
        if (!mSelfInited)
        {
            InitSelf();
        }
        GameConfig.QMSmallLevelConfig smConf = QMConfigCenter.Instance.SmallLevelConfigManager.GetSmallLevelConfByID(mSmallLevID);
        int heroSelectionTipTextID = 0;
        // Maps four known big-level IDs to tip text IDs; any other big level leaves 0, which is
        // still passed to SetText.
        switch (smConf.iIPinstanceID)
        {
            case 6010:
                heroSelectionTipTextID = 17500;
                break;
            case 6011:
                heroSelectionTipTextID = 17501;
                break;
            case 6012:
                heroSelectionTipTextID = 17502;
                break;
            case 6013:
                heroSelectionTipTextID = 17503;
                break;
        }
        mHeroSelectionTip_label.SetText(heroSelectionTipTextID);
        mLevelName_label.SetText(smConf.iINameID);
        string difficulty = string.Empty;
        // Each mode prefixes the same label text with its own mode word; an iMode matching none of
        // these branches leaves the difficulty label empty.
        if (smConf.iMode == (int)QMConfigs.DIFFICALTY_TYPE.DIFFICALTY_TYPE_EASY)
        {
            difficulty = LocalizedText2.GetTextById(202013)
                + EncodedStringCache.GetEasyText();
        }
        else if (smConf.iMode == (int)QMConfigs.DIFFICALTY_TYPE.DIFFICALTY_TYPE_HELL)
        {
            difficulty = LocalizedText2.GetTextById(202013)
                + EncodedStringCache.GetNormalText();
        }
        else if (smConf.iMode == (int)QMConfigs.DIFFICALTY_TYPE.DIFFICALTY_TYPE_HARD)
        {
            difficulty = LocalizedText2.GetTextById(202013)
                + EncodedStringCache.GetDifficultText();
        }
        else if (smConf.iMode == (int)QMConfigs.DIFFICALTY_TYPE.DIFFICALTY_TYPE_HOLY)
        {
            difficulty = LocalizedText2.GetTextById(202013)
                + EncodedStringCache.GetVeryDifficultText();
        }
        else if (smConf.iMode == (int)QMConfigs.DIFFICALTY_TYPE.DIFFICALTY_TYPE_DEVIL)
        {
            difficulty = LocalizedText2.GetTextById(202013)
                + EncodedStringCache.GetHorribleDifficultText();
        }
        mDifficulty_label.SetText(difficulty);
        mCostEnergy_label.SetText(LocalizedText2.GetTextById(15214) + EncodedStringCache.GetEnergyCostText() + smConf.iIExpendPower + EncodedStringCache.GetString230());
        // The remaining count is looked up per cross group, so levels sharing a cross group show
        // the same number. A count above zero uses Tone25, and zero or below uses Tone34.
        int restChtimes = GameContext.GetInstance().GetUserPackageData().GetDupApplyInfoMgr().GetDupApplyInfoLeftTimeByCrossGroupID(smConf.iICrossGroupID);
        ColorTag timesColorTag = restChtimes > 0 ? ColorTag.Tone25 : ColorTag.Tone34;
        string restChCount = LocalizedText2.ApplyColor(restChtimes.ToString(), timesColorTag);
        string restCount = LocalizedText2.GetTextById(202012) + restChCount
            + LocalizedText2.GetTextById(15221);
        mRestCount_label.SetText(restCount);
        // Rewards are laid out first and the formation second; neither step depends on the other's
        // result.
        ShowRewards();
        ShowFormation();
    }
    /// <summary>
    /// Gets exactly as many active table items as there are distinct rewards, fills each item's
    /// icon and coloured name in list order, then repositions the table. With four or fewer
    /// rewards, x is set to -45 per reward (3 rewards give x = -135). With more than four, the x
    /// left by an earlier call, if any, is kept.
    /// </summary>
    private void ShowRewards()
    {
        GetAllRewardsInCurSmallLev();
        List<GameObject> items = CreateFittedAmountItems(mAllRewardsInfos.Count);
        for (int i = 0; i < items.Count; i++)
        {
            TupleClass<ECONOMY_RESOURCE_TYPE, int> rewardInfo = mAllRewardsInfos[i];
            GameObject currentItem = items[i];
            QuaAndIconAttach quaAndIconAttach = currentItem.transform.FindChild("Icon").GetComponent<QuaAndIconAttach>();
            quaAndIconAttach.Init(rewardInfo.Value1, rewardInfo.Value2, QuaAndIconAttach.CheckType.PREVIEW);
            QMUILabelExtend nameLabel = currentItem.transform.FindChild("Name").GetComponent<QMUILabelExtend>();
            nameLabel.SetText(QMNGUITools.GetColoredName(rewardInfo.Value1, rewardInfo.Value2));
        }
        UITable table = mTable_trans.GetComponent<UITable>();
        // Reposition runs after the items are activated, so the table lays out only the active
        // items with their new content.
        table.Reposition();
        Vector3 tablePos = mTable_trans.localPosition;
        if (mAllRewardsInfos.Count <= 4)
        {
            tablePos.x = mAllRewardsInfos.Count * -45;
        }
        mTable_trans.localPosition = tablePos;
    }
    /// <summary>
    /// Walks every monster in the level and every random drop of each monster, collecting (resource
    /// type, drop id) pairs in first-seen order. Contains skips repeats, and monsters without a
    /// config for this level are skipped.
    /// </summary>
    private void GetAllRewardsInCurSmallLev()
    {
        mAllRewardsInfos.Clear();
        List<int> monsterIds = MonsterWaveManager.GetInstance().GetMonsterIdsInLevel(mSmallLevID);
        for (int i = 0; i < monsterIds.Count; i++)
        {
            int curMonsterId = monsterIds[i];
            MonsterConfig monsterConf = QMConfigCenter.Instance.MonsterConfigManager.GetConfigByMonsterIdAndSmallLevId(curMonsterId, mSmallLevID);
            if (monsterConf == null)
            {
                continue;
            }
            for (int j = 0; j < monsterConf.RandomDrops.Count; j++)
            {
                GameConfig.QMRandomDrop dropInfo = monsterConf.RandomDrops[j];
                ECONOMY_RESOURCE_TYPE resourceType = ConfigTypeConverter.ConvertResourceType(dropInfo.iDrop_type);
                TupleClass<ECONOMY_RESOURCE_TYPE, int> curInfo = new TupleClass<ECONOMY_RESOURCE_TYPE, int>(resourceType, dropInfo.iDrop_id);
                if (!mAllRewardsInfos.Contains(curInfo))
                {
                    mAllRewardsInfos.Add(curInfo);
                }
            }
        }
    }
    /// <summary>
    /// Clones the template until the table has at least needNumber children, then activates the
    /// first needNumber and deactivates the rest. This method never removes children. Example: 3
    /// children and need 5 gives 2 clones and 5 active items; a later call with need 2 leaves 2
    /// active and 3 inactive.
    /// </summary>
    private List<GameObject> CreateFittedAmountItems(int needNumber)
    {
        List<GameObject> result = new List<GameObject>();
        int oldItemCount = mTable_trans.childCount;
        if (needNumber > oldItemCount)
        {
            for (int i = 0; i < needNumber - oldItemCount; i++)
            {
                GameObject curItem = UnityMiddleWare.InstantiateGameObject(mRewardItemDemo);
                // Setting transform.parent keeps the world transform, so local position and scale
                // are reset afterwards to sit the clone at the table origin at unit scale.
                curItem.transform.parent = mTable_trans;
                curItem.transform.localPosition = Vector3.zero;
                curItem.transform.localScale = Vector3.one;
            }
        }
        // Re-read after cloning, so the loop covers the new children as well.
        oldItemCount = mTable_trans.childCount;
        for (int i = 0; i < oldItemCount; i++)
        {
            Transform item = mTable_trans.GetChild(i);
            item.gameObject.SetActive(i < needNumber);
            // After SetActive(i < needNumber), activeSelf equals that test, so the result holds
            // the first needNumber children in child order.
            if (item.gameObject.activeSelf)
            {
                result.Add(item.gameObject);
            }
        }
        return result;
    }

    private void ResetTablePosition()
    {
        // item的坐标在中间
        Vector3 middle = Vector3.zero;
        int count = mAllRewardsInfos.Count;
        if (count % 2 != 0)
        {
            middle = mTable_trans.GetChild(count / 2).localPosition;
        }
        else
        {
            Vector3 beforeMiddle = mTable_trans.GetChild((count / 2 - 1)).localPosition;
            Vector3 afterMiddle = mTable_trans.GetChild((count / 2)).localPosition;
            middle = beforeMiddle + (afterMiddle - beforeMiddle) / 2;
        }
        Vector3 tableLocalPos = mTable_trans.localPosition;
        tableLocalPos.x -= (mTable_trans.localPosition.x + middle.x);
        mTable_trans.localPosition = tableLocalPos;
    }
    /// <summary>
    /// The fight list type comes from the level's big-level config and stays FIGHT_LIST_TYPE_NONE
    /// if either config is missing. Slots 0 to 3 are then filled from the player's fight heroes for
    /// that list type.
    /// </summary>
    private void ShowFormation()
    {
        FIGHT_LIST_TYPE fightListType = FIGHT_LIST_TYPE.FIGHT_LIST_TYPE_NONE;
        GameConfig.QMSmallLevelConfig smConf = QMConfigCenter.Instance.SmallLevelConfigManager.GetSmallLevelConfByID(mSmallLevID);
        if (smConf != null)
        {
            GameConfig.QMBigLevelConfig bigConf = QMConfigCenter.Instance.BigLevelConfigManager.GetBigLevelConfByID(smConf.iIPinstanceID);
            if (bigConf != null)
            {
                fightListType = (FIGHT_LIST_TYPE)bigConf.iUseFightListType;
            }
        }
        for (int i = 0; i <= 3; i++)
        {
            FormationSlot teamPos = (FormationSlot)i;
            Hero teamInfo = GameContext.GetInstance().GetUserPackageData().GetFightHero(fightListType, teamPos);
            mSelectedHeros[i].Init(teamInfo);
        }
    }

    #region 响应事件
    private void CloseBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_COURAGE_TRIAL_DETAIL, SCREEN_TYPE.SCREEN_NONE);
    }
    /// <summary>
    /// Closes the trial list, the hero-list-select screen and this screen, then opens the hero team
    /// screen and tells it to reopen this detail screen when it is disabled. The static
    /// LastChallengeSmallLevID lets that reopen show the same level.
    /// </summary>
    private void AdjustBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_COURAGE_TRIAL, SCREEN_TYPE.SCREEN_NONE);
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_HERO_LIST_SELECT, SCREEN_TYPE.SCREEN_NONE);
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_COURAGE_TRIAL_DETAIL, SCREEN_TYPE.SCREEN_NONE);
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_NONE, SCREEN_TYPE.SCREEN_HERO_TEAM);
        GameObject heroTeamScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_HERO_TEAM);
        heroTeamScreen.GetComponent<HeroTeamScreen>().SetNeedOpenScreenWhenDisable(SCREEN_TYPE.SCREEN_COURAGE_TRIAL_DETAIL);
    }
    /// <summary>
    /// Checks run in order: no remaining tries opens the add-count flow on the hero-list-select
    /// page; too little energy opens the strength purchase screen. Only when both pass is the
    /// current level set and the team check started, with SendFightMessage as its callback.
    /// </summary>
    private void ConfirmBtnClick(GameObject go)
    {
        GameConfig.QMSmallLevelConfig smConf = QMConfigCenter.Instance.SmallLevelConfigManager.GetSmallLevelConfByID(mSmallLevID);
        int RestNum = GameContext.GetInstance().GetUserPackageData().GetDupApplyInfoMgr().GetDupApplyInfoLeftTimeByCrossGroupID(smConf.iICrossGroupID);
        if (RestNum <= 0)
        {
            GameObject diffcultySelectionGo = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_HERO_LIST_SELECT);
            // This reaches the hero-list-select page that LogicOnEnable opens, and calls its
            // add-count handler with a null sender.
            diffcultySelectionGo.GetComponent<DifficultySelection>().AddCountBtnClick(null);
            return;
        }

        // Energy is compared after the try count, so a player with no tries left is never sent to
        // the purchase screen from here.
        if (smConf.iIExpendPower > GameContext.GetInstance().GetUserPackageData().GetPhyForce())
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_NONE, SCREEN_TYPE.SCREEN_BUY);
            GameObject getPowerScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_BUY);
            if (getPowerScreen != null)
            {
                getPowerScreen.GetComponent<FuncBuyScreen>().Init(GameConfig.QMFuncType.BuyStrengthNum, 0, false);
            }
            return;
        }
        GameContext.GetInstance().ChangeCurrentMainLevelByPid(smConf.iIPinstanceID);//当前关卡
        GameContext.GetInstance().CheckInPutLevelTeamMode(smConf.iIPinstanceID, SendFightMessage, null);//检查关卡队伍阵容
    }
    private void SendFightMessage()
    {
        // Set before the fight request so that the main UI is told to reopen this screen type.
        RootUIManager.Instance.LoadMainUINeedOpen = SCREEN_TYPE.SCREEN_COURAGE_TRIAL_DETAIL;
        GameContext.GetInstance().SendFightRequest(mSmallLevID);
    }
    /// <summary>
    /// Picks a list of text IDs for the level's big level and joins their strings with ", " between
    /// entries but not after the last; two names give "A, B". For any other big level the list
    /// stays null, and an empty tip text is shown.
    /// </summary>
    private void InfoBtnPress(GameObject go, bool isPressed)
    {
        List<int> heroIdList = null;
        GameConfig.QMSmallLevelConfig smConf = QMConfigCenter.Instance.SmallLevelConfigManager.GetSmallLevelConfByID(mSmallLevID);
        switch (smConf.iIPinstanceID)
        {
            case 6010:
                heroIdList = new List<int>() { 
                    17504,
                    17505
                };
                break;
            case 6011:
                heroIdList = new List<int>() { 
                    17506,
                    17507
                };
                break;
            case 6012:
                heroIdList = new List<int>() { 
                    17508,
                    17509,
                    17510
                };
                break;
            case 6013:
                heroIdList = new List<int>() { 
                    17511,
                    17512,
                    17513,
                    17514
                };
                break;
        }
        string infoDetail = string.Empty;
        if (heroIdList != null)
        {
            StringBuilder heroIDs = new StringBuilder();
            for (int i = 0; i < heroIdList.Count; i++)
            {
                string curHeroName = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(heroIdList[i]);
                if (i != heroIdList.Count - 1)
                {
                    curHeroName = curHeroName + ", ";
                }
                heroIDs.Append(curHeroName);
            }
            infoDetail = heroIDs.ToString();
        }
        TipsManager.GetInstance().Show(go, isPressed, new LocalizedText2(infoDetail, ColorTag.DefaultNoticeText), 22, 550);  
    }
    /// <summary>
    /// Both result and payload are ignored, so every DATA_UPDATE message redraws all four formation
    /// slots.
    /// </summary>
    private void OnRecTeamConfigMsg(int result, object res)
    {
        ShowFormation();
    }
    #endregion
}
