/*
 * One row of a normal-equipment list: it fills the icons, quality frame, labels, wearer and up to
 * four attribute lines from a NormalEquipment, and opens the strengthen, refine or detail screens.
 * The public Init moves the attribute listener from the previous equipment to the new one, so an
 * attribute change redraws the row through RefreshEquipLevel. OnDisable drops that listener, and
 * OnEnable restores it and redraws. After opening strengthen or refine, the row asks mEquipsView
 * to hook that screen's close callback.
 */
using GameProtocol;
using UnityEngine;
using GameConfig;
using Traps;
using Buffs;
using IntroBehaviours;
using Display;
using Battle2;
using App.Smithy;

[System.Reflection.Obfuscation(Exclude = true)]
public class NormalEquipItem : MonoBehaviour
{
    #region parent component
    /// <summary>
    /// Parent list used by the button handlers to hook screen close callbacks; it must be assigned
    /// before those buttons are clicked.
    /// </summary>
    public NormalEquipListView mEquipsView;
    #endregion

    #region private component
    private Transform mTran;
    /// <summary>
    /// Equipment shown by this row and the owner of the attribute listener; null until the first
    /// public Init.
    /// </summary>
    private NormalEquipment mEquip;
    private GameObject mRedPoint_go_strength;
    private GameObject mRedPoint_go_refine;
    #endregion

