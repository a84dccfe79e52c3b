using Strings;
using GameConfig;
using GameProtocol;
using Battle2;
using Display;
using Game.Requests;
using Traps;
using PlayerData = Traps.PlayerData;
using Battle;
using Activities;
using UnityEngine;

using System;
using System.Collections.Generic;

/// <summary>
/// 新手引导的管理类
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
public class TutorialManager : MonoBehaviour
{
    /// <summary>
    /// One behaviour instance per step type, reused each time that type comes up again.
    /// </summary>
    private Dictionary<GameConfig.QMTutorialBehaviorGetType, TutorialBehaviour> mTutorialList = new Dictionary<GameConfig.QMTutorialBehaviorGetType, TutorialBehaviour>();
    /// <summary>
    /// Keyed by HeroIndex for heroes and MonsterIndex for monsters, so the two index sets must not
    /// overlap.
    /// </summary>
    private Dictionary<int, BaseSoldierBehaviour> mSoldierList = new Dictionary<int, BaseSoldierBehaviour>();

    private List<TutorialConfig> mTutorialConfigList;
    private TutorialConfig mCurrentTutorial;

    private Transform mSpeak;
    private Transform mSoldierParent;
    private Transform mPrompt;
    private GameObject mAperture;
    private GameObject mShadow;
    private GameObject mfinger;
    private GameObject mApertuerArrow;

    private int mStartTutorialId;
    private bool mIsPassFirstScene;

    private static TutorialManager mInstance = null;

    /// <summary>
    /// Gets the instance.
    /// </summary>
    /// <value>The instance.</value>
    /// <summary>
    /// 单例
    /// </summary>
    public static TutorialManager Instance
    {
        get
        {
            if (null == mInstance)
            {
                UnityMiddleWare.LogError(EncodedStringCache.aAh());
            }
            return mInstance;
        }
    }

    /// <summary>
    /// 新手引导副本战斗是否结束
    /// </summary>
    public bool IsTutorialPveEnd { get; set; }

    private EventPayload mPveStartEvent;

    /// <summary>
    /// 唤醒方法
    /// </summary>
    private void Awake()
    {
        // Other components reach this manager through Instance, so it is set before anything else
        // here runs.
        mInstance = this;
        mSpeak = transform.FindChild(EncodedStringCache.Eg());
        mPrompt = transform.FindChild(EncodedStringCache.aAI());
        mShadow = transform.FindChild(EncodedStringCache.aAi()).gameObject;
        mfinger = transform.FindChild(EncodedStringCache.aAJ()).gameObject;
        mApertuerArrow = transform.FindChild(EncodedStringCache.aAj()).gameObject;

        IsTutorialPveEnd = false;

        mTutorialList.Clear();
        // Later code reads element 0 of this list, so the config list must not be empty.
        mTutorialConfigList = QMConfigCenter.Instance.TutorialConfigManager.GetTutorialConfigList();
        mSoldierParent = FightScene.Instance.Trans.Find(EncodedStringCache.Wo());

        // Decides whether this is the scripted first battle (false) or a later one where the
        // tutorial waits for an event.
        mIsPassFirstScene = QMConfigCenter.Instance.TutorialConfigManager.GetTutorialIsFightOver(GameContext.q().a());
        if (false == mIsPassFirstScene)
        {
            // In the first battle every hero and monster is created up front but left inactive;
            // steps activate them later.
            AttackPositionManager.GetInstance().Reset();
            FightScene.Instance.Trans.FindChild(EncodedStringCache.aAK()).gameObject.SetActive(false);
            mSoldierList.Clear();
            foreach (TutorialConfig ab in mTutorialConfigList)
            {
                if (ab is HeroAppearTutorialConfig)
                {
                    AddHeroToScene(ab as HeroAppearTutorialConfig);
                }
                else if (ab is MonsterAppearTutorialConfig)
                {
                    AddMonsterToScene(ab as MonsterAppearTutorialConfig);
                }
            }
        }
    }

    private void OnDisable()
    {
        // Removes the handler so a disabled manager does not receive tutorial start events.
        MainEventHub.Instance().RemoveHandler(EventKind.A, StartTutorial);
    }

