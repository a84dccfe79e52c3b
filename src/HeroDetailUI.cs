/*
 * Shows one hero's detail screen: the hero model, a quality glow, name and race, stars, attribute
 * values, a skill list and an optional full detail page. Init is the entry point. It stores the
 * hero, picks the glow, then hides the main panel and moves the skill panel aside. Next it loads
 * or reuses the model and fills the labels and skills. EndLogic shows the panel again once a model
 * is shown, and it also runs on enable. Closing or destroying the screen removes the model objects
 * and unloads the model's resources.
 */
using System.Collections.Generic;
using GameConfig;
using UnityEngine;
using System.Reflection;
using Traps;
using IntroBehaviours;
using Display;
using Battle2;

[Obfuscation(Exclude = true)]
public class HeroDetailUI : BaseUI
{
    public HeroDetailUI()
    {

    }

    /// <summary>
    /// Cached root transform; every child lookup after Awake starts from it.
    /// </summary>
    private Transform mTran;

    private bool mIsViewEquip = true;

    /// <summary>
    /// Parent of the loaded hero models; each child is named by the hero config id so LoadHero can
    /// find and reuse it.
    /// </summary>
    private Transform mHeroModelTrans;
    private Transform mHeroDetailPage;

    /// <summary>
    /// The hero currently shown, set by Init; OnDestroy, EndLogic and every Fill method read it.
    /// </summary>
    private Hero mSoldier;
    /// <summary>
    /// Model animation component taken from the model parent; it is switched off while the detail
    /// page is open and back on when the page closes or the screen is disabled.
    /// </summary>
    private HeroModelAnimation mModelAnimation;

    /// <summary>
    /// Unlock config of the current hero, fetched once in Init; it gives the quality, aptitude and
    /// description text.
    /// </summary>
    private QMHeroUnlockConfig mSoldierUnlockConfig;

    private EquipmentBase m_installEquip;
    /// <summary>
    /// BuffPanel local position and clip range captured in Awake, so FillHeroSkill can restore them
    /// before each refill of the skill list.
    /// </summary>
    private Vector3 mSkillPanelPosition = Vector3.zero;
    private Vector4 mSkillPanelRange = Vector4.zero;
    private Vector2 mTitleVec = Vector2.zero;

	/// <summary>
	/// Five quality glow objects; Init leaves exactly one of them active.
	/// </summary>
	private GameObject mBlueEffect;
	private GameObject mPurpleEffect;
	private GameObject mGreenEffect;
	private GameObject mOrangeEffect;
	private GameObject mRedEffect;
    private GameObject mHeroMainDetail;
    private Transform mSkillPanel;
    /// <summary>
    /// A second copy of the BuffPanel position; EndLogic uses it to bring the panel back after Init
    /// moved it aside.
    /// </summary>
    private Vector3 mSkillPosition = Vector3.zero;

    #region module

    /// <summary>
    /// Resolves every child once and wires the click handlers. Each FindChild target must exist,
    /// because the result is used without a null check.
    /// </summary>
    private void Awake()
    {
        //以下是控件获取与数据初始化
        mTran = transform;
        mHeroModelTrans = mTran.FindChild(CommpentNmae.SoldierModel.GetName());
        mHeroDetailPage = mTran.FindChild(CommpentNmae.HeroDetail.GetName());

        mBlueEffect = mTran.FindChild(CommpentNmae.Blue_Effect.GetName()).gameObject;
        mPurpleEffect = mTran.FindChild(CommpentNmae.Purple_Effect.GetName()).gameObject;
        mGreenEffect = mTran.FindChild(CommpentNmae.Green_Effect.GetName()).gameObject;
        mOrangeEffect = mTran.FindChild(CommpentNmae.Orange_Effect.GetName()).gameObject;
        mRedEffect = mTran.FindChild(CommpentNmae.Red_Effect.GetName()).gameObject;
        Transform leftbtns = mTran.FindChild(CommpentNmae.LeftButtons.GetName());
        // The text id and colour are passed to LocalizedText2 as they stand.
        leftbtns.FindChild(CommpentNmae.lab.GetName()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13573, ColorTag.Tone1));
        UIEventListener.Get(leftbtns.gameObject).onClick = OnHeroDetailBtnClick;
        // BuffPanel is looked up again here and in FillHeroSkill; it is the same transform later
        // cached as mSkillPanel.
        mSkillPanelPosition = mTran.FindChild(CommpentNmae.BuffPanel.GetName()).localPosition;
        mSkillPanelRange = mTran.FindChild(CommpentNmae.BuffPanel.GetName()).GetComponent<UIPanel>().clipRange;

