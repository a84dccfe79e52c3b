/*
 * Runs the diamond mall screen, which has a recharge goods grid and a VIP privilege page, and the
 * super button switches between them. On enable it registers protocol callbacks and an economy
 * subscription, reads the recharge goods list, and loads any missing icon textures. EndLogic then
 * shows the goods part, fills the VIP progress detail and lays out the grid. Goods cells are
 * pooled transforms named ITEM_NAME plus a 1-based index, and the click handler parses that index
 * back to find the config in mAllGoods, so cell names and list order must stay in step. The VIP
 * page moves mPageNum between 0 and mVipNums - 1 and rebuilds the reward and privilege rows for
 * that level, and server replies trigger the matching refreshes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GameConfig;
using GameProtocol;
using Traps;
using Display;
using Battle2;
using Activities;
using IntroBehaviours;
using ProgressRequests;
using App.Smithy;
using Game.Requests;
using Strings;
using PlayerData = Traps.PlayerData;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class DiamondMallScreen : BaseUI
{

    /// <summary>
    /// Prefix of every goods cell name. CleanTable names cells with this prefix plus i + 1,
    /// RefrashGoosPart finds cells by that name, and OnGoodsClick strips the prefix to recover the
    /// index. For example the cell for mAllGoods[2] is named with suffix 3.
    /// </summary>
    private const string ITEM_NAME = "good";
    private const int MWEEKCARD = 1;
    private const int MMONTHCARD = 2;
    private const float ROTATE_SPEED = 0.3f;
    // child paths and formats of the prefab (hidden strings: each is a key made from its own name)
    static class Path
    {
        /// <summary>
        /// These constants are passed both as child names to FindChild and as text to labels and
        /// format calls. For example FALSE is the number format for the shop price, LEVEL is
        /// prefixed to a VIP level number, and MAX_PAGE is joined with a page count to form a text
        /// key.
        /// </summary>
        public const string
            ATLAS = "ATLAS", CANBUYS = "CANBUYS", CANNOTBUYS = "CANNOTBUYS", CARD_ICON = "CARD_ICON", CARD_INFO = "CARD_INFO", CLICKERROR = "CLICKERROR",
            CLOSE_BTN = "CLOSE_BTN", COUNT = "COUNT", DEMO = "DEMO", DESCRIPTION = "DESCRIPTION", DETAIL = "DETAIL", ESTIMATE_PRICE = "ESTIMATE_PRICE",
            FALSE = "FALSE", GIVE_DRILLS_NUMS = "GIVE_DRILLS_NUMS", GOODNAMEERROR = "GOODNAMEERROR", GOODS = "GOODS", HALF_border = "HALF_border", ICON = "ICON",
            INFO = "INFO", ITEM_CAN_NOT_BUY = "ITEM_CAN_NOT_BUY", ITEM_Longage = "ITEM_Longage", ITEM_PRICE_BOARD = "ITEM_PRICE_BOARD", ITEM_RECOMMEND = "ITEM_RECOMMEND", LABEL = "LABEL",
            LEFT = "LEFT", LEVEL = "LEVEL", LOWLIGHT = "LOWLIGHT", MAX_PAGE = "MAX_PAGE", MONTHCARD = "MONTHCARD", NEXT = "NEXT",
            NEXT_DES = "NEXT_DES", NEXT_VIP = "NEXT_VIP", NEXT_VIP_LEVEL = "NEXT_VIP_LEVEL", NEXT_VIP_TABLE = "NEXT_VIP_TABLE", NUMBER = "NUMBER", NUMBER_FORMAT = "NUMBER_FORMAT",
            PAGE = "PAGE", PAGE_FORMAT = "PAGE_FORMAT", PANEL = "PANEL", POOL = "POOL", RECEIVE = "RECEIVE", REWARD_ICON = "REWARD_ICON",
            RIGHT = "RIGHT", SCROLLWINDOW_COUNT_BOARD = "SCROLLWINDOW_COUNT_BOARD", SCROLLWINDOW_TABLE = "SCROLLWINDOW_TABLE", SCROLLWINDOW_TIMER_BOARD = "SCROLLWINDOW_TIMER_BOARD", SCROLLWINDOW_VIP_TABLE = "SCROLLWINDOW_VIP_TABLE", SLIDER = "SLIDER",
            SUIT = "SUIT", SUPER_BTN = "SUPER_BTN", TABLE = "TABLE", TODAY = "TODAY", TOP_VIP = "TOP_VIP", VIP = "VIP",
            VIPBOARD = "VIPBOARD", VIPSHOW = "VIPSHOW", VIP_DES = "VIP_DES", VIP_LEVEL_LABEL = "VIP_LEVEL_LABEL", WEEKCARD = "WEEKCARD", WEEKORMONTH = "WEEKORMONTH",
            WINDOW_SHOW = "WINDOW_SHOW";
    }
        
    /// <summary>
    /// Selects where the close button leads: UNKNOW closes this screen with no target, and GROW may
    /// route to the activity screen instead.
    /// </summary>
    enum CLOSE_TYPE
    {
        //默认类型
        UNKNOW = 0,
        //成长活动界面
        GROW
    }

    #region 成员变量
    //UI层级节点
    Transform mCloseBtn = null;             //关闭按钮
    Transform mSuperBtn = null;             //vip按钮
    Transform mDetail = null;               //VIP详情部分
    Transform mDemo = null;                 //子节点模版(表格使用)
    /// <summary>
    /// Parent for pooled goods cells that are not in use; CleanTable parks every pooled cell here
    /// before it re-parents the ones it needs.
    /// </summary>
    Transform mPool = null;                 //用来临时存放子节点的冗余空间
    UIDragablePanelExtend mPanel = null;    //滚动窗口容器脚本
    UITable mTable = null;                  //子元素格子容器脚本
    UISlider mSlider = null;                //进度条
    //运用到vip的UI层级节点
    Transform mWindowShow = null;           //窗口显示部分
    Transform mWeekOrMonth = null;          //上上部分周卡或月卡状态
    Transform mLeft = null;                 //左按钮
    Transform mRight = null;                //右按钮
    Transform mPage = null;                 //当前界面的那一页
    Transform mVipBoard = null;             //zhezhao上的VIP等级显示
    Transform mzIsOrNotOpen = null;         //是否开启当前vip等级
    Transform mGoods = null;                //充值部分
    Transform mVipShow = null;              //VIP部分
    Transform mLowLight = null;             //底光
    Transform mCanBuys = null;              //领取按钮
    Transform mCanNotBuys = null;           //已领取按钮
    UITable mNextVIPTable = null;           //下一等级table
    Transform self_table = null;            //vip格子节点
    Transform self_vip_table = null;        //vip领取奖励格子节点
    UITable mWindowShowTable = null;        //窗格子
    bool mCanClick = true;                          //是否可以点击
    /// <summary>
    /// Captured once in Awake so Refresh_Vip_Info can put the privilege scroll window back at its
    /// start position every time a page is shown.
    /// </summary>
    Vector3 mPanelPosition = Vector3.zero;          //滚动窗口的初始相对坐标
    /// <summary>
    /// Captured together with the position, because NGUI dragging changes the panel offset and the
    /// clip range together and both must be restored.
    /// </summary>
    Vector4 mPanelRange = Vector4.zero;             //滚动窗口的初始裁剪范围

    /// <summary>
    /// Reset to UNKNOW on every enable, so InitCloseType only takes effect if it is called after
    /// the screen has been enabled.
    /// </summary>
    CLOSE_TYPE m_current_close_type = CLOSE_TYPE.UNKNOW;//是否是由活动界面进入到本界面

    /// <summary>
    /// Replaced in StartLogic and cleared in LogicOnDisable. Index i corresponds to the cell named
    /// ITEM_NAME plus i + 1, so this list must not change order while cells exist.
    /// </summary>
    List<QMClientRechargeConfig> mAllGoods = new List<QMClientRechargeConfig>();//从configmanager里面得到的所有商品的信息(去掉特价物品,因为特价物品是特殊的)
    /// <summary>
    /// Seeded in Awake with the table's existing children and grown in CleanTable when there are
    /// more goods than cells; cells are reused and never removed.
    /// </summary>
    List<Transform> mPoolOfItems = new List<Transform>();           //存储格子子元素节点的容器
    /// <summary>
    /// The VIP level whose page is shown, 0-based, kept within 0 to mVipNums - 1 by the page
    /// buttons.
    /// </summary>
    int mPageNum = 0;
    string mstrs = null;            //奖励数量字符串
    /// <summary>
    /// The number of VIP configs, used as the page count, so the last page index is mVipNums - 1.
    /// </summary>
    int mVipNums = 0;               //vip的等级数量
    Dictionary<int, QMStoreConfig> m_goodsDic = new Dictionary<int, QMStoreConfig>(); //商品的ID与配置类,方便查找
    /// <summary>
    /// Fetched again in every LogicOnEnable; ComeToVipShow and the fill methods dereference it, so
    /// they need the screen to have been enabled first.
    /// </summary>
    PlayerData mSelfPlayer = null;
    #endregion

    /// <summary>
    /// Looks up every node once. Nodes whose GetComponent or FindChild result is used directly must
    /// exist in the prefab; only some later uses check for null.
    /// </summary>
    void Awake()
    {
        mCloseBtn = transform.FindChild(Path.CLOSE_BTN);
        mSuperBtn = transform.FindChild(Path.SUPER_BTN);
        mDetail = transform.FindChild(Path.DETAIL);
        mDemo = transform.FindChild(Path.DEMO);
        mPool = transform.FindChild(Path.POOL);

        mPanel = transform.FindChild(Path.PANEL).GetComponent<UIDragablePanelExtend>();
        mTable = transform.FindChild(Path.TABLE).GetComponent<UITable>();
        mSlider = mDetail.FindChild(Path.SLIDER).GetComponent<UISlider>();

        mWindowShow = transform.FindChild(Path.WINDOW_SHOW);
        // The start position and clip range are read here, before any dragging, so they describe
        // the unscrolled window.
        mPanelPosition = mWindowShow.localPosition;
        mPanelRange = mWindowShow.GetComponent<UIPanel>().clipRange;
        mWeekOrMonth = transform.FindChild(Path.WEEKORMONTH);
        mLeft = transform.FindChild(Path.LEFT);
        mRight = transform.FindChild(Path.RIGHT);
        mPage = transform.FindChild(Path.PAGE);
        mVipBoard = transform.FindChild(Path.VIPBOARD);
        mGoods = transform.FindChild(Path.GOODS);
        mVipShow = transform.FindChild(Path.VIPSHOW);
        mLowLight = mWeekOrMonth.FindChild(Path.LOWLIGHT);
        mCanBuys = mVipShow.FindChild(Path.CANBUYS);
        mCanNotBuys = mVipShow.FindChild(Path.CANNOTBUYS);
        self_table = mWindowShow.FindChild(Path.SCROLLWINDOW_TABLE);
        self_vip_table = mVipShow.FindChild(Path.SCROLLWINDOW_VIP_TABLE);
        mNextVIPTable = transform.FindChild(Path.NEXT_VIP_TABLE).GetComponent<UITable>();

        //创建物品池
        mPoolOfItems.Clear();
        // The table's existing children become the first pool cells, so the prefab can carry
        // pre-built cells and CleanTable clones mDemo only for the remainder.
        for(int i=0;i<mTable.transform.childCount;i++)
        {
            mPoolOfItems.Add(mTable.transform.GetChild(i));
        }
    }
    
    /// <summary>
    /// Resets the click lock and close route, fetches the player again, and hides both parts until
    /// resources are ready; EndLogic later shows the goods part.
    /// </summary>
    protected override void LogicOnEnable()
    {
        mCanClick = true;
        m_current_close_type = CLOSE_TYPE.UNKNOW;
        mSelfPlayer = GameContext.GetInstance().GetSelfPlayer();
        mGoods.gameObject.SetActive(false);
        mVipShow.gameObject.SetActive(false);
        // ServerRechargeNotice here and FirstRechargeNotice below are both registered on the same
        // recharge notice id, so one notice both refreshes the screen and updates the
        // first-recharge state.
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.PTO_S2C_QMRECHARGE_NOTICE, ServerRechargeNotice);
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.PTO_S2C_QMCREATE_ORDER_RES, GetOrderID);
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.PTO_S2C_REWARDBOX_ECONOMY_GET_RES, RewardGetSuccess);
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.PTO_S2C_QMRECHARGE_NOTICE, FirstRechargeNotice);
        //注册vip等级变化消息
        EconomyNotifier.GetInstance().Subscribe(VipChangeSuccess);
        //依据配置表类型数据信息区分不同界面中的数据
        StartLogic();
    }
    
    /// <summary>
    /// Removes exactly the handlers added in LogicOnEnable; each Add must have a matching Remove
    /// here, or the callbacks would keep firing while the screen is hidden. Clearing mAllGoods
    /// makes the next enable read the list again.
    /// </summary>
    protected override void LogicOnDisable()
    {
        mAllGoods.Clear();
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.PTO_S2C_QMRECHARGE_NOTICE, ServerRechargeNotice);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.PTO_S2C_QMCREATE_ORDER_RES, GetOrderID);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.PTO_S2C_REWARDBOX_ECONOMY_GET_RES, RewardGetSuccess);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.PTO_S2C_QMRECHARGE_NOTICE, FirstRechargeNotice);
        EconomyNotifier.GetInstance().Unsubscribe(VipChangeSuccess);

    }

    #region 初始化部分

    //资源下载,然后再继续
    void StartLogic()
    {
        //取出所有的配置表信息
        mAllGoods = QMConfigCenter.Instance.RechargeMallMgr.GetAllGoods();
        // Only icons the resource manager does not already hold are queued, with the same
        // TextureLow type that FillItem later requests through StartLoad.
        List<ResourceEntry> iconList = new List<ResourceEntry>();
        for (int i = 0; i < mAllGoods.Count; i++)
        {
            string IconName = CommonTools.GetStringFromByteArr(mAllGoods[i].szIcon);
            if (!ResourceManager.Instance().HasResource(IconName))
            {
                ResourceEntry info = new ResourceEntry(ResourceType.TextureLow, IconName);
                iconList.Add(info);
            }
        }
        // With nothing to load, EndLogic runs at once; otherwise it runs from LoadAllIconOver when
        // the loader calls back, so the goods part stays hidden until then.
        if (iconList.Count > 0)
        {
            ResourceManager.Instance().LoadResources(iconList, LoadAllIconOver);
        }
        else
        {
            EndLogic();
        }
    }

    /// <summary>
    /// Runs the base step first, shows the goods part, then fills the VIP detail, which also wires
    /// the buttons, and finally lays out and fills the goods grid.
    /// </summary>
    protected override void EndLogic()
    {
        base.EndLogic();
        mGoods.gameObject.SetActive(true);
        InitVIPDetail();
        InitGoodsPart();
    }   

    /// <summary>
    /// The list of loaded names is ignored; only the completion matters, because FillItem loads
    /// each icon by name itself.
    /// </summary>
    void LoadAllIconOver(List<string> names)
    {
        EndLogic();
    }
    #endregion

    #region VIP详情界面
    //初始化VIP详情
    void InitVIPDetail()
    {
        //超级特权
        if (mSuperBtn != null)
        {
            //超级特权
            mSuperBtn.FindChild(Path.LABEL).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15223));
            // Assigning onClick replaces any earlier handler, so running EndLogic again on a later
            // enable does not stack duplicate handlers.
            UIEventListener.Get(mSuperBtn.gameObject).onClick = OnSuperBtnClick;
        }
        //关闭按钮(在新手引导的时候从普通界面跳转到这里,点击关闭进入成长活动界面)
        if (mCloseBtn!=null)
        {
            UIEventListener.Get(mCloseBtn.gameObject).onClick = OnCloseBtnClick;
        }
        //VIP详情界面查看前一页VIP特权
        if(mLeft!=null)
        {
            UIEventListener.Get(mLeft.gameObject).onClick = ChangeToForwardPage;
        }
        //VIP详情界面查看后一页VIP特权
        if(mRight!=null)
        {
            UIEventListener.Get(mRight.gameObject).onClick = ChangeToNextPage;
        }

        // Fills the VIP level, the charge progress and the next-level text from the player's
        // current totals.
        RefrashDetail();
    }

    //检查是否可以进入成长界面
    bool StartGrowTrueOrFalse()
    {
        // Returns true only when the player's grow plan list has exactly iIPartNum entries. For
        // example 5 entries with iIPartNum 5 gives true, and 4 entries gives false.
        bool bResult = false;
        QMGrowPlanConfig growConfig = QMConfigCenter.Instance.GrowActivityConfigManager.GetGrowPlanConfig();
        PlayerData onePlayer = GameContext.GetInstance().GetSelfPlayer();
        if (onePlayer.GetActivityGrowPlanList().Count == growConfig.iIPartNum)
        {
            bResult = true;
        }
        return bResult;
    }

    /// <summary>
    /// Must be called after the screen is enabled, since LogicOnEnable sets the close type back to
    /// UNKNOW.
    /// </summary>
    public void InitCloseType()
    {
        m_current_close_type = CLOSE_TYPE.GROW;
    }

    /// <summary>
    /// Toggles on whether the goods part is active. Each click also moves the page back to the
    /// player's current VIP level and reads the page count again before the VIP page is built.
    /// </summary>
    void OnSuperBtnClick(GameObject go)
    {
        //界面模块管理,赋予值
        mPageNum = mSelfPlayer.GetCurrentVipLevel();
        mVipNums = GetVipPrivilege();
        if (mGoods.gameObject.activeSelf)
        {
            mSuperBtn.FindChild(Path.LABEL).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13600));
            mGoods.gameObject.SetActive(false);
            mVipShow.gameObject.SetActive(true);
            Refresh_Vip_Info();
            DealWithLeftAndRight();
        }
        else
        {
            mSuperBtn.FindChild(Path.LABEL).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15223));
            mGoods.gameObject.SetActive(true);
            InitGoodsPart();
            mVipShow.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// The same path as the goods-to-VIP branch of OnSuperBtnClick, without the toggle. It depends
    /// on mSelfPlayer, so it must run after LogicOnEnable.
    /// </summary>
    public void ComeToVipShow()
    {
        //界面模块管理,赋予值
        mPageNum = mSelfPlayer.GetCurrentVipLevel();
        mVipNums = GetVipPrivilege();
        mSuperBtn.FindChild(Path.LABEL).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13600));
        mGoods.gameObject.SetActive(false);
        mVipShow.gameObject.SetActive(true);
        Refresh_Vip_Info();
        DealWithLeftAndRight();
    }


    //上前一页
    void ChangeToForwardPage(GameObject go)
    {
        // Clamped at page 0, so a click on the first page only refreshes the page.
        if(mPageNum > 0)
        {
            mPageNum--;
        }
        //处理充值与VIP两页面的按钮部分显示
        DealWithLeftAndRight();
        // Button visibility and labels are set first, then Refresh_Vip_Info rebuilds the page
        // contents and sets the labels once more.
        DealWithPageTextAndLeftRight();
        Refresh_Vip_Info();
    }

    //上后一页
    void ChangeToNextPage(GameObject go)
    {
        // Clamped at the last page. For example with 11 VIP configs the highest page is 10.
        if (mPageNum < mVipNums - 1)
        {
            mPageNum++;
        }
        //处理充值与VIP两页面的按钮部分显示
        DealWithLeftAndRight();
        DealWithPageTextAndLeftRight();
        Refresh_Vip_Info();
    }
    //处理当前界面的页数与左右按钮的关系
    void DealWithPageTextAndLeftRight()
    {
        // One more than MAX_VIP, joined to Path.MAX_PAGE to choose the page label key. For example
        // MAX_VIP 10 gives the key suffix 11, with mPageNum + 1 as the shown page.
        int MAX_VIP = QMConfigCenter.Instance.VIPConfigManager.MAX_VIP + 1;
        //单独显示的VIP
        if(mPage!=null)
        {
            // The page argument is 1-based, so page index 0 is shown as 1.
            mPage.FindChild(Path.LABEL).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(Path.MAX_PAGE + MAX_VIP.ToString(), ColorTag.Tone1, new object[] { mPageNum + 1 }));
        }
        //左边按钮显示
        if(mPageNum==0&&mLeft!=null)
        {
            // On the first page the left label is blanked; on any other page it is formatted from
            // PAGE_FORMAT with mPageNum - 1, so page 4 passes 3.
            mLeft.FindChild(Path.LABEL).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(string.Empty));
        }
        else
        {
            mLeft.FindChild(Path.LABEL).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(Path.PAGE_FORMAT, ColorTag.Tone11, new object[] { mPageNum - 1 }));
        }
        //右边按钮显示
        if (mPageNum != mVipNums - 1 && mRight != null)
        {
            // Filled unless this is the last page, where the right label is blanked, which matches
            // DealWithLeftAndRight hiding the button there.
            mRight.FindChild(Path.LABEL).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(Path.PAGE_FORMAT, ColorTag.Tone11, new object[] { mPageNum + 1 }));
        }
        else
        {
             mRight.FindChild(Path.LABEL).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(string.Empty));
        }
    }

    //刷新VIP等级数据
    void Refresh_Vip_Info()
    {
        //修正滑动的位置
        UIPanel panel = mWindowShow.GetComponent<UIPanel>();
        // Removing the SpringPanel immediately stops an unfinished spring from moving the panel
        // away from the position restored on the next lines.
        SpringPanel spPanel = panel.GetComponent<SpringPanel>();
        if (spPanel != null)
        {
            DestroyImmediate(spPanel);
        }
        // Together with the clip range, this puts the privilege window back at its start position
        // for each new page.
        panel.transform.localPosition = mPanelPosition;
        panel.clipRange = mPanelRange;
        //先添加VIP奖励物品
        StartAddGoods();
        //设置按钮状态
        SetBtnStatus();
        if (mVipBoard!=null)
        {
            // The board text is Path.LEVEL followed by the page number.
            mVipBoard.FindChild(Path.INFO).GetComponent<QMUILabelExtend>().SetText(Path.LEVEL + mPageNum);
        }
        mVipShow.FindChild(Path.VIP).GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextByIdFormat(200035, new object[] { mPageNum }));
        //数值显示
        QMVipConfig vip_config = QMConfigCenter.Instance.VIPConfigManager.GetVIPConfig(mPageNum);
        //循环读取vipconfig信息,显示到对应的文本里面
        for (int i =0;i<self_table.GetChildCount();i++)
        {
            if( i < vip_config.iCountOfVipPrivilege )
            {
                Transform child = self_table.GetChild(i);
                child.gameObject.SetActive(true);
                QMVipTextShow show = vip_config.astVipPrivilegeTextList[i];
                string text = CommonTools.GetStringFromByteArr(show.szVipTextShow);
                // A privilege entry is comma-separated: the first field is a text id and the rest
                // are format arguments. For example "123,50,2" gives id 123 with arguments "50"
                // and "2". The argument array has as many slots as fields, so its last slot stays
                // null.
                string[] result = text.Split(',');
                int id = 0;
                // A row whose first field does not parse as an integer is shown with the text it
                // already had.
                if (int.TryParse(result[0],out id))
                {
                    string[] parames = new string[result.Length];
                    for (int n = 1; n < result.Length; n++)
                    {
                        parames[n - 1] = result[n];
                    }
                    mstrs = LocalizedText2.GetTextByIdColoredFormat(id, ColorTag.Tone1, parames);                      
                    child.FindChild(Path.VIP_DES).GetComponent<QMUILabelExtend>().SetText(mstrs);
                }
            }
            else
            {
                self_table.GetChild(i).gameObject.SetActive(false);
            }
        }
        // Reposition is needed after rows are hidden or shown so the visible rows close up.
        self_table.GetComponent<UITable>().Reposition();
        DealWithPageTextAndLeftRight();
    }
    
    //增加财富物品及显示
    void StartAddGoods()
    {
        // The page's reward box fills the reward rows. With no reward config for this level, the
        // rows are left as the previous page set them.
        QMVipRewardConfig vip_reward = QMConfigCenter.Instance.VipRewardConfigManager.GetVipRewardConfig(mPageNum);
        if (vip_reward != null)
        {
            QMRewardBoxConfig box = QMConfigCenter.Instance.RewardBoxConfigManager.GetQMRewardBoxConfig(vip_reward.iBoxId);
            for (int i = 0; i < self_vip_table.GetChildCount(); i++)
            {
                Transform child = self_vip_table.GetChild(i);
                child.gameObject.SetActive(false);
                // Each row was hidden first, so rows beyond iRewardBoxItemCount stay hidden. For
                // example 6 rows with 3 box items shows rows 0 to 2.
                if (i < box.iRewardBoxItemCount)
                {
                    //得到资源类型与标志
                    ECONOMY_RESOURCE_TYPE resourceType = ConfigTypeConverter.ConvertResourceType(box.astRewardBoxItemList[i].iType);
                    // The equipment config is looked up only to decide the suit marker. Equip
                    // items go through their prop config's UseParam when the prop type is
                    // equipment, star equipment uses the item id directly, and other types leave
                    // cfg null.
                    EquipConfig cfg = null;
                    //装备
                    if (resourceType == ECONOMY_RESOURCE_TYPE.RESOURCE_ITEM_EQUIP)
                    {
                        PropConfig propCfg = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(box.astRewardBoxItemList[i].iItemId);
                        if (propCfg.Type == PROP_TYPE.PT_EQUIP)
                        {
                            cfg = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(propCfg.UseParam);
                        }
                    }
                    //星魂
                    else if (resourceType == ECONOMY_RESOURCE_TYPE.RESOURCE_STAR_EQUIP)
                    {
                        cfg = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(box.astRewardBoxItemList[i].iItemId);
                    }
                    child.gameObject.SetActive(true);
                    //注入随品质变化的背景,与道具本身的信息
                    child.FindChild(Path.REWARD_ICON).GetComponent<QuaAndIconAttach>().Init(resourceType, box.astRewardBoxItemList[i].iItemId, QuaAndIconAttach.CheckType.PREVIEW);
                    child.FindChild(Path.COUNT).GetComponent<QMUILabelExtend>().SetText(box.astRewardBoxItemList[i].iItemCount.ToString());
                    // Resizes the count background to fit the new count text.
                    child.FindChild(Path.SCROLLWINDOW_COUNT_BOARD).GetComponent<BackFitLabel>().OnReSetBackScaleByLabel();
                    Transform suit = child.FindChild(Path.SUIT);
                    suit.gameObject.SetActive(false);
                    // The suit marker shows only for a NormalEquipConfig with a nonzero SuitId; it
                    // was hidden just above, so a reused row does not keep an old marker.
                    if (cfg != null && cfg is NormalEquipConfig && ((NormalEquipConfig)cfg).SuitId != 0)
                    {
                        suit.gameObject.SetActive(true);
                    }

                }
            }
        }
    }

    //设置按钮状态
    void SetBtnStatus()
    {
        // There are three states. A level already in VipRewardList shows the claimed button. A
        // reward whose iVipLevel the player has reached shows the claim button with its handler.
        // Otherwise the locked button shows. With no reward config and no claim, both buttons keep
        // their previous state.
        QMVipRewardConfig vip_reward = QMConfigCenter.Instance.VipRewardConfigManager.GetVipRewardConfig(mPageNum);
        //特殊情况,当一级VIP不用领取的时候,表内无配置
        if (GameContext.GetInstance().GetSelfPlayer().GetRewardInfo().VipRewardList.Contains(mPageNum))
        {
            mCanBuys.gameObject.SetActive(false);
            mCanNotBuys.gameObject.SetActive(true);
            mCanNotBuys.FindChild(Path.VIP_DES).GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextById(13306));
        }
        else
        {
            if (vip_reward != null)
            {
                if (GameContext.GetInstance().GetSelfPlayer().GetCurrentVipLevel() >= vip_reward.iVipLevel)
                {
                    mCanBuys.gameObject.SetActive(true);
                    mCanNotBuys.gameObject.SetActive(false);
                    mCanBuys.FindChild(Path.VIP_DES).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13463));
                    UIEventListener.Get(mCanBuys.gameObject).onClick = OnGetRewardClick;
                }
                else
                {
                    mCanBuys.gameObject.SetActive(false);
                    mCanNotBuys.gameObject.SetActive(true);
                    mCanNotBuys.FindChild(Path.VIP_DES).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13463, ColorTag.Tone1));
                }
            }
        }
    }

    //奖励领取部分
    void OnGetRewardClick(GameObject go)
    {
        // The claim request carries the reward's iVipLevel, and GetDropList reads the same page
        // config to check package space.
        QMVipRewardConfig vip_reward = QMConfigCenter.Instance.VipRewardConfigManager.GetVipRewardConfig(mPageNum);
        bool result = GameContext.GetInstance().GetSelfPlayer().GetPackage().IsEnough(GetDropList());
        if (!result)
        {
            //领取VIP奖励
            GetRewardRequest.SendGetReward(QMRewardModule.emPAYVIP, vip_reward.iVipLevel);
        }
    }

    /// <summary>
    /// Builds the item list for the package check. Non-VIP entries are added one by one. A VIP-type
    /// entry is merged into an earlier list entry with the same item id by adding counts, so VIP
    /// entries for id 7 with counts 1 and 2 become one entry of 3. The page must have a reward
    /// config, because it is dereferenced.
    /// </summary>
    List<SingleDropInfo> GetDropList()
    {
        QMVipRewardConfig vip_reward = QMConfigCenter.Instance.VipRewardConfigManager.GetVipRewardConfig(mPageNum);
        List<SingleDropInfo> list = new List<SingleDropInfo>();
        QMRewardBoxConfig box = QMConfigCenter.Instance.RewardBoxConfigManager.GetQMRewardBoxConfig(vip_reward.iBoxId);
        if (box != null)
        {
            for (int i = 0; i < box.iRewardBoxItemCount; i++)
            {
                QMRewardBoxItem item = box.astRewardBoxItemList[i];
                enResourceType type = (enResourceType)item.iType;
                SingleDropInfo info = null;
                if (type != enResourceType.ITEM_VIP)
                {
                    info = new SingleDropInfo();
                    info.iDropID = item.iItemId;
                    info.iDropType = item.iType;
                    info.iDropAmt = item.iItemCount;
                    list.Add(info);
                }
                else
                {
                    // The merge matches only on item id, so it can also add into a non-VIP entry
                    // listed earlier with that id.
                    for (int n = 0; n < list.Count; n++)
                    {
                        if (list[n].iDropID == item.iItemId)
                        {
                            info = list[n];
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
                        list.Add(info);
                    }
                }
            }


        }
        return list;
    }
    //初始没有开启月卡周卡的时候的VIP显示
    void InitWeekOrMonth()
    {
        string text = null;
        string name = null;
        //开月卡
        if (mSelfPlayer.GetCardStatus(1) == 1 && mSelfPlayer.GetCardStatus(2) != 2)
        {
            text = LocalizedText2.GetTextById(13596);
            name = Path.MONTHCARD;
        }
            //开周卡
        else if (mSelfPlayer.GetCardStatus(2) == 2)
        {
            text = LocalizedText2.GetTextById(13597);
            name = Path.WEEKCARD;
        }
            //什么卡也没开
        else
        {
            mWeekOrMonth.gameObject.SetActive(false);
        }
        // Only when a card was found is the block shown and filled; the text id chosen above is
        // wrapped into text 13598.
        if (!string.IsNullOrEmpty(text))
        {
            mWeekOrMonth.gameObject.SetActive(true);
            mWeekOrMonth.FindChild(Path.CARD_ICON).GetComponent<QMUITextureLoader>().StartLoad(ResourceType.TextureLow, name);
            mWeekOrMonth.FindChild(Path.CARD_INFO).GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextByIdColoredFormat(13598, ColorTag.Tone1, new object[] { text }));
            //没有领取
            if (mSelfPlayer.GetVipLevel() > mSelfPlayer.GetCardVipLevelLimit())
            {
                mWeekOrMonth.FindChild(Path.RECEIVE).gameObject.SetActive(false);
            }
                //已经领取
            else
            {
                mWeekOrMonth.FindChild(Path.RECEIVE).gameObject.SetActive(true);
                mWeekOrMonth.FindChild(Path.TODAY).GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextByIdColoredFormat(13599, ColorTag.Tone1, new object[] { mSelfPlayer.GetCardVipLevelLimit() }));
            }
        }
    }

    //判断是否开启到某VIP等级了
    void IsShowOpenVip()
    {
        if(mVipBoard!=null)
        {
            mVipBoard.FindChild(Path.INFO).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(Path.LEVEL + mPageNum));
        }
        // The open marker shows only when the player's VIP level reaches the page and the page is
        // above 0, so page 0 never shows it.
        if (mSelfPlayer.GetVipLevel() >= mPageNum)
        {
            if (mPageNum>0)
                {
                    mzIsOrNotOpen.gameObject.SetActive(true);
                }
                else
                {
                    mzIsOrNotOpen.gameObject.SetActive(false);
                }
            
        }
        else
        {
            mzIsOrNotOpen.gameObject.SetActive(false);
        }
        //重新调整格子位置
        if (mWindowShowTable!=null)
        {
            mWindowShowTable.enabled = true;
            mWindowShowTable.Reposition();
        }
    }

    #endregion

    //点击关闭
    void OnCloseBtnClick(GameObject go)
    {
        if(m_current_close_type==CLOSE_TYPE.UNKNOW)
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.DiamondMallScreen, SCREEN_TYPE.INVALID);
        }
        else if(m_current_close_type==CLOSE_TYPE.GROW)
        {
            //检查是否可以进入成长界面
            if(!StartGrowTrueOrFalse())
            {
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.DiamondMallScreen, SCREEN_TYPE.ACTIVITY);
                GameObject go_activity = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.ACTIVITY);
                ActivityScreen activity = go_activity.GetComponent<ActivityScreen>();
                activity.OpenTargetScreen(DailyActivityType.DAT_WEBSITE);

            }
            else
            {
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.DiamondMallScreen, SCREEN_TYPE.INVALID);
            }
        }
    }

    //=========================================================================================
    //充值界面
    void InitGoodsPart()
    {
        if (mTable != null)
        {
            mTable.enabled = true;
            mTable.onReposition = RepositionOver;
            CleanTable();
            mTable.Reposition();
            RefrashGoosPart();
        }
    }

    //充值图标
    void RefrashGoosPart()
    {
        if (mTable != null)
        {
            //针对充值消息的返回刷新UI部分
            for (int i = 0; i < mAllGoods.Count; i++)
            {
                // Cells are found by name, so this relies on CleanTable having named the cell for
                // index i with suffix i + 1.
                Transform textureTran = mTable.transform.FindChild(ITEM_NAME + (i + 1));
                //所有格子初始化完成
                QMClientRechargeConfig config = mAllGoods[i];
                //避免初始化格子的时候queue消息未取完等原因,导致的空值BUG
                if (config != null && textureTran != null)
                {
                    // An RT_ERLE item is hidden and skipped once the player's status resource for
                    // that type is above 0.
                    if (config.iRechargeType == (int)RECHARGE_TYPE.RT_ERLE)
                    {
                        //储值状态
                        if (GameContext.GetInstance().GetSelfPlayer().GetStatusResource(RECHARGE_TYPE.RT_ERLE) > 0)
                        {
                            textureTran.gameObject.SetActive(false);
                            continue;                               
                        }
                    }
                    FillItem(textureTran, config);
                }
                else
                {
                    // A missing cell is logged with GOODNAMEERROR and the 1-based index; a null
                    // config with an existing cell is skipped without a log.
                    if(textureTran==null)
                    {                           
                        UnityMiddleWare.LogError(Path.GOODNAMEERROR + (i + 1));
                    }
                    
                }

            }

            // Lays the table out again because cells may have been hidden above.
            mTable.GetComponent<UITable>().Reposition();
        }
    }

    /// <summary>
    /// The VIP config count, used as the number of VIP pages.
    /// </summary>
    int GetVipPrivilege()
    {
        return QMConfigCenter.Instance.VIPConfigManager.GetVIPConfigNums();
    }
    /// <summary>
    /// Picks the largest unit with at least one whole count and shows that count plus one. For
    /// example 2 days 5 hours shows 3 with the day text, and 0 days 3 hours 10 minutes shows 4 with
    /// the hour text. Under one minute no branch runs, so the board is shown with whatever label it
    /// already had.
    /// </summary>
    void FillItemTimeText(Transform myitems, TimeSpan times,bool isWeek)
    {

        string text = null;
        Transform timeBoard = myitems.FindChild(Path.SCROLLWINDOW_TIMER_BOARD);
        timeBoard.gameObject.SetActive(true);
        if (times.Days >= 1)
        {
            text = LocalizedText2.ApplyColor((times.Days + 1).ToString(), ColorTag.Tone9);
            if (isWeek)
            {
                // The description is 13608 for the week case and 13607 otherwise; the same choice
                // repeats in each unit branch.
                myitems.FindChild(Path.DESCRIPTION).GetComponent<QMUILabelExtend>().SetText(13608);
            }
            else
            {
                myitems.FindChild(Path.DESCRIPTION).GetComponent<QMUILabelExtend>().SetText(13607);
            }
            timeBoard.FindChild(Path.LABEL).GetComponent<QMUILabelExtend>().SetText(text + EncodedStringCache.GetString226() + LocalizedText2.GetTextByIdColored(15234, ColorTag.Tone1));
        }
        else if (times.Hours >= 1)
        {
            text = LocalizedText2.ApplyColor((times.Hours + 1).ToString(), ColorTag.Tone9);
            if (isWeek)
            {
                myitems.FindChild(Path.DESCRIPTION).GetComponent<QMUILabelExtend>().SetText(13608);
            }
            else
            {
                myitems.FindChild(Path.DESCRIPTION).GetComponent<QMUILabelExtend>().SetText(13607);
            }
            timeBoard.FindChild(Path.LABEL).GetComponent<QMUILabelExtend>().SetText(text + EncodedStringCache.GetString226() + LocalizedText2.GetTextByIdColored(15230, ColorTag.Tone1));
        }
        else if (times.Minutes >= 1)
        {
            text = LocalizedText2.ApplyColor((times.Minutes + 1).ToString(), ColorTag.Tone9);
            if (isWeek)
            {
                myitems.FindChild(Path.DESCRIPTION).GetComponent<QMUILabelExtend>().SetText(13608);
            }
            else
            {
                myitems.FindChild(Path.DESCRIPTION).GetComponent<QMUILabelExtend>().SetText(13607);
            }
            timeBoard.FindChild(Path.LABEL).GetComponent<QMUILabelExtend>().SetText(text + EncodedStringCache.GetString226() + LocalizedText2.GetTextByIdColored(15231, ColorTag.Tone1));
        }
    }
    //特价刷新,格子刷新
    void FillItem(Transform item,QMClientRechargeConfig config)
    {
        //是否推荐
        if (config.iIsRecommend == 1)
        {
            item.FindChild(Path.ITEM_RECOMMEND).gameObject.SetActive(true);
        }
        else
        {
            item.FindChild(Path.ITEM_RECOMMEND).gameObject.SetActive(false);
        }
        //价格设置
        LocalizedText2 price = null;
        // The price label is text 13603 followed by the shop price formatted with Path.FALSE as
        // the number format.
        price = new LocalizedText2(13603) + new LocalizedText2(config.fShopPrice.ToString(Path.FALSE));
        item.FindChild(Path.ITEM_PRICE_BOARD).GetComponent<QMUILabelExtend>().SetText(price);
       
        //名称
        item.FindChild(Path.ESTIMATE_PRICE).GetComponent<QMUILabelExtend>().SetText(config.iShopName);
        //图标
        item.FindChild(Path.ICON).GetComponent<QMUITextureLoader>().StartLoad(ResourceType.TextureLow, CommonTools.GetStringFromByteArr(config.szIcon));
        //是否限购已购
        int itemNums = GameContext.GetInstance().GetSelfPlayer().GetChargedItemNums(config.iShopID);
        bool inthegivelist = false;
        // An item counts as promoted when the active promote activity is between its start and end
        // times, GetBatchId is false, and one of its rewards has this shop id.
        RewardActivity activityGive = (RewardActivity)ActivityManager.GetInstance().GetActiveActivity(GameConfig.SQMActivityType.QM_ACTIVITY_TYPE_PROMOTE);
        if (activityGive != null)
        {

            if (GameUtility.GetServerTimestamp() >= activityGive.GetStartTime() && GameUtility.GetServerTimestamp() <= activityGive.GetEndTime() && !activityGive.GetBatchId())
            {
                List<ActivityReward> SawList = activityGive.GetActivityType();
                for (int x = 0; x < SawList.Count; x++)
                {
                    if (SawList[x].GetRewardId() == config.iShopID)
                    {
                        inthegivelist = true;
                        break;
                    }
                }
            }
        }
        //刷新半价界面
        item.FindChild(Path.HALF_border).gameObject.SetActive(inthegivelist);
        //活动优先
        if (inthegivelist)
        {
            item.FindChild(Path.ITEM_CAN_NOT_BUY).gameObject.SetActive(false);
        }
        else
        {
            if (config.iIsLimit == 1)
            {
                if (itemNums <= 0)
                {
                }
                else
                {
                    item.FindChild(Path.ITEM_CAN_NOT_BUY).gameObject.SetActive(false);
                }

            }
            else
            {
                item.FindChild(Path.ITEM_CAN_NOT_BUY).gameObject.SetActive(false);
            }
        }

        // Card-style items, meaning RT_EXVALUE, RT_WEEK and RT_ERLE, take the timed branch; every
        // other type uses the plain gift text branch below.
        if (config.iRechargeType == (int)RECHARGE_TYPE.RT_EXVALUE || config.iRechargeType == (int)RECHARGE_TYPE.RT_WEEK || config.iRechargeType == (int)RECHARGE_TYPE.RT_ERLE)
        {
            bool tot = true;
            // While a card is active, the matching item shows its remaining time instead of the
            // gift text. Card 1 pairs with RT_WEEK and ProfileIconRechargeTime, and card 2 pairs
            // with RT_EXVALUE and RechargeTimeSpan. Tot stays true when neither pair matches.
            if (mSelfPlayer.GetCardStatus(1) == 1 || mSelfPlayer.GetCardStatus(2) == 2)
            {
                TimeSpan leftTime;
                leftTime = new TimeSpan();
                if (mSelfPlayer.GetCardStatus(1) == 1 && config.iRechargeType == (int)RECHARGE_TYPE.RT_WEEK)
                {
                    leftTime = mSelfPlayer.ProfileIconRechargeTime();
                    FillItemTimeText(item, leftTime,true);
                    tot = false;
                }
                if (mSelfPlayer.GetCardStatus(2) == 2 && config.iRechargeType == (int)RECHARGE_TYPE.RT_EXVALUE)
                {
                    leftTime = mSelfPlayer.RechargeTimeSpan();
                    FillItemTimeText(item, leftTime, false);
                    tot = false;
                }
            }
            if (tot)
            {
                // A positive iVIPSuper shows the timer board with that value in text 13604;
                // otherwise the board is hidden.
                if (config.iVIPSuper > 0)
                {
                    item.FindChild(Path.SCROLLWINDOW_TIMER_BOARD).gameObject.SetActive(true);
                    item.FindChild(Path.ITEM_Longage).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13604, ColorTag.Tone23, new object[] { config.iVIPSuper }));
                }
                else
                {
                    item.FindChild(Path.SCROLLWINDOW_TIMER_BOARD).gameObject.SetActive(false);
                }

                //周卡，月卡处理钻石数量（没有算道具数量）
                int givenumber = 0;
                QMRewardBoxConfig boxConfig = QMConfigCenter.Instance.RewardBoxConfigManager.GetQMRewardBoxConfig(config.iContinueBoxID);
                if (boxConfig != null)
                {
                    for (int i = 0; i < boxConfig.astRewardBoxItemList.Length; i++)
                    {
                        if (boxConfig.astRewardBoxItemList[i].iType > 0 && ConfigTypeConverter.ConvertResourceType(boxConfig.astRewardBoxItemList[i].iType) == ECONOMY_RESOURCE_TYPE.RESOURCE_DRILL)
                        {
                            givenumber += boxConfig.astRewardBoxItemList[i].iItemCount;
                        }
                    }
                }
                //赠送数量
                //获取赠送数量奖励物品ID
                //获取赠送数量奖励物品数量
                item.FindChild(Path.GIVE_DRILLS_NUMS).gameObject.SetActive(true);
                QMUILabelExtend givenums = item.FindChild(Path.DESCRIPTION).GetComponent<QMUILabelExtend>();
                // A promoted item shows text 2702122. RT_ERLE allows three lines with recharge
                // amount and drill total. Other card items allow two lines and add the continue
                // days between those two values.
                if (inthegivelist)
                {
                    givenums.SetText(2702122);
                }
                else
                {
                    if (config.iRechargeType == (int)RECHARGE_TYPE.RT_ERLE)
                    {

                        givenums.maxLineCount = 3;
                        givenums.SetText(new LocalizedText2(136040, ColorTag.Tone1, new object[] { config.iRechargeNum, givenumber }));
                    }
                    else
                    {
                        givenums.maxLineCount = 2;
                        givenums.SetText(new LocalizedText2(13604, ColorTag.Tone1, new object[] { config.iRechargeNum, config.iContinueGetDays, givenumber }));
                    }
                }
            }

        }
        else
        {
            //需要隐藏赠送按钮部分UI
            if (config.iFirstRechargeGive == 0 && config.iGiveNum==0)
            {
                item.FindChild(Path.DESCRIPTION).gameObject.SetActive(false);
            }
            //超级
            if (config.iVIPSuper > 0)
            {
                item.FindChild(Path.SCROLLWINDOW_TIMER_BOARD).gameObject.SetActive(true);
                item.FindChild(Path.ITEM_Longage).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13604, ColorTag.Tone23, new object[] { config.iVIPSuper }));
            }
            else
            {
                item.FindChild(Path.SCROLLWINDOW_TIMER_BOARD).gameObject.SetActive(false);
            }
            //赠送
            //首次和赠送刷新
            QMUILabelExtend givenums = item.FindChild(Path.DESCRIPTION).GetComponent<QMUILabelExtend>();
            if (inthegivelist)
            {
                givenums.SetText(2702122);
            }
            else
            {
                // A recommended item never bought yet shows the first-recharge gift in text 13605;
                // all other unpromoted items show the regular gift in text 13606.
                if (itemNums <= 0 && config.iIsRecommend == 1)
                {
                    givenums.SetText(new LocalizedText2(13605, ColorTag.Tone1, new object[] { config.iFirstRechargeGive }));
                }
                else
                {
                    givenums.SetText(new LocalizedText2(13606, ColorTag.Tone1, new object[] { config.iGiveNum }));
                }                    
            }
        }
        // Assigning onClick replaces the handler, so refilling a cell does not add a second click
        // handler.
        UIEventListener.Get(item.gameObject).onClick = OnGoodsClick;
    }

    //刷新子项信息
    private void CleanTable()
    {
        if (mTable != null)
        {
            for (int i = 0; i < mPoolOfItems.Count; i++)
            {
                mPoolOfItems[i].gameObject.SetActive(false);
                mPoolOfItems[i].parent = mPool;
                mPoolOfItems[i].localPosition = Vector3.zero;
                mPoolOfItems[i].localScale = Vector3.one;
            }
            for (int i = 0; i < mAllGoods.Count; i++)
            {
                if (i < mPoolOfItems.Count)
                {
                    mPoolOfItems[i].parent = mTable.transform;
                    mPoolOfItems[i].localPosition = Vector3.zero;
                    mPoolOfItems[i].localScale = Vector3.one;
                    mPoolOfItems[i].name = ITEM_NAME + (i + 1).ToString();
                    mPoolOfItems[i].gameObject.SetActive(true);
                }
                else
                {
                    GameObject go = UnityMiddleWare.InstantiateGameObject(mDemo);
                    if (go != null)
                    {
                        mPoolOfItems.Add(go.transform);
                        go.transform.parent = mTable.transform;
                        go.transform.localPosition = Vector3.zero;
                        go.transform.localScale = Vector3.one;
                        go.transform.name = ITEM_NAME + (i + 1).ToString();
                        go.transform.gameObject.SetActive(true);
                    }
                }
            }
        }
    }

    //刷新详情
    void RefrashDetail()
    {
        if (mDetail != null)
        {
            mDetail.FindChild(Path.VIP_LEVEL_LABEL).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(Path.LEVEL + mSelfPlayer.GetVipLevel()));
            int realCharge = GameContext.GetInstance().GetSelfPlayer().GetRechargeAmount();
            int MaxLimit = 500;
            //表中配置有该等级,则按表走
            QMVipConfig cfg = QMConfigCenter.Instance.VIPConfigManager.GetVIPConfig(mSelfPlayer.GetVipLevel());
            if (cfg != null)
            {
                if (cfg.iIRechargeAmt > 0)
                {
                    MaxLimit = cfg.iIRechargeAmt;
                    float progress = realCharge * 1.0f / MaxLimit;
                    if (mSlider != null)
                    {
                        mSlider.sliderValue = progress;
                        mSlider.transform.FindChild(Path.NUMBER).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(Path.NUMBER_FORMAT, ColorTag.Tone1, new object[] { realCharge, MaxLimit }));
                    }
                    mDetail.FindChild(Path.NEXT).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13601));
                    mDetail.FindChild(Path.NEXT_DES).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13602, ColorTag.Tone1, new object[] { MaxLimit - realCharge }));
                    mDetail.FindChild(Path.NEXT_VIP_LEVEL).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(Path.LEVEL + (mSelfPlayer.GetVipLevel() + 1)));
                }
                else
                {
                    // An iIRechargeAmt of 0 is treated as the top level: the next-level block is
                    // hidden, the limit is set to the charge itself, and TOP_VIP shows text
                    // 136080.
                    mDetail.FindChild(Path.NEXT_VIP).gameObject.SetActive(false);
                    MaxLimit = realCharge;
                    float progress = 0f;
                    if (MaxLimit != 0)
                    {
                        progress = realCharge / MaxLimit * 1.0f;
                    }
                    if (mSlider != null)
                    {
                        mSlider.sliderValue = progress;
                        mSlider.transform.FindChild(Path.NUMBER).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(Path.NUMBER_FORMAT, ColorTag.Tone1, new object[] { realCharge, MaxLimit }));
                    }
                    mDetail.FindChild(Path.TOP_VIP).gameObject.SetActive(true);
                    mDetail.FindChild(Path.TOP_VIP).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(136080));
                }
            }
            // Relays out the next-VIP table because children above may have been shown or hidden.
            if (mNextVIPTable != null)
            {
                mNextVIPTable.enabled = true;
                mNextVIPTable.Reposition();
            }
        }
    }

    //重新排序完毕的回调
    private void RepositionOver()
    {
        if (mTable != null)
        {
            mTable.enabled = false;
            mPanel.ReplaceToOriginalPos();
        }
    }

    //商品点击回调(跳转到相对应的平台充值)
    void OnGoodsClick(GameObject go)
    {
        if (mCanClick)
        {
            //添加点击效果
            GameObject animation_obj = UnityMiddleWare.InstantiateGameObject(go);
            if (animation_obj!=null)
            {
                animation_obj.transform.parent = go.transform.parent;
                animation_obj.transform.localPosition = new Vector3(go.transform.localPosition.x, go.transform.localPosition.y,-10f);
                animation_obj.transform.localScale = go.transform.localScale;

                animation_obj.transform.parent = transform;
                animation_obj.transform.localScale = Vector3.one;

                Collider collider = animation_obj.GetComponent<Collider>();
                if(collider!=null)
                {
                    // Disabling the clone's collider keeps the effect from taking clicks meant for
                    // the cells beneath it.
                    collider.enabled = false;
                }
                animation_obj.AddComponent<DiamondMallGoodClickEffect>();
            }
            string configName = go.name;
            // Strips ITEM_NAME and parses the rest. For example a suffix of 12 gives n = 11 after
            // the decrement. A name whose suffix is not numeric does nothing beyond the effect.
            configName = configName.Substring(ITEM_NAME.Length);
            int n = 0;
            if (int.TryParse(configName, out n))
            {
                //此处转int类型为string类型,用于sdk回传到游戏之内
                n--;
                QMClientRechargeConfig config = mAllGoods[n];
                //封房信息，禁止充值月卡周卡
                if (config != null && mSelfPlayer.GetCardStatus(2) == 2 && config.iRechargeType == (int)RECHARGE_TYPE.RT_WEEK)
                {
                    NoticeManager.Instance.PopNotice(Path.ATLAS, 13608, ColorTag.Tone1, NoticeStyle.DefaultParam);             
                }
                else if (config != null)
                {
                    mCanClick = true;
                    // The order request carries the shop id as a string, the price and the
                    // recharge amount; GetOrderID handles the reply.
                    FetchOrderIdRequest.Send(config.iShopID.ToString(), config.fShopPrice, config.iRechargeNum);
                    //转向小菊花
                    RootUIManager.Instance.ShowPopLoading();
                }
                else
                {
                    UnityMiddleWare.LogError(Path.CLICKERROR + n);
                }
            }
        }
    }

    //=============================================================================================
    //服务器消息返回相关内容
    //充值通知返回
    void ServerRechargeNotice(int result, object obj)
    {
        RefrashDetail();
        RefrashGoosPart();
    }

    //创建订单返回
    void GetOrderID(int result, object obj)
    {
        mCanClick = true;
    }
    #region 模型动画与消息返回

    //底光持续转圈动画

    void Update()
    {
        // Turns the light by 0.3 degrees each frame, so the speed depends on frame rate. An angle
        // above 360 wraps to 0 before the step.
        if (mLowLight != null)
        {
            float angle_z = mLowLight.localEulerAngles.z;
            if (angle_z > 360f)
            {
                angle_z = 0f;
            }
            angle_z += 0.3f;
            mLowLight.localEulerAngles = new Vector3(0, 0, angle_z);
        }
    }

    //VIP等级改变的消息返回
    void VipChangeSuccess(ECONOMY_RESOURCE_TYPE type, int newValue, int oldValue)
    {
        if (type == ECONOMY_RESOURCE_TYPE.RESOURCE_VIP)
        {
            StartCoroutine(WaitForLittleTime());
            if (mSelfPlayer.GetVipLevel() >= 1)
            {
                RefrashDetail();
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.ROYAL_DIAMOND_PAGE);
            }
        }
    }

    //发包返回
    void RewardGetSuccess(int result, object obj)
    {
        if (result == 0)
        {
            Refresh_Vip_Info();
            DealWithLeftAndRight();
        }
    }

    IEnumerator WaitForLittleTime()
    {
        yield return new WaitForSeconds(0.3f);           
    }

    #endregion

    /// <summary>
    /// Hides the right button on the last page and the left button on page 0. For example with 11
    /// pages, page 10 hides only the right button.
    /// </summary>
    void DealWithLeftAndRight()
    {
        if(mPageNum==mVipNums-1)
        {
            mRight.gameObject.SetActive(false);
        }
        else
        {
            mRight.gameObject.SetActive(true);
        }
        if (mPageNum == 0)
        {
            mLeft.gameObject.SetActive(false);
        }
        else
        {
            mLeft.gameObject.SetActive(true);
        }

    }

    //收到首次充值通知
    void FirstRechargeNotice(int result, object data)
    {
        if(result == 0)
        {
            this.mSelfPlayer.SetFirstRecharge(1);
        }
        if (mSelfPlayer.GetFirstRecharge() != 0)
        {
            if(RootUIManager.Instance.GetIsPageOpen(SCREEN_TYPE.MAIN_UI))
            {
                GameObject goMain = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.MAIN_UI);
                if (goMain != null)
                {
                    MainUIScreen mainScreen = goMain.GetComponent<MainUIScreen>();
                    mainScreen.IsFirstRechargeEnabled();
                }
            }
            
        }
    }

}
