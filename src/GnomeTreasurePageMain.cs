/*
 * Shows the search price and which mine button is usable, and keeps both current from server
 * replies while enabled. Init fills both once. Search-record updates redraw the price, and
 * successful start, reward or change replies redraw the buttons. The mine button opens the gnome
 * choice screen, the blocked button shows a notice, and search is handed to the home screen.
 */
#region namespace

using System.Reflection;
using Activities;
using App.Smithy;
using Display;
using GameConfig;
using GameProtocol;
using UnityEngine;

#endregion

[Obfuscation(Exclude = true)]
public class GnomeTreasurePageMain : GnomeTreasurePageBasic
{
    private Transform mCostInfo_mine;
    private Transform mCostInfo_search;
    private GameObject mMineBtn;
    private GameObject mCanNotMineBtn;

    protected override void InitSelf()
    {
        // Runs once; base.InitSelf must come first because the lookups below read mMainInfo_trans.
        if (!mSelfInited)
        {
            base.InitSelf();
            mCostInfo_mine = mMainInfo_trans.FindChild("Part_CostInfo_Mine");
            mCostInfo_search = mMainInfo_trans.FindChild("Part_CostInfo_Search");
            mMineBtn = mMainInfo_trans.FindChild("Button_Mine").gameObject;
            mCanNotMineBtn = mMainInfo_trans.FindChild("Button_CanNotMine").gameObject;
            UIEventListener.Get(mMineBtn).onClick = OnMineBtnClick;
            UIEventListener.Get(mCanNotMineBtn).onClick = OnCanNotMineBtnClick;
            UIEventListener.Get(mMainInfo_trans.FindChild("Button_Search").gameObject).onClick = OnSearchBtnClick;
        }
    }

    /// <summary>
    /// 注册监听
    /// </summary>
    private void OnEnable()
    {
        // Registered only while enabled; the three mine replies share one handler.
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.SI_TREASURE_RECORD_INFO_LIST, OnRecSearchedCountChangeMsg);
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.MI_START_MINE_TREASURE_RET, OnRecMineNumberChangeMsg);
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.UI_REWARD_MINE_TREASURE_RET, OnRecMineNumberChangeMsg);
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.MI_CHANGE_MINE_TREASURE_RET, OnRecMineNumberChangeMsg);
    }

    /// <summary>
    /// 取消监听
    /// </summary>
    private void OnDisable()
    {
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.SI_TREASURE_RECORD_INFO_LIST, OnRecSearchedCountChangeMsg);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.MI_START_MINE_TREASURE_RET, OnRecMineNumberChangeMsg);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.UI_REWARD_MINE_TREASURE_RET, OnRecMineNumberChangeMsg);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.MI_CHANGE_MINE_TREASURE_RET, OnRecMineNumberChangeMsg);
    }

    /// <summary>
    /// 搜寻刷新次数改变 收到服务器响应通知 刷新消息花费
    /// </summary>
    /// <param name="result"></param>
    /// <param name="res"></param>
    private void OnRecSearchedCountChangeMsg(int result, object res)
    {
        // Redraws whatever the result code.
        ShowSearchCost();
    }

    private void ShowSearchCost()
    {
        // The price comes from MineTreasureManager.SelectedMineIdx, not mMineID. A value of 0 or
        // less shows the free image, and anything above shows the price text.
        TupleClass<ECONOMY_RESOURCE_TYPE, int> tCost = QMConfigCenter.Instance.GnomeTreasureSearchConfigMgr.GetPrice(MineTreasureManager.SelectedMineIdx);
        mCostInfo_search.FindChild("Image_Free").gameObject.SetActive(tCost.Value2 <= 0);
        mCostInfo_search.FindChild("Part_Price").gameObject.SetActive(tCost.Value2 > 0);
        if (tCost.Value2 > 0)
            mCostInfo_search.FindChild("Text_Price_Info").GetComponent<QMUILabelExtend>().SetText(tCost.Value2.ToString());
    }

    /// <summary>
    /// 开启 收取 替换后收到服务器响应通知
    /// </summary>
    /// <param name="result"></param>
    /// <param name="res"></param>
    private void OnRecMineNumberChangeMsg(int result, object res)
    {
        //改变挖矿按钮和替换按钮显示
        if (result == (int)ErrorID.ERR_SUCCESS)
        {
            SetMineBtnState();
        }
    }

    /// <summary>
    /// 设置挖矿按钮状态
    /// </summary>
    private void SetMineBtnState()
    {
        int iMaxMineCount = QMConfigCenter.Instance.GnomeTreasureSnatchConfigMgr.Config.iMaxMineCount;
        // Mining is blocked when the participating mines reach the configured maximum and the
        // extra mine feature is off. With a maximum of 3, three mines block it and two do not;
        // with the feature on it is never blocked.
        mCanNotMineBtn.SetActive(MineTreasureManager.GetParticipatingMines().Count >= iMaxMineCount && !FeatureSwitches.GetInstance().IsExtraMineEnabled());
        mMineBtn.SetActive(!mCanNotMineBtn.activeInHierarchy);
    }

    public override void Init(QM_GNOME_TREASURE_PAGE_TYPE pageType, int startTime)
    {
        // Init may run before Awake, which Unity skips for objects not yet active, so references
        // are set up here first.
        if (!mSelfInited)
        {
            InitSelf();
        }
        base.Init(pageType, startTime);
        ShowSearchCost();
        SetMineBtnState();
    }

    private void OnMineBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.ST_GNOME_TREASURE_GNOLE_CHOOSE);
    }

    private void OnCanNotMineBtnClick(GameObject go)
    {
        NoticeManager.Instance.PopNotice(string.Empty, 17772, ColorTag.Tone1, NoticeStyle.DefaultParam);
    }

    private void OnSearchBtnClick(GameObject go)
    {
        // Search is handled by the home screen's GnomeTreasureScreen; if that screen or component
        // is missing, the click does nothing.
        GameObject mScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.ST_GNOME_TREASURE_HOME);
        if (mScreen == null)
        {
            return;
        }
        GnomeTreasureScreen mHomeScreen = mScreen.GetComponent<GnomeTreasureScreen>();
        if (mHomeScreen == null)
        {
            return;
        }
        mHomeScreen.OnSearchBtnClick(null);
    }
}
