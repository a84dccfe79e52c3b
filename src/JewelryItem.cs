/*
 * Displays one jewelry item as a row in a list, with strengthen and refine buttons and red-point
 * indicators. Awake caches the transform, labels both buttons and wires their clicks. Init(equip,
 * ...) moves the attribute-change listener from the previous item to the new one and then redraws
 * the whole row; later attribute changes trigger the same redraw through RefreshEquipLevel, and
 * OnDisable detaches the listener. The buttons and a row click switch RootUIManager to the
 * strengthen, refine or detail screen and pass the item to it.
 */
using System.Collections.Generic;
using GameConfig;
using GameProtocol;
using UnityEngine;
using App.Smithy;
using Battle2;
using Buffs;
using Display;
using IntroBehaviours;
using Traps;

[System.Reflection.Obfuscation(Exclude = true)]
public class JewelryItem : MonoBehaviour
{
	private Transform mTran;
	/// <summary>
	/// The item currently shown; it is null until the first Init call, after which this row stays
	/// subscribed to its attribute changes.
	/// </summary>
	private JewelryItem2 mEquip;
    private GameObject mRedPoint_go_strength;
    private GameObject mRedPoint_go_refine;

    /// <summary>
    /// The button handlers call this after opening a screen, so it must be set before a button is
    /// clicked.
    /// </summary>
    public JewelryListView mEquipsView;

    void Awake()
    {
        mTran = transform;
        
        Transform strenthenButton = mTran.FindChild("btn_wenhou");
        strenthenButton.FindChild("__Label").GetComponent<QMUILabelExtend> ().SetText (new LocalizedText2 (13488, ColorTag.Tone1));

        Transform refineButton = mTran.FindChild ("btn_baoshi");
        refineButton.FindChild ("__Label").GetComponent<QMUILabelExtend> ().SetText (new LocalizedText2 (15254, ColorTag.Tone1));

        // The two indicator objects that SetRedPointsStates toggles.
        mRedPoint_go_strength = transform.FindChild("Pc_RedPoint_Sprite_Strength").gameObject;
        mRedPoint_go_refine = transform.FindChild("Pc_RedPoint_Sprite_Refine").gameObject;

        UIEventListener.Get(strenthenButton.gameObject).onClick = OnStrengthenBtnClick;
        UIEventListener.Get(refineButton.gameObject).onClick = OnRefineBtnClick;
    }

    void OnDisable()
    {
        // Removing a newly created delegate still detaches the one added in Init, because C#
        // delegate equality compares the target and the method.
        if (mEquip != null)
            mEquip.RemoveAttributeListener(new EquipmentBase.AttributeChange(RefreshEquipLevel));
    }

    public void Init(JewelryItem2 equip, int index, JewelryListView parent)
    {
        // A reused row detaches from its old item first; without this, changes to the old item
        // would keep redrawing this row.
        if (mEquip != null)
        {
            mEquip.RemoveAttributeListener(new EquipmentBase.AttributeChange(RefreshEquipLevel));
        }

        mEquip = equip;
        // equip must be non-null, or this call throws.
        mEquip.AddAttributeListener(new EquipmentBase.AttributeChange(RefreshEquipLevel));
        Init();
    }