    private void Start()
    {
        mAperture = LineMaker.Instance.gameObject.transform.parent.FindChild(EncodedStringCache.aAj()).gameObject;
        QMUITextureLoader ac = UnityMiddleWare.GetComponentInChildren<QMUITextureLoader>(mAperture, true);
        if (ac != null)
        {
            ac.StartLoad(EncodedStringCache.aAj());
        }

        // After the first battle the tutorial waits for the EventKind.A event and unregisters the
        // story manager's handler for it, so only one of the two handles that event.
        if (mIsPassFirstScene)
        {
            MainEventHub.Instance().AddHandler(EventKind.A, StartTutorial);
            BattleStoryManager.Instance.UnRegisterHandler(EventKind.A);
        }
        else
        {
            StartTutorial(GameContext.q().a());
        }
    }

    public Transform GetSpeak()
    {
        return mSpeak;
    }

    /// <summary>
    /// Keeps the event so PveStart can run its OnEnd later, and silences fighters until the steps
    /// unpause them.
    /// </summary>
    private void StartTutorial(EventPayload e)
    {
        mPveStartEvent = e;

        FightController.GetInstance().StartSilenceAll();
        StartTutorial(GameContext.q().a());
    }

    /// <summary>
    /// Hands the EventKind.A event back from this manager to the story manager.
    /// </summary>
    public void PveStart()
    {
        if (mPveStartEvent != null && mPveStartEvent.OnEnd != null)
        {
            mPveStartEvent.OnEnd();
        }
        MainEventHub.Instance().RemoveHandler(EventKind.A, StartTutorial);
        BattleStoryManager.Instance.AgainRegisterHandler(EventKind.A);
    }

    private void StartTutorial(int TutorialId)
    {
        mStartTutorialId = TutorialId;
        init();
    }

    private void init()
    {
        // An id at or below the first config's id starts from the first step; later ids resume at
        // the start of that lesson.
        if (mStartTutorialId <= mTutorialConfigList[0].Id)
        {
            FightHudTutorialMode.ChildInstance.HideShortCutIcon();

            mCurrentTutorial = mTutorialConfigList[0];
        }
        else
        {
            mCurrentTutorial = QMConfigCenter.Instance.TutorialConfigManager.GetTutorialLessionStartConfig(mStartTutorialId);
            if (false == mIsPassFirstScene)
            {
                FightHudTutorialMode.ChildInstance.HideShortCutIcon();
                // When resuming inside the first battle, heroes from earlier lessons are shown
                // again at their end positions.
                AddSolderListToScene(mStartTutorialId);
            }
        }
        SetCurrentTutorialView(mCurrentTutorial);
    }

    private void SetCurrentTutorialView(TutorialConfig config)
    {
        // Group drag steps set their own counted prompt through SetGroupPrompt.
        if (config.type != GameConfig.QMTutorialBehaviorGetType.Group_Drag)
        {
            SetNormalPrompt(config);
        }

        ScreenShadow(config.isShadow);

        TutorialBehaviour ac = null;
        // Reused behaviours keep fields from their previous run; Begin must reassign all state it
        // relies on.
        if (mTutorialList.ContainsKey(config.type))
        {
            ac = mTutorialList[config.type];
        }
        else
        {
            // Returns null for types without a case, such as Tutorial_Over, and ac.Begin would
            // then fail.
            ac = CreateTutorialViewBehaviour(config);
            mTutorialList.Add(config.type, ac);
        }

        if (ac.BehaviorType != GameConfig.QMTutorialBehaviorGetType.Left_Dialog || ac.BehaviorType != GameConfig.QMTutorialBehaviorGetType.Right_Dialog)
        {
            mSpeak.gameObject.SetActive(false);
        }

        ac.Begin(config);
    }

