/*
 * Shows a modal tip with an optional title, then either one text line or a cost panel with a
 * resource icon, an amount and up to three item lines, plus an optional confirm callback. Callers
 * set it up through one of the Init overloads. InitSelf looks the widgets up once, on whichever of
 * Awake or Init runs first. A supplied callback is kept in voidDelegate and run from
 * LogicOnDisable. The cancel button and the mask clear it first, so a confirm close is the path
 * that runs it.
 */
using GameProtocol;
using Display;
using Battle2;
using ZoneRequests;
using Activities;
using GameConfig;
using UnityEngine;
using System.Collections.Generic;

[System.Reflection.Obfuscation(Exclude = true)]
/// <summary>
/// 通用提示界面
/// </summary>
public class CommonTipScreen : PopRegisteredInScreenType
{
    private GameObject mConfirmBtn;
    private GameObject mCancelBtn;
    QMUILabelExtend mTip;
    private GameObject mTitle_go;
    private GameObject mCostInfo_go;
    private GameObject mMask_go;

    //委托相关
    public delegate void VoidDelegate();
    /// <summary>
    /// Pending callback from Init. LogicOnDisable runs it once and clears it; CancelBtnClick clears
    /// it without running it.
    /// </summary>
    VoidDelegate voidDelegate;

    /// <summary>
    /// Guards InitSelf so the child lookups and click hookups happen once, whether Awake or an
    /// early Init call reaches it first.
    /// </summary>
    private bool mSelfInited = false;

    private void Awake()
    {
        if (!mSelfInited)
        {
            InitSelf();
        }
    }

    //初始化自己
    private void InitSelf()
    {
        if (!mSelfInited)
        {
            mSelfInited = true;

            // Every control is found under the content node except the mask, which is its sibling
            // and is reached through the content node's parent.
            Transform TrContent = this.transform.FindChild(ConstString.SCREEN_CONTENT);
            mConfirmBtn = TrContent.FindChild(ConstString.CONFIRM_BTN).gameObject;
            mCancelBtn = TrContent.FindChild(ConstString.CANCEL_BTN).gameObject;
            mTip = TrContent.FindChild(ConstString.TIP_TEXT).GetComponent<QMUILabelExtend>();
            mTitle_go = TrContent.FindChild(UIConstString.TITLE).gameObject;
            //无消耗资源标签，创建大型界面需要
            mCostInfo_go = TrContent.FindChild(ConstString.COST_INFO).gameObject;
            //蒙版
            mMask_go = TrContent.parent.FindChild(UIConstString.MASK).gameObject;

            UIEventListener.Get(mConfirmBtn).onClick = ConfirmBtnClick;
            UIEventListener.Get(mCancelBtn).onClick = CancelBtnClick;
            // Tapping the mask counts as cancel, so it also drops the pending callback.
            UIEventListener.Get(mMask_go).onClick = CancelBtnClick;
        }
    }

    protected override void LogicOnDisable()
    {
        base.LogicOnDisable();
        //调用委托方法
        if (voidDelegate != null)
        {
            voidDelegate();
            voidDelegate = null;
        }
    }

    protected override void LogicOnEnable()
    {
        EndLogic();
        base.LogicOnEnable();
    }

    public void Init(string title, string tip)
    {
        Init(title, tip, null);
    }

    public void Init(string title, string tip, VoidDelegate method)
    {
        // Wraps the single tip in a list and picks the no-cost layout with an amount of 0.
        List<string> tips = new List<string>();
        tips.Add(tip);
        Init(title, tips, ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_NONE, 0, method);
    }

