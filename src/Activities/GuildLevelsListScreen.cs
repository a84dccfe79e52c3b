/*
 * Shows the guild levels as a pooled list of rows and passes each row's clicks on to a reset
 * popup, the level entry screen or a notice. On enable the screen switches itself out if the
 * player has no guild, parks every row in the pool and sends SendGuildRequestW2. It also sends
 * SendGuildRequestY2 when more than ten seconds have passed since GetLastGetLevelRewardsTime.
 * ResponeGetServerLevels then builds one GuildLevelItem per entry of GetGuildLevels and calls
 * EndLogic. Each GuildLevelItem reads GuildManager's server state and the level configs once, when
 * it is built, fills its row and wires the row's buttons back to this screen.
 */
using UnityEngine;
using System.Collections.Generic;
using GameConfig;
using App.Smithy;
using Activities;
using Battle2;
using Display;
using ZoneRequests;

[System.Reflection.Obfuscation(Exclude = true)]
public class GuildLevelsListScreen : BaseUI
{
    Transform mTrans;

    /// <summary>
    /// Grid that holds the visible rows, named "Item 0", "Item 1" and so on; its Reposition message
    /// lays them out.
    /// </summary>
    Transform mTable;
    /// <summary>
    /// Template row that GetChildFromPool clones when the pool is empty.
    /// </summary>
    Transform mDemo;

    /// <summary>
    /// Holds inactive rows between refreshes; RestoreAllChild fills it and GetChildFromPool takes
    /// from it.
    /// </summary>
    Transform mPool;

    /// <summary>
    /// Popup carrying a GuildLevelResetPop component, opened by OnResetClick.
    /// </summary>
    Transform mResetLevelPage;

    Transform mRuleBtn;
    Transform mAwardsBtn;

    Transform mRulePage;

    /// <summary>
    /// Level list from the last InitLevelList; grid row "Item i" shows entry i.
    /// </summary>
    List<QMGuildLevelsConfig> mLevels = new List<QMGuildLevelsConfig>();

    /// <summary>
    /// Caches child transforms by path and wires the three buttons; the FindChild paths must match
    /// the prefab, because a missing child gives null and the calls chained on it throw.
    /// </summary>
    void Awake()
    {
        mTrans = transform;

        mTable = mTrans.FindChild("List/Grid");
        mDemo = mTrans.FindChild("List/Demo");

        mPool = mTrans.FindChild("List/Pool");

        mResetLevelPage = mTrans.FindChild("ResetPop");

        mRuleBtn = mTrans.FindChild("RulesButton");
        mAwardsBtn = mTrans.FindChild("AwardsButton");

        mRulePage = mTrans.FindChild("NormalLevelRulePop");

        UIEventListener.Get(mTrans.FindChild("Background/CloseBtn").gameObject).onClick = OnCloseClick;
        UIEventListener.Get(mTrans.FindChild("RulesButton").gameObject).onClick = OnRuleBtnClick;
        UIEventListener.Get(mTrans.FindChild("AwardsButton").gameObject).onClick = OnAwardsBtnClick;

        GuildManager.GetInstance().RegisterScreen(this);
    }

    protected override void LogicOnEnable()
    {
        // Without a guild, the screen ends its loading logic and switches itself out to no screen.
        if (!GuildManager.GetInstance().IsInGuild())
        {
            EndLogic();
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.ST_GUILD_LEVELS, SCREEN_TYPE.ST_NONE);
        }

        // Every row goes back to the pool first, so rows from an earlier visit stay hidden until
        // ResponeGetServerLevels rebuilds the list.
        RestoreAllChild();

        GuildManager.GetInstance().SendGuildRequestW2();