    private TutorialBehaviour CreateTutorialViewBehaviour(TutorialConfig config)
    {
        TutorialBehaviour ab = null;
        switch (config.type)
        {
            case GameConfig.QMTutorialBehaviorGetType.Left_Dialog:
                ab = new IntroBehaviours.LeftDialogTutorialBehaviour();
                break;
            case GameConfig.QMTutorialBehaviorGetType.Right_Dialog:
                ab = new Game.Requests.RightDialogTutorialBehaviour();
                break;
            case GameConfig.QMTutorialBehaviorGetType.Hero_Drag:
                ab = new IntroBehaviours.HeroAppearTutorial();
                break;
            case GameConfig.QMTutorialBehaviorGetType.Group_Drag:
                ab = new IntroBehaviours.HeroDragTutorial();
                break;
            case GameConfig.QMTutorialBehaviorGetType.Wait:
                ab = new IntroBehaviours.HeroAttackTutorial();
                break;
            case GameConfig.QMTutorialBehaviorGetType.Monster_Appear:
                ab = new Game.Requests.MonsterAppearTutorialBehaviour();
                break;
            case GameConfig.QMTutorialBehaviorGetType.Monster_Attack:
                ab = new Game.Requests.MonsterAttackTutorialBehaviour();
                break;
            case GameConfig.QMTutorialBehaviorGetType.Monster_Activating:
                ab = new IntroBehaviours.MonsterActivatingTutorialBehaviour();
                break;
            case GameConfig.QMTutorialBehaviorGetType.InPut:
                ab = new IntroBehaviours.CureFriendTutorial();
                break;
            case GameConfig.QMTutorialBehaviorGetType.Hero_Select:
                ab = new IntroBehaviours.HeroSelectTutorialBehaviour();
                break;
            case GameConfig.QMTutorialBehaviorGetType.UseSkill:
                ab = new Game.Requests.ReleaseSkillTutorialBehaviour();
                break;
            case GameConfig.QMTutorialBehaviorGetType.Lock:
                ab = new IntroBehaviours.PauseTimeTutorialBehaviour();
                break;
        }

        return ab;
    }

    /// <summary>
    /// 新手引导步骤结束
    /// </summary>
    /// <param name="tc">Tutorial config.</param>
    public void OnTutorialOver(TutorialConfig tc)
    {
        // On the last step of a lesson, progress goes to the server first; NetWorkServiceSuccess
        // then moves to the next step.
        TutorialConfig aa = QMConfigCenter.Instance.TutorialConfigManager.GetTutorialLessionEndConfig(tc.Id);
        if (aa.StepId == tc.StepId)
        {
            // Reports the next lesson id, current id + 1, e.g. lesson 3 reports 4.
            UpdateBeginnerRequest.SendUpdateBeginner(tc.Id + 1);
            return;
        }

        SetNextTutorial(tc);
    }

    public void NetWorkServiceSuccess()
    {
        SetNextTutorial(mCurrentTutorial);
    }

    /// <summary>
    /// 此方法必须在新手引导结束时调用
    /// </summary>
    private void OnTutorialOver()
    {
        // Order: formation and sound first, then heroes get OnGameOver, then the end flag is set
        // before EndFight, so code that checks IsTutorialPveEnd during EndFight already sees true.
        FightController.GetInstance().ArrangeFormation();
        AudioPlayer.Instance.PlayAudio(30);
        foreach (BaseSoldierBehaviour ab in mSoldierList.Values)
        {
            if (ab is HeroBehaviour)
            {
                (ab as HeroBehaviour).OnGameOver();
            }
        }

        IsTutorialPveEnd = true;
        FightController.GetInstance().EndFight(PVERESULT.Win);
    }

    private void SetNextTutorial(TutorialConfig tc)
    {
        // A null step or the final step has no successor.
        if (tc == null || tc.type == GameConfig.QMTutorialBehaviorGetType.Tutorial_Over)
        {
            return;
        }

        mCurrentTutorial = QMConfigCenter.Instance.TutorialConfigManager.GetTutorialConfig(tc.NextStepId);

        if (mCurrentTutorial != null)
        {
            if (mCurrentTutorial.type == GameConfig.QMTutorialBehaviorGetType.Tutorial_Over)
            {
                mSpeak.gameObject.SetActive(false);
                UpdateBeginnerRequest.SendUpdateBeginner(tc.Id + 1);
                OnTutorialOver();
            }
            else
            {
                SetCurrentTutorialView(mCurrentTutorial);
            }
        }
        else
        {
            mSpeak.gameObject.SetActive(false);
            mPrompt.gameObject.SetActive(false);
            FightController.GetInstance().EndSilenceAll();
            UpdateBeginnerRequest.SendUpdateBeginner(0);
        }
    }

