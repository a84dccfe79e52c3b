/*
 * Drives a buy-quantity popup. It wires the plus, minus, confirm and cancel buttons plus one extra
 * cancel target, and fills the introduction and limit tip for the goods passed to SetGoodsID.
 * After every amount change it recalculates the price and redraws the amount and price labels. The
 * amount, price and config come from the base class; this subclass adds a 0.5 second guard against
 * repeated confirm clicks.
 */
using GameConfig;
using UnityEngine;
using Display;
using Strings;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class BuyGoodsPop : BuyGoodsPopBasic
{
    public GameObject m_addOneBtn;
    public GameObject m_minusOneBtn;
    public GameObject m_addNBtn;
    public GameObject m_minusNBtn;
    public GameObject m_confirmBtn;
    public GameObject m_cancelBtn;

	/// <summary>
	/// 限购物品提示
	/// </summary>
	public GameObject m_limitTip;

    public QMUILabelExtend m_introduction;
    public QMUILabelExtend m_amount;
    public QMUILabelExtend m_price;

    /// <summary>
    /// Step for the N buttons: it is 9 each time the popup is enabled and 10 after any add-one or
    /// add-N click. So the first add-N on a fresh popup adds 9 and later ones add 10, and minus-N
    /// subtracts whichever value is current.
    /// </summary>
    private int ADD_N_AMOUNT = 9;

    void Awake()
    {
        ShowTextFromConfig();

        UIEventListener.Get(m_addOneBtn).onClick = AddOneClick;
        UIEventListener.Get(m_minusOneBtn).onClick = MinusOneClick;
        UIEventListener.Get(m_addNBtn).onClick = AddNClick;
        UIEventListener.Get(m_minusNBtn).onClick = MinusNClick;
        UIEventListener.Get(m_confirmBtn).onClick = ConfirmClick;
        UIEventListener.Get(m_cancelBtn).onClick = CancelClick;
        UIEventListener.Get(transform.FindChild(EncodedStringCache.jF()).gameObject).onClick = CancelClick;
    }

    void ShowTextFromConfig()
    {
        transform.FindChild(EncodedStringCache.OH()).GetComponent<QMUILabelExtend>().SetText(15410);
        transform.FindChild(EncodedStringCache.aqr()).GetComponent<QMUILabelExtend>().SetText(15411);

        transform.FindChild(EncodedStringCache.Oh()).GetComponent<QMUILabelExtend>().SetText(15001);
        transform.FindChild(EncodedStringCache.OI()).GetComponent<QMUILabelExtend>().SetText(15135);
    }

    public override void SetGoodsID(int id)
    {
        base.SetGoodsID(id);

		SetTipState();

        SetIntroductuon();
        SetMaxBuyAmount();


        //产生一个极小的数，设置购买数量库选项的时候也可以使用同样的机制
        ChangeAmount(-100000000);

		SetTipState();
    }


    void SetIntroductuon()
    {
        // Only goods type 210 writes an introduction; other types leave the label's previous text
        // in place.
        if (m_config.iGoodsType == 210)//物品
        {
            SetPropIntroduction();
        }
    }

    void SetPropIntroduction()
    {
        PropConfig config = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(m_config.iActualItemID);

        LocalizedText2 prix = new LocalizedText2(202155, ColorTag.Tone1);
        ITEM_QUALITY itemQ = config.Quality;
        ColorTag color = QMNGUITools.GetFontColorByQuality(itemQ);
        LocalizedText2 nameP = new LocalizedText2(m_config.iGoodsName, color);
        LocalizedText2 endPix = new LocalizedText2(202156);
        // Joins the prefix text, the goods name coloured by the item's quality and the suffix text
        // into one label.
        m_introduction.SetText(prix + nameP + endPix);
    }

    void SetTipState()
    {
        // The limit tip is shown only when the config has price areas.
        if (m_config.iPriceAreasCount == 0)
        {
            m_limitTip.SetActive(false);
        }
        else
        {
            m_limitTip.SetActive(true);
        }
    }

    void AddOneClick(GameObject go)
    {
        ADD_N_AMOUNT = 10;
        ChangeAmount(1);
    }

    void MinusOneClick(GameObject go)
    {
        ChangeAmount(-1);
    }

    void AddNClick(GameObject go)
    {
        ChangeAmount(ADD_N_AMOUNT);
        ADD_N_AMOUNT = 10;
    }

    void MinusNClick(GameObject go)
    {
        ChangeAmount(-ADD_N_AMOUNT);
    }

    protected override void ChangeAmount(int n)
    {
        base.ChangeAmount(n);

        ChangePrice();
        SetAmountLabel();
        SetPriceLabel();
    }

    void SetAmountLabel()
    {
        m_amount.SetText(new LocalizedText2(m_currentAmount.ToString(), ColorTag.Tone1));
    }


    void SetPriceLabel()
    {
        m_price.SetText(new LocalizedText2(m_currentPrice.ToString()));
    }

    float m_lastConfirmClickTime;
    protected override void ConfirmClick(GameObject go)
    {
        if (IfCanClickConfirm())
        {
            base.ConfirmClick(go);
        }
    }

    private bool IfCanClickConfirm()
    {
        // Confirm passes only when more than 0.5 seconds have passed since the last accepted
        // click. Rejected clicks do not move the timestamp, so steady rapid clicking still gets
        // through about every half second.
        if (Time.time - m_lastConfirmClickTime > 0.5f)//避免过快点击
        {
            m_lastConfirmClickTime = Time.time;
            return true;
        }
        return false;
    }

    void OnEnable()
    {
        ADD_N_AMOUNT = 9;
    }
}