    /// <summary>
    /// Full redraw of the row; it runs on Init and again on every attribute change.
    /// </summary>
    private void Init()
    {
        mTran.FindChild("equipBg/equipBgCent").GetComponent<UISprite>().spriteName = ImageName.HeroPanel_EquipSelect;

        mTran.FindChild("equipBg/equipBgCent/icon/iconLableBg/iconLable").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15254, ColorTag.Tone1));
        mTran.FindChild("equipBg/equipBgCent/icon/iconLableBg/iconLable").GetComponent<QMUILabelExtend>().effectColor = new Color32(23, 72, 42, 255);

        ColorTag color = QMNGUITools.GetFontColorByQuality(mEquip.GetQuality());

        UISprite qualityBg = mTran.FindChild("equipBg/equipBgCent/qualityBG").GetComponent<UISprite>();
        QMNGUITools.SetItemQuality(qualityBg, mEquip.GetQuality());

        QMUITextureLoader icon = mTran.FindChild("equipBg/equipBgCent/icon/iconTexture").GetComponent<QMUITextureLoader>();
        icon.StartLoad(ResourceType.TextureAlpha, mEquip.ItemName());

        
        Transform nameTransform = mTran.FindChild("equipBg/equipBgCent/nameLevel");
        // The name line is the GetMaxStack text in the quality colour, followed by "+n" when
        // ItemCount() is above 0, e.g. 3 gives "+3" and 0 adds nothing.
        LocalizedText2 nameString = new LocalizedText2(mEquip.GetMaxStack(), color);
        nameString += new LocalizedText2(mEquip.ItemCount() > 0 ? "+" + mEquip.ItemCount().ToString() : string.Empty, color);
        nameTransform.FindChild("name").GetComponent<QMUILabelExtend>().SetText(nameString);
        nameTransform.FindChild("name").GetComponent<QMUILabelExtend>().effectColor = QMNGUITools.GetEquipQualityEffectColor(mEquip.GetQuality());


        // Joins the JewelryTypeChs string with the level from EquipmentBase, e.g. level 2 puts "2"
        // after that string.
        nameTransform.FindChild ("type").GetComponent<QMUILabelExtend> ().SetText (new LocalizedText2 (ImageName.JewelryTypeChs + ((EquipmentBase)mEquip).GetLevel ().ToString (), ColorTag.Tone9));



        mTran.FindChild("equipBg/equipBgCent/level/levelNum").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13486, ColorTag.Tone1));
        mTran.FindChild ("equipBg/equipBgCent/levelNumInt").GetComponent<QMUILabelExtend> ().SetText (new LocalizedText2 (mEquip.ItemId().ToString(), ColorTag.Tone9));



        Transform ownerGenerlTF = nameTransform.FindChild ("ownerGenerl");

        // A FightIndex of -1 hides the owner block; otherwise the hero in that slot is looked up,
        // and the block is also hidden when no hero is found.
        if (((EquipmentBase)mEquip).FightIndex == -1) {
            ownerGenerlTF.gameObject.SetActive (false);
        } else {
            Hero info = GameContext.GetInstance ().GetPlayer ().GetHeroByFightIndex ((FIGHT_EQUIP_INDEX)((EquipmentBase)mEquip).FightIndex);

            if(info != null)
            {
                ownerGenerlTF.gameObject.SetActive (true);
                ownerGenerlTF.FindChild ("ownerGenerlName").GetComponent<QMUILabelExtend> ().SetText (new LocalizedText2(13524, ColorTag.Tone8));


                // The owner's name colour and effect colour come from the hero quality in that
                // hero's unlock config.
                QMHeroUnlockConfig conf = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(info.ConfigId());
                HERO_QUALITY_TYPE quality_type = ConfigTypeConverter.ConvertHeroQuality(conf.iHero_quality);
                ColorTag heroColor = QMNGUITools.GetFontColorByHeroQuality(quality_type);

                ownerGenerlTF.FindChild ("ownerGenerlNameSg").GetComponent<QMUILabelExtend> ().SetText (new LocalizedText2(info.Config().SoldierNameID, heroColor));
                ownerGenerlTF.FindChild ("ownerGenerlNameSg").GetComponent<QMUILabelExtend> ().effectColor = QMNGUITools.GetHeroQualityEffectColor(quality_type);
            }
            else
            {
                ownerGenerlTF.gameObject.SetActive (false);
            }
        }


        Transform equipScoreTransform = mTran.FindChild("equipBg/equipBgCent/equipScoreLableBg");
        // The score background is hidden on every redraw.
        equipScoreTransform.gameObject.SetActive(false);

        UISprite typeSprite = nameTransform.FindChild("equipScoreLableBgLeft/equipScoreLableBgLeftSprite").GetComponent<UISprite>();

        // txtId is read only in the special branch below; the Ring case changes it, and any value
        // matched by neither case keeps 13481 and leaves the sprite name unset.
        int txtId = 13481;
        switch (((EquipmentBase)mEquip).ItemCount)
        {
            case enHeroEquipType.HeroEquip_Ring:
                typeSprite.spriteName = ImageName.Employ_rIng_Icon;
                txtId = 134810;
                break;
            case enHeroEquipType.HeroEquip_Necklace:
                typeSprite.spriteName = ImageName.Employ_Necklace_Icon;
                txtId = 13481;
                break;
        }

        typeSprite.MakePixelPerfect();

		Transform generalProp = mTran.FindChild("equipBg/equipBgCent/areaGeneralProp");
		Transform strentightProp = mTran.FindChild("equipBg/equipBgCent/areaStrengthenProp");
        // Non-special items list their attributes in up to four slots; special items show a single
        // line built from txtId and OfferExperience.
        if (!mEquip.ObtainedTime().IsSpecial)
        {
            // Entries from GetKind (float values) come first and entries from GetLevel (int
            // values) follow, so float values take the lowest slots; wrapping both in TupleClass
            // lets them share one object-typed list.
            List<KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, object>> prop = new List<KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, object>>();

			Dictionary<SOLDIER_ATTRIBUTE_TYPE, float> attr = mEquip.GetKind();
            foreach (KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, float> p in attr)
                prop.Add(new KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, object>(p.Key, new TupleClass<float>(p.Value)));

			Dictionary<SOLDIER_ATTRIBUTE_TYPE, int> buff = mEquip.GetLevel();
            foreach (KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, int> p in buff)
                prop.Add(new KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, object>(p.Key, new TupleClass<int>(p.Value)));

            
            strentightProp.gameObject.SetActive(true);
            generalProp.gameObject.SetActive (false);
            
            // There are four fixed slots, attribute1 to attribute4. With 3 entries, slots 1 to 3
            // are shown and slot 4 is hidden; entries past the fourth are not shown.
            for (int i = 1; i <= 4; ++i)
            {
                if (i <= prop.Count)
                {
                    strentightProp.FindChild("attribute" + i.ToString()).gameObject.SetActive(true);
					// The returned array must hold at least two strings, because [0] is the title
					// and [1] is the value, which gets a "+" prefix.
					string[] propStrs = mEquip.BuildAttrTexts(mEquip.CreateAttrInfo(prop[i - 1].Key, prop[i - 1].Value),
                                                                  null,
                                                                  true);

					strentightProp.FindChild("attribute" + i.ToString() + "/title").GetComponent<QMUILabelExtend>()
                        .SetText(new LocalizedText2(propStrs[0], ColorTag.Tone1));

					strentightProp.FindChild("attribute" + i.ToString() + "/desc").GetComponent<QMUILabelExtend>()
                        .SetText(new LocalizedText2("+" + propStrs[1],  ColorTag.Tone7));
                }
                else
                {
					strentightProp.FindChild("attribute" + i.ToString()).gameObject.SetActive(false);
                }
            }
        }
        else
        {
            strentightProp.gameObject.SetActive(false);
            generalProp.gameObject.SetActive (true);

            LocalizedText2 prop = new LocalizedText2(txtId, ColorTag.Tone1);
            // The line is the txtId text followed by "+" and OfferExperience.
            prop += new LocalizedText2("+" + mEquip.ObtainedTime().OfferExperience, ColorTag.Tone1);

            generalProp.GetComponent<QMUILabelExtend>().SetText(prop);
        }

        // The red points are recomputed at the end of every redraw.
        SetRedPointsStates();
    }

    public void SetRedPointsStates()
    {
        // The strengthen point follows HasAccLevelTip and the refine point follows HasAccSkillTip.
        mRedPoint_go_strength.SetActive(RedPointManager.HasAccLevelTip(mEquip));
        mRedPoint_go_refine.SetActive(RedPointManager.HasAccSkillTip(mEquip));
    }

	/// <summary>
	/// This is the AttributeChange callback attached in Init(equip, ...).
	/// </summary>
	private void RefreshEquipLevel()
	{
		Init();
	}

    void OnStrengthenBtnClick(GameObject go)
    {
        // Special items cannot be strengthened and get a notice instead; the refine button checks
        // the same flag.
        if (mEquip.ObtainedTime().IsSpecial)
        {
            NoticeManager.Instance.PopNotice(ImageName.Jewelry_NotUpgrate, 13525, ColorTag.Tone9, NoticeStyle.DefaultParam);
            return;
        }

        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.ST_NULL, SCREEN_TYPE.ST_JEWELRY_STRENGTHEN);
        GameObject strengthenPage = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.ST_JEWELRY_STRENGTHEN);
        // If the page is not found, the screen switch has still happened, but the screen gets no
        // item and the parent view is not updated.
        if (strengthenPage != null)
        {
            JewelryStrengthenScreen js = strengthenPage.GetComponent<JewelryStrengthenScreen>();
            js.Init(mEquip);
            mEquipsView.SetStrentghScreenDisableDelegate ();
        }
    }

    void OnRefineBtnClick(GameObject go)
    {

        // The module unlock check runs first; the tradable check comes before the special check,
        // so a tradable special item gets the 202045 notice.
        if (!RootUIManager.Instance.ModuleUnlockCheck (QMModuleType.QMMT_EQUIP_COM_CHANGE, true))
            return;

        if (mEquip.IsTradable())
        {
            NoticeManager.Instance.PopNotice(ImageName.Jewelry_NotUpgrate, LocalizedText2.GetTextById(202045), ColorTag.Tone9, NoticeStyle.DefaultParam);
        }
        else if (mEquip.ObtainedTime().IsSpecial)
        {
            NoticeManager.Instance.PopNotice(ImageName.Jewelry_NotUpgrate, 13526, ColorTag.Tone9, NoticeStyle.DefaultParam);
        }
        else
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.ST_NULL, SCREEN_TYPE.ST_JEWELRY_REFINE);
            GameObject refinePage = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.ST_JEWELRY_REFINE);
            if (refinePage != null)
            {
                JewelryRefineScreen js = refinePage.GetComponent<JewelryRefineScreen>();
                js.Init(mEquip);
                mEquipsView.SetRefineScreenDisableDelegate ();
            }
        }
    }


    /// <summary>
    /// Has no parameters, so it is reached by message name rather than through UIEventListener; it
    /// opens the detail screen in LOOK_NOTEQUIPED mode for this item.
    /// </summary>
    void OnClick()
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.ST_NULL, SCREEN_TYPE.ST_JEWELRY_DETAIL);
        GameObject go = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.ST_JEWELRY_DETAIL);
        if (go != null)
        {
            JewelryDetail jd = go.GetComponent<JewelryDetail>();
            jd.InitDetail(mEquip, DetailMode.LOOK_NOTEQUIPED);
        }
    }
}
