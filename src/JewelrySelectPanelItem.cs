/*
 * Shows one jewelry item as a row in a strengthening selection panel and passes check-box changes
 * on to that panel. Awake caches the transform and hooks the check box to OnCheckChange.
 * Init(equip, parent, isSelected) must run before any check change so that the item and the parent
 * are set. It applies the selection state and then fills the row: quality frame, icon, level, name
 * with count, stars, type sprite, up to four attribute lines and the experience this item offers.
 * OnCheckChange then ignores, rejects or forwards each new state to the parent.
 */
using System;
using System.Collections.Generic;
using App.Smithy;
using Buffs;
using Display;
using IntroBehaviours;
using Strings;
using Traps;
using UnityEngine;

[System.Reflection.Obfuscation(Exclude = true)]
public class JewelrySelectPanelItem : MonoBehaviour
{
    private Transform mTran;//自己的transform
    private JewelryItem2 mEquip;//装备
    private JewelryStrengthenSelectPanel mParent;
    /// <summary>
    /// Holds the row's selection state; Init sets it and every check change overwrites it.
    /// </summary>
    private bool mIsSelected = false;
    void Awake()
    {
        mTran = transform;
        mTran.FindChild(EncodedStringCache.GetString1286()).GetComponent<UICheckbox>().onStateChange = OnCheckChange;
    }