    /// <summary>
    /// 初始化界面
    /// </summary>
    /// <param name="title">标题</param>
    /// <param name="tips">提示内容</param>
    /// <param name="method">确认关闭界面时调用的委托</param>
    public void Init(string title, List<string> tips, ECONOMY_RESOURCE_TYPE moneyType, int costAmount, VoidDelegate method)
    {
        // Init can be reached before Awake has run, so the widget lookup is forced here.
        if (!mSelfInited)
        {
            InitSelf();
        }

        //标题
        if (string.IsNullOrEmpty(title))
        {
            mTitle_go.SetActive(false);
        }
        else
        {
            mTitle_go.SetActive(true);
            mTitle_go.transform.FindChild(ConstString.TEXT).GetComponent<QMUILabelExtend>().SetText(title);
        }

        // With no cost type only tips[0] is shown and any further entries are ignored. A null or
        // empty list blanks the label.
        if (moneyType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_NONE)
        {
            mCostInfo_go.SetActive(false);

            if (tips != null && tips.Count > 0)
            {
                mTip.SetText(tips[0]);

            }
            else
            {
                mTip.SetText(string.Empty);
            }
        }
        else
        {
            mCostInfo_go.SetActive(true);
            UISprite resType = mCostInfo_go.transform.FindChild(ConstString.RES_TYPE).GetComponent<UISprite>();
            // Resource types without a branch here leave the icon sprite as it was.
            if (moneyType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_1)
            {
                resType.spriteName = ConstString.GLOD_ICON;
            }
            else if (moneyType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_2)
            {
                resType.spriteName = ConstString.POINTS_ICON;
            }
            else if (moneyType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_25)
            {
                resType.spriteName = ConstString.PK_POINTS;
            }
            else if (moneyType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_24)
            {
                resType.spriteName = ConstString.GUILD_CONTRIBUTE;
            }
            else if (moneyType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_31)
            {
                resType.spriteName = ConstString.PALACE_CONTRIBUTE;
            }
            else if (moneyType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_36)
            {
                resType.spriteName = ConstString.LEAGUE_HONOR;
            }
            else if (moneyType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_39)
            {
                resType.spriteName = ConstString.PET_POINT;
            }

            QMUILabelExtend resTypeAmount = mCostInfo_go.transform.FindChild(ConstString.COST_NUMBER).GetComponent<QMUILabelExtend>();
            // The amount is plain digits wrapped in the Tone23 color; for example 50 becomes the
            // colored text "50".
            string amountToStr = LocalizedText2.ApplyColor(costAmount.ToString(), ColorTag.Tone23);
            resTypeAmount.SetText(amountToStr);

            List<QMUILabelExtend> itemsTxtList;

            itemsTxtList = new List<QMUILabelExtend>
            {
                mCostInfo_go.transform.FindChild(ConstString.ITEM1).GetComponent<QMUILabelExtend>(),
                mCostInfo_go.transform.FindChild(ConstString.ITEM2).GetComponent<QMUILabelExtend>(),
                mCostInfo_go.transform.FindChild(ConstString.ITEM3).GetComponent<QMUILabelExtend>()
            };
            // Fills the three item labels from tips by position and blanks the rest. With two
            // tips, item1 and item2 get tips[0] and tips[1] and item3 is emptied.
            for (int i = 0; i < itemsTxtList.Count; i++)
            {
                if (i > tips.Count - 1)
                {
                    itemsTxtList[i].SetText(string.Empty);
                }
                else
                {
                    itemsTxtList[i].SetText(tips[i]);
                }
            }
        }

        // A callback makes this a two-button dialog: cancel is shown and confirm moves 100 units
        // left of the centred x = 0 used by the one-button layout.
        if (method != null)
        {
            mCancelBtn.SetActive(true);
            mConfirmBtn.transform.localPosition = new Vector3(-100, -104, 0);

            this.voidDelegate = method;
        }
        else
        {
            mCancelBtn.SetActive(false);
            mConfirmBtn.transform.localPosition = new Vector3(0, -104, 0);
        }
    }

    private void ConfirmBtnClick(GameObject go)
    {
        // Confirm leaves voidDelegate set, so LogicOnDisable runs it once this screen is turned
        // off.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_POP_PANEL, SCREEN_TYPE.NONE);
        OpenNeedOpenScreen();
    }

    private void CancelBtnClick(GameObject go)
    {
        // Dropped before closing so LogicOnDisable finds nothing to run.
        voidDelegate = null;
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_POP_PANEL, SCREEN_TYPE.NONE);
        OpenNeedOpenScreen();
    }
}