        // Limits the second request to once per ten seconds of real time: with a last time of 100,
        // a current time of 108 sends nothing and 111 sends it.
        if (TimeScale.RealtimeSinceStartup() - GuildManager.GetInstance().GetLastGetLevelRewardsTime() > 10)
        {
            GuildManager.GetInstance().SendGuildRequestY2();
        }
    }

    /// <summary>
    /// Rebuilds the rows from GuildManager.GetGuildLevels; a null or empty list leaves the grid as
    /// it is and skips Reposition.
    /// </summary>
    void InitLevelList()
    {
        mLevels = GuildManager.GetInstance().GetGuildLevels();
        if (mLevels != null && mLevels.Count > 0)
        {
            for (int i = 0; i < mLevels.Count; i++)
            {
                // A row already named "Item i" under the grid is reused; otherwise one is taken
                // from the pool or cloned from the demo row.
                Transform tempTran = mTable.FindChild("Item " + i);
                if (tempTran == null)
                {
                    tempTran = GetChildFromPool();
                }

                // The row is renamed here so that later lookups by "Item i", including the hide
                // loop below, find it.
                tempTran.name = "Item " + i;

                tempTran.parent = mTable;
                tempTran.gameObject.SetActive(true);
                tempTran.localPosition = Vector3.zero;
                tempTran.localScale = Vector3.one;

                // The GuildLevelItem is not stored here: its constructor fills the row and assigns
                // its own methods as click handlers, and those delegates keep it reachable.
                GuildLevelItem target = new GuildLevelItem(i, mLevels[i], this, tempTran);
            }

            // Rows past the list length are hidden, not destroyed; with 3 levels and 5 grid
            // children, "Item 3" and "Item 4" are deactivated.
            if (mTable.childCount > mLevels.Count)
            {
                for (int i = mLevels.Count; i < mTable.childCount; i++)
                {
                    Transform tempTran = mTable.FindChild("Item " + i);
                    if (tempTran != null)
                    {
                        tempTran.gameObject.SetActive(false);
                    }
                }
            }

            // Asks the grid's components to lay out the active rows again.
            mTable.gameObject.SendMessage("Reposition");
        }
    }

    /// <summary>
    /// GuildLevelItem calls this from OnResetClick for a level with server data and from
    /// OnOpenClick for one without. The flag passed to InitPop is true only when GetGuildLevelById
    /// finds the level. Nothing opens if Awake did not find the popup.
    /// </summary>
    public void OnResetClick(int crossID)
    {
        if (GuildManager.GetInstance().GetGuildLevelById(crossID) != null)
        {
            if (mResetLevelPage != null)
            {
                mResetLevelPage.gameObject.SetActive(true);
                mResetLevelPage.GetComponent<GuildLevelResetPop>().InitPop(crossID, true);
            }
        }
        else
        {
            if (mResetLevelPage != null)
            {
                mResetLevelPage.gameObject.SetActive(true);
                mResetLevelPage.GetComponent<GuildLevelResetPop>().InitPop(crossID, false);
            }
        }
    }

    public void OnEnterClick(int crossID)
    {
        // crossID is not used here; the row has already stored the choice with
        // SetCurrentSelectGuildLevel, and GuildLevelScreen reads it back on enable.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.ST_NONE, SCREEN_TYPE.ST_SMALL_LEVEL_SELECT);
    }

    void OnCloseClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.ST_GUILD_LEVELS, SCREEN_TYPE.ST_MAIN_CITY);
    }

    void OnRuleBtnClick(GameObject go)
    {
        mRulePage.gameObject.SetActive(true);
    }

    void OnAwardsBtnClick(GameObject go)
    {
        GuildBootyListRequest.Send();
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.ST_NONE, SCREEN_TYPE.ST_GUILD_LEVEL_AWARDS);
    }

    #region BaseLogic

    /// <summary>
    /// Moves every grid child into the pool and hides it. Reparenting takes the child out of the
    /// grid, so GetChild(0) returns the next one on each pass, and count is read once before the
    /// loop.
    /// </summary>
    void RestoreAllChild()
    {
        if (mTable != null)
        {
            int i = 0;
            int count = mTable.childCount;
            for (i = 0; i < count; i++)
            {
                Transform tempTran = mTable.GetChild(0);
                if (tempTran != null && mPool != null)
                {
                    tempTran.parent = mPool;
                    tempTran.gameObject.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Returns the first pooled row, or a new clone of the demo row when the pool is empty, and
    /// null when there is no pool or no demo. The caller sets the parent, name and active state.
    /// </summary>
    Transform GetChildFromPool()
    {
        if (mPool != null)
        {
            Transform tempTran = null;

            if (mPool.childCount > 0)
            {
                tempTran = mPool.GetChild(0);
            }
            else
            {
                if (mDemo != null)
                {
                    GameObject go = Instantiate(mDemo.gameObject) as GameObject;
                    if (go != null)
                    {
                        tempTran = go.transform;
                    }
                }
            }

            return tempTran;
        }

        return null;
    }

    /// <summary>
    /// Rebuilds the list from GuildManager's current data, then calls EndLogic.
    /// </summary>
    public void ResponeGetServerLevels()
    {
        InitLevelList();
        EndLogic();
    }

    protected override void LogicOnDisable()
    {
    }

    #endregion
}

#region ListItem

namespace Activities
{
    /// <summary>
    /// One row of the guild level list: gathers the level's server state, its prerequisites and
    /// attempt counts, then writes them into the row's labels and buttons.
    /// </summary>
    public class GuildLevelItem
    {
        QMGuildLevelsConfig mConfig;
        GuildLevelsListScreen mScreen;
        Transform mTran;

        QMSmallLevelConfig mSmallLevel;
        QMBigLevelConfig mBigLevel;

        QMSmallLevelConfig mPreSmallLevel;
        QMBigLevelConfig mPreBigLevel;

        /// <summary>
        /// Server state of this level and of its prerequisite guild level; null when GuildManager
        /// has no entry, which InitDetail draws as a level that is not opened.
        /// </summary>
        GameProtocol.OneGuildCross mServerCross;
        GameProtocol.OneGuildCross mPreServerCross;

        /// <summary>
        /// Zero-based row position; labels show mIndex + 1.
        /// </summary>
        int mIndex = -1;

        /// <summary>
        /// Whether the player's own guild position allows GuildAction.ResetRule; both resetting and
        /// opening need it.
        /// </summary>
        bool mCanReset;

        /// <summary>
        /// True unless the prerequisite normal small level exists and is not passed.
        /// </summary>
        bool mSmallLevelPass;

        /// <summary>
        /// Attempts used in the level's small level group, and the number the group allows.
        /// </summary>
        int mFightCount;
        int mTotalFightCount;

        public GuildLevelItem(int index, QMGuildLevelsConfig itemConfig, GuildLevelsListScreen screen, Transform tran)
        {
            mIndex = index;
            mConfig = itemConfig;
            mScreen = screen;
            mTran = tran;

            // Without a row transform nothing is read or drawn.
            if (mTran != null)
            {
                Init();
            }
        }

        void Init()
        {
            mServerCross = GuildManager.GetInstance().GetGuildLevelById(mConfig.iCrossID);
            mPreServerCross = GuildManager.GetInstance().GetGuildLevelById(mConfig.iPreGuildCrossID);

            mSmallLevel = QMConfigCenter.Instance.SmallLevelConfigManager.GetSmallLevelConfByID(mConfig.iCrossID);
            // When the small level config is missing, the attempt counts and big level keep their
            // defaults, and InitDetail draws nothing.
            if (mSmallLevel != null)
            {
                // This reads the small level config, so it runs inside the null check on mSmallLevel.
                mTotalFightCount = QMConfigCenter.Instance.SmallLevelGroupConfigManager.GetSmallLevelGroupConfig(mSmallLevel.iICrossGroupID).iDareCount;
                mBigLevel = QMConfigCenter.Instance.BigLevelConfigManager.GetBigLevelConfByID(mSmallLevel.iIPinstanceID);

                LevelProgress.SmallLevelGroupInfo currentGroupData = GameContext.GetInstance().GetGameSystemData().GetLevelProgress().GetSmallLevelGroupInfo(mSmallLevel.iICrossGroupID);
                // No group progress means no attempts used yet, so mFightCount stays 0.
                if (currentGroupData != null)
                {
                    mFightCount = currentGroupData.DareCount;
                }
            }


            mCanReset = GuildManager.GetInstance().CanPerformGuildAction(GuildAction.ResetRule, GuildManager.GetInstance().GetSelfPosition(), 0);

            // Starts true so that a level with no prerequisite normal small level counts as
            // passed.
            mSmallLevelPass = true;
            mPreSmallLevel = QMConfigCenter.Instance.SmallLevelConfigManager.GetSmallLevelConfByID(mConfig.iPreNormalCrossID);
            if (mPreSmallLevel != null)
            {
                mPreBigLevel = QMConfigCenter.Instance.BigLevelConfigManager.GetBigLevelConfByID(mPreSmallLevel.iIPinstanceID);
                if (!GameContext.GetInstance().GetGameSystemData().IsSmallLevelPassed((uint)mPreSmallLevel.iIPinstanceID, mPreSmallLevel.iICrossID))
                {
                    mSmallLevelPass = false;
                }
            }


            InitDetail();
        }

        /// <summary>
        /// Draws the row in one of two states. An opened level (server data present) shows boss
        /// progress, attempts left and a reset handler; any other level shows empty progress, its
        /// open condition and an open handler. Nothing is drawn when the big or small level config
        /// is missing.
        /// </summary>
        void InitDetail()
        {
            if (mBigLevel != null && mSmallLevel != null)
            {
                float percent = 0.0f;

                UISlider progressSlider = mTran.FindChild("ProgressBg").GetComponent<UISlider>();
                mTran.FindChild("LevelNameLabel").GetComponent<QMUILabelExtend>().SetText(TextFormatter.FormatParams(LocalizedText2.GetTextById(136119), new object[] { (mIndex + 1).ToString() }) + LANGUAGE_TYPE.LT_ONE_COLON + LocalizedText2.GetTextById(mBigLevel.iINameID));

                #region Text

                bool isNormal = true;

                if (mServerCross != null)
                {
                    if (mServerCross.iHurt < mServerCross.iBlood)
                    {
                        mTran.FindChild("ProgressLabel").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(136122, ColorTag.Tone22));
                        // Share of boss health left: iBlood 1000 and iHurt 250 give 0.75, which is
                        // inverted further down to the share already dealt.
                        percent = (mServerCross.iBlood - mServerCross.iHurt) * 1.0f / mServerCross.iBlood;
                        mTran.FindChild("BackgroundSprite").gameObject.SetActive(false);
                    }
                    else
                    {
                        // Boss health is used up, so the progress reads 100 percent and the
                        // background sprite appears.
                        mTran.FindChild("ProgressLabel").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(136123, ColorTag.Tone22));
                        mTran.FindChild("BackgroundSprite").gameObject.SetActive(true);
                        percent = 0.0f;
                    }

                    // Attempts left, clamped at zero: 3 allowed and 5 used shows 0 in Tone32, and
                    // 3 allowed and 1 used shows 2 in Tone22.
                    int lastFight = mTotalFightCount - mFightCount;
                    lastFight = lastFight < 0 ? 0 : lastFight;
                    ColorTag colorType = lastFight > 0 ? ColorTag.Tone22 : ColorTag.Tone32; 
                    mTran.FindChild("LastTimesLabel").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(136120) + new LocalizedText2(lastFight.ToString(), colorType) + new LocalizedText2(LANGUAGE_TYPE.LT_SLASH + mTotalFightCount));
                    mTran.FindChild("StatusLabel").GetComponent<QMUILabelExtend>().SetText(13774);

                    // For an opened level the reset button runs OnResetClick.
                    UIEventListener.Get(mTran.FindChild("ResetButton").gameObject).onClick = OnResetClick;

                    mTran.FindChild("WaitingLockState").gameObject.SetActive(true);
                    mTran.FindChild("WatingSprite").gameObject.SetActive(false);
                }
                else
                {
                    mTran.FindChild("BackgroundSprite").gameObject.SetActive(false);
                    // With no server data the progress reads 0 percent once inverted.
                    percent = 1.0f;
                    // Open condition: the prerequisite guild level reports iPassed == 1, or the
                    // level has neither server data nor a configured prerequisite
                    // (iPreGuildCrossID 0). In both cases the prerequisite normal small level must
                    // also be passed. OnOpenClick checks the same condition plus mCanReset.
                    if (((mPreServerCross != null && mPreServerCross.iPassed == 1)
                        || (mPreServerCross == null && mConfig.iPreGuildCrossID == 0))
                        && mSmallLevelPass)
                    {
                        mTran.FindChild("ProgressLabel").GetComponent<QMUILabelExtend>().SetText(136139, ColorTag.Tone2);
                        // Shows the full allowance, for example 3/3, because a level that is not
                        // opened has no attempts counted against it.
                        mTran.FindChild("LastTimesLabel").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(136120) + new LocalizedText2(mTotalFightCount.ToString(), ColorTag.Tone22) + new LocalizedText2(LANGUAGE_TYPE.LT_SLASH + mTotalFightCount));
                    }
                    else
                    {
                        // isNormal false gives the reset button a black sprite and the status
                        // label a black outline further down.
                        isNormal = false;
                        mTran.FindChild("ProgressLabel").GetComponent<QMUILabelExtend>().SetText(15011, ColorTag.Tone32);
                        int index = 999;
                        QMBigLevelConfig prebigLevel = mPreBigLevel;
                        if (mPreSmallLevel != null)
                        {
                            index = QMConfigCenter.Instance.BigLevelConfigManager.GetNormalLevelIndex(mPreSmallLevel.iIPinstanceID);
                        }

                        // The first row (index 0) uses a different condition text from later rows.
                        // Both show the prerequisite big level name, or an empty name when there is none.
                        object preName = prebigLevel != null ? (object)LocalizedText2.GetTextById(prebigLevel.iINameID) : string.Empty;
                        if (mIndex > 0)
                        {
                            string condition = TextFormatter.FormatParams(LocalizedText2.GetTextById(136127), new object[] { preName });
                            mTran.FindChild("LastTimesLabel").GetComponent<QMUILabelExtend>().SetText(condition);
                        }
                        else
                        {
                            string condition = TextFormatter.FormatParams(LocalizedText2.GetTextById(136138), new object[] { preName });
                            mTran.FindChild("LastTimesLabel").GetComponent<QMUILabelExtend>().SetText(condition);
                        }
                    }
                    mTran.FindChild("StatusLabel").GetComponent<QMUILabelExtend>().SetText(136128);

                    // For a level without server data the same reset button runs OnOpenClick
                    // instead.
                    UIEventListener.Get(mTran.FindChild("ResetButton").gameObject).onClick = OnOpenClick;

                    mTran.FindChild("WaitingLockState").gameObject.SetActive(false);
                    mTran.FindChild("WatingSprite").gameObject.SetActive(true);
                }


                if (progressSlider != null)
                {
                    // The slider and label show the share of health already dealt: 0.75 left
                    // becomes 0.25, and the label shows 25 formatted with LT_NUMBER_FOMAT_6,
                    // followed by the percent sign.
                    percent = 1.0f - percent;
                    progressSlider.sliderValue = percent;
                    string percentStr = (percent * 100).ToString(LANGUAGE_TYPE.LT_NUMBER_FOMAT_6);
                    progressSlider.transform.FindChild("Label (2)").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(percentStr + LANGUAGE_TYPE.LT_PERCENT));
                }

                #endregion

                #region State Info

                // Only players allowed to reset see the button; its sprite and the status outline
                // colour follow isNormal.
                if (mCanReset)
                {
                    mTran.FindChild("ResetButton").gameObject.SetActive(true);

                    if (isNormal)
                    {
                        mTran.FindChild("ResetButton/ResetSprite").GetComponent<UISprite>().spriteName = Traps.GlobalValueKey.YELLOW_BG;
                        Color32 tempColor = QMNGUITools.GetHeroQualityEffectColor(HERO_QUALITY_TYPE.HQT_PURPLE);
                        mTran.FindChild("StatusLabel").GetComponent<QMUILabelExtend>().effectColor = tempColor;
                    }
                    else
                    {
                        mTran.FindChild("ResetButton/ResetSprite").GetComponent<UISprite>().spriteName = Traps.GlobalValueKey.BLACK_BUTTON;
                        Color32 tempColor = new Color32(0, 0, 0, 255);

                        mTran.FindChild("StatusLabel").GetComponent<QMUILabelExtend>().effectColor = tempColor;
                    }
                }
                else
                {
                    mTran.FindChild("ResetButton").gameObject.SetActive(false);
                }

                // The enter button is wired in both states; OnEnterClick itself turns away rows
                // without server data.
                UIEventListener.Get(mTran.FindChild("Ewm_button").gameObject).onClick = OnEnterClick;   

                #endregion
            }
        }

        /// <summary>
        /// Opens the reset popup only when the player may reset and the boss health is used up
        /// (iHurt &gt;= iBlood); otherwise a notice is shown.
        /// </summary>
        void OnResetClick(GameObject go)
        {
            if (mCanReset)
            {
                if (mScreen != null
                    && mServerCross != null
                    && mServerCross.iHurt >= mServerCross.iBlood)
                {
                    mScreen.OnResetClick(mConfig.iCrossID);
                }
                else
                {
                    NoticeManager.Instance.PopNotice(string.Empty, 136144, ColorTag.Tone1, NoticeStyle.DefaultParam);
                }
            }
            else
            {
                NoticeManager.Instance.PopNotice(string.Empty, 136129, ColorTag.Tone1, NoticeStyle.DefaultParam);
            }
        }

        /// <summary>
        /// Opens the popup when the open condition and the permission both hold. Otherwise, if the
        /// prerequisite small level is passed, the notice is formatted with mIndex, which equals
        /// the shown number of the row above: the row with mIndex 2 is shown as 3 and the notice
        /// names 2. If it is not passed, the condition text goes into the row's label and into a
        /// notice.
        /// </summary>
        void OnOpenClick(GameObject go)
        {
            if (((mPreServerCross != null && mPreServerCross.iPassed == 1)
            || (mPreServerCross == null && mConfig.iPreGuildCrossID == 0))
            && mCanReset && mSmallLevelPass)
            {
                if (mScreen != null)
                {
                    mScreen.OnResetClick(mConfig.iCrossID);
                }
            }
            else
            {
                if (mSmallLevelPass)
                {
                    string condition = TextFormatter.FormatParams(LocalizedText2.GetTextById(136141), new object[] { mIndex.ToString() });
                    NoticeManager.Instance.PopNotice(string.Empty, condition, ColorTag.Tone1, NoticeStyle.DefaultParam);
                }
                else
                {
                    int index = 999;
                    if (mPreSmallLevel != null)
                    {
                        index = QMConfigCenter.Instance.BigLevelConfigManager.GetNormalLevelIndex(mPreSmallLevel.iIPinstanceID);
                    }

                    string condition = TextFormatter.FormatParams(LocalizedText2.GetTextById(136138), new object[] { LocalizedText2.GetTextById(mPreBigLevel.iINameID) });
                    mTran.FindChild("LastTimesLabel").GetComponent<QMUILabelExtend>().SetText(condition);
                    NoticeManager.Instance.PopNotice(string.Empty, condition, ColorTag.Tone1, NoticeStyle.DefaultParam);
                }
            }
        }

        /// <summary>
        /// Stores the chosen level in GuildManager before switching screens, because the next
        /// screen reads it from there; a level without server data gets a notice instead.
        /// </summary>
        void OnEnterClick(GameObject go)
        {
            if (mScreen != null && mServerCross != null)
            {
                GuildManager.GetInstance().SetCurrentSelectGuildLevel(mConfig.iCrossID);
                mScreen.OnEnterClick(mConfig.iCrossID);
            }
            else
            {
                NoticeManager.Instance.PopNotice(string.Empty, LocalizedText2.GetTextById(136135), ColorTag.Tone1, NoticeStyle.DefaultParam);
            }
        }
    }
}

#endregion
