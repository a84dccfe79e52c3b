/*
 * Main market screen. It shows currency counts, a countdown for open time or auto refresh, a VIP
 * tip for forever stay, the refresh cost, and a scrollable table of goods laid out two per row
 * group. Show rebuilds everything from BlackMarketState: it resets the scroll, grows the table
 * with clones of the group template, hides spare groups and hands each group a pair of slot ids
 * and configs. Show runs on enable, on a successful refresh response and on every market notify.
 * Buy responses only update the currency labels, because cells update their own sold-out tags.
 */
using Strings;
using GameConfig;
using GameProtocol;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Display;
using Activities;
using Battle2;
using App.Smithy;
using ZoneRequests;

[Obfuscation(Exclude = true)]
public class BlackMarketScreen:PopRegisteredInScreenType
{
    QMUILabelExtend mRestDiamond_label;

    QMUILabelExtend mRestJade_label;
    QMUILabelExtend mForeverOpenTip_label;
    QMUILabelExtend mRestStayTime_label;

    QMUILabelExtend mRestEquipJade_label;


    GameObject mCloseBtn;
    GameObject mSmithyBtn;
    GameObject mRefreshBtn;

    /// <summary>
    /// Template cloned whenever the table has fewer row groups than needed.
    /// </summary>
    GameObject mItemsGroupDemo_go;
    UITable mTable;
    UIPanel mPanel;
    /// <summary>
    /// Panel position and clip are captured once in InitSelf so every Show can scroll back to the
    /// start.
    /// </summary>
    Vector3 mOriginPanelPos;
    Vector4 mOriginPanelClip;

    bool mSelfInited;
    List<GameObject> mItems_gameObjects;
    GameObject mDragBox;


    void Awake()
	{        
        if(!mSelfInited)
        {
            InitSelf();
        }
	}

    void InitSelf()
    {
        if (!mSelfInited)
        {
            mSelfInited = true;

            Transform moneyNumber_tf= transform.FindChild(UIName.mMoneyNumber);
            mRestDiamond_label = moneyNumber_tf.FindChild(UIName.mRestDiamond).GetComponent<QMUILabelExtend>();
            mRestJade_label = moneyNumber_tf.FindChild(UIName.mRestJade).GetComponent<QMUILabelExtend>();
            mForeverOpenTip_label = moneyNumber_tf.FindChild(UIName.mForeverOpenTip).GetComponent<QMUILabelExtend>();
            mRestStayTime_label = moneyNumber_tf.FindChild(UIName.mRestStayTime).GetComponent<QMUILabelExtend>();
            mRestEquipJade_label = moneyNumber_tf.FindChild(UIName.mRestEquipJade).GetComponent<QMUILabelExtend>();

            Transform btns_tf = moneyNumber_tf.FindChild(UIName.mBtns);
            mCloseBtn = btns_tf.FindChild(UIName.mCloseBtn).gameObject;
            mSmithyBtn = btns_tf.FindChild(UIName.mSmithy).gameObject;
            mRefreshBtn = btns_tf.FindChild(UIName.mRefreshBtn).gameObject;

            Transform goods_ER_tf = moneyNumber_tf.FindChild(UIName.mGoodsRoot);
            mItemsGroupDemo_go = goods_ER_tf.FindChild(UIName.mItemsGroupDemo).gameObject;
            mPanel = goods_ER_tf.FindChild(UIName.mScrollView).GetComponent<UIPanel>();
            mTable = mPanel.transform.FindChild(UIName.mGrid).GetComponent<UITable>();
            
            mDragBox = goods_ER_tf.FindChild(UIName.mBg2).gameObject;

            UIEventListener.Get(mCloseBtn).onClick = CloseBtnClick;
            UIEventListener.Get(mSmithyBtn).onClick = SmithyBtnClick;
            UIEventListener.Get(mRefreshBtn).onClick = RefreshBtnClick;

            mOriginPanelPos = mPanel.transform.localPosition;
            mOriginPanelClip = mPanel.clipRange;

            // The VIP requirement label is filled once here. The forever-open tip in Show builds
            // its own text from the same config value.
            int temp = QMConfigCenter.Instance.BlackMarketBasicConfigMgr.Config.iForeverStayNeedVIP;
            moneyNumber_tf.FindChild(UIName.mForeverOpenNeedVIP).GetComponent<QMUILabelExtend>().SetText(DataConfigTool.News660 + temp.ToString());
        }
    }

