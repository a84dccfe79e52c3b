/*
 * Base class for shop goods views: it holds protected widget references and helpers that
 * subclasses call to show name, icon, price, purchase-limit tip, introduction, amount and a
 * bag-full prompt. No field is assigned here, so a subclass must fill them before calling the
 * helpers. The price, limit, introduction and amount helpers skip widgets left null. ShowItemName,
 * ShowQuaAndIcon and SetBuyBtnState require their widgets to be set.
 */
using System.Reflection;
using UnityEngine;
using GameConfig;
using App.Smithy;
using Display;

[Obfuscation(Exclude = true)]
public class GoodsItemBasic : MonoBehaviour
{
    #region component
    protected QuaAndIconAttach mQuaAndIcon;
    protected GameObject mSaleInfosGroup;
    protected GameObject mOnSaleInfosGroup;
    protected GameObject mItemAmountInfosGroup;

    protected GameObject mCanBuyBtn;
    protected GameObject mBoughtBtn;
    protected QMUILabelExtend mIntroduction_label;
    protected QMUILabelExtend mItemName_label;
    protected QMUILabelExtend mPrice_label;
    protected QMUILabelExtend mPrice_origin_label;
    protected QMUILabelExtend mPrice_discount_label;
    protected QMUILabelExtend mLimitBuyTip_label;
    protected QMUILabelExtend mItemAmount_label;

    #endregion

    #region internal methods
    protected void ShowItemName(ECONOMY_RESOURCE_TYPE rType, int itemId)
    {
        var name = QMNGUITools.GetColoredName(rType, itemId);
        mItemName_label.SetText(name);
        // The outline (effect) colour is looked up with the same type and id as the name.
        mItemName_label.effectColor = QMNGUITools.GetEffectColor(rType, itemId);
    }

    protected void ShowQuaAndIcon(ECONOMY_RESOURCE_TYPE rType, int itemId)
    {
        mQuaAndIcon.Init(rType, itemId, QuaAndIconAttach.CheckType.PREVIEW);
    }

    /// <summary>
    /// Exactly one of the two buttons is active afterwards: buyable shows mCanBuyBtn, otherwise
    /// mBoughtBtn.
    /// </summary>
    protected void SetBuyBtnState(bool canBuy)
    {
        mCanBuyBtn.SetActive(canBuy);
        mBoughtBtn.SetActive(!canBuy);
    }
    /// <summary>
    /// Regular price: shows the plain price group and hides the discount group, the reverse of the
    /// two-argument overload.
    /// </summary>
    protected void ShowPrice(int price)
    {
        if (mSaleInfosGroup != null)
        {
            mSaleInfosGroup.SetActive(true);
        }
        if (mOnSaleInfosGroup != null)
        {
            mOnSaleInfosGroup.SetActive(false);
        }

        if (mPrice_label != null)
        {
            mPrice_label.SetText(price.ToString());
        }
    }

    /// <summary>
    /// Discounted price: shows the discount group with both the original and discounted numbers and
    /// hides the plain price group.
    /// </summary>
    protected void ShowPrice(
        int price_origin,
        int price_discount)
    {
        if (mSaleInfosGroup != null)
        {
            mSaleInfosGroup.SetActive(false);
        }
        if (mOnSaleInfosGroup != null)
        {
            mOnSaleInfosGroup.SetActive(true);
        }

        if (mPrice_origin_label != null)
        {
            mPrice_origin_label.SetText(price_origin.ToString());
        }

        if (mPrice_discount_label != null)
        {
            mPrice_discount_label.SetText(price_discount.ToString());
        }
    }

    protected void ShowLimitBuyTip(
        STORE_LIMIT_BUY_TYPE limitType,
        int restCount)
    {
        if (mLimitBuyTip_label != null)
        {
            // The tip is visible for every limit type except NONE. DAILY and FOREVER each format a
            // different fixed text with the remaining count. For example, restCount 3 inserts "3"
            // coloured Tone24 into a Tone1 sentence. Other types leave the old text.
            mLimitBuyTip_label.gameObject.SetActive(limitType != STORE_LIMIT_BUY_TYPE.NONE);
            string restCountStr = LocalizedText2.ApplyColor(restCount.ToString(), ColorTag.Tone24);
            switch (limitType)
            {
                case STORE_LIMIT_BUY_TYPE.DAILY:
                    mLimitBuyTip_label.SetText(LocalizedText2.GetTextByIdColoredFormat(202099, ColorTag.Tone1, new object[] { restCountStr }));
                    break;
                case STORE_LIMIT_BUY_TYPE.FOREVER:
                    mLimitBuyTip_label.SetText(LocalizedText2.GetTextByIdColoredFormat(202100, ColorTag.Tone1, new object[] { restCountStr }));
                    break;
            }
        }
    }

    protected void ShowIntroduction(int introductionId)
    {
        if (mIntroduction_label != null)
        {
            // The id is resolved through the text config rather than passed as a localized id.
            mIntroduction_label.SetText(QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(introductionId));
        }
    }

    /// <summary>
    /// 当物品总量为1时不显示数量
    /// </summary>
    /// <param name="itemAmount"></param>
    protected void ShowItemAmount(int itemAmount)
    {
        if (mItemAmountInfosGroup != null)
        {
            mItemAmountInfosGroup.SetActive(itemAmount != 1);
        }
            
        // The label is written only when shown. An amount of 5 shows the group with "5", and an
        // amount of 0 shows "0".
        if (itemAmount != 1 && mItemAmount_label != null)
        {
            mItemAmount_label.SetText(itemAmount.ToString());
        }
    }

    /// <summary>
    /// Shards get a plain notice and stop there. Equipment points to the jewelry or equipment bag
    /// by config type, and chips point to the chip bag. Any other type prompts nothing.
    /// </summary>
    protected void ShowSpaceNotEnoughNotice(ECONOMY_RESOURCE_TYPE rType, int itemId)
    {
        if (rType == ECONOMY_RESOURCE_TYPE.Shard)
        {
            NoticeManager.Instance.PopNotice(string.Empty, 13218, ColorTag.Tone1, NoticeStyle.DefaultParam);
            return;
        }

        PromptTarget packType = PromptTarget.NONE;
        if (rType == ECONOMY_RESOURCE_TYPE.Equipment)
        {
            bool isJewelry = false;

            EquipConfig equipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(itemId);
            if (equipConfig is JewelryConfig)
                isJewelry = true;

            packType = PromptTarget.EQUIP;
            if (isJewelry)
                packType = PromptTarget.JEWELRY;
        }   
        else if (rType == ECONOMY_RESOURCE_TYPE.Chip)
        {
            packType = PromptTarget.CHIP;
        }

        if (packType != PromptTarget.NONE)
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.PROMPT_SCREEN);
            GameObject promptScreenGo = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.PROMPT_SCREEN);
            // The prompt screen always opens on the normal bag module, with the target chosen
            // above.
            promptScreenGo.GetComponent<PromptTowardFunctionScreen>().Init(GameConfig.QMModuleType.NORMAL_BAG, packType);
        }
    }
    #endregion
}
