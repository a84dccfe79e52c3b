/*
 * Shows a single store item for purchase. On Awake it fills fixed labels and wires the confirm and
 * cancel buttons. SetGoodsID loads the config, computes the purchase limit, resets the amount to 1
 * and fills in the name, description, icon and VIP tip. Every amount change recomputes the price
 * and refreshes its label, and confirm clicks are throttled before they reach the base purchase
 * logic.
 */
using UnityEngine;
using GameConfig;
using System.Reflection;
using Display;

[Obfuscation(Exclude = true)]
public class BuyGoodsPopPackage : BuyGoodsPopBasic 
{
    public QMUILabelExtend m_name;
    public QMUILabelExtend m_introduction;
    public QMUILabelExtend m_tip;
    public QMUILabelExtend m_price;
    public GameObject m_confirmBtn;
    public GameObject m_cancelBtn;

    public QuaAndIconAttach m_quaAndIcon;


    private float m_lastConfirmClickTime;//上次点击确认购买的时间

	private void Awake ()
	{
        ShowTextFromConfig();

        UIEventListener.Get(m_confirmBtn).onClick = ConfirmClick;
        UIEventListener.Get(m_cancelBtn).onClick = CancelClick;
    }

    private void ShowTextFromConfig()
    {
        transform.FindChild("TipWan/TipWan").GetComponent<QMUILabelExtend>().SetText(15001);
        transform.FindChild("TipWan/TipWanText").GetComponent<QMUILabelExtend>().SetText(15135);
    }

    override public void SetGoodsID(int id)
    {
        base.SetGoodsID(id);

        // Runs after base.SetGoodsID because both this call and SetStaticInfo read m_config. The
        // reset then sets the amount to 1 and, through the override, shows the price for that
        // amount.
        SetMaxBuyAmount();
        ChangeAmount(-100000000);
       

        SetStaticInfo();
    }

    protected override void ChangeAmount(int n)
    {
        base.ChangeAmount(n);

		ChangePrice();

		SetPriceLabel();
	}

    private void SetStaticInfo()
    {
        PropConfig propConfig = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(m_config.iActualItemID);

        m_quaAndIcon.Init(ECONOMY_RESOURCE_TYPE.ERT_ITEM, m_config.iActualItemID, QuaAndIconAttach.CheckType.NOT_NEED_CHECK);

        string name = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(propConfig.NameId);
        string describe = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(propConfig.DescribeId);
        ITEM_QUALITY quality = propConfig.Quality;
        // Equipment names use the colour of the upgraded quality rather than the base quality.
        if (propConfig.Type == PROP_TYPE.PT_EQUIP)
        {
            quality = GameUtility.GetUpgradedQuality(quality);
        }
        ColorTag color = QMNGUITools.GetFontColorByQuality(quality);
        m_name.SetText(LocalizedText2.ApplyColor(name, color));
		m_introduction.SetText(describe);

        string vipPrefix = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(15114);
        string vipLevel = QMUIStaticString.YELLOW + m_config.iNeededVIPLevel.ToString();
        vipLevel = LocalizedText2.ApplyColor(vipLevel, color);
        string vipSuffix = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(15413);
        m_tip.SetText(vipPrefix + vipLevel + vipSuffix);
    }

    private void SetPriceLabel()
    {
        m_price.SetText(m_currentPrice.ToString());
    } 

	override protected void ConfirmClick(GameObject go)
	{
        if (IfCanClickConfirm())
        {
            base.ConfirmClick(go);
        }
    }

    private bool IfCanClickConfirm()
    {
        // The timestamp advances only on accepted clicks. Since it starts at 0, clicks in the
        // first two seconds of game time are also refused.
        if (Time.time - m_lastConfirmClickTime > 2)//两秒内不能重复点击确定购买
        {
            m_lastConfirmClickTime = Time.time;
            return true;
        }
        return false;
    } 
}