    public void Init(JewelryItem2 equip,JewelryStrengthenSelectPanel parent,bool isSelected)
    {
        mEquip = equip;
        mParent = parent;
        mIsSelected = isSelected;
        mTran.FindChild(EncodedStringCache.GetString1286()).GetComponent<UICheckbox>().isChecked = mIsSelected;
        // A zero duration applies the alpha at once, so the highlight shows fully when selected
        // and is hidden otherwise.
        TweenAlpha.Begin(mTran.FindChild(EncodedStringCache.GetString1287()).gameObject, 0.0f, mIsSelected ? 1 : 0);
        Init();
    }
    private void Init()
    {
        ColorTag color = QMNGUITools.GetFontColorByQuality(mEquip.GetQuality());
        UISprite mBgQuality = mTran.FindChild(EncodedStringCache.GetString1127()).GetComponent<UISprite>();
        QMNGUITools.SetItemQuality(mBgQuality, mEquip.GetQuality());

        QMUITextureLoader mIconLoader = mTran.FindChild(EncodedStringCache.GetString1128()).GetComponent<QMUITextureLoader>();
        mIconLoader.StartLoad(ResourceType.TextureAlpha, mEquip.ItemName());

        mTran.FindChild(EncodedStringCache.GetString1288()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(EncodedStringCache.GetString763() + ((EquipmentBase)mEquip).GetLevel(), ColorTag.Tone7));

        Transform mInfo = mTran.FindChild(EncodedStringCache.GetString1133());
        // The name is the GetMaxStack text, followed by a separator and the count only when
        // ItemCount() is above zero; a count of 0 adds an empty string, and a count of 3 adds the
        // separator and "3".
        LocalizedText2 nameStrParam = new LocalizedText2(mEquip.GetMaxStack(), color);
        nameStrParam = nameStrParam + new LocalizedText2(mEquip.ItemCount() > 0 ? EncodedStringCache.GetString849() + mEquip.ItemCount() : string.Empty, color);
        mInfo.FindChild(EncodedStringCache.GetString403()).GetComponent<QMUILabelExtend>().SetText(nameStrParam);
        // The label's effect colour follows the item quality, as the text colour does.
        mInfo.FindChild(EncodedStringCache.GetString403()).GetComponent<QMUILabelExtend>().effectColor = QMNGUITools.GetEquipQualityEffectColor(mEquip.GetQuality());

        mTran.FindChild(EncodedStringCache.GetString1131()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13486, ColorTag.Tone1));
        mTran.FindChild(EncodedStringCache.GetString1132()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mEquip.ItemId().ToString(), ColorTag.Tone9));

        Transform mStarPanel = mInfo.FindChild(EncodedStringCache.GetString1136());
        // The star panel is shown and its children are toggled. Slots 1 to 5 are shown up to
        // the star count, so a count of 0 hides all and anything above 5 shows all five.
        mStarPanel.gameObject.SetActive(true);
        for(int i=1;i<=5;i++)
        {
            GameObject star = mStarPanel.FindChild(EncodedStringCache.GetString1137() + i).gameObject;
            if(i<=mEquip.ObtainedTime().Stars)
            {
                star.gameObject.SetActive(true);
            }
            else
            {
                star.gameObject.SetActive(false);
            }
        }

        UISprite mBgOccupation = mInfo.FindChild(EncodedStringCache.GetString1138()).GetComponent<UISprite>();
        // Only these two enum values pick a sprite; any other value leaves the sprite as it was,
        // and MakePixelPerfect still runs on it.
        switch(((EquipmentBase)mEquip).ItemCount)
        {
            case GameProtocol.enHeroEquipType.EnhroEquipType4:
                mBgOccupation.spriteName = EncodedStringCache.GetString1143();//精
                break;
            case GameProtocol.enHeroEquipType.EnHeroEquipType5:
                mBgOccupation.spriteName = EncodedStringCache.GetString1144();//元
                break;
        }
        mBgOccupation.MakePixelPerfect();//自适应图片原始尺寸

        // The float entries are added first, then the int entries, each in its dictionary's
        // enumeration order. Each value is wrapped in a TupleClass so that both kinds fit the same
        // object slot.
        List<KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, object>> attributes = new List<KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, object>>();
        Dictionary<SOLDIER_ATTRIBUTE_TYPE, float> floatProperty = mEquip.GetKind();
        foreach (KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, float> attribute in floatProperty)
        {
            attributes.Add(new KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, object>(attribute.Key, new TupleClass<float>(attribute.Value)));
        }
        Dictionary<SOLDIER_ATTRIBUTE_TYPE, int> mPropertyInt = mEquip.GetLevel();
        foreach (KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, int> attribute in mPropertyInt)
        {
            attributes.Add(new KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, object>(attribute.Key, new TupleClass<int>(attribute.Value)));
        }
        Transform mAttributes = mTran.FindChild(EncodedStringCache.GetString1145());
        // There are four fixed slots. With six attributes only the first four show, and with two
        // attributes slots 3 and 4 are hidden.
        for(int i=1;i<=4;i++)
        {
            if(i<=attributes.Count)
            {
                mAttributes.FindChild(EncodedStringCache.GetString727() + i).gameObject.SetActive(true);
                // The first returned string becomes the attribute label and the second becomes the
                // value, which is shown after a separator.
                string[] arr = mEquip.BuildAttrTexts(mEquip.CreateAttrInfo(attributes[i - 1].Key, attributes[i - 1].Value), null, true);
                mAttributes.FindChild(EncodedStringCache.GetString727() + i + EncodedStringCache.GetString1146()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(arr[0], ColorTag.Tone1));
                mAttributes.FindChild(EncodedStringCache.GetString727() + i + EncodedStringCache.GetString1147()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(EncodedStringCache.GetString849() + arr[1], ColorTag.Tone7));
            }
            else
            {
                mAttributes.FindChild(EncodedStringCache.GetString727() + i).gameObject.SetActive(false);
            }

        }
        Transform mOfferExperice = mTran.FindChild(EncodedStringCache.GetString1289());
        mOfferExperice.FindChild(EncodedStringCache.GetString735()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13541, ColorTag.Tone35));

        // Worked example: OfferExperience 10, GetExp 25, ItemCount() 2 and a config count of 3
        // give 10 + 25 + 10 × 3 = 65.
        int OfferNum = 0;
        //原价值+培养价值+重铸价值
        OfferNum += mEquip.ObtainedTime().OfferExperience;
        OfferNum += ((EquipmentBase)mEquip).GetExp();
        //原材料
        if (mEquip.ItemCount() > 0)
        {
            // The refine config turns the count, quality and type into a number of jewels; each
            // jewel adds another OfferExperience.
            int jewCount = QMConfigCenter.Instance.JewelryRefineConfigManager.GetJewelryRefineConsumeJewCount(mEquip.ItemCount(), mEquip.GetQuality(), ((EquipmentBase)mEquip).ItemCount);
            OfferNum += mEquip.ObtainedTime().OfferExperience * jewCount;
        }
        mOfferExperice.FindChild(EncodedStringCache.GetString338()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(OfferNum.ToString(), ColorTag.Tone9));
    }

    void OnCheckChange(bool stage)
    {
        // The state is stored before the checks, so both early returns leave it at the new value.
        mIsSelected = stage;
        //已在可选列表中
        if (mIsSelected && mParent.IsSelectListContain(mEquip))
        {
            return;
        }
        //可选列表能量已满
        if (mIsSelected && mParent.IsSelectListEnergy())
        {
            // When the parent reports full energy, text 13536 is shown, the box is unchecked and
            // the highlight is hidden at once, so the row does not look selected.
            NoticeManager.Instance.PopNotice(EncodedStringCache.GetString732(),  13536, ColorTag.Tone9, NoticeStyle.DefaultParam);
            mTran.FindChild(EncodedStringCache.GetString1286()).GetComponent<UICheckbox>().isChecked = false;
            TweenAlpha.Begin(mTran.FindChild(EncodedStringCache.GetString1287()).gameObject, 0.0f, 0.0f);
            return;
        }
        // Deselection always reaches this call, because both early returns need a true state.
        mParent.SetSelectList(mEquip, mIsSelected);
    }
}
