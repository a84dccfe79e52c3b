/*
 * Popup for selling part of one item stack. InitDetail fills the icon, name, stock, unit price and
 * buttons from an ItemBase. A stepper picks a count between 1 and the item's ItemCount(), and the
 * sell button sends one SellSingleItem request for that slot and count. SellSuccess handles the
 * sell reply: on result 0 it pops a notice with the total earned and plays audio. LogicOnEnable
 * wires only the close button, so InitDetail must be called with a non-null item before the other
 * buttons do anything.
 */
using System.Collections.Generic;
using UnityEngine;
using ClientServerCommon;
using GameConfig;
using GameProtocol;
using Traps;
using Display;
using Game.Requests;
using Buffs;
using A;

[System.Reflection.Obfuscation(Exclude = true)]
public class EquipAffirmSellDetail : BaseUI
{
    ItemBase m_info;
    /// <summary>
    /// Unit price; every total shown is m_price times sellEquipCount.
    /// </summary>
    int m_price;//单价
    /// <summary>
    /// Count to sell, kept between 1 and the item's ItemCount() by the cut and plus buttons.
    /// </summary>
    int sellEquipCount = 1;
	protected override void LogicOnEnable()
	{
        UIEventListener.Get(transform.FindChild("CloseButton").gameObject).onClick = OnCloseClick;
        EndLogic();
    }

	protected override void LogicOnDisable()
	{
	}
    
