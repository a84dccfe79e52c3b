/// <summary>
/// Shows a hero's current star card beside a preview of the next star, lists the materials and gold
/// the next star-up costs, and sends the star-up request when the button is pressed. Init fills the
/// screen, and it relies on mTran, which Awake caches. FillStar splits the config's cost into
/// mConsumeList and mConsumeGoldCount, and OnStarBtnClick later reads both. Consume item widgets
/// report shortages into mConsumeItemNotEnougy through a callback. mIsStar blocks a second request
/// until a reply, Init or relogin sets it back to true. Protocol replies arrive through the
/// callbacks registered while the screen is enabled: a star-up reply runs StarSuccess, a compose
/// reply runs ComposeSuccess.
/// </summary>
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class HeroStarScreen : BaseUI
{
    private UnityEngine.Transform mTran;
    private Traps.Hero mSoldier;
    /// <summary>
    /// Holds the first shortage type reported by a consume item widget, or ERT_NULL when none has
    /// been reported since the last reset in Init or ComposeSuccess.
    /// </summary>
    private ECONOMY_RESOURCE_TYPE mConsumeItemNotEnougy;
    /// <summary>
    /// Non-gold cost entries for the next star, rebuilt by FillStar; OnStarBtnClick walks this list
    /// to pick which heroes and equipment to send.
    /// </summary>
    private System.Collections.Generic.List<GameConfig.ConsumeItem> mConsumeList;
    private UnityEngine.GameObject mLight;
    /// <summary>
    /// Gold cost of the next star taken from the config; it stays 0 when the config lists no gold,
    /// so the gold check at click time then always passes.
    /// </summary>
    private int mConsumeGoldCount;
    /// <summary>
    /// True when a star-up request may be sent; cleared after sending so repeated clicks before a
    /// reply send nothing.
    /// </summary>
    private bool mIsStar = true;

    private void Awake()
    {
        // Cached here because Init and FillStar look up every child from this transform, so Init
        // must not run before Awake.
        mTran = base.transform;

        mTran.FindChild("HaloSoldieInfo/HaloLabelClose").GetComponent<QMUILabelExtend>().SetText(202125, Display.ColorTag.Tone1);

        UIEventListener.Get(mTran.FindChild("HaloSoldieInfo/HaloBtnStar").gameObject).onClick = OnStarBtnClick;
        UIEventListener.Get(mTran.FindChild("HaloLabelPrompt").gameObject).onPress = OnPromptPress;
        UIEventListener.Get(mTran.FindChild("HaloSoldieInfo/HaloBtnClose").gameObject).onClick = OnCloseBtnClick;
        // The light effect starts hidden and is shown only while PlayEffect and ShowStepUpEffect
        // run.
        mLight = mTran.FindChild("HaloStar/HaloLight").gameObject;
        mLight.SetActive(false);
    }

    protected override void LogicOnEnable()
    {
        NoticeManager.Instance.EndNoticeByScreenDisable();
        // Star-up replies go to StarSuccess; both item and equipment compose replies go to
        // ComposeSuccess, since composing either can change whether materials are sufficient.
        Display.HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.STAR_UP_HERO_RSP, StarSuccess);
        Display.HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.ITEM_COMPOSE_RSP, ComposeSuccess);
        Display.HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.EQUIP_COMPOSE_RSP, ComposeSuccess);
    }

    protected override void LogicOnDisable()
    {
        // TriggerHandler clears the star-up reply listeners, so the callback is removed here, like
        // the two compose callbacks below.
        Display.HandlerRegistry.GetInstance().TriggerHandler(GameProtocol.ProtocolMsgID.STAR_UP_HERO_RSP);
        Display.HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.ITEM_COMPOSE_RSP, ComposeSuccess);
        Display.HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.EQUIP_COMPOSE_RSP, ComposeSuccess);
        // The light is hidden on disable so an effect cut short by leaving the screen does not
        // show when it reopens.
        if (mLight != null)
        {
            mLight.SetActive(false);
        }
    }

    protected override void ReloginRefresh()
    {
        // If a request was sent and no reply arrived before the relogin, mIsStar would stay false
        // and block the button, so it is set back here.
        mIsStar = true;
    }

    /// <summary>
    /// Rebuilds the whole screen for the given hero and clears any recorded shortage; StarSuccess
    /// also calls this after a successful star-up to redraw with the new star.
    /// </summary>
    public void Init(Traps.Hero soldier)
    {
        mSoldier = soldier;
        mConsumeItemNotEnougy = ECONOMY_RESOURCE_TYPE.ERT_NULL;

        UnityEngine.Transform leftTran = mTran.FindChild("Left");
        UnityEngine.Transform rightTran = mTran.FindChild("Right");
        UnityEngine.Transform arrowTran = mTran.FindChild("Arrow");
        UnityEngine.Vector3 leftPosition = leftTran.localPosition;
        // At max star only the left card is shown, moved to x = -50; otherwise the left card sits
        // at x = -195 with the arrow and the next-star card on its right.
        if (mSoldier.Star() >= mSoldier.Config().MaxStar)
        {
            rightTran.gameObject.SetActive(false);
            arrowTran.gameObject.SetActive(false);
            leftPosition.x = -50;
        }
        else
        {
            rightTran.gameObject.SetActive(true);
            arrowTran.gameObject.SetActive(true);
            leftPosition.x = -195;

            // The preview card comes from Clone() with its star set one higher, and
            // FillHeroBasisMessage fills the right panel from that object.
            Traps.Hero nextCellObj = mSoldier.Clone();
            nextCellObj.UpdateStar(mSoldier.Star() + 1);
            FillHeroBasisMessage(rightTran, nextCellObj);
        }

        leftTran.localPosition = leftPosition;
        FillHeroBasisMessage(leftTran, mSoldier);

        FillStar();

        // Init also sets mIsStar, so after a successful reply the button is usable again before
        // the step-up effect finishes.
        mIsStar = true;
        EndLogic();
    }

    /// <summary>
    /// Fills one hero card under parentTran: name coloured by quality, star row, quality frame,
    /// icon, degree sign, race flag, aptitude and power.
    /// </summary>
    private void FillHeroBasisMessage(UnityEngine.Transform parentTran, Traps.Hero soldier)
    {
        UnityEngine.Transform heroBackTran = parentTran;

        // 名字
        GameConfig.QMHeroUnlockConfig heroInfoConfig = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(soldier.ConfigId());
        HERO_QUALITY_TYPE quality = ConfigTypeConverter.ConvertHeroQuality(heroInfoConfig.iHero_quality);
        Display.ColorTag nameColor = QMNGUITools.GetFontColorByHeroQuality(quality);
        Display.LocalizedText2 soldierName = new Display.LocalizedText2(soldier.Config().SoldierNameID, nameColor);
        // A positive degree stage is appended in the same colour, e.g. stage 2 gives the name
        // followed by "+2".
        if (soldier.DegreeStage() > 0)
        {
            soldierName += new Display.LocalizedText2("+" + soldier.DegreeStage().ToString(), nameColor);
        }

        heroBackTran.FindChild("LabelName").GetComponent<QMUILabelExtend>().SetText(soldierName);
        heroBackTran.FindChild("LabelName").GetComponent<QMUILabelExtend>().effectColor = QMNGUITools.GetHeroQualityEffectColor(quality);

        // 星级		
        UnityEngine.Transform starsTran = heroBackTran.FindChild("Stars");
        // Six star slots exist; slots above MaxStar are hidden, and of the rest the first Star()
        // slots are filled. Example: MaxStar 5, Star 3 gives slots 1-3 filled, 4-5 empty, slot 6
        // hidden.
        for (int i = 1; i <= 6; i++)
        {
            UnityEngine.GameObject star = starsTran.FindChild("Star" + i.ToString()).gameObject;
            if (i <= soldier.Config().MaxStar)
            {
                star.gameObject.SetActive(true);

                if (i <= soldier.Star())
                {
                    star.GetComponent<UISprite>().spriteName = "StarHeRo";
                }
                else
                {
                    star.GetComponent<UISprite>().spriteName = "StarWithoutHeRo";
                }
            }
            else
            {
                star.gameObject.SetActive(false);
            }
        }

        UnityEngine.Vector3 starPosition = starsTran.localPosition;
        // The fewer stars a hero can have, the higher the row sits: y = (6 - MaxStar) * 15 - 10,
        // so MaxStar 6 gives -10, 5 gives 5 and 3 gives 35.
        starPosition.y = (6 - soldier.Config().MaxStar) * 15 - 10;
        starsTran.localPosition = starPosition;

        // 头像框
        UISprite headmask = heroBackTran.FindChild("UISprite").GetComponent<UISprite>();
        QMNGUITools.SetHeroBackByQuality(headmask, quality);
        // 头像图标
        QMUITextureLoader loader = heroBackTran.FindChild("QMUITextureLoader").GetComponent<QMUITextureLoader>();
        string urlStr = soldier.Config().IconName;
        // The icon is loaded by name from the large hero icon folder.
        loader.StartLoad(Traps.ResourceType.TextureDetail, urlStr, Traps.ResourceType.TextureDetail, "prefabs/heroicons/largeicons");
        // 度数标
        heroBackTran.FindChild("DegreeSign").GetComponent<HeroDegreeSign>().Init(soldier.DegreeStage());
        // 种族标志
        heroBackTran.FindChild("RaceFlag").GetComponent<UISprite>().spriteName = FightRoleConfig.GetRaceIconName(soldier.Config().Race);
        // 资质 强度
        heroBackTran.FindChild("LabelLevel").GetComponent<QMUILabelExtend>().SetText(new Display.LocalizedText2(13485, Display.ColorTag.Tone27) + new Display.LocalizedText2("A", Display.ColorTag.Tone27));
        // The bars label shows the aptitude value from the unlock config.
        heroBackTran.FindChild("LabelBars").GetComponent<QMUILabelExtend>().SetText(new Display.LocalizedText2(heroInfoConfig.iAptitude.ToString(), Display.ColorTag.Tone7));
        heroBackTran.FindChild("UISpriteNumberGroup").GetComponent<UISpriteNumberGroup>().Text = soldier.Power().ToString();
    }

    /// <summary>
    /// Looks up the star config by aptitude and current star and fills the cost side of the screen,
    /// or the "fullest" panel when there is no next star.
    /// </summary>
    private void FillStar()
    {
        GameConfig.QMHeroStarsConfig heroStarsConfig = QMConfigCenter.Instance.HeroStarsConfigManager.GetHeroStarsConfig(
            mSoldier.Config().IAptitude, mSoldier.Star());

        UnityEngine.Transform rightTran = mTran.FindChild("Right");
        rightTran.FindChild("ConsumeLabelRight").GetComponent<QMUILabelExtend>().SetText(15197, Display.ColorTag.Tone24);

        UnityEngine.Transform consumeTran = rightTran.FindChild("Consume");
        UnityEngine.Transform fullestTran = rightTran.FindChild("Fullest");
        // A missing config is treated the same as reaching max star: the consume panel is hidden
        // and the fullest label is shown.
        if (heroStarsConfig == null || mSoldier.Star() >= mSoldier.Config().MaxStar)
        {
            fullestTran.gameObject.SetActive(true);
            consumeTran.gameObject.SetActive(false);
            fullestTran.FindChild("FullestLabel").GetComponent<QMUILabelExtend>().SetText(15469, Display.ColorTag.Tone9);
        }
        else
        {
            fullestTran.gameObject.SetActive(false);
            consumeTran.gameObject.SetActive(true);

            UnityEngine.Transform heroConsumecnt = rightTran.FindChild("HeroConsumeCnt");
            // The list and the gold count are rebuilt on every call, so a refresh after a compose
            // or a star-up never keeps old entries.
            mConsumeList = new System.Collections.Generic.List<GameConfig.ConsumeItem>();
            mConsumeGoldCount = 0;
            // Only the first iItem_count entries of astConsumeItemList are read. Gold entries set
            // the gold count, and if gold appears more than once the last entry's count wins.
            for (int i = 0; i < heroStarsConfig.iItem_count; i++)
            {
                var item = heroStarsConfig.astConsumeItemList[i];

                // 材料
                if (ConfigTypeConverter.ConvertResourceType(item.iType) != ECONOMY_RESOURCE_TYPE.ERT_GOLD)
                {
                    mConsumeList.Add(item);
                }
                else   // 金币
                {
                    mConsumeGoldCount = item.iCount;
                }
            }

            // Five item slots exist. Slots beyond the number of materials are hidden, and
            // materials past the fifth get no slot but stay in mConsumeList.
            for (int i = 1; i <= 5; i++)
            {
                UnityEngine.Transform itemTran = heroConsumecnt.FindChild("Item" + i.ToString());
                if (i <= mConsumeList.Count)
                {
                    itemTran.gameObject.SetActive(true);

                    // The x position depends on how many materials there are. With 3 they sit at
                    // -120, 30 and 180; with 2 at -80 and 130; with 4 at -120, -20, 80 and 180;
                    // with 5 from -150 in steps of 90.
                    switch (mConsumeList.Count)
                    {
                        case 1:
                            itemTran.localPosition = new UnityEngine.Vector3(30.0f, 0.0f, 0.0f);
                            break;
                        case 2:
                            itemTran.localPosition = new UnityEngine.Vector3(-80.0f + (i - 1) * 210, 0.0f, 0.0f);
                            break;
                        case 3:
                            itemTran.localPosition = new UnityEngine.Vector3(-120.0f + (i - 1) * 150, 0.0f, 0.0f);
                            break;
                        case 4:
                            itemTran.localPosition = new UnityEngine.Vector3(-120.0f + (i - 1) * 100, 0.0f, 0.0f);
                            break;
                        case 5:
                            itemTran.localPosition = new UnityEngine.Vector3(-150.0f + (i - 1) * 90, 0.0f, 0.0f);
                            break;
                    }

                    // AddOnlyComponent is used here because FillStar runs again on every refresh
                    // and reuses the same slot objects.
                    HeroDegreeConsumeItem degreeConsumeItem = UnityMiddleWare.AddOnlyComponent<HeroDegreeConsumeItem>(itemTran.gameObject);
                    // Each widget gets ConsumeItemNotEnough as its callback, so it can report a
                    // shortage of its material into mConsumeItemNotEnougy.
                    degreeConsumeItem.Init(mConsumeList[i - 1], mSoldier, ConsumeItemNotEnough);
                }
                else
                {
                    itemTran.gameObject.SetActive(false);
                }
            }

            // 本次附加金币
            UnityEngine.Transform consumeTran1 = rightTran.FindChild("ConsumeCoin");
            consumeTran1.FindChild("Label01").GetComponent<QMUILabelExtend>().SetText(new Display.LocalizedText2(15291));
            consumeTran1.FindChild("LabelNumber").GetComponent<QMUILabelExtend>().SetText(new Display.LocalizedText2("x" + mConsumeGoldCount.ToString(), Display.ColorTag.Tone9));

            // 强化后增加属性
            UnityEngine.Transform consumeTran2 = rightTran.FindChild("ConsumeProp");
            consumeTran2.FindChild("Label01").GetComponent<QMUILabelExtend>().SetText(202126, Display.ColorTag.Tone6);
            // The HP increase shown is taken from the config for the star after the current one;
            // if that config is missing, the label keeps whatever text it had.
            GameConfig.QMHeroStarsConfig nextHeroStarsConfig = QMConfigCenter.Instance.HeroStarsConfigManager.GetHeroStarsConfig(
                mSoldier.Config().IAptitude, mSoldier.Star() + 1);
            if (nextHeroStarsConfig != null)
            {
                Display.LocalizedText2 lifeMax = new Display.LocalizedText2(nextHeroStarsConfig.iHp_increment.ToString() + "%", Display.ColorTag.Tone23);
                consumeTran2.FindChild("LabelNumber").GetComponent<QMUILabelExtend>().SetText(lifeMax);
            }
        }
    }

    /// <summary>
    /// Keeps only the first shortage reported after a reset; later reports are ignored until Init
    /// or ComposeSuccess sets the field back to ERT_NULL.
    /// </summary>
    private void ConsumeItemNotEnough(ECONOMY_RESOURCE_TYPE type)
    {
        if (mConsumeItemNotEnougy == ECONOMY_RESOURCE_TYPE.ERT_NULL)
        {
            mConsumeItemNotEnougy = type;
        }
    }

    private void StarSuccess(int result, object obj)
    {
        // A result of 0 means success. Any other result just allows another attempt, with no
        // notice shown.
        if (result == 0)
        {
            // The effect coroutine is started before Init redraws the cards; the success screen
            // opens about 1.2 seconds later.
            StartCoroutine(ShowStepUpEffect());

            Init(mSoldier);

            AudioPlayer.Instance.PlayAudio(100);
        }
        else
        {
            mIsStar = true;
        }
    }

    private void ComposeSuccess(int result, object obj)
    {
        if (result == 0)
        {
            // The shortage is cleared before FillStar, which calls Init again on every consume
            // item with the same callback, so only shortages reported during this rebuild are
            // kept.
            mConsumeItemNotEnougy = ECONOMY_RESOURCE_TYPE.ERT_NULL;

            FillStar();
        }
    }

    private void PlayEffect()
    {
        // Each particle system is stopped and then played, so it restarts from the beginning even
        // if a previous effect is still running.
        mLight.SetActive(true);

        mLight.GetComponent<UnityEngine.ParticleSystem>().Stop();
        mLight.GetComponent<UnityEngine.ParticleSystem>().Play();
        mLight.transform.FindChild("particle").GetComponent<UnityEngine.ParticleSystem>().Stop();
        mLight.transform.FindChild("particle").GetComponent<UnityEngine.ParticleSystem>().Play();
        mLight.transform.FindChild("HaloStar").GetComponent<UnityEngine.ParticleSystem>().Stop();
        mLight.transform.FindChild("HaloStar").GetComponent<UnityEngine.ParticleSystem>().Play();
    }

    private System.Collections.IEnumerator ShowStepUpEffect()
    {
        PlayEffect();
        // The light stays visible for 1.2 seconds before it is hidden and the success screen is
        // opened.
        yield return new UnityEngine.WaitForSeconds(1.2f);
        mLight.SetActive(false);

        mIsStar = true;

        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.ST_NULL, SCREEN_TYPE.ST_HERO_STAR_SUCCESS);

        UnityEngine.GameObject starSuccess = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.ST_HERO_STAR_SUCCESS);
        // The success page may not be found, so it is only initialised with the hero when it
        // exists.
        if (starSuccess != null)
        {
            starSuccess.GetComponent<HeroStarSuccessScreen>().Init(mSoldier);
        }
    }

    private void OnPromptPress(UnityEngine.GameObject go, bool isPress)
    {
        Display.LocalizedText2 description = new Display.LocalizedText2(152050, Display.ColorTag.Tone1);
        // The tip is shown or hidden with the press state passed in, so it stays visible only
        // while the prompt is held.
        App.Smithy.TipsManager.GetInstance().Show(go, isPress, description, 22, 300);
    }

    /// <summary>
    /// Checks run in this order: max star, gold, team level, recorded material shortage. Only then
    /// are the duplicate heroes and equipment to consume gathered. Each failed check shows its own
    /// notice or screen and stops.
    /// </summary>
    private void OnStarBtnClick(UnityEngine.GameObject go)
    {
        // 若已经满星
        GameConfig.QMHeroUnlockConfig heroInfoConfig = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(mSoldier.ConfigId());
        // The max-star check here reads iStars from the unlock config, while the card layout uses
        // Config().MaxStar.
        int level = heroInfoConfig.iStars;
        if (mSoldier.Star() >= level)
        {
            NoticeManager.Instance.PopNotice(string.Empty, 15469, Display.ColorTag.Tone9, App.Smithy.NoticeStyle.DefaultParam);
            return;
        }

        // 不够金币
        if (Battle2.GameContext.GetInstance().GetSelfPlayerData().GetGold() < mConsumeGoldCount)
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.ST_NULL, SCREEN_TYPE.ST_GOLDNOTENOUGHSCREEN);
            return;
        }

        // 强化前检查当前等级是否已达强化等级上限
        GameConfig.QMHeroStarsConfig nextHeroStarsConfig =
            QMConfigCenter.Instance.HeroStarsConfigManager.GetHeroStarsConfig(mSoldier.Config().IAptitude,
                mSoldier.Star());
        if (Battle2.GameContext.GetInstance().GetSelfPlayerData().GetLevel() < nextHeroStarsConfig.iTeam_level_limit)
        {
            // The notice is built from text 15428, then the required level, then text 202127.
            string notice = new Display.LocalizedText2(15428).GetText();
            notice += nextHeroStarsConfig.iTeam_level_limit.ToString();
            notice += Display.LocalizedText2.GetTextById(202127);
            NoticeManager.Instance.PopNotice(TipTitles.Tip, notice, Display.ColorTag.Tone8, App.Smithy.NoticeStyle.DefaultParam);
            return;
        }
        
        // A shortage recorded by a consume widget blocks the request. The notice depends on the
        // resource type, and any type not listed returns silently.
        if (mConsumeItemNotEnougy != ECONOMY_RESOURCE_TYPE.ERT_NULL)
        {
            switch (mConsumeItemNotEnougy)
            {
                case ECONOMY_RESOURCE_TYPE.ERT_GOLD:  // 金币
                    NoticeManager.Instance.PopNotice(TipTitles.Tip, 135804, Display.ColorTag.Tone8, App.Smithy.NoticeStyle.DefaultParam);
                    break;
                case ECONOMY_RESOURCE_TYPE.ERT_SOULCOIN:  // 魂币
                case ECONOMY_RESOURCE_TYPE.ERT_HEROCAPSULE:  // 获取卡包
                    NoticeManager.Instance.PopNotice(TipTitles.Tip, 135802, Display.ColorTag.Tone8, App.Smithy.NoticeStyle.DefaultParam);
                    break;
                case ECONOMY_RESOURCE_TYPE.ERT_EQUIP:  // 装备
                    NoticeManager.Instance.PopNotice(TipTitles.Tip, Display.LocalizedText2.GetTextById(202128), Display.ColorTag.Tone8, App.Smithy.NoticeStyle.DefaultParam);
                    break;
            }

            return;
        }

        System.Collections.Generic.List<int> sameIDSoldierIDs = new System.Collections.Generic.List<int>();
        System.Collections.Generic.List<int> equipIDs = new System.Collections.Generic.List<int>();
        for (int i = 0; i < mConsumeList.Count; i++)
        {
            GameConfig.ConsumeItem consumeItem = mConsumeList[i];

            // 同把兵
            if (ConfigTypeConverter.ConvertResourceType(consumeItem.iType) == ECONOMY_RESOURCE_TYPE.ERT_SOULCOIN)
            {
                System.Collections.Generic.List<Traps.Hero> hasHeroes = Battle2.GameContext.GetInstance().GetSelfPlayerData().GetHeroesByConfigId(mSoldier.ConfigId());
                for (int j = 0; j < hasHeroes.Count; j++)
                {
                    Traps.Hero s = hasHeroes[j];
                    if (s != null 
                        && s.Uid() != mSoldier.Uid()
                        && s.DegreeStage() == 0 
                        && s.TrainLevel() == 1
                        && s.Star() <= s.Config().BaseStar)
                    {
                        sameIDSoldierIDs.Add(s.Uid());
                    }
                }
                // The first check counts every duplicate; the second counts them after units
                // listed by GetFightSoldiers() are taken out, and each gives its own notice.
                if (sameIDSoldierIDs.Count < consumeItem.iCount)
                {
                    NoticeManager.Instance.PopNotice(TipTitles.Tip, 13225, Display.ColorTag.Tone8, App.Smithy.NoticeStyle.DefaultParam);
                    return;
                }
                for (int j = 0; j < Battle2.GameContext.GetInstance().GetSelfPlayerData().GetFightSoldiers().Count; j++)
                {
                    int cleavageLeaderId = Battle2.GameContext.GetInstance().GetSelfPlayerData().GetFightSoldiers()[j];
                    if (sameIDSoldierIDs.Contains(cleavageLeaderId))
                    {
                        sameIDSoldierIDs.Remove(cleavageLeaderId);
                    }
                }
                for (int j = 0; j < Battle2.GameContext.GetInstance().GetSelfPlayerData().GetFightSoldiers().Count; j++)
                {
                    int arenaLeaderId = Battle2.GameContext.GetInstance().GetSelfPlayerData().GetFightSoldiers()[j];
                    if (sameIDSoldierIDs.Contains(arenaLeaderId))
                    {
                        sameIDSoldierIDs.Remove(arenaLeaderId);
                    }
                }

                if (sameIDSoldierIDs.Count < consumeItem.iCount)
                {
                    NoticeManager.Instance.PopNotice(TipTitles.Tip, Display.LocalizedText2.GetTextById(202121), Display.ColorTag.Tone8, App.Smithy.NoticeStyle.DefaultParam);
                    return;
                }

                // Only the first iCount candidates are kept. Example: 5 eligible, cost 3 removes 2
                // from index 3 and sends the first 3 UIDs.
                if (sameIDSoldierIDs.Count > consumeItem.iCount)
                {
                    sameIDSoldierIDs.RemoveRange(consumeItem.iCount, sameIDSoldierIDs.Count - consumeItem.iCount);
                }
            }
            else if (ConfigTypeConverter.ConvertResourceType(consumeItem.iType) == ECONOMY_RESOURCE_TYPE.ERT_EQUIP)
            {
                int count = 0;
                EquipConfig config = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(consumeItem.iId);
                // Equipment costs are paid from the normal equipment bag or the jewelry bag,
                // depending on the config type of the required item.
                if (config is NormalEquipConfig)
                {
                    Traps.BagContainer bagEquipData = Battle2.GameContext.GetInstance().GetSelfPlayerData().GetBagManager().GetBag(GameConfig.QMBagType.BT_NORMAL_EQUIP);
                    for (int k = 0; k < bagEquipData.Items().Count; k++)
                    {
                        var equipment = bagEquipData.Items()[k].Item() as Buffs.NormalEquipment;
                        // An item counts only if it is not equipped (FightIndex -1), is level 0,
                        // is not refined and has the required item ID. At most iCount slot IDs are
                        // collected.
                        if (((IntroBehaviours.EquipmentBase)equipment).FightIndex == -1
                            && ((IntroBehaviours.EquipmentBase)equipment).GetLevel() == 0
                            && !equipment.IsRefined()
                            && equipment.ItemId() == consumeItem.iId)
                        {
                            if (count < consumeItem.iCount)
                            {
                                equipIDs.Add(equipment.SlotId());
                                count++;
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                }
                else if (config is JewelryConfig)
                {
                    Traps.BagContainer bagEquipData = Battle2.GameContext.GetInstance().GetSelfPlayerData().GetBagManager().GetBag(GameConfig.QMBagType.BT_JEWELRY);
                    for (int k = 0; k < bagEquipData.Items().Count; k++)
                    {
                        var equipment = bagEquipData.Items()[k].Item() as Buffs.JewelryItem2;
                        // Jewelry must also be unequipped, at level 0 and have the required ID,
                        // and its ItemCount() must be 0.
                        if (((IntroBehaviours.EquipmentBase)equipment).FightIndex == -1
                            && ((IntroBehaviours.EquipmentBase)equipment).GetLevel() == 0
                            && equipment.ItemCount() == 0
                            && equipment.ItemId() == consumeItem.iId)
                        {
                            if (count < consumeItem.iCount)
                            {
                                equipIDs.Add(equipment.SlotId());
                                count++;
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }

        
        // Analytics are recorded and the request is sent only once per pending attempt; clicks
        // while mIsStar is false do all the checks above but send nothing.
        if (mIsStar)
        {
            Activities.AnalyticsManager.Instance().SetGoldConsume(Activities.AnalyticsCategory.b, string.Empty);
            Activities.AnalyticsManager.Instance().SetItemConsume(Activities.AnalyticsAction.c, string.Empty);
            Game.Requests.StarUpHeroRequest.SendStarUpHero(mSoldier.Uid(), sameIDSoldierIDs, equipIDs);
            mIsStar = false;
        }
    }

    /// <summary>
    /// Switches to the hero info screen, then refreshes the hero list's level-up red points if that
    /// page exists and is active.
    /// </summary>
    private void OnCloseBtnClick(UnityEngine.GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.ST_HEROINFOSCREEN, SCREEN_TYPE.ST_NULL);

        UnityEngine.GameObject heroList = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.ST_HERO);
        if (heroList != null && heroList.activeInHierarchy)
        {
            heroList.GetComponent<HeroListScreen>().RefreshHerosLevelsUpRedPoints();
        }
    }
}
