/*
 * Confirmation popup for a purchase tied to a bag type. LogicOnEnable wires the buy, cancel and
 * close buttons and sets the title. InitDetail, called with the bag type, currency, price and
 * count, stores the type and price and fills the currency icon and labels. Cancel and close both
 * switch back to the bag screen and then call OpenNeedOpenScreen.
 */
using UnityEngine;
using GameConfig;
using Display;

[System.Reflection.Obfuscation(Exclude = true)]
public class BuyAffirmScreen : PopRegisteredInScreenType
{
    GameConfig.enResourceType m_moneyType;
    int m_moneyCount;
    QMBagType mToBuyBagType = QMBagType.BAG_TYPE_CAT;
    protected override void LogicOnEnable()
	{
		UIEventListener.Get(transform.FindChild("Button_Buy").gameObject).onClick = OnAffirmBtnClick;
        UIEventListener.Get(transform.FindChild("Button_Cancel").gameObject).onClick = OnCancelBtnClick;
        UIEventListener.Get(transform.FindChild("CloseButton").gameObject).onClick = OnCancelBtnClick;
        transform.FindChild("Label_Title").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15113, ColorTag.DefaultNoticeText));

        EndLogic();
    }
    
	protected override void LogicOnDisable()
	{
	}

    public void InitDetail(QMBagType buyType,enResourceType moneyType,int money,int count)
    {
        mToBuyBagType = buyType;
        m_moneyType = moneyType;
        m_moneyCount=money;
        UISprite uiSprite = transform.FindChild("Label_Money_Icon").GetComponent<UISprite>();
        // Any currency other than DIAMOND shows the gold icon.
        uiSprite.spriteName = moneyType == enResourceType.DIAMOND ? QMResPath.UIBUTTON_CURRENCY_DIAMOND : QMResPath.UIBUTTON_CURRENCY_GOLD;
        transform.FindChild("Label_Money_Num").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(money.ToString(), ColorTag.Tone9));
        transform.FindChild("Label_Describe").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15114, ColorTag.DefaultNoticeText));
        transform.FindChild("Label_Count").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(count.ToString(), ColorTag.Tone23));
        transform.FindChild("Label_Right").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15115, ColorTag.DefaultNoticeText)+ new LocalizedText2(QMLanguageTools.GetGameSystemName(QMFUN_CUSTOM_DIALOGUE.QMFUN_M_BAG), ColorTag.DefaultNoticeText));
        // Repositions the table after all labels are set, so the layout follows the new label
        // sizes.
        transform.FindChild("Table").GetComponent<UITable>().Reposition();
    }

	private void OnAffirmBtnClick(GameObject go)
    {
    }

    private void OnCancelBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.BAG_SCREEN, SCREEN_TYPE.SCREEN_TYPE_NULL);
        OpenNeedOpenScreen();
    }
}
