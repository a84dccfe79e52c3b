/*
 * Shows the result of a hero recruit or compose, either as one hero with its loaded model, name,
 * stars and a single continue button, or as a grid of ten recruited heroes with one-shot and
 * ten-shot continue buttons. InitComposeSoldier or one of the public Init overloads stores the
 * hero data, the screen mode and the continue callbacks, then the private Init chooses the single
 * or the list panel. InitDetail fills the single panel and PlayOneAnimation reveals it step by
 * step, while the InitTenListDetail coroutine fills and reveals the list panel; each reveal ends
 * with EndLogic(true). Continue buttons show a cost taken from recruit config, the limited-time
 * heroes config while that page is active, discount activities, or an owned scroll still under its
 * daily limit. On click, each continue button switches back to the hall and then calls its stored
 * callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Traps;
using Buffs;
using Activities;
using Display;
using Battle2;
using App.Smithy;

[System.Reflection.Obfuscation(Exclude = true)]
public class HeroJoinScreen : BaseUI
{
    /// <summary>
    /// Screen mode: COMPOSE comes from InitComposeSoldier, NORMAL and HIGH from the single-hero
    /// Init depending on isHigh, and TENHIGH from the list Init; only TENHIGH uses the ten-hero
    /// panel.
    /// </summary>
    public enum JoinScreentype
    {
        COMPOSE,
        NORMAL,
        HIGH,
        TENHIGH
    }

    /// <summary>
    /// Callback run by a continue button; it receives the clicked button's GameObject.
    /// </summary>
    public delegate void ContinueRecruitEvent(GameObject go);

    /// <summary>
    /// Grid slots are found by child name ITEM_NAME plus index, so the ten slots are item0 through
    /// item9.
    /// </summary>
    private const string ITEM_NAME = "item";
    /// <summary>
    /// Fixed number of slots in the ten-hero grid; the list passed to the TENHIGH Init is expected
    /// to hold exactly this many heroes.
    /// </summary>
    private const int HERO_LIST_COUNT = 10;

    // Reference
    private Transform mTran;

    /// <summary>
    /// Hero shown by the single panel (COMPOSE, NORMAL, HIGH); also drives model loading, unloading
    /// and the detail screen.
    /// </summary>
    private Hero mSoldier;
    /// <summary>
    /// Heroes shown by the ten-hero panel, read by index 0 to HERO_LIST_COUNT - 1.
    /// </summary>
    private List<Hero> mSoldierList;

    private GameObject mHeroJoin;
    private GameObject mHeroListJoin;

    /// <summary>
    /// Rotating halo of the single panel; mListHalo is the one on the list panel, and FixedUpdate
    /// turns both together.
    /// </summary>
    private GameObject mHalo;
    private GameObject mListHalo;
    /// <summary>
    /// Shared rotation in degrees about Z for both halos, kept between 0 and about 360 by
    /// FixedUpdate.
    /// </summary>
    private float angle;
    private JoinScreentype mType;

    /// <summary>
    /// Set only for NORMAL mode and fired by the medal continue button.
    /// </summary>
    private ContinueRecruitEvent OnMedalContinue;
    /// <summary>
    /// Set by both HIGH and TENHIGH modes; fired by the single diamond continue button in either
    /// panel.
    /// </summary>
    private ContinueRecruitEvent OnDiaContinue;
    /// <summary>
    /// Set only for TENHIGH mode and fired by the ten-recruit button of the list panel.
    /// </summary>
    private ContinueRecruitEvent OnTenDiaContinue;

	/// <summary>
	/// Discount activities for recruiting, fetched again on every Init; a null value means no
	/// discount of that kind, and the cost code checks for null before using any of them.
	/// </summary>
	RecruitDiscountActivity recruitData;
	RecruitDiscountActivity onerecruitData;
	RecruitDiscountActivity tenrecruitData;

    /// <summary>
    /// Awake this instance.
    /// </summary>
    void Awake()
    {
        // Awake caches the two panels and their halos, so it must have run before any Init or
        // FixedUpdate uses them.
        mTran = transform;

        mHeroJoin = mTran.FindChild("fuMoth_heroJoin").gameObject;
        mHeroListJoin = mTran.FindChild("fuMot_heroListJoin").gameObject;

        mHalo = mHeroJoin.transform.FindChild("Halo").gameObject;
        mListHalo = mHeroListJoin.transform.FindChild("Halo").gameObject;
    }

    /// <summary>
    /// Logics the on enable.
    /// </summary>
    protected override void LogicOnEnable()
    {
        // Called on every enable with false; the build coroutines call EndLogic(true) once their
        // staged reveal has finished.
        EndLogic(false);
    }

    /// <summary>
    /// Logics the on disable.
    /// </summary>
    protected override void LogicOnDisable()
    {
        // Only the single-hero path loads a model, so cleanup is skipped when no single hero was
        // set; the factory delegates are cleared in every case.
        if (mSoldier != null)
        {
            // Clear
            Transform modelRoot = mTran.FindChild(NGUIPath.HeroJoin.MODEL_ROOT_TRAN);
            UnityMiddleWare.DestroyAllChild(modelRoot);

            // UnLoad
            ResourceManager.Instance().UnloadResource(mSoldier.Config().ModelName);
        }

        UISoldierFactory.ClearSoldierDelegate();
    }

    /// <summary>
    /// Raises the destroy event.
    /// </summary>
    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Releases this hero's model from the resource manager when the screen is destroyed.
        if (mSoldier != null)
        {
            // Builds a one-entry list holding this hero's model name and passes it to
            // KeepOnlyResources.
            List<string> list = new List<string>();
            list.Add(mSoldier.Config().ModelName);
            ResourceManager.Instance().KeepOnlyResources(list);
        }
    }
    /// <summary>
    /// 动画表现
    /// </summary>
    void FixedUpdate()
    {
        // Both halos must exist before rotating; they are found in Awake.
        if (mHalo!=null && mListHalo!=null)
        {
            // Turns 10 degrees per second of elapsed time; inside FixedUpdate, Unity's
            // Time.deltaTime gives the fixed step, so the speed does not depend on frame rate.
            angle += Time.deltaTime * 10f;
            if (angle > 360f)
            {
                angle = 0f;
            }
            mHalo.transform.eulerAngles = new Vector3(0f, 0f, angle);
            mListHalo.transform.eulerAngles = new Vector3(0f, 0f, angle);
        }
    }

    /// <summary>
    /// Compose entry point: it sets no continue callback, and InitDetail hides both continue
    /// buttons for this mode.
    /// </summary>
    public void InitComposeSoldier(Hero soldier)
    {
        mSoldier = soldier;
        mType = JoinScreentype.COMPOSE;
        Init();
    }

    /// <summary>
    /// Single-recruit entry point: isHigh picks the diamond (HIGH) or medal (NORMAL) layout and
    /// stores cre as that mode's continue callback.
    /// </summary>
    public void Init(Hero soldier, bool isHigh, ContinueRecruitEvent cre)
    {
        mSoldier = soldier;
        if (isHigh)
        {
            mType = JoinScreentype.HIGH;
            OnDiaContinue = cre;
        }
        else
        {
            mType = JoinScreentype.NORMAL;
            OnMedalContinue = cre;
        }
        Init();
    }


    /// <summary>
    /// Ten-recruit entry point: cre is used by the one-shot button and tenCre by the ten-shot
    /// button of the list panel.
    /// </summary>
    public void Init(List<Hero> list, ContinueRecruitEvent cre, ContinueRecruitEvent tenCre)
    {
        mSoldierList = list;
        OnDiaContinue = cre;
        OnTenDiaContinue = tenCre;
        mType = JoinScreentype.TENHIGH;
        Init();
    }

    private void Init()
    {
		// The direct casts throw if the active activity of that type is not a
		// RecruitDiscountActivity; a null result is kept and treated as no discount.
		recruitData = (RecruitDiscountActivity)ActivityManager.GetInstance().GetActiveActivity(GameConfig.SQMActivityType.JOIN_HERO_TWO);
		onerecruitData = (RecruitDiscountActivity)ActivityManager.GetInstance().GetActiveActivity(GameConfig.SQMActivityType.JOIN_HERO_ONE);
		tenrecruitData = (RecruitDiscountActivity)ActivityManager.GetInstance().GetActiveActivity(GameConfig.SQMActivityType.JOIN_HERO_TEN);

        // Only one panel is visible at a time; the list panel builds inside a coroutine so it can
        // stagger its reveal.
        if (mType == JoinScreentype.TENHIGH)
        {
            mHeroListJoin.SetActive(true);
            mHeroJoin.SetActive(false);
            StartCoroutine(InitTenListDetail());
        }
        else
        {
            mHeroListJoin.SetActive(false);
            mHeroJoin.SetActive(true);
            InitDetail();
        }
    }

    /// <summary>
    /// 单独一个
    /// </summary>
    private void InitDetail()
    {
        // The hero voice plays only when an unlock config exists for the hero's config id.
        GameConfig.QMHeroUnlockConfig hero = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(mSoldier.ConfigId());

        if (hero != null)
        {
            int voiceId = hero.iVoice_id;
            AudioPlayer.Instance.PlayHeroVoice(voiceId);
        }

        LoadHero();

        GameObject disButtonGO = mHeroJoin.transform.FindChild(NGUIPath.HeroJoin.DIS_BUTTON).gameObject;
        GameObject detailButtonGO = mHeroJoin.transform.FindChild(NGUIPath.HeroJoin.DETAIL_BUTTON).gameObject;
        GameObject mediumContinueButtonGO = mHeroJoin.transform.FindChild(NGUIPath.HeroJoin.MEDIUM_BUTTON).gameObject;
        GameObject hignContinueButtonGO = mHeroJoin.transform.FindChild(NGUIPath.HeroJoin.HIGH_BUTTON).gameObject;

        disButtonGO.transform.FindChild(NGUIPath.HeroJoin.LABEL).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13230, ColorTag.Tone1));
        detailButtonGO.transform.FindChild(NGUIPath.HeroJoin.LABEL).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13231, ColorTag.Tone1));

        disButtonGO.SetActive(true);
        detailButtonGO.SetActive(true);

        // Default spacing for the close and detail buttons; COMPOSE narrows it to ±150 further
        // down, where both continue buttons are hidden.
        disButtonGO.transform.localPosition = new Vector3(240f, 0, 0);
        detailButtonGO.transform.localPosition = new Vector3(-240f, 0, 0);

        UIEventListener.Get(disButtonGO).onClick = OnCloseBtnClick;
        UIEventListener.Get(detailButtonGO).onClick = OnDetailBtnClick;

        GameObject tabMessageGO = mHeroJoin.transform.FindChild(NGUIPath.HeroJoin.TAB_MESSAGE).gameObject;
        GameObject norTabMediumMsgGO = tabMessageGO.transform.FindChild(NGUIPath.HeroJoin.MEDIUM_MESSAGE).gameObject;
        GameObject norTabDiaMsgGO = tabMessageGO.transform.FindChild(NGUIPath.HeroJoin.DIA_MESSAGE).gameObject;
        GameObject highTabMsgGO = tabMessageGO.transform.FindChild(NGUIPath.HeroJoin.HIGH_MESSAGE).gameObject;

		GameObject sc = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.LIMIT_TIME_HEROS_UI);
		// The limited-time layout applies only in HIGH mode and only while the limited-time heroes
		// page exists and is active in the hierarchy.
		bool isTimeLimitHerosUI = (mType == JoinScreentype.HIGH && sc != null && sc.activeInHierarchy);

		GameObject norTimeLimitHerosMsg = norTabDiaMsgGO.transform.FindChild(NGUIPath.HeroJoin.TIME_LIMIT_HEROS_MESSAGE).gameObject;
		norTimeLimitHerosMsg.SetActive(isTimeLimitHerosUI);

        switch (mType)
        {
            // Compose shows only the high tab message: a localized sentence with the hero's name
            // colored by its quality.
            case JoinScreentype.COMPOSE:
                disButtonGO.transform.localPosition = new Vector3(150, 0, 0);
                detailButtonGO.transform.localPosition = new Vector3(-150, 0, 0);

                mediumContinueButtonGO.SetActive(false);
                hignContinueButtonGO.SetActive(false);

                highTabMsgGO.SetActive(true);
                norTabMediumMsgGO.SetActive(false);
                norTabDiaMsgGO.SetActive(false);

                int quality = hero.iHero_quality;
                ColorTag color = QMNGUITools.GetFontColorByHeroQuality(ConfigTypeConverter.ConvertHeroQuality(quality));
                LocalizedText2 textForProgress = new LocalizedText2(15352, ColorTag.Tone1);
                textForProgress += new LocalizedText2(mSoldier.Config().SoldierNameID, color);
                textForProgress += new LocalizedText2( 15353, ColorTag.Tone1);
                highTabMsgGO.transform.FindChild(NGUIPath.COMMON.TEXT).GetComponent<QMUILabelExtend>().SetText(textForProgress);
                break;
            case JoinScreentype.NORMAL:
                mediumContinueButtonGO.SetActive(true);
                hignContinueButtonGO.SetActive(false);

                mediumContinueButtonGO.transform.FindChild(NGUIPath.HeroJoin.LABEL).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13232, ColorTag.Tone1));


                // Medal recruit: cost amount and icon both come from the GoldOne recruit config,
                // and the owned amount is read from the item that config consumes.
                GameConfig.QMRecruitHeroConfig norRecruitData = QMConfigCenter.Instance.RecruitHeroConfigManager.GetRecruitHeroConfigByType(GameConfig.QMExtractHeroType.GoldOne);

                mediumContinueButtonGO.transform.FindChild(NGUIPath.HeroJoin.LABEL_MEDAL).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(norRecruitData.iConsume_Count.ToString(), ColorTag.Tone1));

                SetConsumeIcon(mediumContinueButtonGO.transform.FindChild(NGUIPath.HeroJoin.ICON_MEDAL).GetComponent<UISprite>(), (GameConfig.enResourceType)norRecruitData.iConsume_type);

                highTabMsgGO.SetActive(false);
                norTabMediumMsgGO.SetActive(true);
                norTabDiaMsgGO.SetActive(false);

                norTabMediumMsgGO.transform.FindChild(NGUIPath.HeroJoin.LABEL_MEDAL).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13233, ColorTag.Tone1));
                SetConsumeIcon(norTabMediumMsgGO.transform.FindChild(NGUIPath.HeroJoin.ICON_MEDAL).GetComponent<UISprite>(), (GameConfig.enResourceType)norRecruitData.iConsume_type);

                // own marks;
                int ownMarks = GameContext.GetInstance().GetPlayerData().GetItemCount(norRecruitData.iConsume_id);
                norTabMediumMsgGO.transform.FindChild(NGUIPath.HeroJoin.LABEL_HAVE).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(ownMarks.ToString(), ColorTag.Tone23));

                UIEventListener.Get(mediumContinueButtonGO).onClick = OnMedalContinueBtnClick;
                break;
            // Diamond recruit: the cost falls back through several sources. It starts from the
            // limited-time config or the diamondOne config, then is replaced by the single-recruit
            // activity amount if that activity qualifies, otherwise by the shared activity amount.
            case JoinScreentype.HIGH:
                mediumContinueButtonGO.SetActive(false);
                hignContinueButtonGO.SetActive(true);

                hignContinueButtonGO.transform.FindChild(NGUIPath.HeroJoin.LABEL).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13232, ColorTag.Tone1));
                GameConfig.QMRecruitHeroConfig hignRecruitData = QMConfigCenter.Instance.RecruitHeroConfigManager.GetRecruitHeroConfigByType(GameConfig.QMExtractHeroType.diamondOne);
                int consumeCount = 0;
                if(isTimeLimitHerosUI)
                {
                    GameConfig.QMTimeLimitHerosBasicConfig config = QMConfigCenter.Instance.LimitTimeHerosBasicConfigManager.GetConfig(TimeLimitHerosState.GetActivityId());
                    consumeCount = config.iRecruitOneCostAmount;
                }
                else
                {
                    consumeCount = hignRecruitData.iConsume_Count;
                }

				// An activity counts only when it is non-null and GetBatchId() minus
				// GetActivityType() is positive; onerecruitData is checked before recruitData.
				if(onerecruitData!=null && onerecruitData.GetBatchId()-onerecruitData.GetActivityType()>0)
				{
					consumeCount = onerecruitData.GetRewardAmount();
				}
				else if(recruitData !=null && recruitData.GetBatchId() - recruitData.GetActivityType() > 0)
				{
					consumeCount = recruitData.GetRewardAmount();
				}
                GameConfig.QMRecruitHeroConfig diamondScrollRecruit = QMConfigCenter.Instance.RecruitHeroConfigManager.GetRecruitHeroConfigByType(GameConfig.QMExtractHeroType.diamondScroll1);
                // active;
                if (GameContext.GetInstance().GetPlayerData().GetItemCount(diamondScrollRecruit.iConsume_id) > 0 && GameContext.GetInstance().GetPlayerData().GetDailyScrollUseCount() < QMConfigCenter.Instance.PropConfigManager.GetPropConfig(diamondScrollRecruit.iConsume_id).DailyUseLimit)
                {
                    hignContinueButtonGO.transform.FindChild(NGUIPath.HeroJoin.ICON_MEDAL).GetComponent<UISprite>().spriteName = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(diamondScrollRecruit.iConsume_id).Icon;
                    hignContinueButtonGO.transform.FindChild(NGUIPath.HeroJoin.LABEL_MEDAL).GetComponent<QMUILabelExtend>().SetText(diamondScrollRecruit.iConsume_Count.ToString());
                }
                else
                {
                    hignContinueButtonGO.transform.FindChild(NGUIPath.HeroJoin.LABEL_MEDAL).GetComponent<QMUILabelExtend>().SetText(LocalizedText2.ApplyColor(consumeCount.ToString(), ColorTag.Tone1));

                    SetConsumeIcon(hignContinueButtonGO.transform.FindChild(NGUIPath.HeroJoin.ICON_MEDAL).GetComponent<UISprite>(), (GameConfig.enResourceType)hignRecruitData.iConsume_type);
                }

                highTabMsgGO.SetActive(false);
                norTabMediumMsgGO.SetActive(false);
                norTabDiaMsgGO.SetActive(true);


                // ownCounts;
                int ownTenCount = GameContext.GetInstance().GetPlayerData().GetDiamondRecruitCount();

                // Recruits left until the next triggered reward, from 1 up to
                // iTrigger_Reward_Times and never 0: with 10 and 23 recruits done it is 10 - 3 =
                // 7, and with 20 done it is 10 - 0 = 10.
                int needTenCount = hignRecruitData.iTrigger_Reward_Times - ownTenCount % hignRecruitData.iTrigger_Reward_Times;

                string tip = string.Empty;

                // In the limited-time layout the tip comes from TimeLimitHerosState, and three
                // labels show the points difference (my points minus last points), the current
                // points, and the rank.
                if (isTimeLimitHerosUI)
                {
					tip = TimeLimitHerosState.BuildRecruitTip();

                    QMUILabelExtend timeText = norTimeLimitHerosMsg.transform.FindChild("Lbl_timeText1").GetComponent<QMUILabelExtend>();
                    QMUILabelExtend minTimeText = norTimeLimitHerosMsg.transform.FindChild("Lbl_timeText2").GetComponent<QMUILabelExtend>();
                    QMUILabelExtend maxTimeText = norTimeLimitHerosMsg.transform.FindChild("Lbl_timeText3").GetComponent<QMUILabelExtend>();

                    string str = LocalizedText2.GetTextById(202139) + LocalizedText2.ApplyColor((TimeLimitHerosState.GetMyPoints() - TimeLimitHerosState.GetLastPoints()).ToString(), ColorTag.Tone9);
                    timeText.SetText(str);
                    str = LocalizedText2.GetTextById(202139) + LocalizedText2.ApplyColor(TimeLimitHerosState.GetMyPoints().ToString(), ColorTag.Tone9);
                    minTimeText.SetText(str);
					// A rank of 0, or one greater than the total order count, shows a fixed
					// localized text instead of a number.
					if(TimeLimitHerosState.GetMyOrder() == 0|| TimeLimitHerosState.GetMyOrder()>TimeLimitHerosState.GetTotalOrderCount())
					{
						str = LocalizedText2.GetTextById(202140) + LocalizedText2.GetTextByIdColored(13429, ColorTag.Tone9);
					}
					else
					{
                    	str = LocalizedText2.GetTextById(202140) + LocalizedText2.ApplyColor(TimeLimitHerosState.GetMyOrder().ToString(), ColorTag.Tone9);
					}
                    maxTimeText.SetText(str);
                }
                else
                {
                    string countTip = string.Empty;

                    // With exactly one recruit left a single localized text is used; otherwise the
                    // sentence is built around the remaining count in Tone9.
                    if (needTenCount == 1)
                    {
                        countTip = LocalizedText2.GetTextById(200316);
                    }
                    else
                    {
                        countTip += LocalizedText2.GetTextByIdColored(13234, ColorTag.Tone1);
                        countTip += LocalizedText2.ApplyColor(needTenCount.ToString(), ColorTag.Tone9);
                        countTip += LocalizedText2.GetTextByIdColored(202024, ColorTag.Tone1);
                        countTip += LocalizedText2.GetTextById(132691);
                    }
                    tip = countTip;
                }
                norTabDiaMsgGO.transform.FindChild(NGUIPath.HeroJoin.TEXT).GetComponent<QMUILabelExtend>().SetText(tip);

                UIEventListener.Get(hignContinueButtonGO).onClick = OnDiaContinueBtnClick;
                break;
        }
        Transform titleTran = mHeroJoin.transform.FindChild(NGUIPath.HeroJoin.TITLE);
        QMUILabelExtend nameLabel = titleTran.FindChild(NGUIPath.HeroJoin.HERO_NAME).GetComponent<QMUILabelExtend>();
        QMNGUITools.SetHeroNameByQuality(nameLabel, ConfigTypeConverter.ConvertHeroQuality(hero.iHero_quality), mSoldier.Config().SoldierNameID);

        Transform starTran = titleTran.FindChild(NGUIPath.HeroJoin.HERO_STAR);
        // Star slots are numbered 1 to 6; the first Star() of them are shown and the rest hidden.
        for (int i = 1; i <= 6; i ++ )
        {
            GameObject goStar = starTran.FindChild(NGUIPath.HeroJoin.HERO_STAR_ITEM + i.ToString()).gameObject;
            if (i <= mSoldier.Star())
            {
                goStar.gameObject.SetActive(true);
            }
            else
            {
                goStar.gameObject.SetActive(false);
            }        
        }
        // Shifts the star row by 15 per missing star beyond one: 3 stars gives 15 * (6 - 3 - 1) =
        // 30, 5 stars gives 0 and 6 stars gives -15.
        starTran.localPosition = new Vector3(15 *(6 - mSoldier.Star() - 1), -102f, 0f);


        // The detail title and these five objects start hidden, and PlayOneAnimation reveals them
        // in list order: level, hero type, cost, tab message, message.
        GameObject detailTitleGO       = mHeroJoin.transform.FindChild(NGUIPath.COMMON.DETAIL_TITLE).gameObject;
        detailTitleGO.SetActive(false);
        List<GameObject> objectList = new List<GameObject> { };
        GameObject lvGO                = mHeroJoin.transform.FindChild(NGUIPath.HeroJoin.LV_TITLE).gameObject;
        lvGO.SetActive(false);
        objectList.Add(lvGO);
        GameObject heroTypeGO          = mHeroJoin.transform.FindChild(NGUIPath.HeroJoin.HERO_TYPE_TITLE).gameObject;
        heroTypeGO.SetActive(false);
        objectList.Add(heroTypeGO);
        GameObject costGO              = mHeroJoin.transform.FindChild(NGUIPath.HeroJoin.COST_TITLE).gameObject;
        costGO.SetActive(false);
        objectList.Add(costGO);
        tabMessageGO.SetActive(false);
		objectList.Add(tabMessageGO);
		GameObject messageGO           = mHeroJoin.transform.FindChild(NGUIPath.HeroJoin.MESSAGE).gameObject;
		messageGO.SetActive(false);
		objectList.Add(messageGO);

        StartCoroutine(PlayOneAnimation(detailTitleGO, objectList));
    }

    private IEnumerator PlayOneAnimation(GameObject title, List<GameObject> objList)
    {
        // Waits one frame so the hidden state set by InitDetail takes effect before the title
        // tween starts.
        yield return 0;

        title.SetActive(true);
        TweenScale ts = title.GetComponent<TweenScale>();
        ts.Reset();
        ts.Play(true);

        // After a half-second title tween, each object appears 0.2 s after the one before it.
        yield return new WaitForSeconds(0.5f);
        for (int i = 0; i < objList.Count; i++)
        {
            objList[i].SetActive(true);

			// When the level title appears, the hero model, if already loaded and named by config
			// id, starts its looping hall animation queued at speed 25.
			if(objList[i] == mHeroJoin.transform.FindChild(NGUIPath.HeroJoin.LV_TITLE).gameObject)
            {
                Transform heroTran = mTran.FindChild(NGUIPath.HeroJoin.MODEL_PATH + mSoldier.ConfigId().ToString());
                if (heroTran != null)
                {
                    SmoothMoves.BoneAnimation bone = heroTran.FindChild(NGUIPath.HeroJoin.SMOOTHMOVES).GetComponent<SmoothMoves.BoneAnimation>();
                    if (bone != null)
                    {
                        bone.playAutomatically = false;
                        bone.wrapMode = UnityEngine.WrapMode.Loop;
                        bone.PlayQueued(StaticStr.HALL).speed = 25f;
                    }
                }
            }

            yield return new WaitForSeconds(0.2f);
        }
        EndLogic(true);
    }

    /// <summary>
    /// Hides all slots, the title message and the buttons, then reveals them over time: the title
    /// tweens, after 0.5 s the grid appears, the ten slots pop in 0.1 s apart, then the messages,
    /// and after another 0.2 s the buttons. In total this takes about 1.7 s plus one frame.
    /// </summary>
    private IEnumerator InitTenListDetail()
    {
        Transform heroList = mHeroListJoin.transform.FindChild(NGUIPath.HeroJoin.HERO_LIST);
        for (int i = 0; i < HERO_LIST_COUNT; ++i)
        {
            Transform item = heroList.FindChild(ITEM_NAME + i.ToString());
            item.gameObject.SetActive(false);
        }
        heroList.gameObject.SetActive(false);

        Transform message = mHeroListJoin.transform.FindChild(NGUIPath.HeroJoin.DETAIL_TITLE);
        message.gameObject.SetActive(false);

        Transform btns = mHeroListJoin.transform.FindChild(NGUIPath.HeroJoin.BUTTONS);
        btns.gameObject.SetActive(false);

        yield return 0;

        GameObject titleGO = mHeroListJoin.transform.FindChild(NGUIPath.HeroJoin.TITLE).gameObject;
        titleGO.SetActive(true);
        TweenScale ts = titleGO.GetComponent<TweenScale>();
        ts.Reset();
        ts.Play(true);

        yield return new WaitForSeconds(0.5f);
        heroList.gameObject.SetActive(true);

        // A null list or any count other than HERO_LIST_COUNT is reported through LogError.
        if (mSoldierList == null || mSoldierList.Count < HERO_LIST_COUNT || mSoldierList.Count > HERO_LIST_COUNT)
        {
            UnityMiddleWare.LogError(StaticUtils.UnLawfulArgument());
        }


        for (int i = 0; i < HERO_LIST_COUNT; ++i)
        {
            Transform item = heroList.FindChild(ITEM_NAME + i.ToString());
            item.gameObject.SetActive(true);
            // Reuses the slot's HeroListJoinItem through AddOnlyComponent and fills it with the
            // hero at the same index.
            HeroListJoinItem hljItem = UnityMiddleWare.AddOnlyComponent<HeroListJoinItem>(item.gameObject);
            hljItem.Init(mSoldierList[i]);
            // Each slot starts at zero scale and grows to full size over 0.1 s, matching the wait
            // before the next slot.
            item.localScale = Vector3.zero;
            TweenScale.Begin(item.gameObject, 0.1f, Vector3.one);
            yield return new WaitForSeconds(0.1f);
        }

        message.gameObject.SetActive(true);
        GameConfig.QMRecruitHeroConfig diamondRecruit = QMConfigCenter.Instance.RecruitHeroConfigManager.GetRecruitHeroConfigByType(GameConfig.QMExtractHeroType.diamondOne);
        GameObject timeLimitHerosScreen_go = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.LIMIT_TIME_HEROS_UI);
        // In the list panel the limited-time layout depends only on that page being present and
        // active; there is no mode check as in InitDetail.
        bool isTimeLimitHerosRecruit = (timeLimitHerosScreen_go != null && timeLimitHerosScreen_go.activeInHierarchy);

        Transform message_timeLimitHeros = mHeroListJoin.transform.FindChild(NGUIPath.HeroJoin.MESSAGE_TIME_LIMIT_HEROS);
        Transform highMessage = mHeroListJoin.transform.FindChild(NGUIPath.HeroJoin.HIGH_COST);
        message_timeLimitHeros.gameObject.SetActive(isTimeLimitHerosRecruit);
        highMessage.gameObject.SetActive(!isTimeLimitHerosRecruit);

		// These checks use activeInHierarchy, so a label is filled only if it and all of its
		// parents are active.
		if(message_timeLimitHeros.gameObject.activeInHierarchy)
		{
			message_timeLimitHeros.GetComponent<QMUILabelExtend>().SetText(TimeLimitHerosState.BuildRecruitTip());
		}

		if(highMessage.gameObject.activeInHierarchy)
		{
        	int diamondRecruitCount = GameContext.GetInstance().GetPlayerData().GetDiamondRecruitCount();
        	// Same remaining-recruit count as in InitDetail: for example 10 - 7 % 10 = 3.
        	int needCount = diamondRecruit.iTrigger_Reward_Times - diamondRecruitCount % diamondRecruit.iTrigger_Reward_Times;
        	highMessage.transform.FindChild(NGUIPath.HeroJoin.LABEL_MEDAL).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(needCount.ToString(), ColorTag.Tone9));
        	LocalizedText2 str = new LocalizedText2(202024, ColorTag.Tone1);
            str += new LocalizedText2(132691);
        	highMessage.transform.FindChild(NGUIPath.HeroJoin.LABEL_HAVE).GetComponent<QMUILabelExtend>().SetText(str);

			// The table is repositioned after its labels change so that their new widths are laid
			// out.
			highMessage.GetComponent<UITable>().Reposition();
		}
        yield return new WaitForSeconds(0.2f);
        btns.gameObject.SetActive(true);

        Transform closeBtn = mHeroListJoin.transform.FindChild(NGUIPath.HeroJoin.DIS_BUTTON);
        Transform normalContinueBtn = mHeroListJoin.transform.FindChild(NGUIPath.HeroJoin.MEDIUM_BUTTON);
        Transform hignContinueBtn = mHeroListJoin.transform.FindChild(NGUIPath.HeroJoin.HIGH_BUTTON);

        closeBtn.FindChild(NGUIPath.HeroJoin.LABEL).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13230, ColorTag.Tone1));
        UIEventListener.Get(closeBtn.gameObject).onClick = OnCloseBtnClick;

        // The list panel's medium button does a one-shot diamond recruit and uses the
        // single-recruit cost rules; the high button does the ten-shot recruit.
        normalContinueBtn.FindChild(NGUIPath.HeroJoin.LABEL).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15114) + new LocalizedText2(StaticIntToStr.ONCE) + new LocalizedText2(13208));

        int costAmount = 0;
        if (isTimeLimitHerosRecruit)
        {
            GameConfig.QMTimeLimitHerosBasicConfig timeLimitHerosConfig = QMConfigCenter.Instance.LimitTimeHerosBasicConfigManager.GetConfig(TimeLimitHerosState.GetActivityId());
            costAmount = timeLimitHerosConfig.iRecruitOneCostAmount;
        }
        else
        {
            costAmount = diamondRecruit.iConsume_Count;
        }

		// Same activity check and order as the single HIGH view: onerecruitData first, then
		// recruitData.
		if(onerecruitData!=null && onerecruitData.GetBatchId()-onerecruitData.GetActivityType()>0)
		{
			costAmount = onerecruitData.GetRewardAmount();
		}
		else if(recruitData != null && recruitData.GetBatchId()-recruitData.GetActivityType()>0)
		{
			costAmount = recruitData.GetRewardAmount();
		}


        GameConfig.QMRecruitHeroConfig mScrollRecruit = QMConfigCenter.Instance.RecruitHeroConfigManager.GetRecruitHeroConfigByType(GameConfig.QMExtractHeroType.diamondScroll1);
        if (GameContext.GetInstance().GetPlayerData().GetItemCount(mScrollRecruit.iConsume_id) > 0 && GameContext.GetInstance().GetPlayerData().GetDailyScrollUseCount() < QMConfigCenter.Instance.PropConfigManager.GetPropConfig(mScrollRecruit.iConsume_id).DailyUseLimit)
        {
            normalContinueBtn.transform.FindChild(NGUIPath.HeroJoin.ICON_MEDAL).GetComponent<UISprite>().spriteName = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(mScrollRecruit.iConsume_id).Icon;
            normalContinueBtn.FindChild(NGUIPath.HeroJoin.LABEL_MEDAL).GetComponent<QMUILabelExtend>().SetText(mScrollRecruit.iConsume_Count.ToString());
        }
        else
        {
            normalContinueBtn.FindChild(NGUIPath.HeroJoin.LABEL_MEDAL).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(costAmount.ToString(), ColorTag.Tone1));
            SetConsumeIcon(normalContinueBtn.transform.FindChild(NGUIPath.HeroJoin.ICON_MEDAL).GetComponent<UISprite>(), (GameConfig.enResourceType)diamondRecruit.iConsume_type);
        }

        hignContinueBtn.FindChild(NGUIPath.HeroJoin.LABEL).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15114) + new LocalizedText2(StaticIntToStr.TEN) + new LocalizedText2(13208));

        GameConfig.QMRecruitHeroConfig tenDiamondRecruit = QMConfigCenter.Instance.RecruitHeroConfigManager.GetRecruitHeroConfigByType(GameConfig.QMExtractHeroType.diamondTen);
        // costAmount is reused for the ten-shot button, starting from the limited-time ten cost or
        // the diamondTen config.
        if (isTimeLimitHerosRecruit)
        {
            GameConfig.QMTimeLimitHerosBasicConfig timeLimitHerosConfig = QMConfigCenter.Instance.LimitTimeHerosBasicConfigManager.GetConfig(TimeLimitHerosState.GetActivityId());
            costAmount = timeLimitHerosConfig.iRecruitTenCostAmount;
        }
        else
        {
            costAmount = tenDiamondRecruit.iConsume_Count;
        }

		// The ten-shot discount applies when GetEndTime() minus GetTitle() is positive, taking
		// GetContent() as the cost; tenrecruitData is checked before recruitData.
		if (tenrecruitData != null && tenrecruitData.GetEndTime() - tenrecruitData.GetTitle() > 0)
		{
			costAmount = tenrecruitData.GetContent();
		}
		else if (recruitData!=null && recruitData.GetEndTime()-recruitData.GetTitle()>0)
		{
			costAmount = recruitData.GetContent();
		}

        GameConfig.QMRecruitHeroConfig mTenScrollRecruit = QMConfigCenter.Instance.RecruitHeroConfigManager.GetRecruitHeroConfigByType(GameConfig.QMExtractHeroType.diamondScroll10);
        // The ten scroll is offered only while it is owned and today's ten-scroll use count is
        // below its DailyUseLimit.
        if (GameContext.GetInstance().GetPlayerData().GetItemCount(mTenScrollRecruit.iConsume_id) > 0 && GameContext.GetInstance().GetPlayerData().GetDailyTenScrollUseCount() < QMConfigCenter.Instance.PropConfigManager.GetPropConfig(mTenScrollRecruit.iConsume_id).DailyUseLimit)
        {
            hignContinueBtn.transform.FindChild(NGUIPath.HeroJoin.ICON_MEDAL).GetComponent<UISprite>().spriteName = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(mTenScrollRecruit.iConsume_id).Icon;
            hignContinueBtn.FindChild(NGUIPath.HeroJoin.LABEL_MEDAL).GetComponent<QMUILabelExtend>().SetText(mTenScrollRecruit.iConsume_Count.ToString());
        }
        else
        {
            hignContinueBtn.FindChild(NGUIPath.HeroJoin.LABEL_MEDAL).GetComponent<QMUILabelExtend>().SetText(LocalizedText2.ApplyColor(costAmount.ToString(), ColorTag.Tone1));
            SetConsumeIcon(hignContinueBtn.transform.FindChild(NGUIPath.HeroJoin.ICON_MEDAL).GetComponent<UISprite>(), (GameConfig.enResourceType)tenDiamondRecruit.iConsume_type);
        }

        UIEventListener.Get(normalContinueBtn.gameObject).onClick = OnDiaContinueBtnClick;
        UIEventListener.Get(hignContinueBtn.gameObject).onClick = OnTemDiaContinueBtnClick;

        EndLogic(true);
    }

	/// <summary>
	/// Picks the cost icon for diamond, mark or scroll resources; any other resource type leaves
	/// the sprite unchanged.
	/// </summary>
	void SetConsumeIcon(UISprite sprite, GameConfig.enResourceType resourceType)
	{
		switch (resourceType)
		{
			case GameConfig.enResourceType.Jewel:
				sprite.spriteName = NGUIPath.COMMON.TOP_ICON_DIAMOND;
				break;
			case GameConfig.enResourceType.Mark:
				sprite.spriteName = NGUIPath.COMMON.TOP_ICON_HONOR;
				break;
			case GameConfig.enResourceType.Scroll:
				sprite.spriteName = NGUIPath.COMMON.TOP_ICON_SCROLL;
				break;
		}	
	}
    /// <summary>
    /// 加载武将
    /// </summary>
    private void LoadHero()
    {
        // Clear Model
        Transform modelRoot = mTran.FindChild(NGUIPath.HeroJoin.MODEL_ROOT_TRAN);
        // Hides every model already under the root so only the current hero is shown.
        for (int i = 0; i < modelRoot.childCount; i ++ )
        {
            modelRoot.GetChild(i).gameObject.SetActive(false);
        }

        // Load Hero
        Transform heroTran = mTran.FindChild(NGUIPath.HeroJoin.MODEL_PATH + mSoldier.ConfigId().ToString());
        if (heroTran == null)
        {
            string modelName = mSoldier.Config().ModelName;
            // Loads the model through the factory; OnLoadFinish places it when loading completes,
            // so it may appear after the reveal has started.
            UISoldierFactory.CreateSoldier(modelName, OnLoadFinish);
        }
        else
        {
            for (int i = 0; i < modelRoot.childCount; i++)
            {
                modelRoot.GetChild(i).gameObject.SetActive(false);
            }
            heroTran.gameObject.SetActive(true);
            heroTran.FindChild(NGUIPath.HeroJoin.SMOOTHMOVES).localScale = new Vector3(0.9f, 0.9f, 0.9f);

            heroTran.FindChild(NGUIPath.HeroJoin.SMOOTHMOVES).GetComponent<SmoothMoves.BoneAnimation>().playAutomatically = false;
            heroTran.FindChild(NGUIPath.HeroJoin.SMOOTHMOVES).GetComponent<SmoothMoves.BoneAnimation>().wrapMode = UnityEngine.WrapMode.Loop;
            heroTran.FindChild(NGUIPath.HeroJoin.SMOOTHMOVES).GetComponent<SmoothMoves.BoneAnimation>().PlayQueued(StaticStr.HALL).speed = 25f;
        }
    }

    /// <summary>
    /// 加载完成
    /// </summary>
    private void OnLoadFinish(string model_name, GameObject model)
    {
        // Ignores a null model or a missing mTran; otherwise names the model by config id so
        // LoadHero and PlayOneAnimation can find it later.
        if (model != null && mTran != null)
        {
            Transform modelRoot = mTran.FindChild(NGUIPath.HeroJoin.MODEL_ROOT_TRAN);
            model.name = mSoldier.ConfigId().ToString();
            model.transform.parent = modelRoot;
            model.transform.localPosition = Vector3.zero;
            model.transform.localScale = Vector3.one;
            // Turns the model 180 degrees about Y under the root.
            model.transform.localEulerAngles = new Vector3(0f, 180f, 0f);

            model.transform.FindChild(NGUIPath.HeroJoin.SMOOTHMOVES).localScale = new Vector3(0.9f, 0.9f, 0.9f);
            model.SetActive(true);
            // Lowers the model so its bottom marker sits at the root's origin: if the marker is at
            // local y 40, the model moves to y -40. The position is reset to zero first, so the
            // measurement starts from a zero offset.
            model.transform.localPosition = new Vector3(0, -CalculateHeroPos(model.transform), 0);

            model.transform.FindChild(NGUIPath.HeroJoin.SMOOTHMOVES).GetComponent<SmoothMoves.BoneAnimation>().playAutomatically = false;
            model.transform.FindChild(NGUIPath.HeroJoin.SMOOTHMOVES).GetComponent<SmoothMoves.BoneAnimation>().wrapMode = UnityEngine.WrapMode.Loop;
            model.transform.FindChild(NGUIPath.HeroJoin.SMOOTHMOVES).GetComponent<SmoothMoves.BoneAnimation>().PlayQueued(StaticStr.HALL).speed = 25f;
        }
    }

    private float CalculateHeroPos(Transform trans)
    {
        Transform point = trans.FindChild(NGUIPath.HeroJoin.BOTTOM_POSITION);
        // Converts the bottom marker's world position into the parent's local space and returns
        // its height.
        return UnityMiddleWare.WorldToLocalPoint(trans.parent,point.position).y;
    }




    /// <summary>
    /// Raises the close button click event.
    /// </summary>
    /// <param name="go">Go.</param>
    private void OnCloseBtnClick(GameObject go)
    {
        // Returns to the hall screen; the continue handlers also call this before firing their
        // callbacks.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.HALL_SCRENN, SCREEN_TYPE.NULL);
    }

    private void OnDetailBtnClick(GameObject go)
    {
        // Opens the hero detail screen first, then sets it up with mSoldier if the page object
        // exists.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NULL, SCREEN_TYPE.HERO_DETAIL_SCREEN);

        GameObject heroDetailUIGO = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.HERO_DETAIL_SCREEN);
        if (heroDetailUIGO != null)
        {
            heroDetailUIGO.GetComponent<HeroDetailUI>().Init(mSoldier, false);
        }
    }

    private void OnMedalContinueBtnClick(GameObject go)
    {
        // With no callback stored, the click does nothing at all, not even closing the screen.
        if (OnMedalContinue != null)
        {
            OnCloseBtnClick(null);
            OnMedalContinue(go);
        }
    }

    private void OnDiaContinueBtnClick(GameObject go)
    {
        if (OnDiaContinue != null)
        {
            OnCloseBtnClick(null);
            OnDiaContinue(go);
        }
    }

    private void OnTemDiaContinueBtnClick(GameObject go)
    {
        if (OnTenDiaContinue != null)
        {
            OnCloseBtnClick(null);
            OnTenDiaContinue(go);
        }
    }
}