    public void InitDetail(ItemBase info)
    {
        m_info = info;
        // A null item leaves the popup unfilled and registers no sell callback.
        if (m_info != null)
        {
            // The sell reply callback is added here, on each call with a non-null item, not in
            // LogicOnEnable.
            HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.ID_GC_SELL_ITEM_RET, new ProtocolHandlerBase.ProtocolDelegate(SellSuccess));
            QMUITextureLoader tl = transform.FindChild("Item_Icon").GetComponent<QMUITextureLoader>();
            tl.StartLoad(ResourceType.TextureAlpha, m_info.ItemName());
            UISprite uiSprite = transform.FindChild("Item_Bg").GetComponent<UISprite>();
            QMNGUITools.SetItemQuality(uiSprite, m_info.GetQuality());
            ColorTag mQMTextColor = QMNGUITools.GetFontColorByQuality(m_info.GetQuality());
            Transform topPanel = transform.FindChild("Label_Top");
            QMUILabelExtend nameLabel = topPanel.FindChild("Label_Equip_Name").GetComponent<QMUILabelExtend>();
            // Text color and outline color both come from the item's quality.
            nameLabel.SetText(new LocalizedText2(m_info.GetMaxStack(), mQMTextColor));
            nameLabel.effectColor = QMNGUITools.GetEquipQualityEffectColor(m_info.GetQuality());
            QMUILabelExtend numLabel = topPanel.FindChild("Label_Equip_Num").GetComponent<QMUILabelExtend>();
            numLabel.SetText(new LocalizedText2(15107, ColorTag.DefaultNoticeText) + new LocalizedText2(m_info.ItemCount().ToString(), ColorTag.Tone23) + new LocalizedText2(15108, ColorTag.DefaultNoticeText));
            Transform downPanel = transform.FindChild("Label_Down");
            QMUILabelExtend warrantLabel = downPanel.FindChild("Label_Warrant").GetComponent<QMUILabelExtend>();
            warrantLabel.SetText(new LocalizedText2(15103, ColorTag.DefaultNoticeText));
            UISprite priceIcon = downPanel.FindChild("Label_Price_Icon").GetComponent<UISprite>();
            priceIcon.spriteName = m_info.GetResourceType() == enResourceType.DIAMOND ? QMResPath.UIBUTTON_CURRENCY_DIAMOND : QMResPath.UIBUTTON_CURRENCY_GOLD;
            QMUILabelExtend priceLabel = downPanel.FindChild("Label_Price_Num").GetComponent<QMUILabelExtend>();
            // Unit price is GetCategory(), plus ItemType for a NormalEquipment; for example, 30
            // and 5 give 35.
            if (m_info is NormalEquipment)
            {
                m_price = m_info.GetCategory()+ ((IntroBehaviours.EquipmentBase)m_info).ItemType;
            }
            else
            {
                m_price = m_info.GetCategory();
            }
            priceLabel.SetText(new LocalizedText2(m_price.ToString(), ColorTag.Tone9));
            QMUILabelExtend countLabel = downPanel.FindChild("Label_count").GetComponent<QMUILabelExtend>();
            countLabel.SetText(new LocalizedText2(15105, ColorTag.DefaultNoticeText));
            UISprite countIcon = downPanel.FindChild("Label_count_Icon").GetComponent<UISprite>();
            countIcon.spriteName = m_info.GetResourceType() == enResourceType.DIAMOND ? QMResPath.UIBUTTON_CURRENCY_DIAMOND : QMResPath.UIBUTTON_CURRENCY_GOLD;
            QMUILabelExtend describeLabel = transform.FindChild("Label_Describe_Down").GetComponent<QMUILabelExtend>();
            describeLabel.SetText(new LocalizedText2(15099, ColorTag.DefaultNoticeText));
            QMUILabelExtend countDescribeLabel = downPanel.FindChild("Label_Count_Describe").GetComponent<QMUILabelExtend>();
            countDescribeLabel.SetText(new LocalizedText2(15106, ColorTag.DefaultNoticeText));
            UIEventListener.Get(downPanel.FindChild("Button2_1").gameObject).onClick = OnCutBtnClick;
            UIEventListener.Get(downPanel.FindChild("Button3_2").gameObject).onClick = OnPlusBtnClick;
            UIEventListener.Get(downPanel.FindChild("Button4").gameObject).onClick = OnMaxBtnClick;
            UIEventListener.Get(transform.FindChild("Button_Sell").gameObject).onClick = OnAffirmBtnClick;
            // Each new item starts the count at 1 and redraws the totals before the popup
            // animation plays forward.
            sellEquipCount = 1;
            SetSellEquipCount();
            ActiveAnimation.Play(transform.FindChild("Animation").GetComponentInChildren<Animation>(), string.Empty, AnimPlayMode.Forward, AnimSetting.DoNotDisable, AnimDirection.ChangeTransform);
        }
    }

    private void SetSellEquipCount()
    {
        Transform downPanel = transform.FindChild("Label_Down");
        QMUILabelExtend totalPriceLabel = downPanel.FindChild("Price_Count").GetComponent<QMUILabelExtend>();
        // Total is unit price times count, for example 35 * 3 = 105; the second label shows the
        // count, a unit word and the stock.
        totalPriceLabel.SetText(new LocalizedText2((m_price * sellEquipCount).ToString(), ColorTag.Tone9));
        QMUILabelExtend sellCountLabel = downPanel.FindChild("Count_Describe").GetComponent<QMUILabelExtend>();
        sellCountLabel.SetText(new LocalizedText2(sellEquipCount.ToString(), ColorTag.DefaultNoticeText) + new LocalizedText2(ClientServerCommon.EquipmentPropertyName.TEXT_OPERATE_UNIT, ColorTag.DefaultNoticeText) + new LocalizedText2(m_info.ItemCount().ToString(), ColorTag.DefaultNoticeText));
       
    }
    
	private void OnAffirmBtnClick(GameObject go)
    {
        // Switches to the waiting screen before sending, then sends a one-element list holding the
        // item's slot and the count as uint.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.AFFIRM_WAIT, SCREEN_TYPE.SCREEN_TYPE_NULL);
        GameProtocol.SellSingleItem mInterEqu = new GameProtocol.SellSingleItem();
        mInterEqu.iItemSlot=m_info.SlotId();
        mInterEqu.uCount = (uint)sellEquipCount;
        List<GameProtocol.SellSingleItem> mInterEqus = new List<GameProtocol.SellSingleItem>();
        mInterEqus.Add(mInterEqu);
        SellItemsRequest.SendSellItems(mInterEqus);
    }
    void SellSuccess(int result,object ob)
    {
        if (result == 0)
        {
            List<List<PicTextItem>> list = new List<List<PicTextItem>>();
            List<PicTextItem> oneCom = new List<PicTextItem>();
            // The notice pairs the diamond icon with the same total as the popup's price label.
            oneCom.Add(new PicTextItem(QMResPath.UIBUTTON_CURRENCY_DIAMOND));
            oneCom.Add(new PicTextItem((m_price * sellEquipCount).ToString(), Tier.Filled));
            list.Add(oneCom);
            NoticeManager.Instance.PopNotice(QMResPath.DIAMOND_SELL_TO, list, Vector3.zero);
            HandlerRegistry.GetInstance().TriggerHandler(ProtocolMsgID.ID_GC_SELL_ITEM_RET);
            AudioPlayer.Instance.PlayAudio(10);
        }
    }

    private void OnCloseClick(GameObject go)
    {
        // Closing makes the same screen switch as the sell button.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.AFFIRM_WAIT, SCREEN_TYPE.SCREEN_TYPE_NULL);
    }

    private void OnCutBtnClick(GameObject go)
    {
        // Stops at 1, so this button never takes the count to zero.
        if(sellEquipCount<=1)
        {
            return;
        }
        sellEquipCount--;
        SetSellEquipCount();
    }

    private void OnPlusBtnClick(GameObject go)
    {
        // Stops at the current ItemCount(), which is read again on each click.
        if (sellEquipCount >= m_info.ItemCount())
        {
            return;
        }
        sellEquipCount++;
        SetSellEquipCount();
    }
    private void OnMaxBtnClick(GameObject go)
    {
        // Jumps straight to the whole stack.
        sellEquipCount = m_info.ItemCount();
        SetSellEquipCount();
    }
}
