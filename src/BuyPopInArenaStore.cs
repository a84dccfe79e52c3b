/*
 * Quantity picker for buying one arena store item with honour. Init records the goods ID, shows
 * the item-name tip, computes the largest quantity that can be bought and selects 1. The step
 * buttons then change the quantity, clamp it and recompute the cost. Confirm checks honour and
 * sends the buy request, which locks every button and the close action until OnRecBuyGoodsMsg
 * unlocks them and, on success, closes and resets the popup.
 */
using System.Reflection;
using UnityEngine;
using App.Smithy;
using Battle2;
using Display;
using ProgressRequests;

[Obfuscation(Exclude = true)]
public class BuyPopInArenaStore : PopScreenInArena
{
    private GameObject mMask_go;
    public QMUILabelExtend m_tipLabel;
    public QMUILabelExtend m_selectedAmountLabel;
    public QMUILabelExtend m_totalCostLabel;
    public GameObject m_addOneBtn;
    public GameObject m_minusOneBtn;
    public GameObject m_addNButton;
    public GameObject m_minusNButton;
    public GameObject m_confirmBtn;
    private int m_goodsID;
    private GameConfig.ArenaStoreConfig m_config;
    private int m_selectedAmount;
    private int m_totalCost;
    private int mMaxSelectedAmount;
    private int m_maxAmount;
    /// <summary>
    /// False while a buy request is pending; the amount buttons, confirm and close all check it.
    /// </summary>
    private bool m_btnCanClick = true;
    private int MAX_SELECT_AMOUNT_ONE_TIME = 999;
    /// <summary>
    /// Step size for the N buttons: 9 after each enable, and 10 once either add button has been
    /// clicked. Starting from 1, the first add-N gives 10 and the next gives 20.
    /// </summary>
    private int ADD_N_AMOUNT = 9;

    private GameConfig.ArenaStoreConfig GoodsConfig
    {
        get
        {
            // Looks the config up again on every read and caches it in m_config, which ShowTip
            // reads directly after this getter has run.
            m_config = QMConfigCenter.Instance.ArenaStoreCfgMgr.GetConfig(m_goodsID);
            return m_config;
        }
    }

    protected override void DoOnAwake()
    {
        mMask_go = transform.FindChild("Mask").gameObject;
        UIEventListener.Get(mMask_go).onClick = CloseBtnClick;

        SetDelegates();
    }

    private void SetDelegates()
    {
        UIEventListener.Get(m_confirmBtn).onClick = ConfirmBtnClick;
        UIEventListener.Get(m_addOneBtn).onClick = AddOneClick;
        UIEventListener.Get(m_minusOneBtn).onClick = MinusOneClick;
        UIEventListener.Get(m_addNButton).onClick = AddNClick;
        UIEventListener.Get(m_minusNButton).onClick = MinusNClick;
    }

    private void ConfirmBtnClick(GameObject go)
    {
        //如果进入某种状态不让买，就不允许操作
        if (!m_btnCanClick)
        {
            return;
        }
        // Compares honour with the cost already computed by the last amount change.
        if (!CheckHonourEnoughAndNotice())
        {
            return;
        }
        // Locks the popup before sending, so repeated clicks cannot send a second request.
        m_btnCanClick = false;
        PvpStoreBuyRequest.Send(m_goodsID, m_selectedAmount, 0);
    }

    private bool CheckHonourEnoughAndNotice()
    {
        int honour = GameContext.GetInstance().GetPlayerData().GetHonour();
        if (honour < m_totalCost)
        {
            NoticeManager.Instance.PopNotice(string.Empty, 13425, ColorTag.Tone1, NoticeStyle.DefaultParam);
            return false;
        }
        return true;
    }

    private void AddOneClick(GameObject go)
    {
        if (m_btnCanClick)
        {
            ADD_N_AMOUNT = 10;
            ChangeAmount(1);
        }
    }

    private void MinusOneClick(GameObject go)
    {
        if (m_btnCanClick)
            ChangeAmount(-1);
    }

    private void AddNClick(GameObject go)
    {
        if (m_btnCanClick)
        {
            ChangeAmount(ADD_N_AMOUNT);
            ADD_N_AMOUNT = 10;
        }
    }

    private void MinusNClick(GameObject go)
    {
        if (m_btnCanClick)
            ChangeAmount(-ADD_N_AMOUNT);
    }

    private void ChangeAmount(int amount)
    {
        ShowSelectedAmount(amount);
        ShowTotalCost();
    }

