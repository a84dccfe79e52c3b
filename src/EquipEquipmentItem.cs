/*
 * Shows one piece of equipment as a row in a list of items that can be put on a hero, and handles
 * that row's equip button. Awake caches the transform and wires the button. The public Init stores
 * the equipment and its parent screen, then redraws the row from the equipment: in-use marker,
 * quality frame, icon, level, enhancement, wearer, stars, type sprite and up to four attribute
 * lines. A click either shows a notice, asks the parent to confirm a swap, or equips the item
 * through the hero team screen and moves to the hero message screen. The private Init depends on
 * mTran, so it only works after Awake has run.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using UnityEngine;
using Traps;

using IntroBehaviours;
using GameConfig;
using GameProtocol;
using Buffs;
using Display;
using Strings;
using Battle2;
using App.Smithy;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class EquipEquipmentItem : MonoBehaviour
{
    /// <summary>
    /// Cached transform, set in Awake; every child lookup in this row goes through it.
    /// </summary>
    Transform mTran = null;

    /// <summary>
    /// The equipment this row shows, set by the public Init. NormalEquipment and JewelryItem2 take
    /// different branches in the redraw, and FightIndex is -1 when the item is in no fight slot.
    /// </summary>
    EquipmentBase mEquip;

    /// <summary>
    /// Owning screen: its FightIndex is compared on click, and it shows the swap confirmation.
    /// </summary>
    HeroEquipEquipmentScreen mParent = null;

    void Awake()
    {
        mTran = transform;

        // The button label does not depend on the equipment, so it is set once here rather than on
        // every redraw.
        Transform equip_btn = mTran.FindChild(EncodedStringCache.EquipButtonPath());

        equip_btn.FindChild(EncodedStringCache.ButtonLabelPath()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13580, ColorTag.Tone1));
        // Assigning onClick replaces any handler set earlier, so the button has exactly this one
        // handler.
        UIEventListener.Get(equip_btn.gameObject).onClick = OnEquipBtnClick;
    }

    
    //初始化副将界面
    public void Init(EquipmentBase equip, HeroEquipEquipmentScreen hees)
    {
        mEquip = equip;
        mParent = hees;

        // The whole row is redrawn on each call, so one row object can be reused for another item.
        Init();

    }
    
    private void Init()
    {
        //是否是当前使用中的装备
        Transform using_icon = mTran.FindChild(EncodedStringCache.UsingIconPath());
        // Only NormalEquipment can show the in-use marker: a SlotId of 3 shows it, a SlotId of 0
        // hides it, and every other equipment kind hides it.
        if (using_icon != null && mEquip is NormalEquipment)
        {
            NormalEquipment normal_equip = mEquip as NormalEquipment;

            if (normal_equip.SlotId() != 0)
            {
                using_icon.gameObject.SetActive(true);
            }
            else
            {
                using_icon.gameObject.SetActive(false);
            }
        }
        else if (using_icon != null)
        {
            using_icon.gameObject.SetActive(false);
        }

        // This quality color is reused below for the enhancement label and the description text.
        ColorTag color = QMNGUITools.GetFontColorByQuality(mEquip.GetQuality());
        //Quality
        UISprite quality = mTran.FindChild(EncodedStringCache.QualityPath()).GetComponent<UISprite>();
        QMNGUITools.SetItemQuality(quality, mEquip.GetQuality());
        //Icon
        QMUITextureLoader icon = mTran.FindChild(EncodedStringCache.IconPath()).GetComponent<QMUITextureLoader>();
        icon.StartLoad(ResourceType.TextureAlpha, mEquip.ItemName());

        mTran.FindChild(EncodedStringCache.NameLabelPath()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(EncodedStringCache.LevelPrefix() + mEquip.GetLevel().ToString(), ColorTag.Tone7));
        mTran.FindChild(EncodedStringCache.NameLabelPath()).GetComponent<QMUILabelExtend>().effectColor = QMNGUITools.GetEquipQualityEffectColor(mEquip.GetQuality());

        // The value stays empty when neither branch applies, which clears the label instead of
        // leaving text from the previous item. A JewelryItem2 with ItemCount 2 gives PlusPrefix
        // followed by "2".
        string enchant_value = string.Empty;
        if (mEquip is NormalEquipment && (mEquip as NormalEquipment).ObtainedTime > 0)
        {
            enchant_value = EncodedStringCache.PlusPrefix() + (mEquip as NormalEquipment).ObtainedTime().ToString();
        }
        else if (mEquip is JewelryItem2 && (mEquip as JewelryItem2).ItemCount() > 0)
        {
            enchant_value = EncodedStringCache.PlusPrefix() + (mEquip as JewelryItem2).ItemCount().ToString();
        }
        mTran.FindChild(EncodedStringCache.EnchantLabelPath()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(enchant_value, color));

        //class
        mTran.FindChild(EncodedStringCache.ClassLabelPath()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13486, ColorTag.Tone1));
        mTran.FindChild(EncodedStringCache.RankLabelPath()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mEquip.ItemId().ToString(), ColorTag.Tone9)); //Rank

        //特修描述
        Transform other = mTran.FindChild(EncodedStringCache.OtherPath());

        // For jewelry with a positive ItemCount, the same plus-prefixed count is appended with the
        // LocalizedText2 + operator, in the same color.
        LocalizedText2 name_special = new LocalizedText2(mEquip.GetMaxStack(), color); //name
        if (mEquip is JewelryItem2 && (mEquip as JewelryItem2).ItemCount() > 0)
            name_special = name_special + new LocalizedText2(EncodedStringCache.PlusPrefix() + (mEquip as JewelryItem2).ItemCount().ToString(), color);

        other.FindChild(EncodedStringCache.DescLabelPath()).GetComponent<QMUILabelExtend>().SetText(name_special);
        other.FindChild(EncodedStringCache.DescLabelPath()).GetComponent<QMUILabelExtend>().effectColor = QMNGUITools.GetEquipQualityEffectColor(mEquip.GetQuality());

        Transform soldier_info = other.FindChild(EncodedStringCache.SoldierInfoPath());

        // -1 means the item is worn in no fight slot, so the wearer block is hidden. Otherwise the
        // hero in that slot is looked up, and a null hero also hides the block.
        if (mEquip.FightIndex == -1)
        {
            soldier_info.gameObject.SetActive(false);
        }
        else
        {
            Hero soldier = GameContext.GetInstance().GetCurrentUser().GetFightHero((FIGHT_EQUIP_INDEX)mEquip.FightIndex);
            if (soldier != null)
            {
                soldier_info.gameObject.SetActive(true);

                soldier_info.FindChild(EncodedStringCache.SoldierTitlePath()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13524, ColorTag.Tone8));

                // The hero's quality comes from its unlock config and sets both the name color and
                // the outline effect color.
                QMHeroUnlockConfig heroUnlock = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(soldier.ConfigId());
                HERO_QUALITY_TYPE heroType = ConfigTypeConverter.ConvertHeroQuality(heroUnlock.iHero_quality);
                ColorTag color_soldier = QMNGUITools.GetFontColorByHeroQuality(heroType);
                soldier_info.FindChild(EncodedStringCache.SoldierNamePath()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(soldier.Config().SoldierNameID, color_soldier)); //soldier
                soldier_info.FindChild(EncodedStringCache.SoldierNamePath()).GetComponent<QMUILabelExtend>().effectColor = QMNGUITools.GetHeroQualityEffectColor(heroType);
            }
            else
            {
                soldier_info.gameObject.SetActive(false);
            }            
        }

        //初始星级显示
        Transform star = other.FindChild(EncodedStringCache.StarRootPath());
        // Stays 0 for any other equipment type, which hides all five stars.
        int curStar = 0;
        if (mEquip is NormalEquipment)
        {
            curStar = (mEquip as NormalEquipment).FightIndex().Stars;
        }
        if (mEquip is JewelryItem2)
        {
            curStar = (mEquip as JewelryItem2).ObtainedTime().Stars;
        }
        // Star objects are named prefix plus 1 to 5, and the first curStar of them are shown. With
        // curStar 3, stars 1 to 3 show and 4 and 5 hide; any value above 5 shows all five.
        for (int i = 1;i<=5;i++)
        {
            GameObject have_star = star.FindChild(EncodedStringCache.StarItemPrefix()+i.ToString()).gameObject;
            if(i<=curStar)
            {
                have_star.gameObject.SetActive(true);
            }
            else
            {
                have_star.gameObject.SetActive(false);
            }
        }

        //装备类型   
        UISprite type = other.FindChild(EncodedStringCache.EquipTypePath()).GetComponent<UISprite>();

        // There is no default case, so an unmatched value leaves the sprite name from the previous
        // item in place.
        switch (mEquip.ItemCount)
        {
            case enHeroEquipType.Weapon:
                type.spriteName = EncodedStringCache.WeaponSprite();
                break;
            case enHeroEquipType.Guanjia:
                type.spriteName = EncodedStringCache.GuanjiaSprite();
                break;
            case enHeroEquipType.JiaZhou:
                type.spriteName = EncodedStringCache.JiaZhouSprite();
                break;
            case enHeroEquipType.KuiJia:
                type.spriteName = EncodedStringCache.KuiJiaSprite();
                break;
            case enHeroEquipType.XieZi:
                type.spriteName = EncodedStringCache.XieZiSprite();
                break;
            case enHeroEquipType.Accessory:
                type.spriteName = EncodedStringCache.AccessorySprite();
                break;
        }

        // Resizes the sprite to its native size; this must follow the sprite name change.
        type.MakePixelPerfect();
                
        //详细信息显示
        List<KeyValuePair<SOLDIER_ATTRIBUTE_TYPE,object>> data = new List<KeyValuePair<SOLDIER_ATTRIBUTE_TYPE,object>>();

        // For NormalEquipment, only entries whose int or float Value1 is nonzero are kept. Values
        // of any other type are dropped.
        if(mEquip is NormalEquipment)
        {
            Dictionary<SOLDIER_ATTRIBUTE_TYPE, object> InData = (mEquip as NormalEquipment).ItemCount();
            foreach(KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, object> kv in InData)
            {
                if(kv.Value is TupleClass<int> && (kv.Value as TupleClass<int>).Value1 != 0)
                {
                    data.Add(kv);
                }

                if(kv.Value is TupleClass<float> && (kv.Value as TupleClass<float>).Value1 != 0.0f)
                {
                    data.Add(kv);
                }
            }
        }
       else if(mEquip is JewelryItem2)
        {
            // For jewelry, the float entries are added first and the int entries after them. Each
            // is wrapped in a TupleClass so that both fit the object-valued list shape used above.
            // This order decides which entries reach the four visible lines.
            Dictionary<SOLDIER_ATTRIBUTE_TYPE, float> perInData = (mEquip as JewelryItem2).GetKind();
            foreach (KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, float> kv in perInData)
            {
                data.Add(new KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, object>(kv.Key, new TupleClass<float>(kv.Value)));
            }
            Dictionary<SOLDIER_ATTRIBUTE_TYPE, int> absInData = (mEquip as JewelryItem2).GetLevel();
            foreach (KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, int> kv in absInData)
            {
                data.Add(new KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, object>(kv.Key, new TupleClass<int>(kv.Value)));
            }

        }
        //显示
        Transform heroStar = mTran.FindChild(EncodedStringCache.AttributeRootPath());

        for (int i = 1; i <= 4; i++)
        {
            if (i <= data.Count)
            {
                heroStar.FindChild(EncodedStringCache.AttributeItemPrefix()+i.ToString()).gameObject.SetActive(true);
                // result[0] fills the name label; result[1] fills the value label, shown after
                // PlusPrefix.
                string[] result = mEquip.BuildAttrTexts(mEquip.CreateAttrInfo(data[i-1].Key,data[i-1].Value), null,true);
                heroStar.FindChild(EncodedStringCache.AttributeItemPrefix() + i.ToString() + EncodedStringCache.AttributeNameSuffix()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(result[0], ColorTag.Tone1));
                heroStar.FindChild(EncodedStringCache.AttributeItemPrefix() + i.ToString() + EncodedStringCache.AttributeValueSuffix()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(EncodedStringCache.PlusPrefix() + result[1], ColorTag.Tone7));
            }
            else
            {
                heroStar.FindChild(EncodedStringCache.AttributeItemPrefix() + i.ToString()).gameObject.SetActive(false);
            }
        }

        
    }

    //装备装备操作
    void OnEquipBtnClick(GameObject go)
    {
        // The item already sits in the slot the parent screen is editing, so a notice is shown and
        // nothing changes.
        if (mEquip.FightIndex != -1 && mEquip.FightIndex == (int)mParent.FightIndex)
        {
            NoticeManager.Instance.PopNotice(EncodedStringCache.NoticeKey(), LocalizedText2.GetTextById(202120), ColorTag.Tone9, NoticeStyle.DefaultParam);
            return;
        }


        // The item is worn in another slot, so the swap runs only if the user confirms, through
        // the AffirmChange callback.
        if (mEquip.FightIndex != -1)
        {
            //装备中配置替换提示
            mParent.ViewChangeEquipPrompt(AffirmChange);
        }
        else
        {

            // The standard hero team screen is tried first, then the multicopy one. If neither
            // exists, nothing is equipped but the screen still switches.
            GameObject heroTeamScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.HERO_TEAM_SCREEN);

            if (heroTeamScreen != null)
            {
                heroTeamScreen.GetComponent<HeroTeamScreen>().GetHeroMessage().EquipEquipment(((ItemBase)mEquip).SlotId());
            }
            else
            {
                heroTeamScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.MULTICOPY_HERO_TEAM_SCREEN);

                if (heroTeamScreen != null)
                {
                    heroTeamScreen.GetComponent<HeroTeamScreen>().GetHeroMessage().EquipEquipment(((ItemBase)mEquip).SlotId());
                }
            }
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.HERO_MESSAGE_SCREEN, SCREEN_TYPE.UNKNOWN_SCREEN);
        }
    }

    /// <summary>
    /// Runs after the user confirms in the parent's prompt. It repeats the direct-equip path: equip
    /// through whichever hero team screen exists, then switch to the hero message screen.
    /// </summary>
    void AffirmChange()
    {
        GameObject heroTeamScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.HERO_TEAM_SCREEN);
        if (heroTeamScreen != null)
        {
            heroTeamScreen.GetComponent<HeroTeamScreen>().GetHeroMessage().EquipEquipment(((ItemBase)mEquip).SlotId());
        }
        else
        {
            heroTeamScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.MULTICOPY_HERO_TEAM_SCREEN);

            if (heroTeamScreen != null)
            {
                heroTeamScreen.GetComponent<HeroTeamScreen>().GetHeroMessage().EquipEquipment(((ItemBase)mEquip).SlotId());
            }
        }
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.HERO_MESSAGE_SCREEN, SCREEN_TYPE.UNKNOWN_SCREEN);
    }
}
