/*
 * Drives the scripted tutorial battle. Awake gathers UI children and loads the ordered step
 * configs. When the first scene is not yet passed, it also spawns every hero and monster from the
 * appear configs as inactive objects, keyed by index. Start either begins the tutorial at once or
 * waits for an EventKind.A event. init then picks the starting step, and SetCurrentTutorialView
 * sets the prompt and shadow and begins the behaviour for that step's type. OnTutorialOver(config)
 * either sends the lesson-end update or moves on through NextStepId. A Tutorial_Over step ends the
 * fight as a win.
 */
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
    /// Holds one behaviour per step type, created on first use and reused for every later step of
    /// that type. Each Begin must therefore overwrite any state left by an earlier step of the same
    /// type.
    /// </summary>
    private Dictionary<GameConfig.QMTutorialBehaviorGetType, TutorialBehaviour> mTutorialList = new Dictionary<GameConfig.QMTutorialBehaviorGetType, TutorialBehaviour>();
    /// <summary>
    /// Soldiers keyed by their config HeroIndex or MonsterIndex. Only AddHeroToScene and
    /// AddMonsterToScene fill it, and both run only from Awake. A repeated index makes
    /// Dictionary.Add throw.
    /// </summary>
    private Dictionary<int, BaseSoldierBehaviour> mSoldierList = new Dictionary<int, BaseSoldierBehaviour>();

    /// <summary>
    /// Steps in config order. init reads element 0, so the list must not be empty.
    /// GetFirstHeroIndex and GetFirshHeroAppearPos depend on this order.
    /// </summary>
    private List<TutorialConfig> mTutorialConfigList;
    /// <summary>
    /// The step being shown. SetNextTutorial moves it on, NetWorkServiceSuccess advances from it,
    /// and OnApplicationQuit reports it.
    /// </summary>
    private TutorialConfig mCurrentTutorial;

    private Transform mSpeak;
    private Transform mSoldierParent;
    private Transform mPrompt;
    private GameObject mAperture;
    private GameObject mShadow;
    private GameObject mfinger;
    private GameObject mApertuerArrow;

    /// <summary>
    /// Set by StartTutorial(int) and compared in init with the first config's Id to pick the
    /// starting step.
    /// </summary>
    private int mStartTutorialId;
    /// <summary>
    /// Decides two things: whether Awake spawns the soldiers, and whether Start begins the tutorial
    /// at once or waits for the event.
    /// </summary>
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
        // Logs an error when read before Awake or after OnDestroy, but still returns the null
        // instance.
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

    /// <summary>
    /// The payload of the event that started the tutorial, kept so PveStart can run its OnEnd. It
    /// stays null when Start begins the tutorial directly.
    /// </summary>
    private EventPayload mPveStartEvent;

    /// <summary>
    /// 唤醒方法
    /// </summary>
    private void Awake()
    {
        // The instance is set first, because the lookups below and the spawn helpers run in the
        // same call.
        mInstance = this;
        mSpeak = transform.FindChild(EncodedStringCache.Eg());
        mPrompt = transform.FindChild(EncodedStringCache.aAI());
        mShadow = transform.FindChild(EncodedStringCache.aAi()).gameObject;
        mfinger = transform.FindChild(EncodedStringCache.aAJ()).gameObject;
        mApertuerArrow = transform.FindChild(EncodedStringCache.aAj()).gameObject;

        IsTutorialPveEnd = false;

        mTutorialList.Clear();
        mTutorialConfigList = QMConfigCenter.Instance.TutorialConfigManager.GetTutorialConfigList();
        mSoldierParent = FightScene.Instance.Trans.Find(EncodedStringCache.Wo());

        // This is answered for the player's current tutorial id from GameContext.
        mIsPassFirstScene = QMConfigCenter.Instance.TutorialConfigManager.GetTutorialIsFightOver(GameContext.GetInstance().TutorialId());
        if (false == mIsPassFirstScene)
        {
            // Only for a first run: attack positions are reset, one scene child is hidden, and
            // soldiers are spawned in list order from every hero-appear and monster-appear config.
            AttackPositionManager.GetInstance().Reset();
            FightScene.Instance.Trans.FindChild(EncodedStringCache.aAK()).gameObject.SetActive(false);
            mSoldierList.Clear();
            foreach (TutorialConfig config in mTutorialConfigList)
            {
                if (config is HeroAppearTutorialConfig)
                {
                    AddHeroToScene(config as HeroAppearTutorialConfig);
                }
                else if (config is MonsterAppearTutorialConfig)
                {
                    AddMonsterToScene(config as MonsterAppearTutorialConfig);
                }
            }
        }
    }

    private void OnDisable()
    {
        // Removes the same handler that Start adds when the first scene is already passed.
        MainEventHub.Instance().RemoveHandler(EventKind.A, StartTutorial);
    }

    private void Start()
    {
        // The aperture is found under LineMaker's parent. The same encoded name is used for the
        // arrow child found in Awake and for the texture load below.
        mAperture = LineMaker.Instance.gameObject.transform.parent.FindChild(EncodedStringCache.aAj()).gameObject;
        QMUITextureLoader textureLoader = UnityMiddleWare.GetComponentInChildren<QMUITextureLoader>(mAperture, true);
        if (textureLoader != null)
        {
            textureLoader.StartLoad(EncodedStringCache.aAj());
        }

        if (mIsPassFirstScene)
        {
            // The manager takes over EventKind.A and unregisters the story manager's handler for
            // it. PveStart reverses both changes.
            MainEventHub.Instance().AddHandler(EventKind.A, StartTutorial);
            BattleStoryManager.Instance.UnRegisterHandler(EventKind.A);
        }
        else
        {
            // On a first run, no event is awaited and the tutorial starts from the player's stored
            // tutorial id.
            StartTutorial(GameContext.GetInstance().TutorialId());
        }
    }

    public Transform GetSpeak()
    {
        return mSpeak;
    }

    /// <summary>
    /// The EventKind.A handler. It keeps the payload for PveStart, silences all fighters and starts
    /// from the player's tutorial id.
    /// </summary>
    private void StartTutorial(EventPayload e)
    {
        mPveStartEvent = e;

        FightController.GetInstance().StartSilenceAll();
        StartTutorial(GameContext.GetInstance().TutorialId());
    }

    public void PveStart()
    {
        // OnEnd runs only when the event path started the tutorial. The handler swap made in Start
        // is then undone. The Lock step calls this method.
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
        // If the start id is at or below the first config's Id, the tutorial runs from the first
        // step; otherwise it starts at that lesson's first step. For example, with a first Id of
        // 1001, ids 1000 and 1001 start at the list head, while 1005 uses
        // GetTutorialLessionStartConfig(1005).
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
                // When resuming a later lesson on a first run, the heroes spawned in Awake are
                // switched on and placed as earlier lessons would have left them.
                AddSolderListToScene(mStartTutorialId);
            }
        }
        SetCurrentTutorialView(mCurrentTutorial);
    }

    private void SetCurrentTutorialView(TutorialConfig config)
    {
        // Group_Drag steps skip the single prompt here, because drag steps use SetGroupPrompt with
        // a running count instead.
        if (config.type != GameConfig.QMTutorialBehaviorGetType.Group_Drag)
        {
            SetNormalPrompt(config);
        }

        ScreenShadow(config.isShadow);

        TutorialBehaviour behaviour = null;
        if (mTutorialList.ContainsKey(config.type))
        {
            behaviour = mTutorialList[config.type];
        }
        else
        {
            // Returns null for types without a case, such as Tutorial_Over, and behaviour.Begin would
            // then fail.
            behaviour = CreateTutorialViewBehaviour(config);
            mTutorialList.Add(config.type, behaviour);
        }

        if (behaviour.BehaviorType != GameConfig.QMTutorialBehaviorGetType.Left_Dialog || behaviour.BehaviorType != GameConfig.QMTutorialBehaviorGetType.Right_Dialog)
        {
            mSpeak.gameObject.SetActive(false);
        }

        // Begin receives the config even for a cached behaviour, so the same instance serves each
        // step of its type in turn.
        behaviour.Begin(config);
    }

    private TutorialBehaviour CreateTutorialViewBehaviour(TutorialConfig config)
    {
        TutorialBehaviour behaviour = null;
        // Step types map to behaviour classes by this switch alone. For example, Wait creates
        // HeroAttackTutorial and InPut creates CureFriendTutorial.
        switch (config.type)
        {
            case GameConfig.QMTutorialBehaviorGetType.Left_Dialog:
                behaviour = new IntroBehaviours.LeftDialogTutorialBehaviour();
                break;
            case GameConfig.QMTutorialBehaviorGetType.Right_Dialog:
                behaviour = new Game.Requests.RightDialogTutorialBehaviour();
                break;
            case GameConfig.QMTutorialBehaviorGetType.Hero_Drag:
                behaviour = new IntroBehaviours.HeroAppearTutorial();
                break;
            case GameConfig.QMTutorialBehaviorGetType.Group_Drag:
                behaviour = new IntroBehaviours.HeroDragTutorial();
                break;
            case GameConfig.QMTutorialBehaviorGetType.Wait:
                behaviour = new IntroBehaviours.HeroAttackTutorial();
                break;
            case GameConfig.QMTutorialBehaviorGetType.Monster_Appear:
                behaviour = new Game.Requests.MonsterAppearTutorialBehaviour();
                break;
            case GameConfig.QMTutorialBehaviorGetType.Monster_Attack:
                behaviour = new Game.Requests.MonsterAttackTutorialBehaviour();
                break;
            case GameConfig.QMTutorialBehaviorGetType.Monster_Activating:
                behaviour = new IntroBehaviours.MonsterActivatingTutorialBehaviour();
                break;
            case GameConfig.QMTutorialBehaviorGetType.InPut:
                behaviour = new IntroBehaviours.CureFriendTutorial();
                break;
            case GameConfig.QMTutorialBehaviorGetType.Hero_Select:
                behaviour = new IntroBehaviours.HeroSelectTutorialBehaviour();
                break;
            case GameConfig.QMTutorialBehaviorGetType.UseSkill:
                behaviour = new Game.Requests.ReleaseSkillTutorialBehaviour();
                break;
            case GameConfig.QMTutorialBehaviorGetType.Lock:
                behaviour = new IntroBehaviours.PauseTimeTutorialBehaviour();
                break;
        }

        return behaviour;
    }

    /// <summary>
    /// 新手引导步骤结束
    /// </summary>
    /// <param name="tc">Tutorial config.</param>
    public void OnTutorialOver(TutorialConfig tc)
    {
        // When tc is the last step of its lesson, the update for the next lesson is sent and
        // nothing advances here; NetWorkServiceSuccess later advances from mCurrentTutorial. For
        // example, a config Id of 3 whose StepId matches the lesson end sends
        // SendUpdateBeginner(4).
        TutorialConfig lessonEndConfig = QMConfigCenter.Instance.TutorialConfigManager.GetTutorialLessionEndConfig(tc.Id);
        if (lessonEndConfig.StepId == tc.StepId)
        {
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
        // Ends the tutorial battle. It rearranges the formation, plays audio 30, calls OnGameOver
        // on every spawned hero, and sets IsTutorialPveEnd before EndFight reports a win.
        FightController.GetInstance().ArrangeFormation();
        AudioPlayer.Instance.PlayAudio(30);
        foreach (BaseSoldierBehaviour soldier in mSoldierList.Values)
        {
            if (soldier is HeroBehaviour)
            {
                (soldier as HeroBehaviour).OnGameOver();
            }
        }

        IsTutorialPveEnd = true;
        FightController.GetInstance().EndFight(PVERESULT.Win);
    }

    private void SetNextTutorial(TutorialConfig tc)
    {
        // Returning on null or on a Tutorial_Over step keeps the ending sequence below from
        // running again for a step that already ended.
        if (tc == null || tc.type == GameConfig.QMTutorialBehaviorGetType.Tutorial_Over)
        {
            return;
        }

        mCurrentTutorial = QMConfigCenter.Instance.TutorialConfigManager.GetTutorialConfig(tc.NextStepId);

        if (mCurrentTutorial != null)
        {
            // There are three outcomes. A Tutorial_Over next step hides the dialog, sends tc.Id +
            // 1 and ends the fight. Any other next step is shown. A missing next step hides the
            // dialog and prompt, ends the silence and sends 0.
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
        // Shows the HUD win result.
        FightHUD.Instance.Win();
    }

    private void AddSolderListToScene(int tutorialLessionId)
    {

        // Walks lessons downward from the given id to 1. For example, 3 visits lessons 3, 2 and 1,
        // and each lesson that has a hero-appear config places that hero.
        for (int i = tutorialLessionId; i >= 1; i--)
        {
            TutorialConfig heroAppearConfig = QMConfigCenter.Instance.TutorialConfigManager.GetTutorialLessionHeroAppearConfig(i);
            if (heroAppearConfig != null)
            {
                AddSolderToSceneActive(heroAppearConfig as HeroAppearTutorialConfig, tutorialLessionId);
            }
        }
    }

    private int GetFirstHeroIndex()
    {
        // Returns the HeroIndex of the first hero-appear config in list order, or 1 if the list
        // has none.
        int heroIndex = 1;

        for (int i = 0; i < mTutorialConfigList.Count; i++)
        {
            if (mTutorialConfigList[i] is HeroAppearTutorialConfig)
            {
                heroIndex = (mTutorialConfigList[i] as HeroAppearTutorialConfig).HeroIndex;
                break;
            }
        }

        return heroIndex;
    }

    /// <summary>
    /// The loop stops at the first monster-appear config, so the drag config must come before it in
    /// the list or dragConfig stays null. Past that monster's step the hero is at the monster step's
    /// TargetPoint; otherwise it is at the first drag target.
    /// </summary>
    private Vector2 GetFirshHeroAppearPos(int tutorialLessionId)
    {
        HeroDragTutorialConfig dragConfig = null;
        MonsterAppearTutorialConfig monsterAppearConfig = null;

        for (int i = 0; i < mTutorialConfigList.Count; i++)
        {
            if (dragConfig == null && mTutorialConfigList[i] is HeroDragTutorialConfig)
            {
                dragConfig = mTutorialConfigList[i] as HeroDragTutorialConfig;
            }

            if (monsterAppearConfig == null && mTutorialConfigList[i] is MonsterAppearTutorialConfig)
            {
                monsterAppearConfig = mTutorialConfigList[i] as MonsterAppearTutorialConfig;
                break;
            }
        }

        if (tutorialLessionId > monsterAppearConfig.Id)
        {
            return monsterAppearConfig.TargetPoint;
        }

        return dragConfig.TargetPointList[0];
    }

    private void AddSolderToSceneActive(HeroAppearTutorialConfig config, int tutorialLessionId)
    {
        // Only heroes that Awake already spawned are moved. Unknown indexes are skipped silently.
        if (mSoldierList.ContainsKey(config.HeroIndex) == true)
        {
            BaseSoldierBehaviour soldier = mSoldierList[config.HeroIndex];
            HeroBehaviour hero = soldier as HeroBehaviour;

            hero.gameObject.SetActive(true);
            // Every hero except the first is placed at its own TargetPoint at z 0. The first
            // hero's position depends on how far the lesson has progressed.
            if (config.HeroIndex != GetFirstHeroIndex())
            {
                hero.transform.localPosition = new Vector3(config.TargetPoint.x, config.TargetPoint.y, 0);
            }
            else
            {
                Vector2 appearPos = GetFirshHeroAppearPos(tutorialLessionId);
                hero.transform.localPosition = new Vector3(appearPos.x, appearPos.y, 0);
            }

            hero.IsSkillLocked();
        }
    }

    private void AddMonsterToScene(MonsterAppearTutorialConfig config)
    {
        // The monster's config is chosen by the step's MonsterId together with the current small
        // level id. If the prefab is not found, nothing is spawned and no error is logged.
        MonsterConfig monsterConfig = QMConfigCenter.Instance.MonsterConfigManager.GetConfigByMonsterIdAndSmallLevId(config.MonsterId, GameContext.GetInstance().GetSmallLevelId());
        GameObject prefab = ResourceManager.Instance().GetResource(monsterConfig.ModelName) as GameObject;
        if (prefab != null)
        {
            GameObject monsterObject = UnityMiddleWare.InstantiateGameObject(prefab);
            if (monsterObject != null)
            {
                monsterObject.transform.parent = mSoldierParent;
                int depth = UnityMiddleWare.Random(-1, -100);
                Vector3 position = new Vector3(config.TargetPoint.x, config.TargetPoint.y, depth);

                monsterObject.transform.localPosition = position;
                monsterObject.name = config.MonsterId.ToString();
                monsterObject.transform.localScale = Vector3.one;
                Vector3 childPos = monsterObject.transform.FindChild(EncodedStringCache.Em()).position;
                childPos = UnityMiddleWare.WorldToLocalPoint(mSoldierParent, childPos);
                // Shifts the root so that the named child lands on TargetPoint.y. For example,
                // with a target y of 50 and the child at local y 30, the offset is 20, so the root
                // moves to 70 and the child to 50.
                float offsetY = position.y - childPos.y;
                position.y += offsetY;
                monsterObject.transform.localPosition = position;

                FightSoldier soldier = new FightSoldier(config.MonsterIndex, PARTY_TYPE.PT_INIMICAL, monsterConfig);
                MonsterBehaviour monsterBehaviour = monsterObject.AddComponent<MonsterBehaviour>();
                monsterBehaviour.BindAttribute(soldier);
                monsterObject.SetActive(true);
                // The layer is applied recursively while the object is active, and the monster is
                // then hidden until its appear step.
                UnityMiddleWare.SetLayerRecursively(monsterObject, EncodedStringCache.EI());
                monsterObject.SetActive(false);

                mSoldierList.Add(config.MonsterIndex, monsterBehaviour);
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
        PlayerData playerData = GameContext.GetInstance().GetSelfPlayerData();
        Hero hero = playerData.FindHeroByConfigId(config.HeroID);
        // Slot A is used unless the hero is found among the player's fight heroes. In that case
        // its formation slot for the player's fight list type is used.
        FormationSlot rallySlot = FormationSlot.A;

        // Fight slots are checked in enum order, and the first hero whose SoldierID matches
        // config.HeroID sets the slot.
        foreach (FIGHT_EQUIP_INDEX equipIndex in Enum.GetValues(typeof(FIGHT_EQUIP_INDEX)))
        {
            Hero fightHero = playerData.GetFightHero(equipIndex);
            if (fightHero != null && fightHero.Config().SoldierID == config.HeroID)
            {
                rallySlot = playerData.GetFormationSlot(fightHero, GameContext.GetInstance().GetSelfFightListType());
                break;
            }
        }

        if (hero != null)
        {
            HeroConfig heroConfig = hero.Config();
            string modelName = heroConfig.ModelName;
            GameObject heroObject = FightRoleModelManager.GetModelObject(modelName);
            if (heroObject != null)
            {
                heroObject.transform.parent = mSoldierParent;
                int depth = UnityMiddleWare.Random(-1, -100);
                // The hero starts at StartPoint, not TargetPoint, at a random negative depth. The
                // child offset below then aligns the named child with StartPoint.y, as in
                // AddMonsterToScene.
                Vector3 position = new Vector3(config.StartPoint.x, config.StartPoint.y, depth);
                heroObject.name = modelName;
                heroObject.transform.localScale = Vector3.one;
                heroObject.transform.localRotation = Quaternion.identity;
                heroObject.transform.localPosition = position;
                Vector3 childPos = heroObject.transform.FindChild(EncodedStringCache.Em()).position;
                childPos = UnityMiddleWare.WorldToLocalPoint(mSoldierParent, childPos);
                float offsetY = position.y - childPos.y;
                position.y += offsetY;
                heroObject.transform.localPosition = position;

                HeroBehaviour heroBehaviour = null;
                // Any other AI type leaves heroBehaviour null and the BindAttribute call below throws.
                switch (hero.Config().AI)
                {
                    case BASE_BEHAVIOR_TYPE.BBT_TOWARDS_CLOSETO:
                        heroBehaviour = heroObject.AddComponent<CounterAttackHero>();
                        break;
                    case BASE_BEHAVIOR_TYPE.BBT_SHOTRANGE_ATTACK:
                        heroBehaviour = heroObject.AddComponent<PlayerControlledHero>();
                        break;
                    default:
                        UnityMiddleWare.LogError(Strings.EncodedStringCache.aAL() + hero.Config().AI);
                        break;
                }

                hero.SoldierAttribute().FightParty(PARTY_TYPE.PT_FRIENDLY);
                heroBehaviour.BindAttribute(hero.SoldierAttribute());
                // The hero is briefly active while its rally slot is set and it is registered with
                // FightController and AttackPositionManager. It is then hidden until a later step
                // switches it on.
                heroObject.SetActive(true);
                heroBehaviour.SetRallyPosition(rallySlot);
                FightController.GetInstance().AddSelfSoldier(heroBehaviour);
                AttackPositionManager.GetInstance().AddSoldierRecord(heroBehaviour);
                heroObject.SetActive(false);
                mSoldierList.Add(config.HeroIndex, heroBehaviour);
            }
            else
            {
                UnityMiddleWare.LogError(Strings.EncodedStringCache.aAl() + modelName);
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
        // A null or empty prompt hides the prompt panel. Otherwise the panel is placed at (0, 220,
        // -400), one child is hidden, and the sprite is named after the prompt text and resized to
        // pixel size.
        if (string.IsNullOrEmpty(tc.Prompt))
        {
            mPrompt.gameObject.SetActive(false);
            return;
        }

        mPrompt.gameObject.SetActive(true);
        mPrompt.localPosition = new Vector3(0, 220, -400);
        mPrompt.FindChild(EncodedStringCache.aAm()).gameObject.SetActive(false);
        UISprite promptSprite = mPrompt.FindChild(EncodedStringCache.aAN()).GetComponent<UISprite>();
        promptSprite.spriteName = tc.Prompt.ToString();
        promptSprite.MakePixelPerfect();
    }

    public void SetGroupPrompt(TutorialConfig tc, int currentCount)
    {
        // Configs that are not drag configs are ignored. For a drag config, the panel moves 40
        // units left and the hidden child is shown. The count and total sprites are named by
        // numbers: for example, currentCount 2 with three target points gives sprites "2" and "3".
        HeroDragTutorialConfig config = tc as HeroDragTutorialConfig;

        if (config != null)
        {
            mPrompt.gameObject.SetActive(true);
            mPrompt.localPosition = new Vector3(-40, 220, -400);
            mPrompt.FindChild(EncodedStringCache.aAm()).gameObject.SetActive(true);
            UISprite promptSprite = mPrompt.FindChild(EncodedStringCache.aAN()).GetComponent<UISprite>();
            promptSprite.spriteName = config.Prompt.ToString();
            promptSprite.MakePixelPerfect();

            UISprite countSprite = mPrompt.FindChild(EncodedStringCache.aAn()).GetComponent<UISprite>();
            countSprite.spriteName = currentCount.ToString();
            countSprite.MakePixelPerfect();

            UISprite totalSprite = mPrompt.FindChild(EncodedStringCache.aAO()).GetComponent<UISprite>();
            totalSprite.spriteName = config.TargetPointList.Count.ToString();
            totalSprite.MakePixelPerfect();
        }
    }

    public void SetAperture(Vector3 target, Vector2 range, ApertureDetection.HeroTriggerAperture apertureOver)
    {
        // The aperture sits at the target at z 0 and the arrow at z -100. The collider takes its x
        // and y from range and keeps its own z. Each call replaces the earlier callback.
        mAperture.SetActive(true);
        mApertuerArrow.SetActive(true);
        mAperture.transform.localPosition = new Vector3(target.x, target.y, 0);
        mApertuerArrow.transform.localPosition = new Vector3(target.x, target.y, -100);
        BoxCollider boxCollider = mAperture.GetComponent<BoxCollider>();
        boxCollider.size = new Vector3(range.x, range.y, boxCollider.size.z);
        mAperture.GetComponent<ApertureDetection>().OnHeroTriggerAperture = apertureOver;
    }

    public void SetApertueFalse()
    {
        // Hides both the aperture and its arrow, but leaves the callback assigned.
        mAperture.SetActive(false);
        mApertuerArrow.SetActive(false);
    }

    public GameObject GetFinger()
    {
        return mfinger;
    }

    public BaseSoldierBehaviour GetSoldierByIndex(int index)
    {
        // Unknown indexes return null. The behaviours cast the result with "as", so a wrong type
        // also yields null.
        if (mSoldierList.ContainsKey(index) == true)
        {
            return mSoldierList[index];
        }

        return null;
    }

    public void SetMapClick(Vector3 position, Vector2 range, FightTutorialMapClick.TutorialMapClick tmc)
    {
        // The click area is looked up by name on every call. It is moved to the given local
        // position, and its collider takes the range in x and y with a z size of 0. Each call
        // replaces the click callback.
        Transform clickArea = transform.FindChild(EncodedStringCache.aAo());
        clickArea.gameObject.SetActive(true);

        BoxCollider boxCollider = clickArea.GetComponent<BoxCollider>();
        clickArea.localPosition = position;
        boxCollider.size = new Vector3(range.x, range.y, 0);

        clickArea.GetComponent<FightTutorialMapClick>().OnTutorialMapClick = tmc;
    }

    void OnApplicationQuit()
    {
        // Reports the StepId of the step being shown when the app quits, if there is one.
        if (mCurrentTutorial != null)
        {
            AnalyticsManager.Instance().ShowMessageWithTag(MessageType2.A, mCurrentTutorial.StepId, EncodedStringCache.aAP());
        }
    }

    void OnDestroy()
    {
        // After this runs, Instance logs an error and returns null until another manager wakes.
        mInstance = null;
    }
}