    public void NetworkEndlevelSuccess()
    {
        FightHUD.Instance.Win();
    }

    private void AddSolderListToScene(int tutorialLessionId)
    {

        // Walks lessons from the given id down to 1 and re-activates each lesson's hero.
        for (int i = tutorialLessionId; i >= 1; i--)
        {
            TutorialConfig ac = QMConfigCenter.Instance.TutorialConfigManager.GetTutorialLessionHeroAppearConfig(i);
            if (ac != null)
            {
                AddSolderToSceneActive(ac as HeroAppearTutorialConfig, tutorialLessionId);
            }
        }
    }

    /// <summary>
    /// Defaults to 1 when no hero-appear config exists.
    /// </summary>
    private int GetFirstHeroIndex()
    {
        int aa = 1;

        for (int i = 0; i < mTutorialConfigList.Count; i++)
        {
            if (mTutorialConfigList[i] is HeroAppearTutorialConfig)
            {
                aa = (mTutorialConfigList[i] as HeroAppearTutorialConfig).HeroIndex;
                break;
            }
        }

        return aa;
    }

    /// <summary>
    /// The loop stops at the first monster-appear config, so the drag config must come before it in
    /// the list or aa stays null. Past that monster's step the hero is at the monster step's
    /// TargetPoint; otherwise it is at the first drag target.
    /// </summary>
    private Vector2 GetFirshHeroAppearPos(int tutorialLessionId)
    {
        HeroDragTutorialConfig aa = null;
        MonsterAppearTutorialConfig ab = null;

        for (int i = 0; i < mTutorialConfigList.Count; i++)
        {
            if (aa == null && mTutorialConfigList[i] is HeroDragTutorialConfig)
            {
                aa = mTutorialConfigList[i] as HeroDragTutorialConfig;
            }

            if (ab == null && mTutorialConfigList[i] is MonsterAppearTutorialConfig)
            {
                ab = mTutorialConfigList[i] as MonsterAppearTutorialConfig;
                break;
            }
        }

        if (tutorialLessionId > ab.Id)
        {
            return ab.TargetPoint;
        }

        return aa.TargetPointList[0];
    }

    private void AddSolderToSceneActive(HeroAppearTutorialConfig config, int tutorialLessionId)
    {
        if (mSoldierList.ContainsKey(config.HeroIndex) == true)
        {
            BaseSoldierBehaviour ac = mSoldierList[config.HeroIndex];
            HeroBehaviour ab = ac as HeroBehaviour;

            ab.gameObject.SetActive(true);
            if (config.HeroIndex != GetFirstHeroIndex())
            {
                ab.transform.localPosition = new Vector3(config.TargetPoint.x, config.TargetPoint.y, 0);
            }
            else
            {
                Vector2 aa = GetFirshHeroAppearPos(tutorialLessionId);
                ab.transform.localPosition = new Vector3(aa.x, aa.y, 0);
            }

            // Only soldiers created in Awake can be reactivated; indexes not in the list are
            // skipped without a log.
            ab.IsSkillLocked();
        }
    }

