/*
 * Drives the hero degree-up screen. Init stores the hero and fills a hero summary, plus panels
 * showing the next stage's attribute gains, its unlocked skill and its material and gold cost. The
 * degree button checks the stage limit, gold, hero level, team level and any missing material
 * recorded while the cost panel was built. It then collects duplicate-hero ids and gem or jewelry
 * slot ids and sends one request, guarded by mIsDegree. Callbacks registered on enable refresh the
 * screen: a successful degree response plays the effect sequence and shows the attribute diff
 * against the snapshot taken before sending, while pack or recharge changes rebuild only the
 * panels.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GameConfig;
using Traps;
using Activities;
using GameProtocol;
using Game.Requests;
using IntroBehaviours;
using Battle2;
using Display;
using App.Smithy;
using Buffs;

/// <summary>
/// 英雄升阶界面
/// </summary>
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class HeroDegreeScreen : BaseUI
{
    private Transform mTran;
    /// <summary>
    /// Hero being upgraded; set by Init and read by every fill method and handler, so Init must run
    /// before any button or protocol callback can fire.
    /// </summary>
    private Hero mSoldier;
    /// <summary>
    /// First missing-material type reported by the consume items; UNKNOWN means none has been
    /// reported since the last reset in FillDegree or ComposeSuccess. OnDegreeBtnClick refuses to
    /// send while it holds any other value.
    /// </summary>
    private ECONOMY_RESOURCE_TYPE mDegreeItemNotEnougy;
    /// <summary>
    /// Non-coin entries of the current stage's consume config, rebuilt on every FillDegree; the
    /// coin entry is kept apart in mConsumeGoldCount.
    /// </summary>
    private List<ConsumeItem> mDegreeConsumeList;
    /// <summary>粒子特效，升阶时调用</summary>
    private GameObject mLight;
    /// <summary>武将此阶段的解锁技能</summary>
    private QMSkillConfig mUnlockSkillConfig;
    /// <summary>消耗金币的数量</summary>
    private int mConsumeGoldCount;
    /// <summary>克隆英雄</summary>
    private Hero mCloneSoldier;
    /// <summary>初始战力</summary>
    private int mOldFightPower;
    /// <summary> 提示面板 </summary>
    private GameObject mEffect;
    /// <summary> 点击不连续按升阶键的 </summary>
    private bool mIsDegree = true;

    /// <summary>
    /// 初始化组件
    /// </summary>
    void Awake()
    {
        // Cached because Init and the fill methods look children up through it, so Awake has to
        // have run before Init.
        mTran = transform;

        mTran.FindChild("DegreeTitle/DegreeTitleLabel").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15173, ColorTag.Tone1));

        // Degree, long-press tip and back buttons are wired once here; the skill icon's click is
        // wired later in FillDegree, only when a skill unlocks at the next stage.
        UIEventListener.Get(mTran.FindChild("ButtonDegree").gameObject).onClick = OnDegreeBtnClick;
        UIEventListener.Get(mTran.FindChild("Left/ButtonPrompt").gameObject).onPress = OnPromptPress;
        UIEventListener.Get(mTran.FindChild("BackBtn").gameObject).onClick = OnCloseBtnClick;

        // The particle root and the success alert start hidden and are only shown by
        // ShowStepUpEffect.
        mLight = mTran.FindChild("Light").gameObject;
        mLight.SetActive(false);

        mEffect = mTran.FindChild("Alert").gameObject;
        mEffect.SetActive(false);
    }

    /// <summary>
    /// 界面激活时触发
    /// </summary>
    protected override void LogicOnEnable()
    {
        // Registers the handlers for this screen's lifetime; pack changes and recharges both go to
        // ComposeSuccess, which rebuilds the cost panel so material and gold checks see the new
        // inventory.
        NoticeManager.Instance.EndNoticeByScreenDisable();

        // 升阶成功
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.HERO_DEGREE_RESPONSE, DegreeSuccess);
        // 装备，宝石变更
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.PACK_CHANGE_RESPONSE, ComposeSuccess);
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.RECHARGE_RESPONSE, ComposeSuccess);
    }

    /// <summary>
    /// 界面返回时触发
    /// </summary>
    protected override void LogicOnDisable()
    {
        // Pack and recharge callbacks are removed here so a closed screen does not rebuild its
        // panels.
        HandlerRegistry.GetInstance().TriggerHandler(ProtocolMsgID.HERO_DEGREE_RESPONSE);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.PACK_CHANGE_RESPONSE, ComposeSuccess);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.RECHARGE_RESPONSE, ComposeSuccess);

        // If the screen closes mid-sequence, the coroutine's own SetActive(false) calls may never
        // run, so the light and the alert are hidden here to keep them off when the screen
        // reopens.
        if (mLight != null)
        {
            mLight.SetActive(false);
        }

        if (mEffect != null)
        {
            mEffect.SetActive(false);
        }
    }

    protected override void ReloginRefresh()
    {
        // Re-arms the request guard after a relogin, since a degree response for a request sent
        // before it may never arrive to reset the flag.
        mIsDegree = true;
    }

    /// <summary>
    /// 初始化界面
    /// </summary>
    /// <param name="soldier">英雄</param>
    public void Init(Hero soldier)
    {
        // Every later fill and check reads this hero; FillDegree also resets the missing-material
        // record before the consume items report into it.
        mSoldier = soldier;

        // 英雄的基础信息
        FillHeroBasisMessage();

        // 阶级信息
        FillDegree();

        EndLogic();
    }

    private void FillHeroBasisMessage()
    {
        // Left-hand summary: name, stars, quality frames, icon, stage sign, race, stage limit,
        // aptitude and power, all read fresh from the hero and its unlock config.
        Transform HeroMessage = mTran.FindChild("HeroMessage");

        // 英雄名字
        // 从全局基础配置中拿到该英雄的配置信息
        QMHeroUnlockConfig conf = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(mSoldier.ConfigId());
        // 读取英雄的品阶
        HERO_QUALITY_TYPE heroQuality = ConfigTypeConverter.ConvertHeroQuality(conf.iHero_quality);

        // 英雄名字
        int heroNameId = mSoldier.Config().SoldierNameID;
        // The quality colour is reused for the name and its stage suffix. For example, stage 3
        // gives the name followed by "+3" in the same colour, and stage 0 adds no suffix.
        ColorTag fontColor = QMNGUITools.GetFontColorByHeroQuality(heroQuality);
        LocalizedText2 labelName = new LocalizedText2(heroNameId, fontColor);
        // 升阶等级
        if (mSoldier.DegreeStage() > 0)
        {
            labelName = labelName + new LocalizedText2("+" + mSoldier.DegreeStage(), fontColor);
        }
        HeroMessage.FindChild("HeroNameLabel").GetComponent<QMUILabelExtend>().SetText(labelName);
        HeroMessage.FindChild("HeroNameLabel").GetComponent<QMUILabelExtend>().effectColor = QMNGUITools.GetHeroQualityEffectColor(heroQuality);
       
        // 英雄星级
        Transform starBG = HeroMessage.FindChild("HeroStarBG");
        // Six star slots exist. Slots up to the config's MaxStar are shown, bright up to the
        // hero's current Star() and dark beyond it; slots past MaxStar are hidden.
        for (int i = 1; i <= 6; i++)
        {
            GameObject star = starBG.FindChild("Star" + i.ToString()).gameObject;
            if (i <= mSoldier.Config().MaxStar)
            {
                star.gameObject.SetActive(true);
                // 设置亮暗星
                if (i <= mSoldier.Star())
                {
                    star.GetComponent<UISprite>().spriteName = CommonDefineManager.Instance.CommonValue.BrightStarSprite;
                }
                else
                {
                    star.GetComponent<UISprite>().spriteName = CommonDefineManager.Instance.CommonValue.DarkStarSprite;
                }
            }
            else 
            {
                star.gameObject.SetActive(false);
            }
        }

        // 设置显示的星星左偏斜
        Vector3 starPos = starBG.localPosition;
        // Shifts the star row to suit how many stars are shown: MaxStar 6 gives y = 0*15-10 = -10,
        // MaxStar 5 gives 5, and MaxStar 3 gives 35.
        starPos.y = (6 - mSoldier.Config().MaxStar) * 15 - 10;
        starBG.localPosition = starPos;
        // 英雄背景
        UISprite heroQualityBG = HeroMessage.FindChild("HeroQuality").GetComponent<UISprite>();
        QMNGUITools.SetHeroBackByQuality(heroQualityBG, heroQuality);
        
        // 英雄圈边
        UISprite heroCirlceBG = HeroMessage.FindChild("BGCirle").GetComponent<UISprite>();
        QMNGUITools.SetHeroCirlceByQuality(heroCirlceBG, heroQuality);

        // 英雄头像
        QMUITextureLoader heroIconPicture = HeroMessage.FindChild("HeroPictureButton").GetComponent<QMUITextureLoader>();
        string heroIconName = mSoldier.Config().IconName;
        // Loads the hero portrait by the config's icon name as a detail texture.
        heroIconPicture.StartLoad(ResourceType.TextureDetail, heroIconName);

        // 升阶标志
        HeroMessage.FindChild("DegreeSign").GetComponent<HeroDegreeSign>().Init(mSoldier.DegreeStage());

        // 英雄种族
        HeroMessage.FindChild("Race").GetComponent<UISprite>().spriteName = FightRoleConfig.GetRaceIconName(mSoldier.Config().Race);

        // 英雄的升阶上限
        HeroMessage.FindChild("DegreeLabel").GetComponent<QMUILabelExtend>().SetText(
            new LocalizedText2(13485, ColorTag.Tone27) + new LocalizedText2(QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(mSoldier.ConfigId()).iHero_degree_limit.ToString(), ColorTag.Tone27));
        // 英雄的资质
        HeroMessage.FindChild("ZhiSe").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(conf.iAptitude.ToString(), ColorTag.Tone7));
        // 英雄培养消耗
        HeroMessage.FindChild("TrainConsumeManager").GetComponent<UISpriteNumberGroup>().Text = mSoldier.Power().ToString();
    }

    /// <summary>
    /// 用当前武将升阶等级填充属性变化和升阶消耗
    /// </summary>
    private void FillDegree()
    {
        // 英雄的品阶颜色
        QMHeroUnlockConfig heroUnlockConfig = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(mSoldier.ConfigId());
        // Quality colour used later for the "+stage" label next to the skill icon.
        HERO_QUALITY_TYPE heroQuality = ConfigTypeConverter.ConvertHeroQuality(heroUnlockConfig.iHero_quality);
        ColorTag heroQualityFontColor = QMNGUITools.GetFontColorByHeroQuality(heroQuality);

        // Reset before the consume items are re-initialised below, so the missing-material
        // callback records only problems with the current inventory.
        mDegreeItemNotEnougy = ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_UNKNOWN;

        // 升阶数据
        QMHeroDegreeElevationConfig degreeElevationConfig = QMConfigCenter.Instance.
            HeroDegreeElevationConfigManager.GetDegreeElevationConfig(mSoldier.Config().Race, mSoldier.DegreeStage());

        // 英雄的升阶上限
        int heroDegreeLimit = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(mSoldier.ConfigId()).iHero_degree_limit;

        // 升阶面版
        Transform DegreePanel = mTran.FindChild("Right");
        // Static titles and labels are set on every refill. The title x position is reset to -40
        // here because the max-stage branch below moves it to -10.
        Transform RightBottom = mTran.FindChild("RightBottom");
        RightBottom.FindChild("Title").localPosition = new Vector3(-40f, RightBottom.FindChild("Title").localPosition.y, 0f);
        //已达升阶上限
        RightBottom.FindChild("AttribChangeTitle").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(11001, ColorTag.Tone1));

        // The info title text depends on the hero's output type: one text for intellect, one for
        // beat-auxiliary, and a shared one for every other type.
        if (mSoldier.SoldierAttribute().OutputType() == SOLDIER_OUTPUT_TYPE.SOLDIER_OUTPUT_TYPE_INTELLECT)
        {
            RightBottom.FindChild("InfoTitle").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(11016, ColorTag.Tone1));
        }
        else if (mSoldier.SoldierAttribute().OutputType() == SOLDIER_OUTPUT_TYPE.SOLDIER_OUTPUT_TYPE_BEAT_AUXILIARY)
        {
            RightBottom.FindChild("InfoTitle").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(11003, ColorTag.Tone1));
        }
        else
        {
            RightBottom.FindChild("InfoTitle").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(11002, ColorTag.Tone1));
        }

        RightBottom.FindChild("ATKlabel").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(11004, ColorTag.Tone1));
        RightBottom.FindChild("PysDEFLabel").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(11005, ColorTag.Tone1));
        RightBottom.FindChild("SkillLabel").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13575, ColorTag.Tone9));

        // Below the stage limit, the preview panel and per-attribute gains are shown. At or above
        // the limit, the "reached" panel replaces them and the arrow and gain columns are hidden.
        if (mSoldier.DegreeStage() < heroDegreeLimit)
        {
            DegreePanel.FindChild("HeroDegreeUpReached").gameObject.SetActive(false);
            DegreePanel.FindChild("HeroDegreeUpChild").gameObject.SetActive(true);

            // The attribute background is shifted left to make room for the arrow and the gain
            // column.
            QMHeroConfigManager heroMgr = QMConfigCenter.Instance.HeroConfigManager;

            RightBottom.FindChild("ArrowSprite (8)").gameObject.SetActive(true);
            RightBottom.FindChild("AttribChangeBG").localPosition = new Vector3(-68f, RightBottom.FindChild("AttribChangeBG").localPosition.y, 0f);

            // 克隆武将
            Hero cloneSoldier = mSoldier.Clone();

            // 英雄升阶等级增加一个阶级
            cloneSoldier.UpdateDegreeStage(mSoldier.DegreeStage() + 1);
            
            // 物攻
            float soldierPysAtk = mSoldier.SoldierAttribute().MaxHp().GetCurrentValue();
            // Gains come from a clone raised by one stage, so the real hero is never changed. Each
            // pair reads the same attribute from both and prints the difference with a "+" prefix:
            // for example, 1200 against 1260 gives "+60".
            float cloneSoldierPysAtk = cloneSoldier.SoldierAttribute().MaxHp().GetCurrentValue();
            string changedPysAtk = "+" + (cloneSoldierPysAtk - soldierPysAtk);

            // 物防
            float soldierMagAtk = mSoldier.SoldierAttribute().FightAttack().GetCurrentValue();
            float cloneSoldierMagAtk = cloneSoldier.SoldierAttribute().FightAttack().GetCurrentValue();
            string changedMagAtk = "+" + (cloneSoldierMagAtk - soldierMagAtk);
            
            // 生命
            float soldierHp = mSoldier.SoldierAttribute().FightPhysicalDefense().GetCurrentValue();
            float cloneSoldierHp = cloneSoldier.SoldierAttribute().FightPhysicalDefense().GetCurrentValue();
            string changedHp = "+" + (cloneSoldierHp - soldierHp);
            
            // 符文
            float soldierRune = mSoldier.SoldierAttribute().FightMagicDefense().GetCurrentValue();
            float cloneSoldierRune = cloneSoldier.SoldierAttribute().FightMagicDefense().GetCurrentValue();
            string changedskill = "+" + (cloneSoldierRune - soldierRune);


            // The four computed differences go to their change labels in tone 23; the stage label
            // next to the skill icon shows the target stage.
            RightBottom.FindChild("ATKchangNum").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(changedPysAtk, ColorTag.Tone23));
            RightBottom.FindChild("magicdefchangNum").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(changedMagAtk, ColorTag.Tone23));
            RightBottom.FindChild("HPchangNum").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(changedHp, ColorTag.Tone23));
            RightBottom.FindChild("Skillchang").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(changedskill, ColorTag.Tone23));
            RightBottom.FindChild("SkillIconLabel").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2("+" + (mSoldier.DegreeStage() + 1), heroQualityFontColor));
        }
        else
        {
            // At max stage, the background and title shift to -10 so the single current-value
            // column sits without the arrow.
            RightBottom.FindChild("ArrowSprite (8)").gameObject.SetActive(false);
            RightBottom.FindChild("AttribChangeBG").localPosition = new Vector3(-10f, RightBottom.FindChild("AttribChangeBG").localPosition.y, 0f);
            RightBottom.FindChild("Title").localPosition = new Vector3(-10f, RightBottom.FindChild("Title").localPosition.y, 0f);
            DegreePanel.FindChild("HeroDegreeUpReached").gameObject.SetActive(true);
            DegreePanel.FindChild("HeroDegreeUpChild").gameObject.SetActive(false);
        }

        // 技能变化
        mUnlockSkillConfig = QMConfigCenter.Instance.HeroSkillBankConfigManager.GetHeroSkillByHeroDegree(mSoldier.ConfigId(), mSoldier.DegreeStage() + 1);
        // Looks up the skill unlocked at the next stage; a null result means no skill unlocks
        // there, and the grey placeholder icon is shown with a fallback text.
        RightBottom.FindChild("SkillInfoLabel").GetComponent<QMUILabelExtend>().SetText(13577, ColorTag.Tone9);
        LocalizedText2 skillMessage = null;

        if (mUnlockSkillConfig != null)
        {
            skillMessage = new LocalizedText2(mUnlockSkillConfig.iSkill_name_id, ColorTag.Tone23);
            RightBottom.FindChild("PassiveSkillIcon/NoGreyRuneSkillIconSprite").gameObject.SetActive(false);
            // The active icon gets its texture and a click handler; OnSkillIconClick reads
            // mUnlockSkillConfig, so this field must be set before the icon can be clicked.
            RightBottom.FindChild("PassiveSkillIcon/RuneSkillIconSprite").gameObject.SetActive(true);

            // 天赋技能图标
            QMUITextureLoader skillTexLoader = RightBottom.FindChild("PassiveSkillIcon/RuneSkillIconSprite").GetComponent<QMUITextureLoader>();
            skillTexLoader.StartLoad(ResourceType.TextureHd, CommonTools.GetStringFromByteArr(mUnlockSkillConfig.szIcon_name));
            UIEventListener.Get(RightBottom.FindChild("PassiveSkillIcon/RuneSkillIconSprite").gameObject).onClick = OnSkillIconClick;
        }
        else
        {
            RightBottom.FindChild("PassiveSkillIcon/NoGreyRuneSkillIconSprite").gameObject.SetActive(true);
            RightBottom.FindChild("PassiveSkillIcon/RuneSkillIconSprite").gameObject.SetActive(false);
            skillMessage = new LocalizedText2(15377, ColorTag.Tone1);
        }
        // Current attribute values are shown in every case, including at max stage, so this
        // section runs after both branches.
        RightBottom.FindChild("SkillNameLabel").GetComponent<QMUILabelExtend>().SetText(skillMessage);

        // 武将属性基础值
        string soldierPysAtkText = mSoldier.SoldierAttribute().MaxHp().GetCurrentValue().ToString();
        RightBottom.FindChild("ATKNum").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(soldierPysAtkText, ColorTag.Tone11));
        string soldierMagAtkText = mSoldier.SoldierAttribute().FightAttack().GetCurrentValue().ToString();
        RightBottom.FindChild("MagicDEFNum").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(soldierMagAtkText, ColorTag.Tone11));
        string soldierHpText = mSoldier.SoldierAttribute().FightPhysicalDefense().GetCurrentValue().ToString();
        RightBottom.FindChild("HPNum").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(soldierHpText, ColorTag.Tone11));
        string soldierRuneText = mSoldier.SoldierAttribute().FightMagicDefense().GetCurrentValue().ToString();
        RightBottom.FindChild("SkillIconLabel1").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(soldierRuneText, ColorTag.Tone11));
        // The skill icon label ends up showing the current stage, since this set runs after the
        // target-stage label set inside the branch above.
        RightBottom.FindChild("SkillIconLabel").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2("+" + mSoldier.DegreeStage(), heroQualityFontColor));

        // 需要材料信息面板
        DegreePanel.FindChild("ConsumeTitle").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15189, ColorTag.Tone24));
        // Cost section headers are set even at max stage.
        DegreePanel.FindChild("Tips").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15191, ColorTag.Tone9));

        // 消耗的资源显示
        Transform degreeElevationConsumePanel = DegreePanel.FindChild("ConsumePanel");
        // Splits the config's consume entries: coin entries only set mConsumeGoldCount (the last
        // coin entry wins if there are several), and every other entry is listed for display and
        // for the request. No coin entry leaves the gold cost at 0.
        mDegreeConsumeList = new List<ConsumeItem>();
        mConsumeGoldCount = 0;
        for (int i = 0; i < degreeElevationConfig.iItem_count; i++)
        {
            ConsumeItem consumeItem = degreeElevationConfig.astConsumeItemList[i];
            if (ConfigTypeConverter.ConvertResourceType(consumeItem.iType) != ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_COIN)
            {
                mDegreeConsumeList.Add(consumeItem);
            }
            else 
            {
                mConsumeGoldCount = consumeItem.iCount;
            }
        }
        // Six item slots exist; the first mDegreeConsumeList.Count are shown and the rest hidden.
        // Positions are chosen per count to centre the row: 2 items give x = -80 and 130, 3 give
        // -120, 30 and 180, and 4 give -120, -20, 80 and 180.
        for (int i = 1; i <= 6 ; i++)
        {
            Transform item = degreeElevationConsumePanel.FindChild("item" + i.ToString());
            if (i <= mDegreeConsumeList.Count)
            {
                item.gameObject.SetActive(true);
                // 所有消耗item居中排列
                switch (mDegreeConsumeList.Count)
                {
                    case 1:
                        item.localPosition = new Vector3(30, 0, 0);
                        break;
                    case 2:
                        item.localPosition = new Vector3(-80 + (i - 1) * 210, 0, 0);
                        break;
                    case 3:
                        item.localPosition = new Vector3(-120 + (i - 1) * 150, 0, 0);
                        break;
                    case 4:
                        item.localPosition = new Vector3(-120 + (i - 1) * 100, 0, 0);
                        break;
                    case 5:
                        item.localPosition = new Vector3(-150 + (i - 1) * 90, 0, 0);
                        break;
                    // Six items step by 82: x = -185, -103, -21, 61, 143, 225.
                    case 6:
                        item.localPosition = new Vector3(-185 + (i - 1) * 82, 0, 0);
                        break;
                }
                // Reuses the slot's existing component when there is one and re-initialises it
                // with DegreeItemNotEnough as its callback, so the item can report a shortage into
                // mDegreeItemNotEnougy.
                HeroDegreeConsumeItem degreeItem = UnityMiddleWare.AddOnlyComponent<HeroDegreeConsumeItem>(item.gameObject);
                degreeItem.Init(mDegreeConsumeList[i - 1], mSoldier, DegreeItemNotEnough);
            }
            else 
            {
                item.gameObject.SetActive(false);
            }
        }
        
        // 升阶消耗的金币显示
        Transform degreeConsumeResource = DegreePanel.FindChild("ConsumeResourcesLabel");
        degreeConsumeResource.FindChild("Title").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15291));
        // Shows the coin cost with the gold icon prefix; this is the same value OnDegreeBtnClick
        // compares against the player's gold.
        degreeConsumeResource.FindChild("Gold").GetComponent<QMUILabelExtend>().SetText(LocalizedText2.ApplyColor(CommonDefineManager.Instance.CommonValue.GoldRichImg + mConsumeGoldCount.ToString(), ColorTag.Tone9));
    }

    /// <summary>
    /// 记录不满足升阶条件的原因
    /// </summary>
    /// <param name="type">背包中缺少的材料类型</param>
    private void DegreeItemNotEnough(ECONOMY_RESOURCE_TYPE type)
    {
        // Keeps only the first reported type until the next reset, so the degree button shows the
        // notice for that first shortage even if several items report one.
        if (mDegreeItemNotEnougy == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_UNKNOWN)
        {
            mDegreeItemNotEnougy = type;
        }
    }

    /// <summary>
    /// 升阶成功回复
    /// </summary>
    /// <param name="result">成功还是失败</param>
    /// <param name="obj">服务器传来的数据</param>
    private void DegreeSuccess(int result, object obj)
    {
        // Re-arms the request guard for any result, so a failed response also allows another
        // attempt.
        mIsDegree = true;
        if (result == 0)
        {
            // Stops a still-running effect sequence before starting a new one, so two sequences
            // never toggle the same light and alert objects at once.
            StopAllCoroutines();
            StartCoroutine(ShowStepUpEffect());

            // 刷新界面
            FillHeroBasisMessage();
            // Both panels are rebuilt from the hero's updated state, which also re-collects
            // consume items and resets the missing-material record.
            FillDegree();

            AudioPlayer.Instance.PlayAudio(100);

            // When the hero is also placed in the fight line-up, the main-scene fight soldiers are
            // reset so they reflect the new stage.
            if (mSoldier.IsDuplicateInFight())
            {
                MainSceneSoldierManager.Instance().ResetFightSoldiers();
            }
        }
    }

    /// <summary>
    /// 英雄装备、宝石变更标志
    /// </summary>
    /// <param name="result"></param>
    /// <param name="obj"></param>
    void ComposeSuccess(int result, object obj)
    {
        // Any successful pack or recharge change clears the recorded shortage and rebuilds the
        // panels. FillDegree resets the record as well, so both paths start from UNKNOWN.
        if (result == 0)
        {
            mDegreeItemNotEnougy = ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_UNKNOWN;
            FillDegree();
        }
    }

    /// <summary>
    /// 升阶文字泡泡特效
    /// </summary>
    private void PlayEffect()
    {
        // Each particle system is stopped and then played so the burst restarts from the beginning
        // even if it is still running from an earlier degree-up.
        mLight.SetActive(true);
        mLight.GetComponent<ParticleSystem>().Stop();
        mLight.GetComponent<ParticleSystem>().Play();
        mLight.transform.FindChild("Light").GetComponent<ParticleSystem>().Stop();
        mLight.transform.FindChild("Light").GetComponent<ParticleSystem>().Play();
        mLight.transform.FindChild("particle").GetComponent<ParticleSystem>().Stop();
        mLight.transform.FindChild("particle").GetComponent<ParticleSystem>().Play();
    }

    /// <summary>
    /// 升阶过程提示
    /// </summary>
    /// <returns></returns>
    IEnumerator ShowStepUpEffect()
    {
        // 射线特效
        PlayEffect();
        // Sequence timing: light for 0.7 s, then the success alert scale tween. The light is
        // hidden 0.3 s later, and the alert is hidden 0.5 s per notice row after that.
        yield return new WaitForSeconds(0.7f);

        mEffect.SetActive(true);
        mEffect.transform.FindChild("label").GetComponent<QMUIPicLabel>().SetTex(CommonDefineManager.CommonTexts.advance_success);
        TweenScale ts = mEffect.transform.FindChild("label").GetComponent<TweenScale>();
        // The tween is reset before playing so the scale animation starts from its first frame on
        // each degree-up.
        ts.Reset();
        ts.Play(true);
        yield return new WaitForSeconds(0.3f);
        mLight.SetActive(false);

        // 判断技能是否解锁
        QMSkillConfig skillConfig = QMConfigCenter.Instance.HeroSkillBankConfigManager.GetHeroSkillByHeroDegree(mSoldier.ConfigId(), mSoldier.DegreeStage());
        // Looks up the skill tied to the hero's current stage, where FillDegree previews stage +
        // 1. A non-null result opens the unlock-skill screen and passes it the config.
        if (skillConfig != null)
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.HERO_UNLOCK_SKILL);
            GameObject unlockSkillScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.HERO_UNLOCK_SKILL);
            if (unlockSkillScreen != null)
            {
                unlockSkillScreen.GetComponent<HeroUnLockSkillScreen>().Init(skillConfig);
            }
        }

        // Builds the diff between the snapshot hero and fight power taken in OnDegreeBtnClick and
        // the current hero; the alert stays up for 0.5 s per row, so 4 rows give 2 s.
        List<List<PicTextItem>> picTextList = Hero.BuildAttributeDiff(mCloneSoldier, mSoldier, mOldFightPower);
        NoticeManager.Instance.PopNotice(CommonDefine.DEFAULT_NOTICE_TITLE, picTextList, new Vector3(0, 20, 0));
        yield return new WaitForSeconds(0.5f * picTextList.Count);
        mEffect.SetActive(false);
    }

    /// <summary>
    /// 长按提示
    /// </summary>
    /// <param name="go"></param>
    private void OnPromptPress(GameObject go, bool isPress)
    {
        // Shows the tip while the prompt is held and hides it on release, passing isPress through.
        LocalizedText2 tipStr = new LocalizedText2(15205, ColorTag.Tone1);
        TipsManager.GetInstance().Show(go, isPress, tipStr, 22, 300);
    }

    /// <summary>
    /// 确认升阶
    /// </summary>
    private void OnDegreeBtnClick(GameObject go)
    {
        // 英雄的升阶上限
        int heroDegreeLimit = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(mSoldier.ConfigId()).iHero_degree_limit;
        // Checks run in a fixed order and each one returns after its own notice: stage limit, gold
        // (which opens the purchase screen instead), hero level, team level, then any shortage
        // recorded by the consume items.
        if (mSoldier.DegreeStage() >= heroDegreeLimit)
        {
            NoticeManager.Instance.PopNotice(string.Empty, 15191, ColorTag.Tone9, NoticeStyle.DefaultParam);
            return;
        }

        // 主角钱够不够
        if (GameContext.CharacterInfo().PackageData().GetGold() < mConsumeGoldCount)
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.FORGEEQUIPMENT_PURCHASE);
            return;
        }

        // 检查是否满足升阶条件  
        QMHeroDegreeElevationConfig degreeConfig = QMConfigCenter.Instance.
            HeroDegreeElevationConfigManager.GetDegreeElevationConfig(mSoldier.Config().Race, mSoldier.DegreeStage());

        if (mSoldier.Level() < degreeConfig.iHero_level_limit)
        {
            LocalizedText2 coloredString = new LocalizedText2(135803, ColorTag.Tone8, degreeConfig.iHero_level_limit.ToString());
            NoticeManager.Instance.PopNotice(CommonDefine.DEFAULT_NAME, coloredString, NoticeStyle.DefaultParam);
            return;
        }

        // The team-level notice is built by joining two localized fragments around the required
        // level.
        if (GameContext.CharacterInfo().PackageData().PlayerLevel() < degreeConfig.iTeam_level_limit)
        {
            string message = new LocalizedText2(15428).GetText();
            message += degreeConfig.iTeam_level_limit.ToString();
            message += new LocalizedText2(15429).GetText();
            NoticeManager.Instance.PopNotice(CommonDefine.DEFAULT_NAME, message, ColorTag.Tone8, NoticeStyle.DefaultParam);
            return;
        }

        // 不满足升阶条件的原因提示
        if (mDegreeItemNotEnougy != ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_UNKNOWN)
        {
            switch (mDegreeItemNotEnougy)
            {
                case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_COIN:
                    NoticeManager.Instance.PopNotice(CommonDefine.DEFAULT_NAME, 15203, ColorTag.Tone8, NoticeStyle.DefaultParam);
                    break;
                // 英雄
                case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_HERO:
                    NoticeManager.Instance.PopNotice(CommonDefine.DEFAULT_NAME, 15202, ColorTag.Tone8, NoticeStyle.DefaultParam);
                    break;
                // 装备
                case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_EQUIP:
                    NoticeManager.Instance.PopNotice(CommonDefine.DEFAULT_NAME, 15200, ColorTag.Tone8, NoticeStyle.DefaultParam);
                    break;
                // 宝石
                case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_GEM:
                    NoticeManager.Instance.PopNotice(CommonDefine.DEFAULT_NAME, 13468, ColorTag.Tone8, NoticeStyle.DefaultParam);
                    break;
            }
            return;
        }

        // Ids collected for the request: hero uids to consume go in itemIdList, and gem or jewelry
        // slot ids go in gemIdList.
        List<int> itemIdList = new List<int>();
        List<int> gemIdList = new List<int>();

        // 检查升阶数据
        for (int i = 0; i < mDegreeConsumeList.Count; i++)
        {
            ConsumeItem consumeItem = mDegreeConsumeList[i];
            if (ConfigTypeConverter.ConvertResourceType(consumeItem.iType) == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_HERO)
            {
                // 筛选获得符合的消耗武将资源
                List<Hero> soldierList = GameContext.CharacterInfo().PackageData().GetSoldierByResID(mSoldier.ConfigId());
                // A duplicate hero counts only if it shares this hero's config id, is not this
                // hero itself, and has stage 0, level 1 and no more stars than the config's base
                // star.
                for (int j = 0; j < soldierList.Count; j++)
                {
                    Hero soldier = soldierList[j];
                    if (soldier != null && soldier.Uid() != mSoldier.Uid() &&
                        soldier.DegreeStage() == 0 &&
                        soldier.Level() == 1 &&
                        soldier.Star() <= soldier.Config().BaseStar)
                    {
                        itemIdList.Add(soldier.Uid());
                    }
                }

                // The first shortfall check uses every matching duplicate; the second runs after
                // arena defence heroes are removed, and it shows a different notice.
                if (itemIdList.Count < consumeItem.iCount)
                {
                    NoticeManager.Instance.PopNotice(CommonDefine.DEFAULT_NAME, 13225, ColorTag.Tone8, NoticeStyle.DefaultParam);
                    return;
                }

                // Heroes listed as arena defence soldiers are removed from the candidates.
                for (int j = 0; j < GameContext.CharacterInfo().PackageData().ArenaDefenceSoldiers().Count; j++)
                {
                    int aID = GameContext.CharacterInfo().PackageData().ArenaDefenceSoldiers()[j];
                    if (itemIdList.Contains(aID))
                    {
                        itemIdList.Remove(aID);
                    }
                }

                for (int j = 0; j < GameContext.CharacterInfo().PackageData().ArenaDefenceSoldiers().Count; j++)
                {
                    int aID = GameContext.CharacterInfo().PackageData().ArenaDefenceSoldiers()[j];
                    if (itemIdList.Contains(aID))
                    {
                        itemIdList.Remove(aID);
                    }
                }

                if (itemIdList.Count < consumeItem.iCount)
                {
                    NoticeManager.Instance.PopNotice(CommonDefine.DEFAULT_NAME, LocalizedText2.GetTextById(202121), ColorTag.Tone8, NoticeStyle.DefaultParam);
                    return;
                }

                if (itemIdList.Count > consumeItem.iCount)
                {
                    // Keeps exactly iCount ids, in the order found. For example, if 2 are needed
                    // and 4 match, with one a defender, 3 remain and the list is trimmed to the
                    // first 2.
                    itemIdList.RemoveRange(consumeItem.iCount, itemIdList.Count - consumeItem.iCount);
                }
            }
            // 筛选获得符合的消耗宝石资源
            else if (ConfigTypeConverter.ConvertResourceType(consumeItem.iType) == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_GEM)
            {
                //　临时保存符合的宝石数量
                int gemCount = 0;
                // 判读是宝石0还是精致玉佩
                EquipConfig equipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(consumeItem.iId);

                // The consume item's config type selects the bag. Normal equipment is taken from
                // the gem bag; jewelry is taken from the jewelry bag and must also have an
                // ItemCount() of 0.
                if (equipConfig is NormalEquipConfig)
                {
                    BagContainer gemBackpack = GameContext.CharacterInfo().PackageData().BagManager().GetBagByType(QMBagType.PACK_GEM_ID_BAG);
                    for (int j = 0; j < gemBackpack.Items().Count; j++)
                    {
                        NormalEquipment gem = gemBackpack.Items()[j].Data() as NormalEquipment;
                        // A gem qualifies only with FightIndex -1, level 1 or lower, not refined,
                        // and the exact item id. Collection stops once iCount slot ids are
                        // gathered; gemCount restarts at 0 for each consume entry.
                        if (((EquipmentBase)gem).FightIndex == -1 &&
                            ((EquipmentBase)gem).GetLevel() <= 1 &&
                            !gem.IsRefined() &&
                            gem.ItemId() == consumeItem.iId)
                        {
                            if (gemCount < consumeItem.iCount)
                            {
                                gemIdList.Add(gem.SlotId());
                                gemCount += 1;
                            }
                            // 超出数量
                            else
                            {
                                break;
                            }
                        }
                    }
                }
                else if (equipConfig is JewelryConfig)
                {
                    BagContainer jewelryBackpack = GameContext.CharacterInfo().PackageData().BagManager().GetBagByType(QMBagType.PACK_JEWELRY_ID_BAG);

                    for (int j = 0; j < jewelryBackpack.Items().Count; j++)
                    {
                        JewelryItem2 jewelry = jewelryBackpack.Items()[j].Data() as JewelryItem2;

                        // Same filters as for gems, except that ItemCount() must be 0 instead of
                        // the refined check.
                        if (((EquipmentBase)jewelry).FightIndex == -1 &&
                            ((EquipmentBase)jewelry).GetLevel() <= 1 &&
                            jewelry.ItemCount() == 0 &&
                            jewelry.ItemId() == consumeItem.iId)
                        {
                            if (gemCount < consumeItem.iCount)
                            {
                                gemIdList.Add(jewelry.SlotId());
                                gemCount += 1;
                            }
                            // 超出数量
                            else
                            {
                                break;
                            }

                        }
                    }
                }
            }
        }

        // 升阶请求
        if (mIsDegree)
        {
            mIsDegree = false;
            // The team fight power and a hero clone are snapshotted before sending;
            // ShowStepUpEffect later diffs them against the upgraded state.
            mOldFightPower = GameContext.CharacterInfo().PackageData().GetFightPower();
            mCloneSoldier = mSoldier.Clone();
            AnalyticsManager.Instance().SetGoldConsume(AnalyticsCategory.HeroDegree, string.Empty);
            AnalyticsManager.Instance().SetItemConsume(AnalyticsAction.HeroDegree, string.Empty);
            StepUpHeroRequest.SendStepUpHero(mSoldier.Uid(), itemIdList, gemIdList);
        }
    }

    /// <summary>
    /// 关闭界面
    /// </summary>
    /// <param name="go"></param>
    private void OnCloseBtnClick(GameObject go)
    {
        // Returns to the hero detail screen, then refreshes the hero list's level-up red points if
        // that screen is active, since a degree-up may have changed them.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.HERO_DETAIL, SCREEN_TYPE.INVALID);
        GameObject heroListScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.HERO_LIST);
        if (heroListScreen != null && heroListScreen.activeInHierarchy)
        {
            heroListScreen.GetComponent<HeroListScreen>().RefreshHerosLevelsUpRedPoints();
        }
    }

    /// <summary>
    /// 显示升阶解锁技能详细信息
    /// </summary>
    private void OnSkillIconClick(GameObject go)
    {
        // Skill detail opens only outside guide mode and only when a skill unlocks at the next
        // stage.
        if (!FeatureSwitches.GetInstance().IsGuiding() && mUnlockSkillConfig != null)
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.SKILL_DETAIL);
            GameObject skillDetailScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SKILL_DETAIL);
            if (skillDetailScreen != null)
            {
                skillDetailScreen.GetComponent<SkillDetail>().Init(mUnlockSkillConfig, SCREEN_TYPE.INVALID);
            }
        }
    }
}
