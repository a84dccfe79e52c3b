/*
 * Renders one hero row in the hero bag list: portrait, quality background, star row, name with
 * degree suffix, level, power, aptitude, combat attributes, and four action buttons that each open
 * a hero screen for the bound hero. Init(Hero) binds a hero, records whether it is in use for
 * fighting, and moves an attribute listener from any previous hero onto the new one so that
 * attribute changes redraw the row. Button red points are computed only for heroes in use and are
 * hidden for all others. While enabled, the item also listens for the breach response and rebinds
 * itself to the refreshed hero object when the response names its hero.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Traps;
using Battle2;
using Display;
using App.Smithy;

public class HeroListItem : MonoBehaviour
{
    private Transform mTran;
    /// <summary>
    /// Bound hero; null until Init(Hero) is first called, and OnEnable and the private Init skip
    /// their hero work while it is null.
    /// </summary>
    private Hero mSoldier;
    private GameObject mLevUpRedPoint_go;
    private GameObject mDegreeUpRedPoint_go;
    private GameObject mStarUpRedPoint_go;

    //天赋等级提升的红点
    private GameObject mUpToOrangeRedPoint_go;
    //点击天赋等级提升的按钮（转化天赋的那个按钮）
    private Transform mUpToOrangeBtn_trans;

    //判断武将在背包里是否是出战武将
    private bool mIsFightSoldier;

    /// <summary>
    /// Looks up the train, degree, star and up-to-orange buttons under fixed child paths, sets each
    /// caption, hooks each click handler and caches each red-point object; FindChild returns null
    /// for a missing child and the chained call then throws, so all four buttons with their label
    /// and red-point children must exist.
    /// </summary>
    private void Awake()
    {
        mTran = transform;

        // 训练
        Transform tTrainTF = mTran.FindChild(CString.s_HeroListItem_TrainBtn);
        tTrainTF.FindChild(CString.s_HeroListItem_SearchLabel).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15034, ColorTag.Tone1));
        UIEventListener.Get(tTrainTF.gameObject).onClick = OnTrainBtnClick;
        mLevUpRedPoint_go = tTrainTF.transform.FindChild(CString.s_HeroListItem_RedPoint).gameObject;

        // 升阶
        Transform tDegreeTF = mTran.FindChild(CString.s_HeroListItem_DegreeBtn);
        tDegreeTF.FindChild(CString.s_HeroListItem_SearchLabel).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15173, ColorTag.Tone1));
        UIEventListener.Get(tDegreeTF.gameObject).onClick = OnDegreeBtnClick;
        mDegreeUpRedPoint_go = tDegreeTF.transform.FindChild(CString.s_HeroListItem_RedPoint).gameObject;

        //升星
        Transform tStarTF = mTran.FindChild(CString.s_HeroListItem_StarBtn);
        tStarTF.FindChild(CString.s_HeroListItem_SearchLabel).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(202125, ColorTag.Tone1));
        UIEventListener.Get(tStarTF.gameObject).onClick = OnStarBtnClick;
        mStarUpRedPoint_go = tStarTF.transform.FindChild(CString.s_HeroListItem_RedPoint).gameObject;

        // 天赋转化
        mUpToOrangeBtn_trans = mTran.FindChild("UpToOrangeBtn");
        mUpToOrangeBtn_trans.FindChild(CString.s_HeroListItem_SearchLabel).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(202129, ColorTag.Tone1));
        UIEventListener.Get(mUpToOrangeBtn_trans.gameObject).onClick = OnUpToOrangeBtnClick;
        mUpToOrangeRedPoint_go = mUpToOrangeBtn_trans.transform.FindChild(CString.s_HeroListItem_RedPoint).gameObject;
    }

    private void OnEnable()
    {
        // The hero binding survives a disable and enable cycle, so the listener that OnDisable
        // removed is added back and the attributes are redrawn; before the first Init(Hero) only
        // the protocol callback is registered.
        if (mSoldier != null)
        {
            mSoldier.AddAttributeListener(Init);
            FillSoldierAttribute();
        }

        // Paired with the removal in OnDisable, so the breach callback is live only while this
        // item is enabled.
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.ZONE_HERO_BREACH_RESPONSE, OnRecUpToOrangeMsg);
    }

    /// <summary>
    /// 刷新当前willustrateitem红点状态
    /// </summary>
    public void RefreshLevelsUpRedPoints()
    {
        // For a hero not in use, SetRedPoints already hid every red point during Init(Hero), so
        // there is nothing to recompute.
        if (mIsFightSoldier)
        {
            SetRedPoints();
        }
    }

    public void Init(Hero soldier)
    {
        // Detach from the previous hero first, otherwise later attribute changes on that hero
        // would still redraw this item with the new hero's slot.
        if (mSoldier != null)
        {
            mSoldier.RemoveAttributeListener(Init);
        }
        mSoldier = soldier;

        // Cached for the red-point setters and RefreshLevelsUpRedPoints, which read it instead of
        // asking the player context again.
        mIsFightSoldier = GameContext.Instance().Self().IsUseSoldier(mSoldier);

        // Removing before adding keeps a single registration when the same hero is bound again.
        mSoldier.RemoveAttributeListener(Init);
        mSoldier.AddAttributeListener(Init);
        Init();
        SetRedPoints();
    }

    /// <summary>
    /// Redraws every display field from mSoldier; it relies on Awake having cached mTran and
    /// mUpToOrangeBtn_trans.
    /// </summary>
    private void Init()
    {
        if (mSoldier != null)
        {
            // The breach button shows only when the up-to-orange config accepts this hero's config
            // id; the parent UITable is then repositioned so the other buttons close up around a
            // hidden one.
            bool couldUpToOrange = QMConfigCenter.Instance.HerosUpToOrangeConfigManager.CouldUpToOrange(mSoldier.ConfigId());
            mUpToOrangeBtn_trans.gameObject.SetActive(couldUpToOrange);
            mUpToOrangeBtn_trans.parent.GetComponent<UITable>().Reposition();

            // In-use status is checked again here rather than read from mIsFightSoldier, so the
            // battle marker reflects the context at redraw time.
            if (GameContext.Instance().Self().IsUseSoldier(mSoldier))
            {
                mTran.FindChild(CString.s_HeroListItem_BetweenBattle).gameObject.SetActive(true);
            }
            else
            {
                mTran.FindChild(CString.s_HeroListItem_BetweenBattle).gameObject.SetActive(false);
            }

            List<int> list = GameContext.Instance().Self().GetFriendSoldiersID();
            if (list.Contains(mSoldier.Uid()))
            {
                mTran.FindChild(CString.s_HeroListItem_HelpIcon).gameObject.SetActive(false);
            }
            else
            {
                mTran.FindChild(CString.s_HeroListItem_HelpIcon).gameObject.SetActive(false);
            }

            GameConfig.QMHeroUnlockConfig heroConfig = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(mSoldier.ConfigId());
            // Quality from the unlock config drives the background sprite here and the name colour
            // and outline colour further down.
            HERO_QUALITY_TYPE quality = ConfigTypeConverter.ConvertHeroQuality(heroConfig.iHero_quality);
            UISprite heroBack_sprite = mTran.FindChild(CString.s_HeroListItem_HeroBack).GetComponent<UISprite>();
            QMNGUITools.SetHeroBackByQuality(heroBack_sprite, quality);
            // Built here but placed on the name-group label further down.
            LocalizedText2 levelInfo = new LocalizedText2(CString.Soldier_LevelPrefix + mSoldier.TrainLevel().ToString(), ColorTag.Tone9);

            // Degree
            mTran.FindChild(CString.s_HeroListItem_DegreeSign).GetComponent<HeroDegreeSign>().Init(mSoldier.DegreeStage());

            Transform tStarParent = mTran.FindChild(CString.s_HeroListItem_Hors);
            {
                // Star
                for (int i = 1; i <= 6; ++i)
                {
                    // Stars are children with a 1-based suffix; those with index up to Star() are
                    // shown, e.g. Star() 4 shows Star1 to Star4 and hides Star5 and Star6.
                    GameObject starGo = tStarParent.FindChild(CString.s_HeroListItem_Star + i.ToString()).gameObject;
                    if (i <= mSoldier.Star())
                    {
                        starGo.gameObject.SetActive(true);
                    }
                    else
                    {
                        starGo.gameObject.SetActive(false);
                    }
                }
            }

            Vector3 tStarPos = tStarParent.localPosition;
            // Shifts the star row by 8.5 per missing star: 6 stars gives x = -10, 3 stars gives (6
            // - 3) * 8.5 - 10 = 15.5.
            tStarPos.x = (6 - mSoldier.Star()) * 8.5f - 10;
            tStarParent.localPosition = tStarPos;

            QMUITextureLoader heroIconTexture = mTran.FindChild(CString.s_HeroListItem_HeroIcon).GetComponent<QMUITextureLoader>();
            string iconName = mSoldier.Config().IconName;
            heroIconTexture.StartLoad(ResourceType.TextureDetail, iconName, ResourceType.TextureDetail, CString.s_Ext_Png);
            Transform textTF = mTran.FindChild(CString.s_HeroListItem_Label);
            textTF.FindChild(CString.s_Group_Name).GetComponent<QMUILabelExtend>().SetText(levelInfo);
            textTF.FindChild(CString.s_Camp_Sprite).GetComponent<UISprite>().spriteName = FightRoleConfig.GetRaceIconName(mSoldier.Config().Race);
            ColorTag color = QMNGUITools.GetFontColorByHeroQuality(quality);
            LocalizedText2 text = new LocalizedText2(mSoldier.Config().SoldierNameID, color);
            // Degree 0 leaves the bare name; a positive degree appends the unsoul prefix and the
            // stage number in the same quality colour.
            if (mSoldier.DegreeStage() > 0)
            {
                text += new LocalizedText2(CString.Soldier_UnsoulPrefix + mSoldier.DegreeStage().ToString(), color); 
            }

            textTF.FindChild(CString.s_Soldier_Name).GetComponent<QMUILabelExtend>().SetText(text);
            textTF.FindChild(CString.s_Soldier_Name).GetComponent<QMUILabelExtend>().effectColor = QMNGUITools.GetHeroQualityEffectColor(quality);
            textTF.FindChild(CString.s_Tribe_Icon).GetComponent<UISpriteNumberGroup>().Text = mSoldier.Power().ToString();
            mTran.FindChild(CString.s_HeroListItem_TalentValue).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13485, ColorTag.Tone27));
            mTran.FindChild(CString.s_HeroListItem_TalentName).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(heroConfig.iAptitude.ToString(), ColorTag.Tone7));
            // Attribute panel is filled last, through the same routine OnEnable calls.
            FillSoldierAttribute();
        }
    }

    /// <summary>
    /// 设置武将顶上的红点信息
    /// </summary>
    private void SetRedPoints()
    {
        // Each setter reads mIsFightSoldier and mSoldier, so this runs only after Init(Hero) has
        // set both.
        SetLevelUpRedPoint();
        SetDegreeUpRedPoint();
        SetStarUpRedPoint();
        SetUpToOrangeRedPoint();
    }

    /// <summary>
    /// 设置武将等级提升的红点信息
    /// </summary>
    private void SetLevelUpRedPoint()
    {
        // Red-point state comes from the player context keyed by hero uid; the other three setters
        // follow the same rule for their own button.
        if (mIsFightSoldier)
        {
            mLevUpRedPoint_go.SetActive(GameContext.Instance().Self().HasHeroLevelUpRedPoint(mSoldier.Uid()));
        }
        else
        {
            mLevUpRedPoint_go.SetActive(false);
        }
    }

    /// <summary>
    /// 设置武将等阶提升的红点信息
    /// </summary>
    private void SetDegreeUpRedPoint()
    {
        if (mIsFightSoldier)
        {
            mDegreeUpRedPoint_go.SetActive(GameContext.Instance().Self().HasHeroDegreeRedPoint(mSoldier.Uid()));
        }
        else
        {
            mDegreeUpRedPoint_go.SetActive(false);
        }
    }

    private void SetStarUpRedPoint()
    {
        if (mIsFightSoldier)
        {
            mStarUpRedPoint_go.SetActive(GameContext.Instance().Self().HasHeroStarRedPoint(mSoldier.Uid()));
        }
        else
        {
            mStarUpRedPoint_go.SetActive(false);
        }
    }

    private void SetUpToOrangeRedPoint()
    {
        if (mIsFightSoldier)
        {
            mUpToOrangeRedPoint_go.SetActive(GameContext.Instance().Self().HasHeroOrangeRedPoint(mSoldier.Uid()));
        }
        else
        {
            mUpToOrangeRedPoint_go.SetActive(false);
        }
    }

    private void OnDisable()
    {
        // Unregistering keeps attribute changes from redrawing a disabled or destroyed item.
        if (mSoldier != null)
        {
            mSoldier.RemoveAttributeListener(Init);
        }

        HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.ZONE_HERO_BREACH_RESPONSE, OnRecUpToOrangeMsg);
    }

    /// <summary>
    /// Writes attack, physical defense, energy and magic defense with their captions; it
    /// dereferences mSoldier directly, so it is only reached once a hero is bound.
    /// </summary>
    private void FillSoldierAttribute()
    {
        Transform attackNumTF = mTran.FindChild(CString.s_HeroListItem_HeroInformation);

        attackNumTF.FindChild(CString.s_HeroListItem_Attack).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(11001, ColorTag.Tone1));
        attackNumTF.FindChild(CString.s_HeroListItem_AttackNumber).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mSoldier.SoldierAttribute().GetAttack().GetValue().ToString(), ColorTag.Tone7));

        attackNumTF.FindChild(CString.s_HeroListItem_PhysiczalviNiase).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mSoldier.SoldierAttribute().GetPhysicalDefense().ToString(), ColorTag.Tone7));
        // The caption beside the physical-defense value depends on output type: one text for
        // physics, one for magic, and a third for any other type.
        if (mSoldier.SoldierAttribute().GetSoldierOutputType() == SOLDIER_OUTPUT_TYPE.SOLDIER_OUTPUT_TYPE_PHYSICS)
        {
            attackNumTF.FindChild(CString.s_HeroListItem_PhysiczalviNiaseText).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15343, ColorTag.Tone1));
        }
        else if (mSoldier.SoldierAttribute().GetSoldierOutputType() == SOLDIER_OUTPUT_TYPE.SOLDIER_OUTPUT_TYPE_MAGIC)
        {
            attackNumTF.FindChild(CString.s_HeroListItem_PhysiczalviNiaseText).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15161, ColorTag.Tone1));
        }
        else
        {
            attackNumTF.FindChild(CString.s_HeroListItem_PhysiczalviNiaseText).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15342, ColorTag.Tone1));
        }

        attackNumTF.FindChild(CString.s_HeroListItem_Luck).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15345, ColorTag.Tone1));
        attackNumTF.FindChild(CString.s_HeroListItem_LuckText).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mSoldier.SoldierAttribute().GetEnergy().GetValue().ToString(), ColorTag.Tone7));

        attackNumTF.FindChild(CString.s_HeroListItem_DefenseText).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15344, ColorTag.Tone1));
        attackNumTF.FindChild(CString.s_HeroListItem_Defense).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mSoldier.SoldierAttribute().GetMagicDefense().GetValue().ToString(), ColorTag.Tone7));
    }

    private void OnTrainBtnClick(GameObject go)
    {
        // Opens the train screen only when the module check passes; after the switch the page
        // object is fetched and given the hero, and if it is null the hero is not passed on.
        if (RootUIManager.Instance.ModuleUnlockCheck(GameConfig.QMModuleType.QM_OPEN_MODULE_HERO_TRAIN, true))
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_TYPE_INVALID, SCREEN_TYPE.SCREEN_TYPE_HERO_TRAIN);
            GameObject uiGo = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_TYPE_HERO_TRAIN);
            if (uiGo != null)
            {
                HeroTrainScreen ui = uiGo.GetComponent<HeroTrainScreen>();
                ui.Init(mSoldier);
            }
        }
    }

    private void OnDegreeBtnClick(GameObject go)
    {
        // Same flow as training, gated on the degree module instead.
        if (RootUIManager.Instance.ModuleUnlockCheck(GameConfig.QMModuleType.QM_OPEN_MODULE_HERO_DEGREE, true))
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_TYPE_INVALID, SCREEN_TYPE.SCREEN_TYPE_HERO_DEGREE);
            GameObject uiGo = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_TYPE_HERO_DEGREE);
            if (uiGo != null)
            {
                HeroDegreeScreen ui = uiGo.GetComponent<HeroDegreeScreen>();
                ui.Init(mSoldier);
            }
        }
    }

    private void OnStarBtnClick(GameObject go)
    {
        // Gated on the hero's aptitude through the star config rather than a module check; when
        // refused, a notice pops and no screen switch happens.
        if (!QMConfigCenter.Instance.HeroStarsConfigManager.CanUpgradeStar(mSoldier.Config().IAptitude))
        {
            NoticeManager.Instance.PopNotice(string.Empty, LocalizedText2.GetTextById(202141), ColorTag.Tone9, NoticeStyle.DefaultParam);
            return;
        }

        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_TYPE_INVALID, SCREEN_TYPE.SCREEN_TYPE_HERO_STAR);
        GameObject uiGo = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_TYPE_HERO_STAR);
        if (uiGo != null)
        {
            HeroStarScreen ui = uiGo.GetComponent<HeroStarScreen>();
            ui.Init(mSoldier);
        }
    }

    private void OnUpToOrangeBtnClick(GameObject go)
    {
        // 打开天赋面板
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_TYPE_INVALID, SCREEN_TYPE.SCREEN_TYPE_HERO_UP_ORANGE);
        // No gate here because Init hides this button for heroes the up-to-orange config does not
        // accept.
        GameObject uiGo = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_TYPE_HERO_UP_ORANGE);
        if (uiGo != null)
        {
            HeroUpToOrangeScreen ui = uiGo.GetComponent<HeroUpToOrangeScreen>();
            ui.Init(mSoldier);
        }
    }

    /// <summary>
    /// NGUI sends OnClick to this object when the row itself is clicked; with a hero bound it opens
    /// the detail screen, passing false as the second argument.
    /// </summary>
    private void OnClick()
    {
        if (mSoldier == null)
        {
            return;
        }

        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_TYPE_INVALID, SCREEN_TYPE.SCREEN_TYPE_HERO_DETAIL);
        GameObject uiGo = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_TYPE_HERO_DETAIL);
        if (uiGo != null)
        {
            HeroDetailUI ui = uiGo.GetComponent<HeroDetailUI>();
            ui.Init(mSoldier, false);
        }
    }

    private void OnRecUpToOrangeMsg(int result, object res)
    {
        // Only a successful response (result 0) for the hero shown here triggers a rebind; the
        // payload is cast to the breach response type expected for this message id.
        if (result == 0 && mSoldier != null)
        {
            GameProtocol.Zone_HeroBreach_Response response = (GameProtocol.Zone_HeroBreach_Response)res;
            if (response.stHero.iHeroIndex == mSoldier.Uid())
            {
                // 解析数据
                Hero newSoldier = GameContext.Instance().Self().GetSoldierByID(mSoldier.Uid());
                // The hero is re-read from the player context by uid and bound through Init(Hero),
                // which moves the attribute listener to that object and redraws the row and red
                // points.
                this.Init(newSoldier);
            }
        }
    }
}
