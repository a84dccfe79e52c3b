/*
 * Shows a list of login notices with one menu button per notice, and a text panel for the notice
 * that is selected. Each time the screen is enabled, it reloads the sorted notices from
 * LoginBoardManager, reuses or clones one button per notice, and shows the first notice. When a
 * button is pressed, its callback goes to CleanCurrentBtnType, which clears every selection and
 * draws that notice again. DealWithEachPanelType fills either the landscape or the portrait text
 * panel and puts the scroll back at its start. It also turns the notice's link number into
 * SwitchToScene, and BattleBtnClick reads that value to decide which screen, activity tab or URL
 * the action button opens.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Activities;
using Battle2;
using App.Smithy;
using Display;
using Buffs;
using Traps;
using PlayerData = Traps.PlayerData;

/// <summary>
/// Screen controller for the login notice board. It reads mNoticeConfigs, m_current_boardid and
/// SwitchToScene, and each of these is reset every time the screen is enabled.
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
public class LoginNoticeScreen : BaseUI
{
    private const string ITEM_NAME = "Item";

    /// <summary>
    /// Title label at the top of the frame; each time a notice is shown, it gets that notice's
    /// title through QMUILabelExtend.
    /// </summary>
    private Transform mTitleText;

    private Transform mCloseButton;

    /// <summary>
    /// Scrolling menu panel that holds the notice buttons. Awake saves its position and clip range,
    /// and LogicOnEnable puts both back so the menu starts scrolled to the top.
    /// </summary>
    private Transform mBoardBtn;

    /// <summary>
    /// Parent of the notice buttons. Child i is bound to mNoticeConfigs[i], and StartLoginBoard and
    /// the clone naming both depend on that order.
    /// </summary>
    private Transform mBoardBtnTable;

    private Transform mTextPanel;

    /// <summary>
    /// Divider sprite, shown or hidden together with the action button.
    /// </summary>
    private GameObject m_line;

    private Transform mCenter;

    /// <summary>
    /// Template button, cloned when there are more notices than existing children under
    /// mBoardBtnTable.
    /// </summary>
    private GameObject mItem;

    /// <summary>
    /// Landscape text block, used when a notice's GetIsButton() returns 1.
    /// </summary>
    private Transform mContentFirst;

    /// <summary>
    /// Portrait text block, used when a notice's GetIsButton() returns 0.
    /// </summary>
    private Transform mContentSecond;

    private Transform mFirstPanel;

    private Transform mSecondPanel;

    /// <summary>
    /// Action button under the notice text; its click runs BattleBtnClick.
    /// </summary>
    private Transform mBattleBtn;

    private Transform mOther;

    /// <summary>
    /// Notices for this showing, in the order LoginBoardManager sorted them; it is replaced on
    /// every enable.
    /// </summary>
    private List<LoginBoardItem> mNoticeConfigs = new List<LoginBoardItem>();

    /// <summary>
    /// Id of the notice drawn most recently. The LINKS action reads it to find the URL to open.
    /// </summary>
    private int m_current_boardid = 0;

    /// <summary>
    /// Starting local position of the menu panel, saved in Awake before any scrolling.
    /// </summary>
    private Vector3 BtnPanelLocation = Vector3.zero;

    /// <summary>
    /// Starting clip range of the menu panel, saved together with its position.
    /// </summary>
    private Vector4 BtnPanelRanger = Vector4.one;

    /// <summary>
    /// Starting position of the landscape scroll panel, put back each time a landscape notice is
    /// shown.
    /// </summary>
    private Vector3 FirstPanelLocation = Vector3.zero;

    /// <summary>
    /// Starting clip range of the landscape scroll panel.
    /// </summary>
    private Vector4 FirstPanelRanger = Vector4.one;

    /// <summary>
    /// Starting position of the portrait scroll panel, put back each time a portrait notice is
    /// shown.
    /// </summary>
    private Vector3 SecondPanelLocation = Vector3.zero;

    /// <summary>
    /// Starting clip range of the portrait scroll panel.
    /// </summary>
    private Vector4 SecondpanelRanger = Vector4.one;

    /// <summary>
    /// Actions the action button can start. Each numeric value equals the link number that
    /// DealWithButtonToScreen maps to it.
    /// </summary>
    private enum SWITCH_TO_SCENE_TYPE
    {
        UNKNOWN = 0, 
        RECHARGE = 1, 
        SHOPS = 2, 
        MYSTERIOUSSHOP = 3, 
        COMPETITIVE = 4, 
        DRUNTURY = 5, 
        BOSS = 6, 
        LINKS = 7, 
        LIMITBOSS = 8, 
        CHARGEBACK = 9, 
        CONSUMEBACK = 10, 
        HAVE_RECHARGE = 11, 
        RECHARGE_GOOD = 12, 
        OPEN_CHEST = 13, 
        LEVEL_COME_BACK = 14, 
        NEW_SERVER_START = 15, 
        LEVEL_START = 16, 
        VIP_REWARD = 17, 
        LIMIT_GET = 18, 
        DIAMOND_DOUBLE = 19, 
        ALL_PEOPLE_COME = 20, 
        BIG_REWARD = 21, 
        LOGIN_REWARD_GET = 22, 
        WEEK_REWARD_GET = 23, 
    }

    /// <summary>
    /// Set by DealWithButtonToScreen and read by BattleBtnClick. It stays UNKNOWN, which does
    /// nothing, until a notice with a link has been shown.
    /// </summary>
    private LoginNoticeScreen.SWITCH_TO_SCENE_TYPE SwitchToScene { get; set; }

    /// <summary>
    /// Finds every widget by its hierarchy path and saves each scroll panel's starting layout. If a
    /// path is missing, the next use of that result throws, so renaming a child object in the
    /// prefab breaks this method.
    /// </summary>
    private void Awake()
    {
        this.mCenter = base.transform.FindChild("center");
        this.mTitleText = this.mCenter.FindChild("title_text");
        this.mCloseButton = this.mCenter.Find("frame/closeButton");
        this.mBoardBtn = this.mCenter.Find("menu");
        this.mBoardBtnTable = this.mBoardBtn.Find("menutable");
        this.mTextPanel = this.mCenter.Find("panel");
        this.mBattleBtn = this.mTextPanel.Find("text_press_btn");
        this.m_line = this.mTextPanel.Find("Sprite2").gameObject;
        this.mContentFirst = this.mTextPanel.Find("text_landscape");
        this.mContentSecond = this.mTextPanel.Find("text_portrait");
        this.mFirstPanel = this.mContentFirst.FindChild("Panel");
        this.mSecondPanel = this.mContentSecond.FindChild("Panel");
        // These saved values must be read here, before the user scrolls, because every later reset
        // copies them back.
        this.FirstPanelLocation = this.mFirstPanel.localPosition;
        this.FirstPanelRanger = mFirstPanel.GetComponent<UIPanel>().clipRange;
        this.SecondPanelLocation = this.mSecondPanel.localPosition;
        this.SecondpanelRanger = mSecondPanel.GetComponent<UIPanel>().clipRange;
        this.mOther = base.transform.Find("others");
        this.mItem = this.mBoardBtn.Find("Item").gameObject;
        // The close button and the action button are wired once here. The handlers read current
        // state, so they do not need to be wired again on each enable.
        UIEventListener.Get(this.mCloseButton.gameObject).onClick = this.CloseGameBoardScreen;
        UIEventListener.Get(this.mBattleBtn.gameObject).onClick = this.BattleBtnClick;
        this.BtnPanelLocation = this.mBoardBtn.localPosition;
        this.BtnPanelRanger = this.mBoardBtn.GetComponent<UIPanel>().clipRange;
    }

    /// <summary>
    /// Runs on every enable. It resets the action, reloads the notices, puts the menu scroll back
    /// and builds the buttons, and it calls EndLogic only after all of that.
    /// </summary>
    protected override void LogicOnEnable()
    {
        this.SwitchToScene = LoginNoticeScreen.SWITCH_TO_SCENE_TYPE.UNKNOWN;
        this.mNoticeConfigs.Clear();
        this.mNoticeConfigs = LoginBoardManager.Instance().GetSortedBoards();
        this.m_current_boardid = 0;

        // An NGUI SpringPanel left over from an earlier drag or snap would keep moving the panel.
        // It is removed at once so the position and clip range set next are not pulled away.
        if(this.mBoardBtn.GetComponent<SpringPanel>() != null)
        {
            GameObject.DestroyImmediate(this.mBoardBtn.GetComponent<SpringPanel>());
        }

        // Putting back both the position and the clip range keeps the visible area matched to the
        // panel offset, so the first button shows at the top.
        this.mBoardBtn.localPosition = this.BtnPanelLocation;
        this.mBoardBtn.GetComponent<UIPanel>().clipRange = this.BtnPanelRanger;
        // This needs mNoticeConfigs to have been loaded on the line above.
        this.StartLoginBoard();

        base.EndLogic();
    }

    protected override void LogicOnDisable()
    {
        if (this.mContentFirst != null)
        {
            this.mContentFirst.gameObject.SetActive(false);
        }

        if (this.mContentSecond != null)
        {
            this.mContentSecond.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Closing goes through the root UI manager and switches the float screen to UNKNOWN, not to
    /// another screen.
    /// </summary>
    private void CloseGameBoardScreen(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.UINON_COMPONENT_FLOAT_SCREEN, SCREEN_TYPE.UNKNOWN);
    }

    /// <summary>
    /// Makes the number of active buttons equal the number of notices, and selects and draws only
    /// the first notice. With 5 children and 3 notices, children 3 and 4 are hidden and 0 to 2 are
    /// reused. With 2 children and 3 notices, children 0 and 1 are reused and a third is cloned and
    /// named "Item3". Children are never destroyed; extra ones are only hidden.
    /// </summary>
    private void StartLoginBoard()
    {
        int configs = this.mNoticeConfigs.Count;
        int Item_Num = this.mBoardBtnTable.childCount;
        // Hidden children keep their last binding, but they are set active again and
        // re-initialized before they are used again.
        if (Item_Num > configs)
        {
            for (int i = configs; i < Item_Num; i++)
            {
                this.mBoardBtnTable.GetChild(i).gameObject.SetActive(false);
            }
        }

        for (int t = 0; t < this.mNoticeConfigs.Count; t++)
        {
            if (t < Item_Num)
            {
                this.mBoardBtnTable.GetChild(t).gameObject.SetActive(true);
                // Only index 0 starts selected and gets its text drawn. If there are no notices,
                // nothing is drawn, and the title and text keep whatever the last showing left.
                if (t == 0)
                {
                    this.mBoardBtnTable.GetChild(t).GetComponent<LoginBoardBtmBehavior>().InitItemBtn(this.mNoticeConfigs[t], true, this.CleanCurrentBtnType);
                    this.DealWithCurrentPanel(this.mNoticeConfigs[t]);
                }
                else
                {
                    this.mBoardBtnTable.GetChild(t).GetComponent<LoginBoardBtmBehavior>().InitItemBtn(this.mNoticeConfigs[t], false, this.CleanCurrentBtnType);
                }
            }
            else
            {
                // When the clone is parented, it becomes the last child. At this point childCount
                // equals t, so GetChild(t) below returns this new clone.
                GameObject mItem = UnityMiddleWare.InstantiateGameObject(this.mItem);
                mItem.gameObject.SetActive(true);
                if (mItem != null)
                {
                    // Names are numbered from 1, so the clone for index 3 is called "Item4".
                    mItem.name = "Item" + (t + 1).ToString();
                    mItem.transform.parent = this.mBoardBtnTable.transform;
                    // Position and scale are reset after parenting so the clone takes the table's
                    // local space; the table's own layout can then place it.
                    mItem.transform.localPosition = Vector3.zero;
                    mItem.transform.localScale = Vector3.one;
                }

                this.mBoardBtnTable.GetChild(t).GetComponent<LoginBoardBtmBehavior>().InitItemBtn(this.mNoticeConfigs[t], false, this.CleanCurrentBtnType);
            }
        }
    }

    /// <summary>
    /// Callback given to every button through InitItemBtn; its argument is the pressed notice's
    /// board id. It clears the selection on every child, hidden ones included, and then draws the
    /// notice whose id matches.
    /// </summary>
    public void CleanCurrentBtnType(int server_ids)
    {
        for (int i = 0; i < this.mBoardBtnTable.childCount; i++)
        {
            this.mBoardBtnTable.GetChild(i).GetComponent<LoginBoardBtmBehavior>().InitBtnToUnSelected();
        }

        LoginBoardItem current_config = this.GetLoginBoardItemById(server_ids);
        this.DealWithCurrentPanel(current_config);
    }

    /// <summary>
    /// Linear search of mNoticeConfigs; the first notice with a matching GetBoardId wins when ids
    /// repeat. If no id matches, it returns a newly built LoginBoardItem and not null, so callers
    /// never get null from this method.
    /// </summary>
    public LoginBoardItem GetLoginBoardItemById(int id)
    {
        LoginBoardItem config_item = new LoginBoardItem();
        for (int i = 0; i < this.mNoticeConfigs.Count; i++)
        {
            if (id == this.mNoticeConfigs[i].GetBoardId())
            {
                config_item = this.mNoticeConfigs[i];
                break;
            }
        }

        return config_item;
    }

    /// <summary>
    /// Sets the title and m_current_boardid at once, and leaves panel choice, text and button setup
    /// to the coroutine. m_current_boardid must be updated here so a later LINKS click opens the
    /// URL of the notice now on screen.
    /// </summary>
    private void DealWithCurrentPanel(LoginBoardItem config)
    {
        string title = config.GetTitle();
        this.mTitleText.GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(title));
        this.m_current_boardid = config.GetBoardId();
        StartCoroutine(DealWithEachPanelType(config));
    }

    /// <summary>
    /// Chooses the layout from GetIsButton(). A value of 1 uses the landscape text block and 0 uses
    /// the portrait one. Any other value leaves both blocks as they were, but the action button is
    /// still shown, because the button check further down tests != 0.
    /// </summary>
    private IEnumerator DealWithEachPanelType(LoginBoardItem config)
    {
        string total_text = config.GetContext();
        if (config.GetIsButton() == 1)
        {
            // The other block is hidden so that only one text layout is visible at a time.
            this.mContentFirst.gameObject.SetActive(true);
            this.mContentSecond.gameObject.SetActive(false);
            this.mContentFirst.Find("Lb_content").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(total_text));
            // Lets the frame finish after the new text is set, and only then puts the scroll panel
            // back, so the reset works on content already sized for this notice.
            yield return new WaitForEndOfFrame();
            this.mFirstPanel.localPosition = this.FirstPanelLocation;
            if (this.mFirstPanel.GetComponent<SpringPanel>() != null)
            {
                // Same reason as on enable: a leftover SpringPanel would drag the text away from
                // the position just put back.
                GameObject.DestroyImmediate(this.mFirstPanel.GetComponent<SpringPanel>());
            }
            this.mFirstPanel.GetComponent<UIPanel>().clipRange = this.FirstPanelRanger;
        }
        else if(config.GetIsButton() == 0)
        {
            // Portrait path. It does the same steps as the landscape path, on the portrait block
            // and its saved layout.
            this.mContentSecond.gameObject.SetActive(true);
            this.mContentFirst.gameObject.SetActive(false);
            this.mContentSecond.Find("Lb_content").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(total_text));
            yield return new WaitForEndOfFrame();
            this.mSecondPanel.localPosition = this.SecondPanelLocation;
            if (this.mSecondPanel.GetComponent<SpringPanel>() != null)
            {
                GameObject.DestroyImmediate(this.mSecondPanel.GetComponent<SpringPanel>());
            }
            this.mSecondPanel.GetComponent<UIPanel>().clipRange = this.SecondpanelRanger;
        }

        // The button row appears for every nonzero flag. The notice's link number is turned into
        // an action now, so a click later only has to read SwitchToScene.
        if (config.GetIsButton() != 0)
        {
            this.mBattleBtn.gameObject.SetActive(true);
            this.m_line.SetActive(true);
            string text = config.GetBtnText();
            // The button caption comes from the notice itself, through GetBtnText.
            this.mBattleBtn.Find("Lb_content").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(text));
            this.DealWithButtonToScreen(config.GetLink());
        }
        else
        {
            // With no button, the action is forced to UNKNOWN, so SwitchToScene still holds a
            // value chosen for this notice.
            this.mBattleBtn.gameObject.SetActive(false);
            this.m_line.SetActive(false);
            this.DealWithButtonToScreen(0);
        }
    }

    /// <summary>
    /// Acts on SwitchToScene. It first removes WELFARE_INSERT_SCREEN if that page is open, then
    /// switches the float screen or opens a URL. Most activity actions check that the activity is
    /// current and show notice 29004 if it is not. The reward-plan actions show notice 25011 when
    /// their helper reports that everything has already been collected.
    /// </summary>
    private void BattleBtnClick(GameObject go)
    {
        if(PageManager.GetInstance().HasPage(SCREEN_TYPE.WELFARE_INSERT_SCREEN))
        {
            PageManager.GetInstance().RemovePage(SCREEN_TYPE.WELFARE_INSERT_SCREEN);
        }

        switch (this.SwitchToScene)
        {
            // UNKNOWN does nothing. This covers notices with no link, and link numbers outside 0
            // to 23.
            case LoginNoticeScreen.SWITCH_TO_SCENE_TYPE.UNKNOWN:
                break;
            case LoginNoticeScreen.SWITCH_TO_SCENE_TYPE.RECHARGE:
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.UINON_COMPONENT_FLOAT_SCREEN, SCREEN_TYPE.CHARGESCREEN);
                break;
            case LoginNoticeScreen.SWITCH_TO_SCENE_TYPE.SHOPS:
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.UINON_COMPONENT_FLOAT_SCREEN, SCREEN_TYPE.SHOP);
                break;
            case LoginNoticeScreen.SWITCH_TO_SCENE_TYPE.MYSTERIOUSSHOP:
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.UINON_COMPONENT_FLOAT_SCREEN, SCREEN_TYPE.MYSHOP);
                break;
            case LoginNoticeScreen.SWITCH_TO_SCENE_TYPE.COMPETITIVE:
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.UINON_COMPONENT_FLOAT_SCREEN, SCREEN_TYPE.ARENA_SCREEN_NEW);
                break;
            case LoginNoticeScreen.SWITCH_TO_SCENE_TYPE.DRUNTURY:
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.UINON_COMPONENT_FLOAT_SCREEN, SCREEN_TYPE.DRUNTURYMAINSCREEN);
                break;
            case LoginNoticeScreen.SWITCH_TO_SCENE_TYPE.BOSS:
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.UINON_COMPONENT_FLOAT_SCREEN, SCREEN_TYPE.BOSSSCREEN);
                break;
            case LoginNoticeScreen.SWITCH_TO_SCENE_TYPE.LINKS:
                {
                    // The URL comes from the notice drawn most recently, not from the notice
                    // passed in when the action was set. DealWithCurrentPanel keeps these two the
                    // same.
                    LoginBoardItem current_config = this.GetLoginBoardItemById(this.m_current_boardid);
                    string url = current_config.GetLinkText();
                    Application.OpenURL(url);
                }
                break;
            case LoginNoticeScreen.SWITCH_TO_SCENE_TYPE.LIMITBOSS:
                // The limited-boss screen opens only while TimeLimitHerosState reports the
                // activity open.
                if (TimeLimitHerosState.IsActivityOpen())
                {
                    RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.UINON_COMPONENT_FLOAT_SCREEN, SCREEN_TYPE.LIMITBOSS);
                }
                else
                {
                    NoticeManager.Instance.PopNotice(NoticeManager.NORMAL, 29004, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
                }
                break;
            case LoginNoticeScreen.SWITCH_TO_SCENE_TYPE.CHARGEBACK:
                {
                    // An activity entry counts as available when GetCurrentActivity returns a
                    // non-null ActivityEntry for the type.
                    ActivityEntry ActivityStutas = ActivityManager.GetInstance().GetCurrentActivity(GameConfig.SQMActivityType.SQMACTIVITY_TYPE_RECHARGE_GIVE);
                    if (ActivityStutas != null)
                    {
                        // The order matters here. Switching to DAILYACTIVITY comes first so that
                        // GetPageGameObjectByType can find that page; then its ActivityScreen is
                        // told which tab to open.
                        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.UINON_COMPONENT_FLOAT_SCREEN, SCREEN_TYPE.DAILYACTIVITY);
                        GameObject obj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.DAILYACTIVITY);
                        obj.GetComponent<ActivityScreen>().OpenTargetScreen(DailyActivityType.DailyActivityType_ChargeBack);
                    }
                    else
                    {
                        NoticeManager.Instance.PopNotice(NoticeManager.NORMAL, 29004, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
                    }
                }
                break;
            case LoginNoticeScreen.SWITCH_TO_SCENE_TYPE.CONSUMEBACK:
                {
                    ActivityEntry ActivityStatus = ActivityManager.GetInstance().GetCurrentActivity(GameConfig.SQMActivityType.SQMACTIVITY_TYPE_CONSUME_GIVE);
                    if (ActivityStatus != null)
                    {
                        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.UINON_COMPONENT_FLOAT_SCREEN, SCREEN_TYPE.DAILYACTIVITY);
                        GameObject obj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.DAILYACTIVITY);
                        obj.GetComponent<ActivityScreen>().OpenTargetScreen(DailyActivityType.DailyActivityType_BackConsume);
                    }
                    else
                    {
                        NoticeManager.Instance.PopNotice(NoticeManager.NORMAL, 29004, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
                    }
                }
                break;
            case LoginNoticeScreen.SWITCH_TO_SCENE_TYPE.HAVE_RECHARGE:
                {
                    ActivityEntry ActivityStatus = ActivityManager.GetInstance().GetCurrentActivity(GameConfig.SQMActivityType.SQMACTIVITY_TYPE_INSUFF_CHARGE);
                    if (ActivityStatus != null)
                    {

                        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.UINON_COMPONENT_FLOAT_SCREEN, SCREEN_TYPE.DAILYACTIVITY);
                        GameObject obj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.DAILYACTIVITY);
                        obj.GetComponent<ActivityScreen>().OpenTargetScreen(DailyActivityType.DailyActivityType_RechargeReward);
                    }
                    else
                    {
                        NoticeManager.Instance.PopNotice(NoticeManager.NORMAL, 29004, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
                    }
                }
                break;
            case LoginNoticeScreen.SWITCH_TO_SCENE_TYPE.RECHARGE_GOOD:
                {
                    ActivityEntry ActivityStatus = ActivityManager.GetInstance().GetCurrentActivity(GameConfig.SQMActivityType.SQMACTIVITY_TYPE_CHARGE_GIVE);
                    if (ActivityStatus != null)
                    {
                        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.UINON_COMPONENT_FLOAT_SCREEN, SCREEN_TYPE.DAILYACTIVITY);
                        GameObject obj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.DAILYACTIVITY);
                        obj.GetComponent<ActivityScreen>().OpenTargetScreen(DailyActivityType.DailyActivityType_RechargeGood);
                    }
                    else
                    {
                        NoticeManager.Instance.PopNotice(NoticeManager.NORMAL, 29004, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
                    }
                }
                break;
            case LoginNoticeScreen.SWITCH_TO_SCENE_TYPE.OPEN_CHEST:
                {
                    ActivityEntry ActivityStatus = ActivityManager.GetInstance().GetCurrentActivity(GameConfig.SQMActivityType.SQMACTIVITY_TYPE_OPENCHEST_GIVE);
                    if (ActivityStatus != null)
                    {
                        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.UINON_COMPONENT_FLOAT_SCREEN, SCREEN_TYPE.DAILYACTIVITY);
                        GameObject obj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.DAILYACTIVITY);
                        obj.GetComponent<ActivityScreen>().OpenTargetScreen(DailyActivityType.DailyActivityType_ChestReward);
                    }
                    else
                    {
                        NoticeManager.Instance.PopNotice(NoticeManager.NORMAL, 29004, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
                    }
                }
                break;
            case LoginNoticeScreen.SWITCH_TO_SCENE_TYPE.LEVEL_COME_BACK:
                {
                    // The reward-plan actions treat their helper the opposite way round. A true
                    // result means every configured step is already in the player's collected
                    // list, so notice 25011 appears in place of the tab.
                    if (this.StartGrowTrueOrFalse())
                    {
                        NoticeManager.Instance.PopNotice(NoticeManager.NORMAL, 25011, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
                    }
                    else
                    {
                        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.UINON_COMPONENT_FLOAT_SCREEN, SCREEN_TYPE.DAILYACTIVITY);
                        GameObject obj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.DAILYACTIVITY);
                        obj.GetComponent<ActivityScreen>().OpenTargetScreen(DailyActivityType.DailyActivityType_ReturnWelfare);
                    }
                }
                break;
            case LoginNoticeScreen.SWITCH_TO_SCENE_TYPE.NEW_SERVER_START:
                {
                    // ControlStart returns true only when every opening-reward day count has been
                    // collected.
                    if (ControlStart())
                    {
                        NoticeManager.Instance.PopNotice(NoticeManager.NORMAL, 25011, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
                    }
                    else
                    {
                        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.UINON_COMPONENT_FLOAT_SCREEN, SCREEN_TYPE.DAILYACTIVITY);
                        GameObject obj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.DAILYACTIVITY);
                        obj.GetComponent<ActivityScreen>().OpenTargetScreen(DailyActivityType.DailyActivityType_StartFetWelfare);
                    }
                }
                break;
            case LoginNoticeScreen.SWITCH_TO_SCENE_TYPE.LEVEL_START:
                {
                    // ControlLevel returns true only when every level reward has been collected.
                    if (ControlLevel())
                    {
                        NoticeManager.Instance.PopNotice(NoticeManager.NORMAL, 25011, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
                    }
                    else
                    {
                        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.UINON_COMPONENT_FLOAT_SCREEN, SCREEN_TYPE.DAILYACTIVITY);
                        GameObject obj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.DAILYACTIVITY);
                        obj.GetComponent<ActivityScreen>().OpenTargetScreen(DailyActivityType.DailyActivityType_PlayerWelfare);
                    }
                }
                break;
            case LoginNoticeScreen.SWITCH_TO_SCENE_TYPE.VIP_REWARD:
                {
                    // ControlVip returns true only when every VIP reward level has been collected.
                    if (ControlVip())
                    {
                        NoticeManager.Instance.PopNotice(NoticeManager.NORMAL, 25011, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
                    }
                    else
                    {
                        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.UINON_COMPONENT_FLOAT_SCREEN, SCREEN_TYPE.DAILYACTIVITY);
                        GameObject obj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.DAILYACTIVITY);
                        obj.GetComponent<ActivityScreen>().OpenTargetScreen(DailyActivityType.DailyActivityType_VipWelfare);
                    }
                }
                break;
            case LoginNoticeScreen.SWITCH_TO_SCENE_TYPE.LIMIT_GET:
                {
                    ActivityEntry ActivityStatus = ActivityManager.GetInstance().GetCurrentActivity(GameConfig.SQMActivityType.SQMACTIVITY_TYPE_TIME_LIMIT_GIVE);
                    if (ActivityStatus != null)
                    {
                        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.UINON_COMPONENT_FLOAT_SCREEN, SCREEN_TYPE.DAILYACTIVITY);
                        GameObject obj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.DAILYACTIVITY);
                        obj.GetComponent<ActivityScreen>().OpenTargetScreen(DailyActivityType.DailyActivityType_SpecialWelfare);
                    }
                    else
                    {
                        NoticeManager.Instance.PopNotice(NoticeManager.NORMAL, 29004, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
                    }
                }
                break;
            case LoginNoticeScreen.SWITCH_TO_SCENE_TYPE.DIAMOND_DOUBLE:
                {
                    ActivityEntry ActivityStatus = ActivityManager.GetInstance().GetCurrentActivity(GameConfig.SQMActivityType.CARE_ANOTHER_DAY_DIAMOD_DONBLE);
                    if (ActivityStatus != null)
                    {
                        // The entry is cast straight to TimedActivity, so an entry of any other
                        // type throws InvalidCastException here. The tab opens only while
                        // IsActive() is true.
                        TimedActivity ds = (TimedActivity)ActivityStatus;
                        if (ds.IsActive())
                        {
                            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.UINON_COMPONENT_FLOAT_SCREEN, SCREEN_TYPE.DAILYACTIVITY);
                            GameObject obj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.DAILYACTIVITY);
                            obj.GetComponent<ActivityScreen>().OpenTargetScreen(DailyActivityType.DailyActivityType_ActivityWelfare);
                        }
                        else
                        {
                            NoticeManager.Instance.PopNotice(NoticeManager.NORMAL, 29004, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
                        }
                    }
                    else
                    {
                        NoticeManager.Instance.PopNotice(NoticeManager.NORMAL, 29004, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
                    }
                }
                break;
            case LoginNoticeScreen.SWITCH_TO_SCENE_TYPE.ALL_PEOPLE_COME:
                {
                    ActivityEntry ActivityStatus = ActivityManager.GetInstance().GetCurrentActivity(GameConfig.SQMActivityType.SQMACTIVITY_TYPE_ALL_PEOPLE_COME);
                    if (ActivityStatus != null)
                    {
                        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.UINON_COMPONENT_FLOAT_SCREEN, SCREEN_TYPE.DAILYACTIVITY);
                        GameObject obj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.DAILYACTIVITY);
                        obj.GetComponent<ActivityScreen>().OpenTargetScreen(DailyActivityType.DailyActivityType_ComeonBaby);
                    }
                    else
                    {
                        NoticeManager.Instance.PopNotice(NoticeManager.NORMAL, 29004, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
                    }
                }
                break;
            case LoginNoticeScreen.SWITCH_TO_SCENE_TYPE.BIG_REWARD:
                {
                    ActivityEntry ActivityStatus = ActivityManager.GetInstance().GetCurrentActivity(GameConfig.SQMActivityType.SQMACTIVITY_TYPE_CHARGERANKING_REWARD);
                    if (ActivityStatus != null)
                    {
                        // The big-reward action opens the ranking screen directly and does not
                        // select a tab.
                        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.UINON_COMPONENT_FLOAT_SCREEN, SCREEN_TYPE.RANKING_GAME_SCREEN);
                    }
                    else
                    {
                        NoticeManager.Instance.PopNotice(NoticeManager.NORMAL, 29004, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
                    }
                }
                break;
            case LoginNoticeScreen.SWITCH_TO_SCENE_TYPE.LOGIN_REWARD_GET:
                {
                    ActivityEntry ActivityStatus = ActivityManager.GetInstance().GetCurrentActivity(GameConfig.SQMActivityType.SQMACTIVITY_TYPE_ACTIVITY_LOGIN_GIVE_v2);
                    if (ActivityStatus != null)
                    {
                        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.UINON_COMPONENT_FLOAT_SCREEN, SCREEN_TYPE.DAILYACTIVITY);
                        GameObject obj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.DAILYACTIVITY);
                        obj.GetComponent<ActivityScreen>().OpenTargetScreen(DailyActivityType.DailyActivityType_EverydayLogin);
                    }
                    else
                    {
                        NoticeManager.Instance.PopNotice(NoticeManager.NORMAL, 29004, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
                    }
                }
                break;
            case LoginNoticeScreen.SWITCH_TO_SCENE_TYPE.WEEK_REWARD_GET:
                {
                    // The weekly-card action opens its tab without checking whether any activity
                    // is current.
                    RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.UINON_COMPONENT_FLOAT_SCREEN, SCREEN_TYPE.DAILYACTIVITY);
                    GameObject obj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.DAILYACTIVITY);
                    obj.GetComponent<ActivityScreen>().OpenTargetScreen(DailyActivityType.DailyActivityType_WeekCard);
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Turns a notice's link number into an action. Numbers 0 to 23 map to the enum member with the
    /// same value; for example, link 7 gives LINKS and link 19 gives DIAMOND_DOUBLE. Any other
    /// number, including negatives, gives UNKNOWN.
    /// </summary>
    private void DealWithButtonToScreen(int id)
    {
        switch (id)
        {
            case 0:
                this.SwitchToScene = LoginNoticeScreen.SWITCH_TO_SCENE_TYPE.UNKNOWN;
                break;
            case 1:
                this.SwitchToScene = LoginNoticeScreen.SWITCH_TO_SCENE_TYPE.RECHARGE;
                break;
            case 2:
                this.SwitchToScene = LoginNoticeScreen.SWITCH_TO_SCENE_TYPE.SHOPS;
                break;
            case 3:
                this.SwitchToScene = LoginNoticeScreen.SWITCH_TO_SCENE_TYPE.MYSTERIOUSSHOP;
                break;
            case 4:
                this.SwitchToScene = LoginNoticeScreen.SWITCH_TO_SCENE_TYPE.COMPETITIVE;
                break;
            case 5:
                this.SwitchToScene = LoginNoticeScreen.SWITCH_TO_SCENE_TYPE.DRUNTURY;
                break;
            case 6:
                this.SwitchToScene = LoginNoticeScreen.SWITCH_TO_SCENE_TYPE.BOSS;
                break;
            case 7:
                this.SwitchToScene = LoginNoticeScreen.SWITCH_TO_SCENE_TYPE.LINKS;
                break;

            case 8:
                this.SwitchToScene = LoginNoticeScreen.SWITCH_TO_SCENE_TYPE.LIMITBOSS;
                break;
            case 9:
                this.SwitchToScene = LoginNoticeScreen.SWITCH_TO_SCENE_TYPE.CHARGEBACK;
                break;
            case 10:
                this.SwitchToScene = LoginNoticeScreen.SWITCH_TO_SCENE_TYPE.CONSUMEBACK;
                break;
            case 11:
                this.SwitchToScene = LoginNoticeScreen.SWITCH_TO_SCENE_TYPE.HAVE_RECHARGE;
                break;
            case 12:
                this.SwitchToScene = LoginNoticeScreen.SWITCH_TO_SCENE_TYPE.RECHARGE_GOOD;
                break;
            case 13:
                this.SwitchToScene = LoginNoticeScreen.SWITCH_TO_SCENE_TYPE.OPEN_CHEST;
                break;
            case 14:
                this.SwitchToScene = LoginNoticeScreen.SWITCH_TO_SCENE_TYPE.LEVEL_COME_BACK;
                break;
            case 15:
                this.SwitchToScene = LoginNoticeScreen.SWITCH_TO_SCENE_TYPE.NEW_SERVER_START;
                break;
            case 16:
                this.SwitchToScene = LoginNoticeScreen.SWITCH_TO_SCENE_TYPE.LEVEL_START;
                break;
            case 17:
                this.SwitchToScene = LoginNoticeScreen.SWITCH_TO_SCENE_TYPE.VIP_REWARD;
                break;
            case 18:
                this.SwitchToScene = LoginNoticeScreen.SWITCH_TO_SCENE_TYPE.LIMIT_GET;
                break;
            case 19:
                this.SwitchToScene = LoginNoticeScreen.SWITCH_TO_SCENE_TYPE.DIAMOND_DOUBLE;
                break;
            case 20:
                this.SwitchToScene = LoginNoticeScreen.SWITCH_TO_SCENE_TYPE.ALL_PEOPLE_COME;
                break;
            case 21:
                this.SwitchToScene = LoginNoticeScreen.SWITCH_TO_SCENE_TYPE.BIG_REWARD;
                break;
            case 22:
                this.SwitchToScene = LoginNoticeScreen.SWITCH_TO_SCENE_TYPE.LOGIN_REWARD_GET;
                break;
            case 23:
                this.SwitchToScene = LoginNoticeScreen.SWITCH_TO_SCENE_TYPE.WEEK_REWARD_GET;
                break;
            default:
                this.SwitchToScene = LoginNoticeScreen.SWITCH_TO_SCENE_TYPE.UNKNOWN;
                break;
        }
    }

    /// <summary>
    /// Returns true only when the player's grow-plan list contains the iINeedLevel of each of the
    /// first iIPartNum plan parts. For example, with parts needing levels 10, 20 and 30 and a list
    /// of {10, 20}, it returns false at level 30. If iIPartNum is 0, the result is true.
    /// </summary>
    private bool StartGrowTrueOrFalse()
    {
        // astAstPlanPartCfg is read at indexes 0 to iIPartNum-1, so the array needs at least
        // iIPartNum entries.
        GameConfig.QMGrowPlanConfig growconfig = QMConfigCenter.Instance.GrowActivityConfigManager.GetGrowPlanConfig();
        PlayerData playerProperty = GameContext.GetInstance().GetPlayerData();
        for (int i = 0; i < growconfig.iIPartNum; i++)
        {
            if (!playerProperty.GetActivityGrowPlanList().Contains(growconfig.astAstPlanPartCfg[i].iINeedLevel))
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Returns true only when every configured level reward's iLevel is in the player's
    /// LevelRewardList. If there are no level rewards, the result is true. The first level missing
    /// from the list ends the loop with false.
    /// </summary>
    private bool ControlLevel()
    {
        RewardSet SelfParam = GameContext.GetInstance().GetPlayerData().GetRewardSet();
        List<int> fectedLevel = new List<int>();
        List<GameConfig.QMLevelRewardConfig> allLevelRewards = new List<GameConfig.QMLevelRewardConfig>();
        // Both lists built above are replaced at once. After this, fectedLevel refers to the
        // RewardSet's own list, so this method only reads it.
        fectedLevel = SelfParam.LevelRewardList;
        allLevelRewards = QMConfigCenter.Instance.LevelRewardConfigManager.GetAllLevelRewards();
        for (int i = 0; i < allLevelRewards.Count; i++)
        {
            if (!fectedLevel.Contains(allLevelRewards[i].iLevel))
            {
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// Returns true only when every opening-reward entry's iDayCount is in StartRewardList. For
    /// example, days {1, 2, 3} against a list of {1, 2, 3} give true, while a list of {1, 3} gives
    /// false at day 2. An empty config gives true.
    /// </summary>
    private bool ControlStart()
    {
        RewardSet SelfParam = GameContext.GetInstance().GetPlayerData().GetRewardSet();
        List<GameConfig.QMOpenServiceRewardConfig> listRewards = QMConfigCenter.Instance.OpenServiceRewardConfigManager.GetOpenServiceRewardList();
        for (int i = 0; i < listRewards.Count; i++)
        {
            if (!SelfParam.StartRewardList.Contains(listRewards[i].iDayCount))
            {
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// Returns true only when every VIP reward's iVipLevel is in VipRewardList; an empty config
    /// gives true. The first missing VIP level returns false, and NEW_SERVER_START, LEVEL_START and
    /// VIP_REWARD all use their helpers this same way.
    /// </summary>
    private bool ControlVip()
    {
        RewardSet SelfParam = GameContext.GetInstance().GetPlayerData().GetRewardSet();
        List<GameConfig.QMVipRewardConfig> allVipRewards = QMConfigCenter.Instance.VipRewardConfigManager.GetAllVipRewards();
        for (int i = 0; i < allVipRewards.Count; i++)
        {
            if (!SelfParam.VipRewardList.Contains(allVipRewards[i].iVipLevel))
            {
                return false;
            }
        }
        return true;
    }
}