    private void AddMonsterToScene(MonsterAppearTutorialConfig config)
    {
        MonsterConfig aa = QMConfigCenter.Instance.MonsterConfigManager.GetConfigByMonsterIdAndSmallLevId(config.MonsterId, GameContext.q().w());
        GameObject ab = ResourceManager.Instance().GetResource(aa.ModelName) as GameObject;
        if (ab != null)
        {
            GameObject ac = UnityMiddleWare.InstantiateGameObject(ab);
            if (ac != null)
            {
                ac.transform.parent = mSoldierParent;
                // A random depth keeps overlapping models apart in z.
                int ad = UnityMiddleWare.Random(-1, -100);
                Vector3 ae = new Vector3(config.TargetPoint.x, config.TargetPoint.y, ad);

                ac.transform.localPosition = ae;
                ac.name = config.MonsterId.ToString();
                ac.transform.localScale = Vector3.one;
                // Moves the model by the gap between its origin and the child found here, e.g.
                // origin y 100 with the child at 80 gives y 120, which brings that child up to the
                // configured point.
                Vector3 af = ac.transform.FindChild(EncodedStringCache.Em()).position;
                af = UnityMiddleWare.WorldToLocalPoint(mSoldierParent, af);
                float ag = ae.y - af.y;
                ae.y += ag;
                ac.transform.localPosition = ae;

                FightSoldier ah = new FightSoldier(config.MonsterIndex, PARTY_TYPE.PT_INIMICAL, aa);
                MonsterBehaviour ai = ac.AddComponent<MonsterBehaviour>();
                ai.BindAttribute(ah);
                // Briefly activated to set the layer on the whole hierarchy, then hidden until its
                // appear step.
                ac.SetActive(true);
                UnityMiddleWare.SetLayerRecursively(ac, EncodedStringCache.EI());
                ac.SetActive(false);

                // Add throws on a duplicate MonsterIndex.
                mSoldierList.Add(config.MonsterIndex, ai);
            }
            else
            {

                UnityMiddleWare.LogError(EncodedStringCache.aAk());
            }
        }
    }

    /// <summary>
    /// 添加当前的英雄到场景
    /// </summary>
    /// <param name="config">Config.</param>
    private void AddHeroToScene(HeroAppearTutorialConfig config)
    {
        PlayerData ac = GameContext.q().v();
        Hero aa = ac.FindHeroByConfigId(config.HeroID);
        // Rally slot stays A unless the hero is found among the fight equip slots.
        FormationSlot ad = FormationSlot.A;

        foreach (FIGHT_EQUIP_INDEX ae in Enum.GetValues(typeof(FIGHT_EQUIP_INDEX)))
        {
            Hero af = ac.A(ae);
            if (af != null && af.Config().SoldierID == config.HeroID)
            {
                ad = ac.A(af, GameContext.q().Y());
                break;
            }
        }

        if (aa != null)
        {
            HeroConfig ae = aa.Config();
            string ag = ae.ModelName;
            GameObject ah = FightRoleModelManager.GetModelObject(ag);
            if (ah != null)
            {
                ah.transform.parent = mSoldierParent;
                int ai = UnityMiddleWare.Random(-1, -100);
                Vector3 aj = new Vector3(config.StartPoint.x, config.StartPoint.y, ai);
                ah.name = ag;
                ah.transform.localScale = Vector3.one;
                ah.transform.localRotation = Quaternion.identity;
                ah.transform.localPosition = aj;
                Vector3 ak = ah.transform.FindChild(EncodedStringCache.Em()).position;
                ak = UnityMiddleWare.WorldToLocalPoint(mSoldierParent, ak);
                float al = aj.y - ak.y;
                aj.y += al;
                ah.transform.localPosition = aj;

                HeroBehaviour am = null;
                // Any other AI type leaves am null and the BindAttribute call below throws.
                switch (aa.Config().AI)
                {
                    case BASE_BEHAVIOR_TYPE.BBT_TOWARDS_CLOSETO:
                        am = ah.AddComponent<CounterAttackHero>();
                        break;
                    case BASE_BEHAVIOR_TYPE.BBT_SHOTRANGE_ATTACK:
                        am = ah.AddComponent<PlayerControlledHero>();
                        break;
                    default:
                        UnityMiddleWare.LogError(Strings.EncodedStringCache.aAL() + aa.Config().AI);
                        break;
                }

                aa.SoldierAttribute().FightParty(PARTY_TYPE.PT_FRIENDLY);
                am.BindAttribute(aa.SoldierAttribute());
                ah.SetActive(true);
                am.SetRallyPosition(ad);
                FightController.GetInstance().AddSelfSoldier(am);
                AttackPositionManager.GetInstance().AddSoldierRecord(am);
                // Registered with the fight while hidden; its drag step shows it later.
                ah.SetActive(false);
                mSoldierList.Add(config.HeroIndex, am);
            }
            else
            {
                UnityMiddleWare.LogError(Strings.EncodedStringCache.aAl() + ag);
            }
        }
        else
        {
            UnityMiddleWare.LogError(Strings.EncodedStringCache.aAM() + config.HeroID);
        }
    }