	protected override void LogicOnEnable()
	{
        EndLogic();

        base.LogicOnEnable();

        // The three callbacks exist only between LogicOnEnable and LogicOnDisable, so a hidden
        // screen does not redraw on responses.
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.Zone_RefreshBlackMarket_Response, OnRecRefreshGoodsMsg);
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.Zone_BuyBlackMarket_Response, OnRecBuyGoodsMsg);
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.Zone_BlackMarketNotify, OnRecBlackMarketNotifyMsg);

        Show();
	}

	protected override void LogicOnDisable()
	{
        base.LogicOnDisable();

        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.Zone_RefreshBlackMarket_Response, OnRecRefreshGoodsMsg);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.Zone_BuyBlackMarket_Response, OnRecBuyGoodsMsg);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.Zone_BlackMarketNotify, OnRecBlackMarketNotifyMsg);
    }

    void Update()
    {
        // Runs every frame. Without forever stay, it inserts the formatted remaining open time
        // into text 29203, or shows fixed text once the time reaches zero or less. With forever
        // stay, it counts down to the next auto refresh instead.
        if(!BlackMarketState.IsForeverStayUnlocked())
        {
            int temp_lastSecondTime = BlackMarketState.GetRemainingOpenTime();
            if (temp_lastSecondTime > 0)
            {
                string temp_timeStr = LocalizedText2.ApplyColor(GameUtility.FormatHoursMinutesSeconds(temp_lastSecondTime), ColorTag.Tone9);
                string temp_full = LocalizedText2.GetTextByIdColoredFormat(29203, ColorTag.Tone1, new object[] { temp_timeStr });
                mRestStayTime_label.SetText(temp_full);
            }
            else
            {
                mRestStayTime_label.SetText(29204);
            }

        }
        else
        {
            string temp_timeStr = LocalizedText2.ApplyColor(GameUtility.FormatHoursMinutesSeconds(BlackMarketState.GetSecondsUntilAutoRefresh()), ColorTag.Tone9);
            string temp_full = LocalizedText2.GetTextByIdColoredFormat(29206, ColorTag.Tone1, new object[] { temp_timeStr });
            mRestStayTime_label.SetText(temp_full);
        }
    }

    void Show()
    {
        if (!mSelfInited)
        {
            InitSelf();
        }


        // The tip shows only while forever stay is locked. The text is built only if the label is
        // really visible.
        mForeverOpenTip_label.gameObject.SetActive(!BlackMarketState.IsForeverStayUnlocked());
        if(mForeverOpenTip_label.gameObject.activeInHierarchy)
        {
            string temp = DataConfigTool.News660 + QMConfigCenter.Instance.BlackMarketBasicConfigMgr.Config.iForeverStayNeedVIP;
            temp = LocalizedText2.ApplyColor(temp, ColorTag.Tone9);
            temp += LocalizedText2.GetTextById(29207);
            mForeverOpenTip_label.SetText(temp);
        }

        // Removing any running SpringPanel stops it from moving the panel after the position and
        // clip reset below.
        SpringPanel mPanel_SpringPanel = mPanel.GetComponent<SpringPanel>();
        if(mPanel_SpringPanel!=null)
        {
            Destroy(mPanel_SpringPanel);
        }

        mPanel.transform.localPosition = mOriginPanelPos;
        mPanel.clipRange = mOriginPanelClip;
        

        List<BlackMarketGoodsConfig> temp_list = BlackMarketState.GetCurrentGoods();

        // Dragging and soft clipping are used only for more than 8 goods, which is more than four
        // rows. Eight or fewer are shown without scrolling or clipping.
        mPanel.GetComponent<UIDragablePanelExtend>().enabled = temp_list.Count > 8;
        if (mPanel.GetComponent<UIDragablePanelExtend>().enabled)
        {
            mPanel.clipping = UIDrawCall.Clipping.SoftClip;
        }
        else
        {
            mPanel.clipping = UIDrawCall.Clipping.None;
        }


        if (temp_list!=null)
        {
            // Row groups needed is the goods count divided by 2, rounded up: 7 goods give 4
            // groups, and 8 goods also give 4.
            int tempGroupNumber =  temp_list.Count % 2 == 0 ? temp_list.Count / 2 : temp_list.Count / 2 + 1;
            int tempChildCount = mTable.transform.childCount;
            // The table only grows. Surplus groups from earlier calls stay as children and are
            // hidden below, so groups are reused across Show calls.
            int subtract = tempGroupNumber - tempChildCount;

            //每两个放进收缩单元
            if (subtract > 0)
            {
                for (int i = 0; i < subtract; i++)
                {
                    GameObject temp = UnityMiddleWare.InstantiateGameObject(mItemsGroupDemo_go);
                    // Clones are placed at the local origin with unit scale, and their final
                    // position comes from UITable.Reposition.
                    temp.transform.parent = mTable.transform;
                    temp.transform.localPosition = Vector3.zero;
                    temp.transform.localScale = Vector3.one;
                }
            }

            List<GameObject> temp_item = new List<GameObject>();
            for (int i = 0; i < mTable.transform.childCount; i++)
            {
                GameObject temp_groupGo = mTable.transform.GetChild(i).gameObject;

                // temp_item collects the active groups in child order, so group index i/2 lines up
                // with goods index i.
                temp_groupGo.SetActive(i< tempGroupNumber);
                if(temp_groupGo.activeInHierarchy)
                {
                    temp_item.Add(temp_groupGo);
                }
            }

            for (int i = 0; i < temp_list.Count; i++)
            {
                // Each even index starts a pair, and slot ids are list positions. With 5 goods,
                // the groups get [0,1], [2,3] and [4], and the last group hides its second cell.
                if(i%2==0)
                {
                    List<int> temp_slotIds = new List<int>();
                    List<BlackMarketGoodsConfig> temp_goodsInfo = new List<BlackMarketGoodsConfig>();
                    temp_slotIds.Add(i);
                    temp_goodsInfo.Add(temp_list[i]);

                    if(i+1<temp_list.Count)
                    {
                        temp_slotIds.Add(i + 1);
                        temp_goodsInfo.Add(temp_list[i + 1]);
                    }

                    temp_item[i / 2].GetComponent<BlackMarketItemsGroup>().Init(temp_slotIds, temp_goodsInfo);
                }
          
            }

            // Relayout is needed after groups were activated, deactivated or added.
            mTable.Reposition();
        }

        ShowRestMoney();

        // Value1 is the currency of the refresh cost and Value2 is the amount.
        TupleClass<ECONOMY_RESOURCE_TYPE, int> tempRefreshInfo = BlackMarketState.GetRefreshCost();
        mRefreshBtn.transform.FindChild(UIName.mRefreshMoney).GetComponent<QMUILabelExtend>().SetText(tempRefreshInfo.Value2.ToString());

        UISprite tempSprite =  mRefreshBtn.transform.FindChild(UIName.mRefreshMoneyIcon).GetComponent<UISprite>();

        string tempSpriteName = string.Empty;
        // An unknown currency logs an error and leaves the sprite name empty.
        switch (tempRefreshInfo.Value1)
        {
            case ECONOMY_RESOURCE_TYPE.RESOURCE_DIAMOND:
                tempSpriteName = UIName.CN_Icon04_zuanshi_HuangSe;
                break;
            case ECONOMY_RESOURCE_TYPE.RESOURCE_GOLD:
                tempSpriteName = UIName.CN_icon01_JinBi;
                break;
            case ECONOMY_RESOURCE_TYPE.RESOURCE_JADE:
                tempSpriteName = UIName.CN_icon01_bijiou;
                break;
            case ECONOMY_RESOURCE_TYPE.RESOURCE_EQUIPMENT_JADE:
                tempSpriteName = UIName.CN_Icon02_mijade;
                break;
            default:
                UnityMiddleWare.LogError(DataConfigTool.News657 + tempRefreshInfo.Value1);
                break;
        }
        tempSprite.spriteName = tempSpriteName;
    }

    void ShowRestMoney()
    {
        mRestDiamond_label.SetText(GameContext.GetInstance().GetPlayerHelper().GetDiamond().ToString());
        mRestJade_label.SetText(GameContext.GetInstance().GetPlayerHelper().GetJade().ToString());
        mRestEquipJade_label.SetText(GameContext.GetInstance().GetPlayerHelper().GetEquipJade().ToString());
    }

    void CloseBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.BLACKMARKET, SCREEN_TYPE.MAX_SCREEN_TYPE);
    }

    void SmithyBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.MAX_SCREEN_TYPE, SCREEN_TYPE.ECONOMY_INSTANCE);
        GameObject temp_go = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.ECONOMY_INSTANCE);
        SmithyScreen temp_screen = temp_go.GetComponent<SmithyScreen>();
        temp_screen.SetNeedOpenScreenWhenDisable(SCREEN_TYPE.BLACKMARKET);
    }

    void RefreshBtnClick(GameObject go)
    {
        // Refresh needs forever stay or some open time left. Otherwise only a notice is shown.
        if(BlackMarketState.IsForeverStayUnlocked() || BlackMarketState.GetRemainingOpenTime()>0)
        {
            bool isEnough = false;

            TupleClass<ECONOMY_RESOURCE_TYPE, int> tempRefreshInfo = BlackMarketState.GetRefreshCost();
            int temp_needNumber = tempRefreshInfo.Value2;
            // An unknown currency logs and leaves isEnough false, which leads to the generic
            // notice branch below.
            switch (tempRefreshInfo.Value1)
            {
                case ECONOMY_RESOURCE_TYPE.RESOURCE_DIAMOND:
                    isEnough = GameContext.GetInstance().GetPlayerHelper().GetDiamond() >= temp_needNumber;
                    break;
                case ECONOMY_RESOURCE_TYPE.RESOURCE_GOLD:
                    isEnough = GameContext.GetInstance().GetPlayerHelper().GetGold() >= temp_needNumber;
                    break;
                case ECONOMY_RESOURCE_TYPE.RESOURCE_JADE:
                    isEnough = GameContext.GetInstance().GetPlayerHelper().GetJade() >= temp_needNumber;
                    break;
                case ECONOMY_RESOURCE_TYPE.RESOURCE_EQUIPMENT_JADE:
                    isEnough = GameContext.GetInstance().GetPlayerHelper().GetEquipJade() >= temp_needNumber;
                    break;
                default:
                    UnityMiddleWare.LogError(DataConfigTool.News657 + tempRefreshInfo.Value1);
                    break;
            }


            if (isEnough)
            {
                // Nothing is deducted locally. The screen redraws when OnRecRefreshGoodsMsg
                // reports success.
                UpdateBlackMarketRequest.Send();
            }
            else
            {
                // A shortage is routed by currency: gold opens recharge, jade and equipment jade
                // open the function prompt with different targets, and diamond or any other
                // currency only shows a notice.
                if (tempRefreshInfo.Value1 == ECONOMY_RESOURCE_TYPE.RESOURCE_GOLD)
                {
                    RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.MAX_SCREEN_TYPE, SCREEN_TYPE.RECHARGE);

                }
                else if (tempRefreshInfo.Value1 == ECONOMY_RESOURCE_TYPE.RESOURCE_JADE)
                {
                    RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.MAX_SCREEN_TYPE, SCREEN_TYPE.FUNCTIONOPEN);
                    GameObject temp_go = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.FUNCTIONOPEN);
                    PromptTowardFunctionScreen temp = temp_go.GetComponent<PromptTowardFunctionScreen>();
                    temp.Init(QMModuleType.QMModuleType_SteriousStore, PromptTarget.SHOP_DIANQUAN);
                }
                else if (tempRefreshInfo.Value1 == ECONOMY_RESOURCE_TYPE.RESOURCE_EQUIPMENT_JADE)
                {
                    RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.MAX_SCREEN_TYPE, SCREEN_TYPE.FUNCTIONOPEN);
                    GameObject temp_go = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.FUNCTIONOPEN);
                    PromptTowardFunctionScreen temp = temp_go.GetComponent<PromptTowardFunctionScreen>();
                    temp.Init(QMModuleType.QMModuleType_SteriousStore, PromptTarget.SHOP_ZS);
                }
                else
                {
                    NoticeManager.Instance.PopNotice(string.Empty, LocalizedText2.GetTextById(202052), ColorTag.Tone1, NoticeStyle.DefaultParam);
                }
            }

        }
        else
        {
            NoticeManager.Instance.PopNotice(string.Empty, 29204, ColorTag.Tone1, NoticeStyle.DefaultParam);
        }

    }

    void OnRecRefreshGoodsMsg(int result,object res)
    {
        if(result==(int)ErrorID.ERR_SUCCESS)
        {
            // A successful refresh redraws the whole screen and then pops a notice. A failed
            // refresh changes nothing.
            Show();

            NoticeManager.Instance.PopNotice(string.Empty, 13215, ColorTag.Tone1, NoticeStyle.DefaultParam);
        }
    }

    void OnRecBuyGoodsMsg(int result, object res)
    {
        if (result == (int)ErrorID.ERR_SUCCESS)
        {
            // Only the currency labels change here. Each enabled cell handles the same message to
            // update its own sold-out tag.
            ShowRestMoney();
        }
    }

    void OnRecBlackMarketNotifyMsg(int result, object res)
    {
        // The result code is not checked, so every notify triggers a full redraw.
        Show();
    }

}