    #region Unity Method
    /// <summary>
    /// Caches both red-point objects, labels the two buttons and wires their clicks. All of this
    /// must exist before Init or SetRedPointsStates runs.
    /// </summary>
    void Awake()
    {
        mTran = transform;
        Transform refreshBtn = mTran.FindChild(IDUtils.Detail_StrengthenBtn);
        refreshBtn.FindChild(IDUtils.Label).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15253, ColorTag.Tone1));
        Transform quickbuyBtn = mTran.FindChild(IDUtils.Detail_RefineBtn);
        quickbuyBtn.FindChild(IDUtils.Label).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15254, ColorTag.Tone1));
        mRedPoint_go_strength = transform.FindChild(IDUtils.NormalEquipItem_StrengthRedpoints).gameObject;
        mRedPoint_go_refine = transform.FindChild(IDUtils.NormalEquipItem_RefineRedpoints).gameObject;
        UIEventListener.Get(refreshBtn.gameObject).onClick = OnStrengthenBtnClick;
        UIEventListener.Get(quickbuyBtn.gameObject).onClick = OnRefineBtnClick;
    }

    /// <summary>
    /// Stops attribute changes from redrawing the row while it is hidden.
    /// </summary>
    void OnDisable()
    {
        if (mEquip != null)
            mEquip.RemoveAttributeListener(RefreshEquipLevel);
    }

    /// <summary>
    /// Removes the listener before adding it, so it is never registered twice. It then redraws to
    /// pick up changes made while the row was disabled; before the first Init nothing happens.
    /// </summary>
    void OnEnable()
    {
        if (mEquip != null)
        {
            mEquip.RemoveAttributeListener(RefreshEquipLevel);
            mEquip.AddAttributeListener(RefreshEquipLevel);
            RefreshEquipLevel();
        }
    }

    /// <summary>
    /// Detaches from the previously shown equipment first, so a recycled row stops redrawing for
    /// its old item. Only equip is read, and it must not be null.
    /// </summary>
    public void Init(NormalEquipment equip, int index, NormalEquipListView parent)
    {
        if (mEquip != null)
            mEquip.RemoveAttributeListener(RefreshEquipLevel);
        mEquip = equip;
        mEquip.AddAttributeListener(RefreshEquipLevel);
        Init();
    }
    #endregion

    #region Private Method
    /// <summary>
    /// Full redraw from mEquip; it runs on every Init, on re-enable and on each attribute change.
    /// </summary>
    private void Init()
    {
        //设置装备名前的图标
        mTran.FindChild(IDUtils.NormalEquipItem_EquipIcon).GetComponent<UISprite>().spriteName = "zhuangbei";
        //设置装备名
        mTran.FindChild(IDUtils.NormalEquipItem_EquipNameText).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15254, ColorTag.Tone1));
        mTran.FindChild(IDUtils.NormalEquipItem_EquipNameText).GetComponent<QMUILabelExtend>().effectColor = new Color32(23, 72, 42, 255);
        //设置装备图片
        ColorTag fonColor = QMNGUITools.GetFontColorByQuality(mEquip.GetQuality());

        UISprite qualityImg = mTran.FindChild(IDUtils.NormalEquipItem_EquipQualityImage).GetComponent<UISprite>();

        QMNGUITools.SetItemQuality(qualityImg, mEquip.GetQuality());


        QMUITextureLoader img = mTran.FindChild(IDUtils.NormalEquipItem_EquipIconImage).GetComponent<QMUITextureLoader>();
        img.StartLoad(ResourceType.TextureAlpha, mEquip.ItemName());
        
        string star = string.Empty;
        // The label stays empty unless ObtainedTime is positive. A value of 3 shows PILLORIGIN
        // followed by "3".
        if (mEquip.ObtainedTime > 0)
        {
            star = IDUtils.PILLORIGIN + mEquip.ObtainedTime.ToString();
        }

        mTran.FindChild(IDUtils.NormalEquipItem_EquipLvText).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(star, fonColor));
        mTran.FindChild(IDUtils.NormalEquipItem_EquipLvText).GetComponent<QMUILabelExtend>().effectColor = QMNGUITools.GetEquipQualityEffectColor(mEquip.GetQuality());

        //设置绑定
        mTran.FindChild(IDUtils.NormalEquipItem_EquipBindText).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13486, ColorTag.Tone1));
        //设置数量
        mTran.FindChild(IDUtils.NormalEquipItem_EquipCountText).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mEquip.ItemId().ToString(), ColorTag.Tone9));
        

        //设置说明栏
        Transform intro = mTran.FindChild(IDUtils.NormalEquipItem_IntroduceContent);
        intro.FindChild(IDUtils.NormalEquipItem_EquipIntroduceText).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mEquip.GetMaxStack(), fonColor));
        intro.FindChild(IDUtils.NormalEquipItem_EquipIntroduceText).GetComponent<QMUILabelExtend>().effectColor = QMNGUITools.GetEquipQualityEffectColor(mEquip.GetQuality());
        intro.FindChild(IDUtils.NormalEquipItem_EquipTimeText).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(string.Empty + ((EquipmentBase)mEquip).GetLevel().ToString(), ColorTag.Tone9));
        Transform wearP = intro.FindChild(IDUtils.NormalEquipItem_EquipWearPerson);

        // FightIndex -1 means no hero wears the item, so the wearer block is hidden. Otherwise the
        // hero in that slot is looked up, and if none is found the block's active state is left
        // unchanged.
        if (((EquipmentBase)mEquip).FightIndex == -1)
        {
            wearP.gameObject.SetActive(false);
        }
        else
        {
            Hero heroInfo = GameContext.GetInstance().GetRoleManager().GetFightHero((FIGHT_EQUIP_INDEX)((EquipmentBase)mEquip).FightIndex);
            if (heroInfo != null)
            {
                wearP.gameObject.SetActive(true);
                wearP.FindChild(IDUtils.LABEL).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13524, ColorTag.Tone8));
                
                // The wearer's name colour and outline come from the hero quality in the unlock
                // config, not from the item quality.
                QMHeroUnlockConfig heroConfig = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(heroInfo.ConfigId());
                HERO_QUALITY_TYPE quality = ConfigTypeConverter.ConvertHeroQuality(heroConfig.iHero_quality);
                ColorTag typeCo = QMNGUITools.GetFontColorByHeroQuality(quality);
                wearP.FindChild(IDUtils.LABEL_1).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(heroInfo.Config().SoldierNameID, typeCo));
                wearP.FindChild(IDUtils.LABEL_1).GetComponent<QMUILabelExtend>().effectColor = QMNGUITools.GetHeroQualityEffectColor(quality);
            }
        }

        // 设置类型图片
        Transform type = mTran.FindChild(IDUtils.TypeBG);
        type.gameObject.SetActive(false);

        UISprite weapon = intro.FindChild(IDUtils.NormalEquipItem_EquipTypeIcon).GetComponent<UISprite>();
        // Picks the type icon from the slot-type value; any value not listed leaves spriteName as
        // it was.
        switch (((EquipmentBase)mEquip).ItemCount)
        {
            case enHeroEquipType.HeroEquipType_Weapon:
                weapon.spriteName = IDUtils.WeaponWhiteBack;
                break;
            case enHeroEquipType.HeroEquipType_Armor:
                weapon.spriteName = IDUtils.ArmorWhiteBack;
                break;
            case enHeroEquipType.HeroEquipType_Jewelry:
                weapon.spriteName = IDUtils.JewelryWhiteBack;
                break;
            case enHeroEquipType.HeroEquipType_Necklace:
                weapon.spriteName = IDUtils.RingWhiteBack;
                break;
        }
        weapon.MakePixelPerfect();

        // 装备属性
        System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, object>> mAttributeList = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, object>>();
        // Keeps only entries whose TupleClass<int> value has a nonzero Value1. Every value must be
        // a TupleClass<int>, or the cast throws. Order follows the dictionary's enumeration.
        System.Collections.Generic.Dictionary<SOLDIER_ATTRIBUTE_TYPE, object> equipMessage = mEquip.ItemCount();
        foreach (var pair in equipMessage)
            if (((TupleClass<int>)pair.Value).Value1 != 0)
                mAttributeList.Add(pair);


        Transform variety = mTran.FindChild(IDUtils.AttrbuteList);

        // Slots are numbered 1 to 4, and slot i shows mAttributeList[i-1]. With two kept
        // attributes, slots 1 and 2 are filled and 3 and 4 hidden. Attributes beyond the fourth
        // are not shown.
        for (int i = 1; i <= 4; i++)
        {
            if (i <= mAttributeList.Count)
            {
                variety.FindChild(IDUtils.NormalEquipItem_VarietyText + i).gameObject.SetActive(true);
                // Element 0 of the built texts is used as the name and element 1 as the value.
                string[] attribute = mEquip.BuildAttrTexts(mEquip.CreateAttrInfo(mAttributeList[i - 1].Key, mAttributeList[i - 1].Value), null, true);
                variety.FindChild(IDUtils.NormalEquipItem_VarietyText + i + IDUtils.Name_Area).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(attribute[0], ColorTag.Tone1));
                variety.FindChild(IDUtils.NormalEquipItem_VarietyText + i + IDUtils.Value_Area).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(IDUtils.PILLORIGIN + attribute[1], ColorTag.Tone7));
            }
            else
            {
                variety.FindChild(IDUtils.NormalEquipItem_VarietyText + i).gameObject.SetActive(false);
            }
        }
        
        SetRedPointsStates();
    }

    /// <summary>
    /// Public so an owner can refresh both red points without a full redraw. mEquip must already be
    /// set.
    /// </summary>
    public void SetRedPointsStates()
    {
        mRedPoint_go_strength.SetActive(RedPointManager.HasNormalEquipLevelTip(mEquip));
        mRedPoint_go_refine.SetActive(RedPointManager.HasNormalEquipSkillTip(mEquip));
    }

    void RefreshEquipLevel()
    {
        Init();
    }
    #endregion

    #region Button Event
    /// <summary>
    /// Nothing happens while the module is locked. If the page object is not found after switching,
    /// the screen is left uninitialised and no close callback is hooked.
    /// </summary>
    void OnStrengthenBtnClick(GameObject go)
    {
        if (RootUIManager.Instance.ModuleUnlockCheck(QMModuleType.QM_EQUIP_STRENGTHEN_MODULE, true))
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID_ID, SCREEN_TYPE.SCREEN_EQUIP_STRENGTH);
            GameObject _levelupEquipBtn = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_EQUIP_STRENGTH);
            if (_levelupEquipBtn != null)
            {
                EquipStrengthenScreen stengthenScreen = _levelupEquipBtn.GetComponent<EquipStrengthenScreen>();
                stengthenScreen.Init(mEquip);
                mEquipsView.SetStrentghScreenDisableDelegate();
            }
        }
    }


    /// <summary>
    /// Refining is also gated by the config for the item's quality; a non-refinable quality shows
    /// notice 15325 and does not switch screens.
    /// </summary>
    void OnRefineBtnClick(GameObject go)
    {
        if (RootUIManager.Instance.ModuleUnlockCheck(QMModuleType.QM_EQUIP_REFINE_MODULE, true))
        {
            bool canRefine = QMConfigCenter.Instance.EquipResolveConfigManager.GetEquipIsCanRefine(mEquip.GetQuality());
            
            if (canRefine == false)
            {
                NoticeManager.Instance.PopNotice(TextDefine.TitleType, 15325, ColorTag.Tone8, NoticeStyle.DefaultParam);
                return;
            }
            
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID_ID, SCREEN_TYPE.SCREEN_EQUIP_REFINE);
            GameObject go1 = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_EQUIP_REFINE);
            if (go1 != null)
            {
                EquipRefineScreen refineScreen = go1.GetComponent<EquipRefineScreen>();
                refineScreen.Init(mEquip);
                mEquipsView.SetRefineScreenDisableDelegate();
            }
        }
    }

    /// <summary>
    /// No listener is wired for this in Awake; NGUI delivers OnClick by message to the clicked
    /// object. It opens the detail screen in NormalEquip mode for mEquip.
    /// </summary>
    void OnClick()
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID_ID, SCREEN_TYPE.SCREEN_EQUIP_MESSAGE);
        GameObject g = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_EQUIP_MESSAGE);
        g.GetComponent<EquipDetail>().InitDetail(mEquip, DetailMode.NormalEquip);
    }
    #endregion
}