    private void ShowSelectedAmount(int amount)
    {
        // Clamps after adding. At or below zero the amount becomes 1, or 0 when the maximum is 0.
        // Above the maximum it becomes the maximum and a notice is shown: one text when the cap is
        // the fixed 999, another when holdings set it. For example, with a maximum of 25, an
        // amount of 20 plus 10 gives 25 and the notice.
        m_selectedAmount += amount;
        //处理选了负数，或者超过最大总量情况
        if (m_selectedAmount <= 0)
        {
            m_selectedAmount = Mathf.Min(1, m_maxAmount);
        }
        else if (m_selectedAmount > m_maxAmount)
        {
            m_selectedAmount = m_maxAmount;

            string noticeContent = string.Empty;
            if (m_maxAmount == MAX_SELECT_AMOUNT_ONE_TIME)
            {
                noticeContent = LocalizedText2.GetTextByIdColoredFormat(13617, ColorTag.Tone1, new object[]{ MAX_SELECT_AMOUNT_ONE_TIME.ToString() });
            }
            else
            {
                noticeContent = LocalizedText2.GetTextById(13618);
            }
            NoticeManager.Instance.PopNotice(string.Empty, noticeContent, ColorTag.Tone1, NoticeStyle.DefaultParam);
        }
        m_selectedAmountLabel.SetText(m_selectedAmount.ToString());
    }

    private void ShowTotalCost()
    {
        SetTotalCost();
        m_totalCostLabel.SetText(m_totalCost.ToString());
    }

    private void SetTotalCost()
    {
        // Cost is quantity times unit price; for example, 3 × 50 = 150 honour.
        m_totalCost = m_selectedAmount * GoodsConfig.iCostAmount;
    }

    public void Init(int goodsID)
    {
        m_goodsID = goodsID;
        ShowTip();
        SetMaxAmount();
        // The selected amount is 0 on first open and after a close, so adding 1 selects one unit
        // and shows its cost.
        ChangeAmount(1);
    }

    private void ShowTip()
    {
        ECONOMY_RESOURCE_TYPE resourceType = ConfigTypeConverter.ConvertResourceType(GoodsConfig.iItemType);
        string goodsColoredName = QMNGUITools.GetColoredName(resourceType, m_config.iItemID);
        string prefix = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13470) + " ";
        string ending = " " + QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13471);
        m_tipLabel.SetText(prefix + goodsColoredName + ending);
    }

    private void SetMaxAmount()
    {
        // The cap starts at 999 purchases. For gold and diamond goods it is lowered to the number
        // of whole bundles the player's held count of that resource covers.
        m_maxAmount = MAX_SELECT_AMOUNT_ONE_TIME;

        int maxSelectedItemAmount = m_maxAmount * GoodsConfig.iItemAmount;
        int actualSelectedItemAmount = MAX_SELECT_AMOUNT_ONE_TIME * GoodsConfig.iItemAmount;
        ECONOMY_RESOURCE_TYPE resourceType = ConfigTypeConverter.ConvertResourceType(GoodsConfig.iItemType);
        if (resourceType == ECONOMY_RESOURCE_TYPE.ME_GOLD ||
            resourceType == ECONOMY_RESOURCE_TYPE.ME_DIAMOND ||
            resourceType == ECONOMY_RESOURCE_TYPE.ME_REWARD_DIAMOND)
        {
            actualSelectedItemAmount = GameContext.GetInstance().GetPlayerData().CountByTypeAndId(resourceType, GoodsConfig.iItemID);
        }
        // Example: with bundles of 100 gold and 2550 gold held, min(99900, 2550) = 2550, so 25
        // purchases; integer division drops the remainder.
        maxSelectedItemAmount = Mathf.Min(maxSelectedItemAmount, actualSelectedItemAmount);
        m_maxAmount = maxSelectedItemAmount / GoodsConfig.iItemAmount;
    }

    protected override void DoOnCloseBtnClick()
    {
        // Closing is ignored while a purchase is pending.
        if(!m_btnCanClick)
        {
            return;
        }

        base.DoOnCloseBtnClick();
        m_goodsID = 0;
        m_config = null;
        m_selectedAmount = 0;
        m_selectedAmountLabel.SetText(string.Empty);
        m_totalCost = 0;
        m_totalCostLabel.SetText(string.Empty);
        m_tipLabel.SetText(string.Empty);
        m_btnCanClick = true;
        this.gameObject.SetActive(false);
    }

    public void OnRecBuyGoodsMsg(int result, object res)
    {
        // Unlocks before closing, because DoOnCloseBtnClick returns early while locked. A non-zero
        // result leaves the popup open with the same selection.
        m_btnCanClick = true;
        if (0 == result)
        {
            DoOnCloseBtnClick();
        }
    }
    protected override void OnEnable()
    {
        base.OnEnable();
        ADD_N_AMOUNT = 9;
    }
}