    private void ScreenShadow(bool isShadow)
    {
        mShadow.SetActive(isShadow);
    }

    public void SetNormalPrompt(TutorialConfig tc)
    {
        if (string.IsNullOrEmpty(tc.Prompt))
        {
            mPrompt.gameObject.SetActive(false);
            return;
        }

        mPrompt.gameObject.SetActive(true);
        // A single prompt sits centred; the group prompt at x -40 leaves room for the counter
        // sprites.
        mPrompt.localPosition = new Vector3(0, 220, -400);
        mPrompt.FindChild(EncodedStringCache.aAm()).gameObject.SetActive(false);
        UISprite ab = mPrompt.FindChild(EncodedStringCache.aAN()).GetComponent<UISprite>();
        ab.spriteName = tc.Prompt.ToString();
        ab.MakePixelPerfect();
    }

    public void SetGroupPrompt(TutorialConfig tc, int currentCount)
    {
        HeroDragTutorialConfig config = tc as HeroDragTutorialConfig;

        if (config != null)
        {
            mPrompt.gameObject.SetActive(true);
            mPrompt.localPosition = new Vector3(-40, 220, -400);
            mPrompt.FindChild(EncodedStringCache.aAm()).gameObject.SetActive(true);
            UISprite ab = mPrompt.FindChild(EncodedStringCache.aAN()).GetComponent<UISprite>();
            ab.spriteName = config.Prompt.ToString();
            ab.MakePixelPerfect();

            UISprite ac = mPrompt.FindChild(EncodedStringCache.aAn()).GetComponent<UISprite>();
            // Sprite names are digits, so counts must match existing sprites, e.g. 2 and 3 show
            // "2/3" style art.
            ac.spriteName = currentCount.ToString();
            ac.MakePixelPerfect();

            UISprite ad = mPrompt.FindChild(EncodedStringCache.aAO()).GetComponent<UISprite>();
            ad.spriteName = config.TargetPointList.Count.ToString();
            ad.MakePixelPerfect();
        }
    }

    public void SetAperture(Vector3 target, Vector2 range, ApertureDetection.HeroTriggerAperture apertureOver)
    {
        mAperture.SetActive(true);
        mApertuerArrow.SetActive(true);
        mAperture.transform.localPosition = new Vector3(target.x, target.y, 0);
        mApertuerArrow.transform.localPosition = new Vector3(target.x, target.y, -100);
        BoxCollider aa = mAperture.GetComponent<BoxCollider>();
        // Keeps the collider depth and resizes only its width and height.
        aa.size = new Vector3(range.x, range.y, aa.size.z);
        mAperture.GetComponent<ApertureDetection>().OnHeroTriggerAperture = apertureOver;
    }

    public void SetApertueFalse()
    {
        mAperture.SetActive(false);
        mApertuerArrow.SetActive(false);
    }

    public GameObject GetFinger()
    {
        return mfinger;
    }

    public BaseSoldierBehaviour GetSoldierByIndex(int index)
    {
        if (mSoldierList.ContainsKey(index) == true)
        {
            return mSoldierList[index];
        }

        return null;
    }

    public void SetMapClick(Vector3 position, Vector2 range, FightTutorialMapClick.TutorialMapClick tmc)
    {
        Transform aa = transform.FindChild(EncodedStringCache.aAo());
        aa.gameObject.SetActive(true);

        BoxCollider ab = aa.GetComponent<BoxCollider>();
        aa.localPosition = position;
        // Depth is zero, so the click area is a flat collider.
        ab.size = new Vector3(range.x, range.y, 0);

        aa.GetComponent<FightTutorialMapClick>().OnTutorialMapClick = tmc;
    }

    void OnApplicationQuit()
    {
        if (mCurrentTutorial != null)
        {
            // Reports the step the player was on when the application quits.
            AnalyticsManager.Instance().ShowMessageWithTag(MessageType2.A, mCurrentTutorial.StepId, EncodedStringCache.aAP());
        }
    }

    void OnDestroy()
    {
        // Clears Instance so later access logs an error instead of using a destroyed object.
        mInstance = null;
    }
}