        UIEventListener.Get(mTran.FindChild(CommpentNmae.CloseButton.GetName()).gameObject).onClick = OnCloseClick;

        // Only x and y of the HeroInfo title are kept; the detail page changes just its z and
        // later restores it with z = 0.
        Vector3 vec = mTran.FindChild(CommpentNmae.HeroInfo.GetName()).localPosition;
        mTitleVec = new Vector2(vec.x, vec.y);

		mHeroMainDetail = mTran.FindChild(CommpentNmae.HeroPanelDetail.GetName()).gameObject;
		mSkillPanel = mTran.FindChild (CommpentNmae.BuffPanel.GetName ());

		mSkillPosition = mSkillPanel.localPosition;
	}

    /// <summary>
    /// On every enable, EndLogic shows the main panel again if a hero was set by an earlier Init.
    /// </summary>
    protected override void LogicOnEnable()
    {
        //以下是界面enable时候的表现
        EndLogic();
    }

    /// <summary>
    /// Undoes what OnHeroDetailBtnClick changed (detail page, title z, model animation), clears
    /// notices and stops any hero voice.
    /// </summary>
    protected override void LogicOnDisable()
    {
        // The source screen is cleared on each disable, so the caller must call SetSourceType
        // again after each opening; otherwise OnCloseClick passes NONE as its target.
        mSourceType = SCREEN_TYPE.NONE;
        NoticeManager.Instance.EndNoticeByScreenDisable();
        if (mHeroDetailPage != null)
        {
            mHeroDetailPage.gameObject.SetActive(false);
        }
        if (mTran != null)
        {
            mTran.FindChild(CommpentNmae.HeroInfo.GetName()).localPosition = new Vector3(mTitleVec.x, mTitleVec.y, 0.0f);
        }
        if (mModelAnimation != null)
        {
            mModelAnimation.enabled = true;
        }
        AudioPlayer.Instance.StopPlay();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        UISoldierFactory.ClearSoldierDelegate();
        // mSoldier is used without a check below, so destroying the screen expects Init to have
        // run at least once.
        List<string> delList = new List<string>();
        // The model name goes on the list only while this hero is not in battle. The icons of
        // skills whose type is 802 are always added. Only the names on this list are unloaded.
        if (!GameContext.Instance().Battle_DataTransfer().IsInBattle(mSoldier))
        {
            delList.Add(mSoldier.Config().ModelName);
        }
        // The false argument is passed through to GetHeroAllSkillConfigs unchanged; the loop only
        // filters the returned list by skill type.
        List<HeroSkillConfig> allskills = QMConfigCenter.Instance.HeroSkillBankConfigManager.GetHeroAllSkillConfigs(mSoldier.ConfigId(), false);
        for (int index = 0; index < allskills.Count; index++)
        {
            HeroSkillConfig config = allskills[index];
            if (config.SkillConfig.iSkill_type == 802)
            {
                delList.Add(CommonTools.GetStringFromByteArr(config.SkillConfig.szIcon_name));
            }
        }
        ResourceManager.Instance().UnloadResources(delList);
    }

    #endregion

    #region method

    /// <summary>
    /// Shows the main hero panel and puts the skill panel back at its Awake position. It does
    /// nothing before a hero is set.
    /// </summary>
    protected override void EndLogic()
    {
        base.EndLogic();
        if (mSoldier != null)
        {
			mHeroMainDetail.SetActive (true);
			mSkillPanel.localPosition = mSkillPosition;
        }
    }

    #endregion

    /// <summary>
    /// Order matters: StartLogic runs first, then the hero and config are stored, because the glow,
    /// LoadHero and both Fill methods read mSoldier and mSoldierUnlockConfig.
    /// </summary>
    public void Init(Hero soldier, bool isViewEquip)
    {
        StartLogic();

        mSoldier = soldier;
        mIsViewEquip = isViewEquip;
        // The glow choice below dereferences this config directly, so the hero's config id must
        // have an unlock entry.
        mSoldierUnlockConfig = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(mSoldier.ConfigId());
        HERO_QUALITY_TYPE quality = ConfigTypeConverter.ConvertHeroQuality(mSoldierUnlockConfig.iHero_quality);
		// Blue, purple, orange and red each light their own effect; any other quality value falls
		// to the final branch and lights green.
		if (quality == HERO_QUALITY_TYPE.HERO_QUALITY_BLUE)
		{
			mBlueEffect.SetActive (true);
			mPurpleEffect.SetActive (false);
			mGreenEffect.SetActive (false);
			mOrangeEffect.SetActive (false);
			mRedEffect.SetActive (false);
		}
		else if (quality == HERO_QUALITY_TYPE.HERO_QUALITY_PURPLE)
		{
			mBlueEffect.SetActive (false);
			mPurpleEffect.SetActive (true);
			mGreenEffect.SetActive (false);
			mOrangeEffect.SetActive (false);
			mRedEffect.SetActive (false);
		}
		else if (quality == HERO_QUALITY_TYPE.HERO_QUALITY_ORANGE)
		{
			mBlueEffect.SetActive (false);
			mPurpleEffect.SetActive (false);
			mGreenEffect.SetActive (false);
			mRedEffect.SetActive (false);
			mOrangeEffect.SetActive (true);
		}
		else if (quality == HERO_QUALITY_TYPE.HERO_QUALITY_RED)
		{
			mBlueEffect.SetActive (false);
			mPurpleEffect.SetActive (false);
			mGreenEffect.SetActive (false);
			mOrangeEffect.SetActive (false);
			mRedEffect.SetActive (true);
		}
		else
		{
			mBlueEffect.SetActive (false);
			mPurpleEffect.SetActive (false);
			mGreenEffect.SetActive (true);
			mOrangeEffect.SetActive (false);
			mRedEffect.SetActive (false);
		}

        // The main panel is hidden and the skill panel pushed to x = 3000 until a model is shown;
        // EndLogic, called from LoadHero or OnLoadFinish, reverses both.
        mHeroMainDetail.SetActive(false);
        mSkillPanel.localPosition = new Vector3(3000,0,0);

		// For a cached model LoadHero calls EndLogic at once; for a new model the panels stay
		// hidden until the load callback runs.
		LoadHero();
	
		// FillHeroSkill resets the same BuffPanel to its Awake position, so the skill panel is
		// back in place after Init even before the model loads.
		FillHeroDetail();
        FillHeroSkill();
    }

    /// <summary>
    /// Sets the screen that OnCloseClick switches back to; LogicOnDisable clears it.
    /// </summary>
    public void SetSourceType(SCREEN_TYPE type)
    {
        mSourceType = type;
    }

    #region Fill

    private void FillHeroDetail()
    {
        FillHeroBaseMessage();
        FillHeroAttribute();
        
    }

    /// <summary>
    /// Restores the panel position and clip range first, then hands the hero to the HeroSkillList
    /// component, which builds the list.
    /// </summary>
    private void FillHeroSkill()
    {
        mTran.FindChild(CommpentNmae.BuffPanel.GetName()).localPosition = mSkillPanelPosition;
        mTran.FindChild(CommpentNmae.BuffPanel.GetName()).GetComponent<UIPanel>().clipRange = mSkillPanelRange;

        mTran.FindChild(CommpentNmae.BuffPanel.GetName()).GetComponent<HeroSkillList>().Init(mSoldier);
    }

    /// <summary>
    /// Fills the title: a star picture label with the train level, the name in the quality colour
    /// with a matching effect colour, and the race icon.
    /// </summary>
    private void FillHeroBaseMessage()
    {
		Transform heroinfo = mTran.FindChild (CommpentNmae.HeroInfo.GetName ());

		List<PicTextItem> cs = new List<PicTextItem>();
		cs.Add(new PicTextItem(QMUIPicLabel.picName));
		// The star label is built from two items: the picture named by QMUIPicLabel.picName, then
		// the train level as digits in Tier.Filled.
		cs.Add(new PicTextItem(mSoldier.TrainLevel().ToString(), Tier.Filled));
		heroinfo.FindChild (CommpentNmae.star.GetName ()).GetComponent<QMUIPicLabel> ().SetTex (cs);

        HERO_QUALITY_TYPE quality = ConfigTypeConverter.ConvertHeroQuality(mSoldierUnlockConfig.iHero_quality);
        ColorTag color = QMNGUITools.GetFontColorByHeroQuality(quality);
        LocalizedText2 cst = new LocalizedText2(mSoldier.Config().SoldierNameID, color);
        // A positive degree stage is appended in the same colour; for example, stage 3 makes the
        // name read as the hero name followed by " +3".
        if (mSoldier.DegreeStage() > 0)
        {
            cst += new LocalizedText2(" +" + mSoldier.DegreeStage().ToString(), color);
        }

		heroinfo.FindChild (CommpentNmae.name.GetName ()).GetComponent<QMUILabelExtend>().SetText(cst);

        heroinfo.FindChild(CommpentNmae.name.GetName()).GetComponent<QMUILabelExtend>().effectColor = QMNGUITools.GetHeroQualityEffectColor(quality);
		heroinfo.FindChild (CommpentNmae.raceicon.GetName ()).GetComponent<UISprite> ().spriteName = FightRoleConfig.GetRaceIconName (mSoldier.Config().Race);
    }

    /// <summary>
    /// Fills the attribute block of the main panel: paired label and value texts, power, aptitude
    /// and the star row.
    /// </summary>
    private void FillHeroAttribute()
    {
		Transform heroAttribute = mTran.FindChild (CommpentNmae.HeroPanelDetail.GetName());

		Transform heroAttbg = heroAttribute.FindChild (CommpentNmae.HeroAttribute.GetName ());
		heroAttbg.FindChild (CommpentNmae.att_atk.GetName ()).GetComponent<QMUILabelExtend> ().SetText (new LocalizedText2 (11001, ColorTag.Tone1));
        heroAttbg.FindChild(CommpentNmae.att_atk_num.GetName()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mSoldier.SoldierAttribute().GetTotalPhysicsAttack().ConvertToShow().ToString(), ColorTag.Tone7));

        heroAttbg.FindChild(CommpentNmae.att_sp.GetName()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mSoldier.SoldierAttribute().GetTotalDps().ToString(), ColorTag.Tone7));
		// The att_energy label depends on the output type: magic, physics, or any other type each
		// get their own text id.
		if (mSoldier.SoldierAttribute().OutputType() == SOLDIER_OUTPUT_TYPE.SOLDIER_OUT_PUT_TYPE_MAGIC) {
			heroAttbg.FindChild (CommpentNmae.att_energy.GetName()).GetComponent<QMUILabelExtend> ().SetText (new LocalizedText2 (11003, ColorTag.Tone1));
		} 
		else if(mSoldier.SoldierAttribute().OutputType() == SOLDIER_OUTPUT_TYPE.SOLDIER_OUT_PUT_TYPE_PHYSICS) {
			heroAttbg.FindChild (CommpentNmae.att_energy.GetName()).GetComponent<QMUILabelExtend> ().SetText (new LocalizedText2 (11016, ColorTag.Tone1));
		} else {
			heroAttbg.FindChild (CommpentNmae.att_energy.GetName()).GetComponent<QMUILabelExtend> ().SetText (new LocalizedText2 (11002, ColorTag.Tone1));
		}
		heroAttbg.FindChild(CommpentNmae.sp_inter.GetName()).GetComponent<QMUILabelExtend> ().SetText (new LocalizedText2 (11005, ColorTag.Tone1));
		heroAttbg.FindChild(CommpentNmae.sp_inter_num.GetName()).GetComponent<QMUILabelExtend> ().SetText (new LocalizedText2 (mSoldier.SoldierAttribute().GetTotalPhysicsRescRegain().ConvertToShow().ToString(), ColorTag.Tone7));
		heroAttbg.FindChild(CommpentNmae.my_rec.GetName()).GetComponent<QMUILabelExtend> ().SetText (new LocalizedText2 (11004, ColorTag.Tone1));
		heroAttbg.FindChild(CommpentNmae.my_rec_num.GetName()).GetComponent<QMUILabelExtend> ().SetText (new LocalizedText2 (mSoldier.SoldierAttribute().GetTotalMaigcRescRegain().ConvertToShow().ToString(), ColorTag.Tone7));

        heroAttbg.FindChild(CommpentNmae.fight_power.GetName()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15014, ColorTag.Tone23));
        heroAttbg.FindChild(CommpentNmae.fight_power_num.GetName()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mSoldier.Power().ToString(), ColorTag.Tone1));

        heroAttbg.FindChild(CommpentNmae.role_scale.GetName()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13485, ColorTag.Tone27));
        heroAttbg.FindChild(CommpentNmae.role_scale_num.GetName()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mSoldierUnlockConfig.iAptitude.ToString(), ColorTag.Tone1));
        // The star row is shifted by how many of the six slots are unused: x = 15 × (6 − MaxStar)
        // − 20, so MaxStar 6 gives −20, 5 gives −5 and 3 gives 25.
        Transform starTrans = heroAttbg.FindChild("Stars");
        starTrans.localPosition = new Vector3(15 * (6 - mSoldier.Config().MaxStar) - 20, starTrans.localPosition.y, starTrans.localPosition.z);
        // Six fixed star slots, named QMNguiHeroStarsList.STAR plus 1 to 6. Slots past MaxStar are
        // hidden, and shown slots are lit up to Star(). For example, MaxStar 5 and Star 3 give
        // slots 1–3 on, 4–5 off and 6 hidden.
        for (int i = 1; i <= 6; i++)
        {
            Transform star = starTrans.FindChild(QMNguiHeroStarsList.STAR + i.ToString());
            if (i <= mSoldier.Config().MaxStar)
            {
                star.gameObject.SetActive(true);
                if (i <= mSoldier.Star())
                {
                    star.GetComponent<UISprite>().spriteName = ResourceConfigManager.MARK_STAR_ON;
                }
                else
                {
                    star.GetComponent<UISprite>().spriteName = ResourceConfigManager.MARK_STAR_OFF;
                }
            }
            else
            {
                star.gameObject.SetActive(false);
            }
        }
    }

    #endregion Fill

    /// <summary>
    /// Shows the current hero's model: it reuses a child named by the config id if one exists,
    /// otherwise it asks UISoldierFactory to create it and finishes in OnLoadFinish.
    /// </summary>
    private void LoadHero()
    {
        // All existing models are hidden first, so only the current hero's model can end up
        // visible.
        for (int i = 0; i < mHeroModelTrans.childCount; i++)
        {
            mHeroModelTrans.GetChild(i).gameObject.SetActive(false);
        }
        mHeroModelTrans.gameObject.SetActive(true);

        // Fetched on every load; the null checks below skip ChangeModel if no component comes
        // back.
        mModelAnimation = UnityMiddleWare.AddOnlyComponent<HeroModelAnimation>(mHeroModelTrans.gameObject);

        // The lookup by config id string works because OnLoadFinish gives each new model exactly
        // that name.
        Transform model = mHeroModelTrans.Find(mSoldier.ConfigId().ToString());


        if (model == null)
        {
            string model_name = mSoldier.Config().ModelName;
            UISoldierFactory.CreateSoldier(model_name, OnLoadFinish);
        }
        else
        {
            // The reuse path does the same as OnLoadFinish without placing the model again: loop
            // the idle animation, refresh the model animation, play the hero voice if the unlock
            // config exists, then EndLogic.
            model.gameObject.SetActive(true);
            model.FindChild(CommpentNmae.Main.GetName()).GetComponent<SmoothMoves.BoneAnimation>().wrapMode = WrapMode.Loop;
            model.FindChild(CommpentNmae.Main.GetName()).GetComponent<SmoothMoves.BoneAnimation>().Play(sAnimationType.IDLE);
            if (mModelAnimation != null)
            {
                mModelAnimation.ChangeModel();
            }

                QMHeroUnlockConfig config = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(mSoldier.ConfigId());
                if (config != null)
                {
                int voice_id = config.iVoice_id;
                    AudioPlayer.Instance.PlayHeroVoice(voice_id);
                }
           
            EndLogic();
        }
    }

    /// <summary>
    /// Callback for UISoldierFactory.CreateSoldier. On a null model it does nothing, so EndLogic is
    /// not called and the main panel stays hidden.
    /// </summary>
    private void OnLoadFinish(string model_name, GameObject model)
    {
        if (model != null)
        {
            // If a model with this id is already attached, the call returns before parenting the
            // new object, so the first attached model is kept.
            Transform temp = mHeroModelTrans.Find(mSoldier.ConfigId().ToString());
            if (temp != null)
            {
                return;
            }
            Transform parentTran = mHeroModelTrans;
            // Naming the model by config id lets a later LoadHero for the same hero reuse it
            // instead of loading again.
            model.name = mSoldier.ConfigId().ToString();

            model.transform.parent = parentTran;
            // The model is scaled 1.35 on x and y and turned 180 degrees about y.
            model.transform.localScale = new Vector3(1.35f, 1.35f, 1.0f);
            model.transform.localEulerAngles = new Vector3(0.0f, 180.0f, 0.0f);
            model.SetActive(true);
            // The model is moved down by the foot mark's height as CalculateHeroPos measures it,
            // so the foot mark, not the pivot, decides the vertical placement.
            model.transform.localPosition = new Vector3(0.0f, -CalculateHeroPos(model.transform), 0.0f);

            model.transform.FindChild(CommpentNmae.Main.GetName()).GetComponent<SmoothMoves.BoneAnimation>().wrapMode = WrapMode.Loop;
            model.transform.FindChild(CommpentNmae.Main.GetName()).GetComponent<SmoothMoves.BoneAnimation>().Play(sAnimationType.IDLE);
            if (mModelAnimation != null)
            {
                mModelAnimation.ChangeModel();
            }

                QMHeroUnlockConfig config = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(mSoldier.ConfigId());
                if (config != null)
                {
                    int voice_id = config.iVoice_id;
                    AudioPlayer.Instance.PlayHeroVoice(voice_id);
                }
         
            // The main panel is shown only after the new model is attached and animating.
            EndLogic();
        }
    }
    /// <summary>
    /// Returns the y of the SoldierModelCenter child, as given by UnityMiddleWare.WorldToLocalPoint
    /// relative to the model; the model must contain that child.
    /// </summary>
    private float CalculateHeroPos(Transform trans)
    {
        Transform footMark = trans.FindChild(CommpentNmae.SoldierModelCenter.GetName());
        return UnityMiddleWare.WorldToLocalPoint(trans, footMark.position).y;
    }

    /// <summary>
    /// Refills only the title and attributes; the skill list is left as it is.
    /// </summary>
    private void RefrehEquipLevel()
    {
        FillHeroDetail();
    }

    private void OnHeroEquipClick(GameObject go)
    {
    }

    /// <summary>
    /// Switches from this screen to the stored source screen, then destroys every model under the
    /// model parent and unloads the current model's resource, so the next LoadHero cannot reuse any
    /// of them.
    /// </summary>
    private void OnCloseClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.MSGHERO, mSourceType);
        UnityMiddleWare.DestroyAllChild(mHeroModelTrans);
        ResourceManager.Instance().UnloadResource(mSoldier.Config().ModelName);
    }
    
    private void SaveSoldiersEquip()
    {
    }

    /// <summary>
    /// Opens the detail page. The HeroInfo title moves to z = −70 and the model animation is turned
    /// off; OnHeroDetailReturnClick and LogicOnDisable reverse both.
    /// </summary>
    private void OnHeroDetailBtnClick(GameObject go)
    {
        mHeroDetailPage.gameObject.SetActive(true);
        mTran.FindChild(CommpentNmae.HeroInfo.GetName()).localPosition = new Vector3(mTitleVec.x, mTitleVec.y, -70.0f);
        if (mModelAnimation != null)
        {
            mModelAnimation.enabled = false;
        }
        // Setting onClick with = replaces the earlier handler, so opening the page many times
        // leaves one return handler.
        UIEventListener.Get(mHeroDetailPage.FindChild(CommpentNmae.btn_close.GetName()).gameObject).onClick = OnHeroDetailReturnClick;
        if (mHeroDetailPage != null)
        {
            Transform detailTran = mHeroDetailPage.FindChild("Detail");
            detailTran.FindChild("DetailTitle").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15092, ColorTag.Tone1));
            detailTran.FindChild("DetailInfo").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mSoldierUnlockConfig.iHero_describ, ColorTag.Tone8));

            detailTran.FindChild("AttackLabel").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(11001, ColorTag.Tone1));
            detailTran.FindChild("AttackValue").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mSoldier.SoldierAttribute().GetTotalPhysicsAttack().ConvertToShow().ToString(), ColorTag.Tone7));
            
			// The DpsLabel text is chosen by output type in this order: mix, physics, then any
			// other type.
			if(mSoldier.SoldierAttribute().OutputType()==SOLDIER_OUTPUT_TYPE.SOLDIER_OUT_PUT_TYPE_MIX)
			{
				detailTran.FindChild("DpsLabel").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(11002, ColorTag.Tone1));
			}
			else if(mSoldier.SoldierAttribute().OutputType()==SOLDIER_OUTPUT_TYPE.SOLDIER_OUT_PUT_TYPE_PHYSICS)
			{
				detailTran.FindChild("DpsLabel").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(11016, ColorTag.Tone1));
			}
			else
			{
				detailTran.FindChild("DpsLabel").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(11003, ColorTag.Tone1));
			}
            detailTran.FindChild("DpsValue").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mSoldier.SoldierAttribute().GetTotalDps().ToString(), ColorTag.Tone7));
            detailTran.FindChild("HpLabel").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(11005, ColorTag.Tone1));
            detailTran.FindChild("HpValue").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mSoldier.SoldierAttribute().GetTotalPhysicsRescRegain().ConvertToShow().ToString(), ColorTag.Tone7));
            detailTran.FindChild("SpLabel").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(11004, ColorTag.Tone1));
            detailTran.FindChild("SpValue").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mSoldier.SoldierAttribute().GetTotalMaigcRescRegain().ConvertToShow().ToString(), ColorTag.Tone7));
            detailTran.FindChild("DefLabel").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(11007, ColorTag.Tone1));
            detailTran.FindChild("DefValue").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mSoldier.SoldierAttribute().GetTotalPhysicsDefend().ConvertToShow().ToString(), ColorTag.Tone7));
            detailTran.FindChild("MdefLabel").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(11008, ColorTag.Tone1));
            detailTran.FindChild("MdefValue").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mSoldier.SoldierAttribute().GetTotalMagicDefend().ConvertToShow().ToString(), ColorTag.Tone7));
            detailTran.FindChild("HpMaxLabel").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(11006, ColorTag.Tone1));
            detailTran.FindChild("HpMaxValue").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mSoldier.SoldierAttribute().GetTotalHeath().ConvertToShow().ToString(), ColorTag.Tone7));
            detailTran.FindChild("SpMaxLabel").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(110081, ColorTag.Tone1));
            detailTran.FindChild("SpMaxValue").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mSoldier.SoldierAttribute().GetTotalMaxSp().ConvertToShow().ToString(), ColorTag.Tone7));
            // Labels and values are set first, then the UITable is repositioned so its rows are
            // laid out after the new text.
            detailTran.GetComponent<UITable>().Reposition();
        }
    }

    /// <summary>
    /// Closes the detail page: hides it, puts the title back at z = 0 and turns the model animation
    /// back on.
    /// </summary>
    private void OnHeroDetailReturnClick(GameObject go)
    {
        mHeroDetailPage.gameObject.SetActive(false);
        mTran.FindChild(CommpentNmae.HeroInfo.GetName()).localPosition = new Vector3(mTitleVec.x, mTitleVec.y, 0.0f);
        if (mModelAnimation != null)
        {
            mModelAnimation.enabled = true;
        }
    }

    public void EquipEquipment(int slot)
    {

        if (slot >= 0)
        {
        }
    }

    public void UninstallEquipment(int slot)
    {
        if (slot >= 0)
        {
        }
    }

    /// <summary>
    /// Builds a popup of stat changes between two hero states. For each stat whose difference is
    /// non-zero it adds a row with an increase or decrease text and the absolute difference, using
    /// Tier.Money when the value rose and Tier.Overflow when it fell. The notice is popped even
    /// when no row was added.
    /// </summary>
    private void ShowEquipEquipmentEffect(Hero oldSoldier, Hero nowSoldier)
    {
        List<List<PicTextItem>> colorTextList = new List<List<PicTextItem>>();

        // For example, an old total dps of 100 and a new one of 120 give atk = 20. The row then
        // uses the increase text for the old hero's output type and shows "20" in Tier.Money.
        int atk = nowSoldier.SoldierAttribute().GetTotalDps() - oldSoldier.SoldierAttribute().GetTotalDps();
        if (atk != 0)
        {
            List<PicTextItem> atkList = new List<PicTextItem>();
            if (oldSoldier.SoldierAttribute().OutputType() == SOLDIER_OUTPUT_TYPE.SOLDIER_OUT_PUT_TYPE_PHYSICS)
            {
                atkList.Add(new PicTextItem(atk > 0 ? LocalizedText2.GetTextById(11012) : LocalizedText2.GetTextById(11023)));
            }
            else if (oldSoldier.SoldierAttribute().OutputType() == SOLDIER_OUTPUT_TYPE.SOLDIER_OUT_PUT_TYPE_MAGIC)
            {
                atkList.Add(new PicTextItem(atk > 0 ? LocalizedText2.GetTextById(11013) : LocalizedText2.GetTextById(11024)));
            }
            else
            {
                atkList.Add(new PicTextItem(atk > 0 ? LocalizedText2.GetTextById(11015) : LocalizedText2.GetTextById(11026)));
            }

            // Only the size of the change is printed; its sign is carried by the chosen text and
            // tier.
            atkList.Add(new PicTextItem(Mathf.Abs(atk).ToString(), atk > 0 ? Tier.Money : Tier.Overflow));
            colorTextList.Add(atkList);
        }

        // hp holds the difference of the shown physics attack values, each converted with
        // ConvertToShow before subtracting.
        int hp = nowSoldier.SoldierAttribute().GetTotalPhysicsAttack().ConvertToShow() - oldSoldier.SoldierAttribute().GetTotalPhysicsAttack().ConvertToShow();
        if (hp != 0)
        {
            List<PicTextItem> hpList = new List<PicTextItem>();
            hpList.Add(new PicTextItem(hp > 0 ? LocalizedText2.GetTextById(11011) : LocalizedText2.GetTextById(11022)));
            hpList.Add(new PicTextItem(Mathf.Abs(hp).ToString(), hp > 0 ? Tier.Money : Tier.Overflow));
            colorTextList.Add(hpList);
        }

        int maigc = nowSoldier.SoldierAttribute().GetTotalPhysicsRescRegain().ConvertToShow() - oldSoldier.SoldierAttribute().GetTotalPhysicsRescRegain().ConvertToShow();
        if (maigc != 0)
        {
            List<PicTextItem> maigcList = new List<PicTextItem>();
            maigcList.Add(new PicTextItem(maigc > 0 ? LocalizedText2.GetTextById(11014) : LocalizedText2.GetTextById(11025)));
            maigcList.Add(new PicTextItem(Mathf.Abs(maigc).ToString(), maigc > 0 ? Tier.Money : Tier.Overflow));
            colorTextList.Add(maigcList);
        }

        int pdef = nowSoldier.SoldierAttribute().GetTotalMaigcRescRegain().ConvertToShow() - oldSoldier.SoldierAttribute().GetTotalMaigcRescRegain().ConvertToShow();
        if (pdef != 0)
        {
            List<PicTextItem> pdefList = new List<PicTextItem>();
            pdefList.Add(new PicTextItem(pdef > 0 ? LocalizedText2.GetTextById(11009) : LocalizedText2.GetTextById(11020)));
            pdefList.Add(new PicTextItem(Mathf.Abs(pdef).ToString(), pdef > 0 ? Tier.Money : Tier.Overflow));
            colorTextList.Add(pdefList);
        }

        // Critical and miss differences are floats compared exactly with zero, and their absolute
        // value is printed with float ToString.
        float crit = nowSoldier.SoldierAttribute().GetTotalCritical() - oldSoldier.SoldierAttribute().GetTotalCritical();
        if (crit != 0.0f)
        {
            List<PicTextItem> critList = new List<PicTextItem>();
            critList.Add(new PicTextItem(crit > 0 ? LocalizedText2.GetTextById(11017) : LocalizedText2.GetTextById(11027)));
            critList.Add(new PicTextItem(Mathf.Abs(crit).ToString(), crit > 0 ? Tier.Money : Tier.Overflow));
            colorTextList.Add(critList);
        }

        float dodge = nowSoldier.SoldierAttribute().GetTotalMiss() - oldSoldier.SoldierAttribute().GetTotalMiss();
        if (dodge != 0.0f)
        {
            List<PicTextItem> dodgeList = new List<PicTextItem>();
            dodgeList.Add(new PicTextItem(dodge > 0 ? LocalizedText2.GetTextById(11018) : LocalizedText2.GetTextById(11028)));
            dodgeList.Add(new PicTextItem(Mathf.Abs(dodge).ToString(), dodge > 0 ? Tier.Money : Tier.Overflow));
            colorTextList.Add(dodgeList);
        }

        // hit holds the difference of Power() between the two states.
        int hit = nowSoldier.Power() - oldSoldier.Power();
        if (hit != 0)
        {
            List<PicTextItem> hitList = new List<PicTextItem>();
            hitList.Add(new PicTextItem(hit > 0 ? LocalizedText2.GetTextById(11019) : LocalizedText2.GetTextById(11030)));
            hitList.Add(new PicTextItem(Mathf.Abs(hit).ToString(), hit > 0 ? Tier.Money : Tier.Overflow));
            colorTextList.Add(hitList);
        }

        // The rows are shown as one notice at the fixed offset (−200, −50, 0), with the text from
        // id 15252 as its header.
        NoticeManager.Instance.PopNotice(LocalizedText2.GetTextById(15252), colorTextList, new Vector3(-200.0f, -50, 0.0f));
    }
    #region enum

    /// <summary>
    /// Each member names a child transform; the code turns a member into the FindChild argument
    /// with GetName().
    /// </summary>
    public enum CommpentNmae
    {
        CloseButton,
        LeftButtons,
        lab,

        HeroInfo,
        star,
        raceicon,
        name,
        HeroPanelDetail,
        HeroAttribute,
        att_atk,
        att_sp,
        att_atk_num,
        att_energy,
        sp_inter,
        sp_inter_num,
        my_rec,
        my_rec_num,
        fight_power,
        fight_power_num,
        role_scale,
        role_scale_num,


        BuffPanel,

        HeroDetail,
        btn_close,
        Blue_Effect,
        Purple_Effect,
        Green_Effect,
        Orange_Effect,
        Red_Effect,
        SoldierModel,
        SoldierModelCenter,
        Main,


    }
    #endregion
}
