/*
 * Fills one reward slot of the first-recharge package from a reward-box entry and, when the slot
 * is tapped, opens a preview screen for that reward. InitSelfRewardThing finds child widgets by
 * name and, by the entry's resource type, sets the icon, quality background, count and name label.
 * It also records the entry and a TYPE_THING category. OnClick later reads that category and the
 * stored entry's item id to choose which detail screen to open, so InitSelfRewardThing must run
 * before a tap can preview anything. Gold and diamond slots are recorded as UNKNOWN, so tapping
 * them does nothing.
 */
using System.Reflection;
using UnityEngine;
using GameConfig;
using App.Smithy;
using Display;
using Traps;
using IntroBehaviours;
using Buffs;
[Obfuscation(Exclude = true)]
public class First_Recharge_Item : MonoBehaviour {
    /// <summary>
    /// Category that OnClick dispatches on. Because UNKNOWN is the first member and so the field's
    /// default value, a slot that was never initialised ignores taps. So does a slot whose first
    /// entry fell into the default branch.
    /// </summary>
    enum TYPE_THING {
         UNKNOWN,
         PROP,
         EQUIP,
         HERO,
      
    };
    TYPE_THING Current_type { get; set; }
    /// <summary>
    /// Drives the background sprite and the name colour for gold, diamond, prop and equipment
    /// entries; the skill-book branch leaves it untouched and uses a HERO_QUALITY_TYPE instead.
    /// </summary>
    ITEM_QUALITY qualityType;
    /// <summary>
    /// Kept only so OnClick can read iItemId; the count shown on the slot is not needed after init.
    /// </summary>
    QMRewardBoxItem have_item;
    /// <summary>
    /// Every recognised branch places the icon anchor, starts an asynchronous icon load at 0.75
    /// scale, colours the background by quality and writes iItemCount as plain text into the count
    /// label. Gold and diamond use fixed icon names and fixed numeric text ids with Tone1 colour
    /// instead of config data.
    /// </summary>
    public void InitSelfRewardThing(QMRewardBoxItem item) {
        have_item = item;
        Transform back = this.transform.FindChild("thng_back_img");

        Transform value = this.transform.FindChild("thing_num_label");
        Transform name = this.transform.FindChild("thing_name_label");
        Transform icon_pos = this.transform.Find("IconAttach");
        QMUITextureLoader icon = icon_pos.Find("QMUITextureLoader").GetComponent<QMUITextureLoader>();
        // iType is an int cast to enResourceType. A value with no case is only logged, and the
        // labels and Current_type keep whatever an earlier call set.
        switch ((enResourceType)item.iType) {
            case enResourceType.Gold:
                qualityType = ITEM_QUALITY.UNKNOWN;
                Current_type = TYPE_THING.UNKNOWN;
                icon_pos.localScale = new Vector3(1, 1, 1);
                icon_pos.localPosition = new Vector3(0, 2, 0);
                icon.StartLoad(ResourceType.TextureLow, "icon_coin_01", new Vector3(0.75f, 0.75f, 1));
                QMNGUITools.SetItemQuality(back.GetComponent<UISprite>(), qualityType);
                value.GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(item.iItemCount.ToString()));
                name.GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15294, ColorTag.Tone1));
                break;
            case enResourceType.Diamond:
                qualityType = ITEM_QUALITY.UNKNOWN;
                Current_type = TYPE_THING.UNKNOWN;
                icon_pos.localScale = new Vector3(1, 1, 1);
                icon_pos.localPosition = new Vector3(0, 2, 0);
                icon.StartLoad(ResourceType.TextureLow, "main_btn_vipreward", new Vector3(0.75f, 0.75f, 1));
                QMNGUITools.SetItemQuality(back.GetComponent<UISprite>(), qualityType);
                value.GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(item.iItemCount.ToString()));
                name.GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15293, ColorTag.Tone1));
                break;
            case enResourceType.Prop:
                // Prop icons sit at y = 4, two units higher than the gold, diamond and equipment
                // icons at y = 2.
                icon_pos.localScale = new Vector3(1, 1, 1);
                icon_pos.localPosition = new Vector3(0, 4, 0);
                Current_type = TYPE_THING.PROP;
                // The prop config, looked up by item id, supplies quality, icon and name id; the
                // font colour is derived from the same quality so the name matches the background.
                PropConfig prop = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(item.iItemId);
                qualityType = prop.Quality;
                icon.StartLoad(ResourceType.TextureLow, prop.Icon, new Vector3(0.75f, 0.75f, 1));
                QMNGUITools.SetItemQuality(back.GetComponent<UISprite>(), qualityType);
                ColorTag color = QMNGUITools.GetFontColorByQuality(qualityType);
                value.GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(item.iItemCount.ToString()));
                name.GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(prop.NameId, color));
                break;
            case enResourceType.Equipment:
                icon_pos.localScale = new Vector3(1, 1, 1);
                icon_pos.localPosition = new Vector3(0, 2, 0);
                Current_type = TYPE_THING.EQUIP;
                EquipConfig equip = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(item.iItemId);
                // Equipment icons load as TextureAlpha, while prop and currency icons load as
                // TextureLow.
                icon.StartLoad(ResourceType.TextureAlpha, equip.Icon, new Vector3(0.75f, 0.75f, 1));
                qualityType = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(item.iItemId).Quality;
                QMNGUITools.SetItemQuality(back.GetComponent<UISprite>(), qualityType);
                // color was declared in the Prop case; all switch sections share one scope, so
                // this case assigns it rather than declaring a new variable.
                color = QMNGUITools.GetFontColorByQuality(qualityType);
                value.GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(item.iItemCount.ToString()));
                name.GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(equip.Name, color));
                break;
            case enResourceType.SkillBook:
                // Skill-book entries are shown through hero data: the anchor shrinks to 0.54 and
                // shifts to (-1.5, -2), and the loader gets the hero's icon plus a second texture
                // named "skillbook".
                icon_pos.localScale = new Vector3(0.54f, 0.54f, 1);
                icon_pos.localPosition = new Vector3(-1.5f, -2, 0);
                HeroConfig hero = QMConfigCenter.Instance.HeroConfigManager.GetHeroConfig(item.iItemId);
                Current_type = TYPE_THING.HERO;
                QMHeroUnlockConfig hero_show = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(item.iItemId);
                icon.StartLoad(ResourceType.TextureDetail, hero.IconName, ResourceType.TextureDetail, "skillbook");
                // Hero quality comes from the hero unlock config's iHero_quality, converted once
                // here for the background and again on the next line for the name colour.
                QMNGUITools.SetHeroBackByQuality(back.GetComponent<UISprite>(), ConfigTypeConverter.ConvertHeroQuality(hero_show.iHero_quality));
                HERO_QUALITY_TYPE Hero_qualityType = ConfigTypeConverter.ConvertHeroQuality(hero_show.iHero_quality);
                ColorTag Hero_color = QMNGUITools.GetFontColorByHeroQuality(Hero_qualityType);
                value.GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(item.iItemCount.ToString()));
                name.GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(hero.SoldierNameID, Hero_color));
                break;
            default:
                UnityMiddleWare.LogError("RewardID Error" + (enResourceType)item.iType);
                break;
        }
        // Runs after every branch, including the default one, so the name backing is resized to
        // whatever text the name label now holds.
        this.transform.FindChild("thng_name_back").GetComponent<BackFitLabel>().OnReSetBackScaleByLabel();
    }
    /// <summary>
    /// Each branch switches from no screen (INVALID) to a detail screen, fetches that page's
    /// GameObject and hands it a preview object built only from have_item.iItemId.
    /// </summary>
    void OnClick() {//分为3种，prop,hero,equip
        if (Current_type == TYPE_THING.UNKNOWN) {
            return;
        }
        if (Current_type == TYPE_THING.PROP) {
            //1.显示属性
            PropItem prop_data = new PropItem(have_item.iItemId);
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.ITEM_DETAIL);
            GameObject go_item_detail = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.ITEM_DETAIL);
            go_item_detail.GetComponent<ItemDetailScreen>().SetPreViewPropInfo(prop_data);
            return;
        }
        if (Current_type == TYPE_THING.HERO) {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.HERO_DETAIL);
            GameObject go_hero_detail = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.HERO_DETAIL);
            Hero hero_pre_info = new Hero(have_item.iItemId);
            // Only the hero branch checks that the page object exists before initialising it.
            if (go_hero_detail != null)
            {
                go_hero_detail.GetComponent<HeroDetailUI>().Init(hero_pre_info,false);
            }
            return;
        }
        if (Current_type == TYPE_THING.EQUIP) {
            EquipConfig equip_data = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(have_item.iItemId);
            // The equipment config's runtime type picks the screen: NormalEquipConfig opens
            // equipment detail, JewelryConfig opens jewelry detail, both in PreView mode. Any
            // other config type opens nothing.
            if (equip_data is NormalEquipConfig)
            {
                NormalEquipment equip = new NormalEquipment(have_item.iItemId);
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.EQUIP_DETAIL);
                GameObject go_equip_detail = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.EQUIP_DETAIL);
                go_equip_detail.GetComponent<EquipDetail>().InitDetail(equip, DetailMode.PreView);
            }
            else if(equip_data is JewelryConfig)
            {
                JewelryItem2 info = new JewelryItem2(have_item.iItemId);
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.JEWELRY_DETAIL);
                GameObject go_jewelry_detail = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.JEWELRY_DETAIL);
                go_jewelry_detail.GetComponent<JewelryDetail>().InitDetail(info, DetailMode.PreView);
            }
            return;
        }
    }
}
