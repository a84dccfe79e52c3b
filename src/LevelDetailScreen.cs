/*
 * Shows the detail popup for one group of small levels inside a big level. ShowLevelDatail caches
 * the configs and player progress for the group, then FillLevelList draws the per-mode rows
 * (Normal, Elite, Hero), the stars, the energy cost and the remaining attempts, and FillReward
 * builds the reward preview for the selected mode. Checking a mode's checkbox changes mSelectMode
 * and rebuilds only the rewards. The fight button runs a chain of checks before team selection and
 * SendFightMessage, and the sweep button opens the mop-up screen. Server callbacks registered in
 * LogicOnEnable call Refresh or update the attempts label while the screen is enabled.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Display;
using Battle2;
using Activities;
using Traps;
using App.Smithy;
using GameConfig;
using System.Reflection;

[Obfuscation(Exclude = true)]
public class LevelDetailScreen : BaseUI
{
    #region Config
    /// <summary>
    /// Number of star icon slots; SetStarView looks up the children named LEVEL_STAR_ICON + 1
    /// through LEVEL_STAR_ICON + 3.
    /// </summary>
    private const int MAX_STAR_COUNT = 3;
    #endregion

    #region ViewObj
    private Transform mView;
    private GameObject mOneBack;
    private GameObject mTowBack;
    private GameObject mThreeBack;

    private Transform mBtns;

    private Transform mMopUpBtn;
    //奖励相关
    private GameObject mRewardPanel;
    private GameObject mRewardGroups;

    private GameObject mItemDemo;

    /// <summary>
    /// Row objects per mode, filled once in Awake from the Normal, Elite and Hero children of the
    /// toggle list; every mode used as a key elsewhere must have been added here.
    /// </summary>
    private Dictionary<QMSmallLevelMode, GameObject> m_smallObjList = new Dictionary<QMSmallLevelMode, GameObject>();
    #endregion

    #region ConfigCatch
    QMBigLevelConfig mBigLevelConfig;
    /// <summary>
    /// Player progress for the big level, re-read in ShowLevelDatail and Refresh; the star bar and
    /// the per-row passed icons query it.
    /// </summary>
    LevelProgress.BigLevelInfo mBigLevelInfo;
    /// <summary>
    /// Progress of the group; may be null, in which case the full iDareCount is shown as remaining
    /// and OnFightBtnClick skips the attempt limit check.
    /// </summary>
    LevelProgress.SmallLevelGroupInfo mSmallGroupInfo;

    int mSmallGroupId;
    int mBigLevelId;

    private QMSmallLevelGroupConfig mSmallGroupConfig;

    /// <summary>
    /// Small level configs of the group keyed by mode; its Count (1 to 3) drives SetViewPosition
    /// and SetStarView, and every lookup with mSelectMode or Normal needs that key to be present.
    /// </summary>
    private Dictionary<QMSmallLevelMode, QMSmallLevelConfig> m_smallList;
    #endregion

    #region Catch

    bool isModeUp = true;

    /// <summary>
    /// Mode whose rewards are previewed and that the fight and sweep buttons act on; set by
    /// ShowLevelDatail and the checkbox handlers.
    /// </summary>
    QMSmallLevelMode mSelectMode = QMSmallLevelMode.QMSLevelMode_Normal;

    /// <summary>
    /// Sorted copy of m_rewardList that RewardGroup and RewardPanel draw from, so the item at slot
    /// i on screen is list_rewards[i].
    /// </summary>
    private List<TupleClass<ECONOMY_RESOURCE_TYPE, int>> list_rewards = new List<TupleClass<ECONOMY_RESOURCE_TYPE, int>>();

    /// <summary>
    /// Unsorted reward list, rebuilt by InitRewardGroup on every FillReward.
    /// </summary>
    private List<TupleClass<ECONOMY_RESOURCE_TYPE, int>> m_rewardList;

    /// <summary>
    /// Reward panel position and clip centre, captured in Awake so RewardPanel can put the scroll
    /// view back to its starting state each time it is shown.
    /// </summary>
    private Vector3 mPanelVec = Vector3.zero;
    private Vector2 mPanelCenter = Vector2.zero;

    /// <summary>
    /// Level chosen when the fight checks pass, kept until team selection completes and
    /// SendFightMessage enters it.
    /// </summary>
    private int mSmallLevelId;
    #endregion
    #region Life_Circle
    /// <summary>
    /// Resolves every widget once and sets the static labels and the close and fight handlers; the
    /// sweep handler and the mode checkbox handlers are attached later, in SetMopUpBtn and
    /// InitLevelItem.
    /// </summary>
    void Awake()
    {
        mView = transform.FindChild(UIWidgetName.LevelDetailScreen.LEVEL_DETAIL_PANEL);
        mOneBack = mView.FindChild(UIWidgetName.LevelDetailScreen.LEVEL_DETAIL_FRAME1).gameObject;
        mTowBack = mView.FindChild(UIWidgetName.LevelDetailScreen.LEVEL_DETAIL_FRAME2).gameObject;
        mThreeBack = mView.FindChild(UIWidgetName.LevelDetailScreen.LEVEL_DETAIL_FRAME3).gameObject;

        mBtns = mView.FindChild(UIWidgetName.LevelDetailScreen.LEVEL_DETAIL_BTNS);

        mMopUpBtn = mBtns.FindChild(UIWidgetName.LevelDetailScreen.LEVEL_DETAIL_BTN_SWEEP);

        mView.FindChild(UIWidgetName.LevelDetailScreen.LEVEL_CONSUME_LABEL).GetComponent<QMUILabelExtend>().SetText(15214, ColorTag.Tone1);
        mView.FindChild(UIWidgetName.LevelDetailScreen.LEVEL_TIMES_LABEL).GetComponent<QMUILabelExtend>().SetText(15215, ColorTag.Tone1);

        mView.FindChild(UIWidgetName.LevelDetailScreen.LEVEL_BOSS_LABEL).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15311, ColorTag.Tone1));

        // The top frame close button and the panel's own close button share one handler, which
        // returns to mSourceType.
        UIEventListener.Get(base.transform.FindChild(UIWidgetName.CommonTopFrame.BTN_CLOSE).gameObject).onClick = OnCloseBtnClick;
        UIEventListener.Get(mView.FindChild(UIWidgetName.CommonMidScreen.BTN_CLOSE).gameObject).onClick = OnCloseBtnClick;

        //挑战Btn
        Transform mFibutBtn = mBtns.FindChild(UIWidgetName.LevelDetailScreen.LEVEL_DETAIL_BTN_FIGHT);
        mFibutBtn.FindChild(UIWidgetName.ButtonName.BTN_NAME_LABEL).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15016, ColorTag.Tone1));
        UIEventListener.Get(mFibutBtn.gameObject).onClick = OnFightBtnClick;

        //奖励相关
        mRewardGroups = mView.FindChild(UIWidgetName.LevelDetailScreen.LEVEL_DETAIL_TABLE_CLIP).gameObject;
        mRewardPanel = mView.FindChild(UIWidgetName.LevelDetailScreen.LEVEL_DETAIL_PANEL_1).gameObject;
        mItemDemo = mView.FindChild(UIWidgetName.QuaAndIconAttach.ROOT_OBJ).gameObject;

        Transform toggleList = mView.FindChild(UIWidgetName.LevelDetailScreen.LEVEL_DETAIL_TOGGLE_LIST);
        // Clearing first keeps Dictionary.Add from throwing on a key that is already present.
        m_smallObjList.Clear();
        m_smallObjList.Add(QMSmallLevelMode.QMSLevelMode_Normal, toggleList.FindChild("Normal").gameObject);
        m_smallObjList.Add(QMSmallLevelMode.QMSLevelMode_Elite, toggleList.FindChild("Elite").gameObject);
        m_smallObjList.Add(QMSmallLevelMode.QMSlevelMode_Hero, toggleList.FindChild("Hero").gameObject);

        // Starting scroll state snapshot, which RewardPanel restores.
        mPanelVec = mRewardPanel.transform.localPosition;
        mPanelCenter = new Vector2(mRewardPanel.GetComponent<UIPanel>().clipRange.x, mRewardPanel.GetComponent<UIPanel>().clipRange.y);
    }

    /// <summary>
    /// Resets the return target, so a later open needs SetSourceType again, then calls
    /// TriggerHandler for PveReset and unregisters the mop-up and buy callbacks that LogicOnEnable
    /// added.
    /// </summary>
    protected override void LogicOnDisable()
    {
        mSourceType = SCREEN_TYPE.NONE;

        HandlerRegistry.GetInstance().TriggerHandler(GameProtocol.ProtocolMsgID.PveReset);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.PveMopUpSucceed, new ProtocolHandlerBase.ProtocolDelegate(PveMopUpSuccess));

        HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.FuncBuy, new ProtocolHandlerBase.ProtocolDelegate(FuncBuySuccess));
    }

    /// <summary>
    /// Only result 0 calls Refresh, which re-reads progress so stars, passed icons and attempts
    /// update; any other result leaves the view as it is.
    /// </summary>
    void PveMopUpSuccess(int result, System.Object obj)
    {
        if (result == 0)
        {
            Refresh();
        }
    }

    /// <summary>
    /// Same rule as PveMopUpSuccess: only result 0 redraws.
    /// </summary>
    void PveResetSuccess(int result, System.Object obj)
    {
        if (result == 0)
        {
            Refresh();
        }
    }

    /// <summary>
    /// After a purchase only the remaining attempts label is rebuilt, from the cached
    /// mSmallGroupInfo; the update is skipped when Awake has not assigned mView.
    /// </summary>
    void FuncBuySuccess(int result, System.Object obj)
    {
        if (result == 0
            && mView != null)
        {
            // Remaining is the limit minus attempts used: iDareCount 10 and DareCount 3 shows 7 in
            // Tone23 followed by "/10", 0 remaining uses Tone33, and with no group info the full
            // limit is shown.
            int num = mSmallGroupInfo == null ? mSmallGroupConfig.iDareCount : mSmallGroupConfig.iDareCount - mSmallGroupInfo.DareCount;
            LocalizedText2 label = new LocalizedText2(num.ToString(), (num == 0 ? ColorTag.Tone33 : ColorTag.Tone23))
            + new LocalizedText2(("/" + mSmallGroupConfig.iDareCount), ColorTag.Tone1);
            mView.FindChild(UIWidgetName.LevelDetailScreen.REST_TIMES_LABEL).GetComponent<QMUILabelExtend>().SetText(label);
        }
    }

    /// <summary>
    /// Registers the three server callbacks first, then refreshes the attempts label if a group was
    /// already loaded; before the first ShowLevelDatail mSmallGroupConfig is null and that part is
    /// skipped.
    /// </summary>
    protected override void LogicOnEnable()
    {
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.PveMopUpSucceed, new ProtocolHandlerBase.ProtocolDelegate(PveMopUpSuccess));
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.PveReset, new ProtocolHandlerBase.ProtocolDelegate(PveResetSuccess));
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.FuncBuy, new ProtocolHandlerBase.ProtocolDelegate(FuncBuySuccess));
        EndLogic();

        if (mSmallGroupConfig != null)
        {
            // Group progress is fetched again rather than reused, so the label reflects the data
            // model at enable time.
            mSmallGroupInfo = GameContext.GetInstance().GetGameData().GetDataModel().GetSmallLevelGroupInfo(mSmallGroupId);
            int num = mSmallGroupInfo == null ? mSmallGroupConfig.iDareCount : mSmallGroupConfig.iDareCount - mSmallGroupInfo.DareCount;
            LocalizedText2 label = new LocalizedText2(num.ToString(), (num == 0 ? ColorTag.Tone33 : ColorTag.Tone23)) + new LocalizedText2(("/" + mSmallGroupConfig.iDareCount), ColorTag.Tone1);
            mView.FindChild(UIWidgetName.LevelDetailScreen.REST_TIMES_LABEL).GetComponent<QMUILabelExtend>().SetText(label);
        }
    }

    #endregion

    #region Logic
    /// <summary>
    /// Entry point; it must be called after Awake with a group whose config list contains a Normal
    /// entry, because the name label and the energy cost read that key unconditionally. It caches
    /// configs and progress, checks the toggle for the requested mode, then draws rows and rewards.
    /// </summary>
    public void ShowLevelDatail(int big_level_id, int small_group_id, QMSmallLevelMode mode)
    {
        mBigLevelId = big_level_id;

        mBigLevelConfig = QMConfigCenter.Instance.BigLevelConfigManager.GetBigLevelConfByID(big_level_id);
        mBigLevelInfo = GameContext.GetInstance().GetGameData().GetDataModel().GetBigLevelInfo((uint)big_level_id);

        mSmallGroupId = small_group_id;

        mSmallGroupInfo = GameContext.GetInstance().GetGameData().GetDataModel().GetSmallLevelGroupInfo(mSmallGroupId);

        mSmallGroupConfig = QMConfigCenter.Instance.SmallLevelGroupConfigManager.GetSmallLevelGroupConfig(mSmallGroupId);

        m_smallList = QMConfigCenter.Instance.SmallLevelConfigManager.GetListSmallLevelConfigByGroupId(mSmallGroupId);

        LocalizedText2 label = new LocalizedText2(m_smallList[QMSmallLevelMode.QMSLevelMode_Normal].iINameID, ColorTag.Tone9);
        mView.FindChild(UIWidgetName.LevelDetailScreen.LEVEL_NAME_LABEL).GetComponent<QMUILabelExtend>().SetText(label);


        // Both startsChecked and isChecked are set so the requested mode's toggle is on whether or
        // not the checkbox has started; mSelectMode is also set directly because on the first show
        // the handlers that would set it are attached only later, in InitLevelItem.
        m_smallObjList[mode].transform.FindChild(UIWidgetName.Toggle.TOGGLE).GetComponent<UICheckbox>().startsChecked = true;
        m_smallObjList[mode].transform.FindChild(UIWidgetName.Toggle.TOGGLE).GetComponent<UICheckbox>().isChecked = true;
        mSelectMode = mode;
        FillLevelList();
        FillReward();
    }

    /// <summary>
    /// Screen to return to on close; LogicOnDisable resets it to NONE, so callers set it on each
    /// open.
    /// </summary>
    public void SetSourceType(SCREEN_TYPE type)
    {
        mSourceType = type;
    }

    /// <summary>
    /// Moves the panel and the buttons and shows one of three background frames to fit 1, 2 or 3
    /// modes; for example, two modes put the panel at y -30 and the buttons at y -182 with the
    /// second frame. Any other count writes the positions back unchanged and leaves the frames as
    /// they were.
    /// </summary>
    void SetViewPosition()
    {
        if (m_smallList != null)
        {
            Vector3 pos = mView.localPosition;
            Vector3 btnsPos = mBtns.localPosition;

            if (m_smallList.Count == 1)
            {
                pos.y = -80f;
                btnsPos.y = -102f;
                mOneBack.SetActive(true);
                mTowBack.SetActive(false);
                mThreeBack.SetActive(false);
            }
            else if (m_smallList.Count == 2)
            {
                pos.y = -30f;
                btnsPos.y = -182f;
                mOneBack.SetActive(false);
                mTowBack.SetActive(true);
                mThreeBack.SetActive(false);
            }
            else if (m_smallList.Count == 3)
            {
                pos.y = 0f;
                btnsPos.y = -266f;
                mOneBack.SetActive(false);
                mTowBack.SetActive(false);
                mThreeBack.SetActive(true);
            }

            mView.localPosition = pos;
            mBtns.localPosition = btnsPos;
        }
    }

    /// <summary>
    /// One star slot per mode in the group, lit for each passed level. Example: three modes with
    /// Normal and Elite passed gives star 2, so icons 1 and 2 get Icon_Star and icon 3 gets
    /// Icon_Star_Lock; with one mode, icons 2 and 3 are hidden.
    /// </summary>
    void SetStarView()
    {
        Transform view = mView.FindChild(UIWidgetName.LevelDetailScreen.LEVEL_STAR_BACK);

        List<QMSmallLevelConfig> mListSmall = new List<QMSmallLevelConfig>();
        mListSmall.AddRange(m_smallList.Values);

        //获取星星个数.
        int star = 0;
        foreach (QMSmallLevelConfig smallLevel in mListSmall)
        {
            if (mBigLevelInfo.IsSmallLevelPassed(smallLevel.iICrossID))
            {
                star++;
            }
        }

        for (int i = 1; i <= MAX_STAR_COUNT; i++)
        {
            GameObject starIcon = view.FindChild(UIWidgetName.LevelDetailScreen.LEVEL_STAR_ICON + i).gameObject;
            // Each slot is hidden first and shown again only when its index is within the mode
            // count.
            starIcon.SetActive(false);
            if (i <= mListSmall.Count)
            {
                starIcon.SetActive(true);
                if (i <= star)
                {
                    starIcon.GetComponent<UISprite>().spriteName = (UITextureName.Icon_Star);
                }
                else
                {
                    starIcon.GetComponent<UISprite>().spriteName = (UITextureName.Icon_Star_Lock);
                }
            }

        }
    }

    /// <summary>
    /// Re-reads progress from the data model and redraws rows, stars and attempts, keeping the
    /// reward preview and the selected mode. The this != null test uses Unity's overloaded
    /// comparison, so a destroyed screen that receives a late callback does nothing.
    /// </summary>
    public void Refresh()
    {
        if (this != null)
        {
            base.transform.FindChild("ClipPanel").gameObject.SetActive(true);

            mBigLevelInfo = GameContext.GetInstance().GetGameData().GetDataModel().GetBigLevelInfo((uint)mBigLevelId);
            mSmallGroupInfo = GameContext.GetInstance().GetGameData().GetDataModel().GetSmallLevelGroupInfo(mSmallGroupId);

            FillLevelList();
        }
    }

    /// <summary>
    /// Draws in this order: sweep button label and handler, layout, stars, energy cost, attempts
    /// label, then one row per mode. The cost comes from the Normal config, so it stays the same
    /// whichever mode is selected. The rows need mBigLevelInfo and m_smallList to be set.
    /// </summary>
    void FillLevelList()
    {
        SetMopUpBtn();

        SetViewPosition();

        SetStarView();

        mView.FindChild(UIWidgetName.LevelDetailScreen.CONSUME_NUM_LABEL).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(m_smallList[QMSmallLevelMode.QMSLevelMode_Normal].iIExpendPower.ToString(), ColorTag.Tone9));

        int num = mSmallGroupInfo == null ? mSmallGroupConfig.iDareCount : mSmallGroupConfig.iDareCount - mSmallGroupInfo.DareCount;
        LocalizedText2 label = new LocalizedText2(num.ToString(), (num == 0 ? ColorTag.Tone33 : ColorTag.Tone23))
        + new LocalizedText2(("/" + mSmallGroupConfig.iDareCount), ColorTag.Tone1);
        mView.FindChild(UIWidgetName.LevelDetailScreen.REST_TIMES_LABEL).GetComponent<QMUILabelExtend>().SetText(label);

        // Walks the enum values from Normal to Hero by integer, so those three values must be
        // consecutive; modes absent from m_smallList get their row hidden.
        for (int i = (int)QMSmallLevelMode.QMSLevelMode_Normal; i <= (int)QMSmallLevelMode.QMSlevelMode_Hero; i++)
        {
            InitLevelItem((QMSmallLevelMode)i);
        }
    }

    /// <summary>
    /// Fills one mode row: its label and checkbox handler, the double-reward marker, the passed
    /// star, the coin and exp figures, and the first-clear marker.
    /// </summary>
    void InitLevelItem(QMSmallLevelMode mode)
    {
        if (m_smallList.ContainsKey(mode))
        {
            m_smallObjList[mode].SetActive(true);

            UICheckbox checkbox = m_smallObjList[mode].transform.FindChild(UIWidgetName.Toggle.TOGGLE).GetComponent<UICheckbox>();
            LocalizedText2 name = null;
            switch (mode)
            {
                case QMSmallLevelMode.QMSLevelMode_Normal:
                    name = new LocalizedText2(15312, ColorTag.Tone23);
                    checkbox.onStateChange = new UICheckbox.OnStateChange(OnNormalStateChange);
                    break;
                case QMSmallLevelMode.QMSLevelMode_Elite:
                    name = new LocalizedText2(15003, ColorTag.Tone6);
                    checkbox.onStateChange = new UICheckbox.OnStateChange(OnEliteStateChange);
                    break;
                case QMSmallLevelMode.QMSlevelMode_Hero:
                    name = new LocalizedText2(15313, ColorTag.Tone33);
                    checkbox.onStateChange = new UICheckbox.OnStateChange(OnHeroStateChange);
                    break;
            }

            // The boss flag comes from the selected mode's config, not from this row's, so every
            // visible row decides its marker from the same level.
            QMSmallLevelConfig level = m_smallList[mSelectMode];

            if (level.iIsBossLevel == 1)
            {
                // Boss levels check the boss double-reward events and other levels the normal
                // ones; the BOSS_BUFF marker shows if either the plain or the server variant is
                // active.
                if (ActivityManager.GetInstance().IsDoubleBattleActive(DoubleBattleType.BATTLE_BOSS_REWARD_DOUBLE) || ActivityManager.GetInstance().IsDoubleBattleActive(DoubleBattleType.BATTLE_BOSS_REWARD_DOUBLE_SERVER))
                {
                    m_smallObjList[mode].transform.FindChild(UIWidgetName.LevelDetailScreen.BOSS_BUFF).gameObject.SetActive(true);
                }
                else
                {
                    m_smallObjList[mode].transform.FindChild(UIWidgetName.LevelDetailScreen.BOSS_BUFF).gameObject.SetActive(false);
                }
            }
            else
            {
                if (ActivityManager.GetInstance().IsDoubleBattleActive(DoubleBattleType.BATTLE_NORMAL_REWARD_DOUBLE) || ActivityManager.GetInstance().IsDoubleBattleActive(DoubleBattleType.BATTLE_NORMAL_REWARD_DOUBLE_SERVER))
                {
                    m_smallObjList[mode].transform.FindChild(UIWidgetName.LevelDetailScreen.BOSS_BUFF).gameObject.SetActive(true);
                }
                else
                {
                    m_smallObjList[mode].transform.FindChild(UIWidgetName.LevelDetailScreen.BOSS_BUFF).gameObject.SetActive(false);
                }
            }

            m_smallObjList[mode].transform.FindChild(UIWidgetName.LevelDetailScreen.LEVEL_NAME).GetComponent<QMUILabelExtend>().SetText(name);

            if (mBigLevelInfo.IsSmallLevelPassed(m_smallList[mode].iICrossID))
            {
                m_smallObjList[mode].transform.FindChild(UIWidgetName.LevelDetailScreen.LEVEL_PASSED).GetComponent<UISprite>().spriteName = (UITextureName.Icon_Star);
            }
            else
            {
                m_smallObjList[mode].transform.FindChild(UIWidgetName.LevelDetailScreen.LEVEL_PASSED).GetComponent<UISprite>().spriteName = (UITextureName.Icon_Star_Lock);
            }


            // Coin figure is the level's configured Money reward.
            int cointNum = QMConfigCenter.Instance.SmallLevelConfigManager.GetRewardNumSmallLevel(m_smallList[mode].iICrossID, enResourceType.Money);
            m_smallObjList[mode].transform.FindChild(UIWidgetName.LevelDetailScreen.COINTS_NUM_LABEL).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(cointNum.ToString(), ColorTag.Tone1));

            // Exp shown is the level's Exp reward plus a bonus tied to the player's current level;
            // a level reward of 40 with a bonus of 25 displays 65.
            int expNum = QMConfigCenter.Instance.SmallLevelConfigManager.GetRewardNumSmallLevel(m_smallList[mode].iICrossID, enResourceType.Exp) + QMConfigCenter.Instance.PlayerExpConfigManager.GetPlayerPveGetExp(GameContext.GetInstance().GetGameData().GetCurrPlayerLevel());
            m_smallObjList[mode].transform.FindChild(UIWidgetName.LevelDetailScreen.PLAYER_EXP_LABEL).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(expNum.ToString(), ColorTag.Tone1));

            //设置首次通关颜色;
            if (mBigLevelInfo.HasLevel(m_smallList[mode].iICrossID))
            {
                m_smallObjList[mode].transform.FindChild(UIWidgetName.LevelDetailScreen.FIRST_REWARD_COLOR).gameObject.SetActive(false);
            }
            else
            {
                m_smallObjList[mode].transform.FindChild(UIWidgetName.LevelDetailScreen.FIRST_REWARD_COLOR).gameObject.SetActive(true);
            }
        }
        else
        {
            m_smallObjList[mode].SetActive(false);
        }
    }

    /// <summary>
    /// Checkbox callbacks fire both when a box is checked and when it is unchecked; only the newly
    /// checked mode acts, switching mSelectMode and rebuilding the reward preview without touching
    /// the rows.
    /// </summary>
    void OnNormalStateChange(bool state)
    {
        if (state)
        {
            mSelectMode = QMSmallLevelMode.QMSLevelMode_Normal;
            FillReward();
        }
    }

    /// <summary>
    /// Same pattern as OnNormalStateChange, for Elite.
    /// </summary>
    void OnEliteStateChange(bool state)
    {
        if (state)
        {
            mSelectMode = QMSmallLevelMode.QMSLevelMode_Elite;
            FillReward();
        }
    }

    /// <summary>
    /// Same pattern as OnNormalStateChange, for Hero.
    /// </summary>
    void OnHeroStateChange(bool state)
    {
        if (state)
        {
            mSelectMode = QMSmallLevelMode.QMSlevelMode_Hero;
            FillReward();
        }
    }

    /// <summary>
    /// InitRewardGroup must run first because InitRewards reads the m_rewardList it builds.
    /// </summary>
    void FillReward()
    {
        InitRewardGroup();
        InitRewards(m_rewardList);
    }

    /// <summary>
    /// Runs again on every FillLevelList; assigning onClick replaces the previous handler rather
    /// than adding another, so repeated calls do not stack.
    /// </summary>
    void SetMopUpBtn()
    {
        LocalizedText2 label = new LocalizedText2(13783, ColorTag.Tone1);
        QMUILabelExtend btnLabel = mMopUpBtn.FindChild(UIWidgetName.ButtonName.BTN_NAME_LABEL).GetComponent<QMUILabelExtend>();
        btnLabel.SetText(label);

        UIEventListener.Get(mMopUpBtn.gameObject).onClick = OnClearUpBtnClick;
    }

    /// <summary>
    /// Builds the preview list in two parts. While the player's tutorial fight is not finished, the
    /// base is the tutorial reward list; after that, it is every drop of the monsters placed in the
    /// selected level. The selected level's own configured rewards are then appended, leaving out
    /// Money, Exp, ids of 0 or less and entries already in the list.
    /// </summary>
    void InitRewardGroup()
    {
        if (!QMConfigCenter.Instance.TutorialConfigManager.GetTutorialIsFightOver((int)GameContext.GetInstance().GetRoleId()))
        {
            List<QMTutorialRewardConfig> rewards = QMConfigCenter.Instance.TutorialRewardConfigManager.GetTutorialRewardList();
            m_rewardList = new List<TupleClass<ECONOMY_RESOURCE_TYPE, int>>();
            for (int i = 0; i < rewards.Count; i++)
            {
                // Tutorial rewards go in without the id and duplicate checks used for the other
                // sources.
                m_rewardList.Add(new TupleClass<ECONOMY_RESOURCE_TYPE, int>(ConfigTypeConverter.ConvertResourceType(rewards[i].iType), rewards[i].iItemId));
            }
        }
        else
        {
            List<int> soldierList = MonsterWaveManager.GetInstance().GetMonsterIdsInLevel(m_smallList[mSelectMode].iICrossID);

            m_rewardList = GetAllLevelReward(soldierList);
        }

        QMSmallLevelConfig pConfig = m_smallList[mSelectMode];
        if (pConfig != null)
        {
            // Only the first iITotalRewardNum entries of astAstRewards are read.
            for (int i = 0; i < pConfig.iITotalRewardNum; ++i)
            {
                QMCrossReward reward = pConfig.astAstRewards[i];
                ECONOMY_RESOURCE_TYPE resType = ConfigTypeConverter.ConvertResourceType(reward.iIRewardType);
                if (resType != ECONOMY_RESOURCE_TYPE.Money && resType != ECONOMY_RESOURCE_TYPE.Exp)
                {
                    TupleClass<ECONOMY_RESOURCE_TYPE, int> targetReward = new TupleClass<ECONOMY_RESOURCE_TYPE, int>(resType, reward.iId);
                    if (reward.iId > 0 && !m_rewardList.Contains(targetReward))
                    {
                        m_rewardList.Add(targetReward);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Gathers each monster's random and boss drops into one list in first-seen order, skipping ids
    /// of 0 or less and entries already present. Monster configs are looked up with the small level
    /// id held by GameContext, not the level whose monster ids were passed in.
    /// </summary>
    private List<TupleClass<ECONOMY_RESOURCE_TYPE, int>> GetAllLevelReward(List<int> soldiers)
    {
        List<TupleClass<ECONOMY_RESOURCE_TYPE, int>> levelReward = new List<TupleClass<ECONOMY_RESOURCE_TYPE, int>>();

        foreach (int monster in soldiers)
        {
            MonsterConfig mConfig = QMConfigCenter.Instance.MonsterConfigManager.GetConfigByMonsterIdAndSmallLevId(monster, GameContext.GetInstance().GetSmallLevelId());
            // A monster with no config for that level adds nothing.
            if (mConfig != null)
            {
                foreach (QMRandomDrop drop in mConfig.RandomDrops)
                {
                    int reward_id = drop.iDrop_id;
                    ECONOMY_RESOURCE_TYPE reward_type = ConfigTypeConverter.ConvertResourceType(drop.iDrop_type);
                    TupleClass<ECONOMY_RESOURCE_TYPE, int> targetReward = new TupleClass<ECONOMY_RESOURCE_TYPE, int>(reward_type, reward_id);
                    if (reward_id > 0 && !levelReward.Contains(targetReward))
                    {
                        levelReward.Add(targetReward);
                    }
                }

                foreach (QMBossDrop drop in mConfig.BossDrops)
                {
                    int reward_id = drop.iDrop_id;
                    ECONOMY_RESOURCE_TYPE reward_type = ConfigTypeConverter.ConvertResourceType(drop.iDrop_type);
                    TupleClass<ECONOMY_RESOURCE_TYPE, int> targetReward = new TupleClass<ECONOMY_RESOURCE_TYPE, int>(reward_type, reward_id);
                    if (reward_id > 0 && !levelReward.Contains(targetReward))
                    {
                        levelReward.Add(targetReward);
                    }
                }
            }
        }

        return levelReward;
    }

    /// <summary>
    /// Copies and sorts the rewards into list_rewards, hides all three reward containers, then
    /// picks a layout: up to 5 rewards use the fixed slots and more use the scrolling table. Zero
    /// rewards leaves everything hidden, because RewardGroup does nothing for a count of 0.
    /// </summary>
    private void InitRewards(List<TupleClass<ECONOMY_RESOURCE_TYPE, int>> rewards)
    {
        list_rewards.Clear();

        list_rewards.AddRange(rewards);
        list_rewards.Sort(Compare);

        mRewardPanel.SetActive(false);
        mRewardGroups.SetActive(false);
        mItemDemo.SetActive(false);
        if (rewards.Count <= 5)
        {
            RewardGroup(rewards.Count);
        }
        else
        {
            RewardPanel();
        }
    }

    /// <summary>
    /// Shows the first count fixed slots and hides the rest, spacing them by count; for example,
    /// count 3 places slots at x -155, -5 and 145. Only as many rewards are drawn as mRewardGroups
    /// has children.
    /// </summary>
    private void RewardGroup(int count)
    {
        if (count > 0)
        {
            mRewardGroups.SetActive(true);
            for (int i = 0; i < mRewardGroups.transform.childCount; i++)
            {
                if (i < count)
                {
                    mRewardGroups.transform.GetChild(i).gameObject.SetActive(true);
                    switch (count)
                    {
                        case 1:
                            mRewardGroups.transform.GetChild(i).localPosition = new Vector3(-5, 0, 0);
                            break;
                        case 2:
                            mRewardGroups.transform.GetChild(i).localPosition = new Vector3(-105 + i * 200, 0, 0);
                            break;
                        case 3:
                            mRewardGroups.transform.GetChild(i).localPosition = new Vector3(-155 + i * 150, 0, 0);
                            break;
                        case 4:
                            mRewardGroups.transform.GetChild(i).localPosition = new Vector3(-205 + i * 138, 0, 0);
                            break;
                        case 5:
                            mRewardGroups.transform.GetChild(i).localPosition = new Vector3(-205 + i * 100, 0, 0);
                            break;
                        default:
                            break;
                    }
                    // Naming each slot ITEM + index keeps the slot names aligned with the order of
                    // list_rewards.
                    mRewardGroups.transform.GetChild(i).gameObject.name = UIWidgetName.QuaAndIconAttach.ITEM + i;
                    InitItem(mRewardGroups.transform.GetChild(i).gameObject, list_rewards[i]);
                }
                else
                {
                    mRewardGroups.transform.GetChild(i).gameObject.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Puts the scroll panel back to the position and clip centre saved in Awake, keeping the
    /// current clip size, then hides every table child. For each reward it reuses the child named
    /// ITEM + i or clones mItemDemo, and finally asks UITable to lay the items out. Children beyond
    /// list_rewards.Count stay hidden for reuse on the next fill.
    /// </summary>
    private void RewardPanel()
    {
        mRewardPanel.SetActive(true);
        mRewardPanel.transform.localPosition = mPanelVec;
        mRewardPanel.GetComponent<UIPanel>().clipRange = new Vector4(mPanelCenter.x, mPanelCenter.y, mRewardPanel.GetComponent<UIPanel>().clipRange.z, mRewardPanel.GetComponent<UIPanel>().clipRange.w);

        Transform table = mRewardPanel.transform.FindChild(UIWidgetName.CommonMidScreen.CONTENT_SCROLL_VIEW);

        invisibleAllItem(table.gameObject);

        for (int i = 0; i < list_rewards.Count; i++)
        {
            Transform item = table.FindChild(UIWidgetName.QuaAndIconAttach.ITEM + i);
            GameObject go = null;
            if (item != null)
            {
                go = item.gameObject;
            }
            else
            {
                // Clones are parented to the table below and renamed, so later fills find them by
                // name instead of cloning again.
                go = Instantiate(mItemDemo) as GameObject;
            }

            InitItem(go, list_rewards[i]);

            go.SetActive(true);
            go.name = UIWidgetName.QuaAndIconAttach.ITEM + i;
            go.transform.parent = table;
            // The position is reset before Reposition lays the items out in the table.
            go.transform.localPosition = new Vector3(0, 0, -1);
            go.transform.localScale = Vector3.one;
        }

        table.GetComponent<UITable>().Reposition();
    }

    /// <summary>
    /// Sets up the icon widget in preview mode with this screen as its source type, and clears the
    /// item name label.
    /// </summary>
    private void InitItem(GameObject go, TupleClass<ECONOMY_RESOURCE_TYPE, int> reward)
    {
        QuaAndIconAttach attach = go.transform.FindChild(UIWidgetName.QuaAndIconAttach.ROOT_OBJ).GetComponent<QuaAndIconAttach>();
        attach.SetScreenSourceType(SCREEN_TYPE.SCREEN_LEVEL_DETAIL);
        attach.Init(reward.Value1, reward.Value2,QuaAndIconAttach.CheckType.PREVIEW);

        QMUILabelExtend itemName = go.transform.FindChild(UIWidgetName.QuaAndIconAttach.ITEM_NAME).GetComponent<QMUILabelExtend>();
        itemName.SetText(string.Empty);
    }

    /// <summary>
    /// Hides rather than destroys the children, so RewardPanel can reuse them by name.
    /// </summary>
    private void invisibleAllItem(GameObject table)
    {
        for (int i = 0; i < table.transform.childCount; i++)
        {
            table.transform.GetChild(i).gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Sorts hero debris props first, then equipment before props. Among equipment, higher Quality
    /// comes first; among props, non-normal types come before normal ones, then higher Quality.
    /// Missing configs and all other type pairs compare equal. Example: an Equip of quality 4
    /// against a normal Prop gives -1, so the Equip comes first. List.Sort is not stable, so equal
    /// entries may not keep the order they were gathered in.
    /// </summary>
    private int Compare(TupleClass<ECONOMY_RESOURCE_TYPE, int> a, TupleClass<ECONOMY_RESOURCE_TYPE, int> b)
    {
        if (IsHeroChips(a.Value1, a.Value2) && !IsHeroChips(b.Value1, b.Value2))
        {
            return -1;
        }
        else if (!IsHeroChips(a.Value1, a.Value2) && IsHeroChips(b.Value1, b.Value2))
        {
            return 1;
        }

        if (a.Value1 == ECONOMY_RESOURCE_TYPE.Equip && b.Value1 == ECONOMY_RESOURCE_TYPE.Equip)
        {
            EquipConfig equipConfigA = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(a.Value2);
            EquipConfig equipConfigB = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(b.Value2);
            if (equipConfigA != null && equipConfigB != null)
            {
                if (equipConfigA.Quality > equipConfigB.Quality)
                {
                    return -1;
                }
                else if (equipConfigA.Quality < equipConfigB.Quality)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }
        else if (a.Value1 == ECONOMY_RESOURCE_TYPE.Props && b.Value1 == ECONOMY_RESOURCE_TYPE.Props)
        {
            PropConfig propConfigA = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(a.Value2);
            PropConfig propConfigB = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(b.Value2);

            if (propConfigA != null && propConfigB != null)
            {
                if (propConfigA.Type != PROP_TYPE.PROP_NORMAL && propConfigB.Type == PROP_TYPE.PROP_NORMAL)
                {
                    return -1;
                }
                else if (propConfigA.Type == PROP_TYPE.PROP_NORMAL && propConfigB.Type != PROP_TYPE.PROP_NORMAL)
                {
                    return 1;
                }

                if (propConfigA.Quality > propConfigB.Quality)
                {
                    return -1;
                }
                else if (propConfigA.Quality < propConfigB.Quality)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }
        else if (a.Value1 == ECONOMY_RESOURCE_TYPE.Props && b.Value1 == ECONOMY_RESOURCE_TYPE.Equip)
        {
            return 1;
        }
        else if (a.Value1 == ECONOMY_RESOURCE_TYPE.Equip && b.Value1 == ECONOMY_RESOURCE_TYPE.Props)
        {
            return -1;
        }

        return 0;
    }

    /// <summary>
    /// True only for Props whose config type is PROP_HERO_DEBRIS; a missing config counts as false.
    /// </summary>
    private bool IsHeroChips(ECONOMY_RESOURCE_TYPE type, int id)
    {
        if (type == ECONOMY_RESOURCE_TYPE.Props)
        {
            PropConfig prop = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(id);
            if (prop != null && prop.Type == PROP_TYPE.PROP_HERO_DEBRIS)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Runs its checks in order and stops at the first that fails: missing config, unlock level,
    /// energy (opens the stamina purchase), full bag (PromptBagFullDetailed shows the prompt), and
    /// used-up attempts (opens the extra-attempt purchase for the group). Only when all of them
    /// pass does team selection start, with SendFightMessage as its completion callback.
    /// </summary>
    private void OnFightBtnClick(GameObject go)
    {
        QMBigLevelConfig bigLevel = mBigLevelConfig;
        QMSmallLevelConfig smallLevel = m_smallList[mSelectMode];

        // The dictionary indexer above needs mSelectMode as a key; this branch handles a key that
        // maps to null.
        if (smallLevel == null)
        {
            NoticeManager.Instance.PopNotice(LocalTextType.NoticeTile, LocalTextType.Notice_Prompt, ColorTag.Tone6, NoticeStyle.DefaultParam);
            return;
        }
        //判断是否满足解锁条件
        if (bigLevel.iIUnlockLevel > GameContext.GetInstance().GetGameData().GetCurrPlayerLevel())
        {
            NoticeManager.Instance.PopNotice(LocalTextType.NoticeTile, 15109, ColorTag.Tone6, NoticeStyle.DefaultParam);
        }
        else if (smallLevel.iIExpendPower > GameContext.GetInstance().GetGameData().GetEnergy())//判断体力
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.SCREEN_FUNCBUY);
            GameObject obj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_FUNCBUY);
            if (obj != null)
            {
                obj.GetComponent<FuncBuyScreen>().Init(QMFuncType.FUNCTION_RECOVER_STAMINA, 0, false);
            }
        }
        else if (GameContext.GetInstance().GetGameData().GetBagManager().PromptBagFullDetailed())
        {
            return;
        }
        else if (mSmallGroupInfo != null && mSmallGroupInfo.DareCount >= mSmallGroupConfig.iDareCount)//判断可挑战次数
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.SCREEN_FUNCBUY);
            GameObject obj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_FUNCBUY);
            if (obj != null)
            {
                obj.GetComponent<FuncBuyScreen>().Init(QMFuncType.FUNCTION_ADDITIONAL_REFRESH_NUM, smallLevel.iICrossGroupID, false);
            }
        }
        else
        {
            GameContext.GetInstance().BigLevelId(bigLevel.iIPinstanceID);
            // Stored because the level is entered later, from SendFightMessage, once team
            // selection completes.
            mSmallLevelId = smallLevel.iICrossID;

            GameContext.GetInstance().StartBigLevelTeamSelect(bigLevel.iIPinstanceID, new SetFightListScreen.ChangeCurrentTeamOver(SendFightMessage), null);
        }
    }

    void SendFightMessage()
    {
        GameContext.GetInstance().EnterSmallLevel(mSmallLevelId);
    }

    /// <summary>
    /// Maps a row name to its config; an unknown name gives null, while a known name whose mode is
    /// absent from the group makes the dictionary indexer throw.
    /// </summary>
    QMSmallLevelConfig GetSmallLevelConfigByBtnName(string pName)
    {
        QMSmallLevelConfig mConfig = null;
        switch (pName)
        {
            case "Normal":
                mConfig = m_smallList[QMSmallLevelMode.QMSLevelMode_Normal];
                break;
            case "Elite":
                mConfig = m_smallList[QMSmallLevelMode.QMSLevelMode_Elite];
                break;
            case "Hero":
                mConfig = m_smallList[QMSmallLevelMode.QMSlevelMode_Hero];
                break;
            default:
                break;
        }

        return mConfig;
    }

    /// <summary>
    /// Sweeping requires the PvE module to be unlocked (ModuleUnlockCheck is passed true), the
    /// selected level to be already passed, and the big level's unlock level to be reached; it then
    /// opens the mop-up screen for that level.
    /// </summary>
    private void OnClearUpBtnClick(GameObject go)
    {
        if (RootUIManager.Instance.ModuleUnlockCheck(QMModuleType.QMMODULETYPE_PVE_ACTION, true))
        {
            QMSmallLevelConfig sweepLevel = m_smallList[mSelectMode];
            bool isSweeped = GameContext.GetInstance().GetGameData().GetDataModel().IsSmallLevelPassed2(sweepLevel.iIPinstanceID, sweepLevel.iICrossID);
            if (!isSweeped)
            {
                NoticeManager.Instance.PopNotice(LocalTextType.NoticeTile, 15225, ColorTag.Tone6, NoticeStyle.DefaultParam);
                return;
            }
            QMBigLevelConfig bigLevel = mBigLevelConfig;
            if (bigLevel.iIUnlockLevel > GameContext.GetInstance().GetGameData().GetCurrPlayerLevel())
            {
                NoticeManager.Instance.PopNotice(LocalTextType.NoticeTile, 15109, ColorTag.Tone6, NoticeStyle.DefaultParam);
                return;
            }
            // Passing SCREEN_LEVEL_DETAIL as the source lets the mop-up screen switch back to this
            // screen.
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_LEVEL_DETAIL, SCREEN_TYPE.SCREEN_MOP_UP);
            GameObject obj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_MOP_UP);
            if (obj != null)
            {
                obj.GetComponent<PveLevelMopUpScreen>().Init(sweepLevel.iICrossID, false);
            }
        }
    }

    /// <summary>
    /// Returns to whichever screen SetSourceType recorded; after LogicOnDisable that is NONE.
    /// </summary>
    private void OnCloseBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_LEVEL_DETAIL, mSourceType);
    }
    #endregion
}
