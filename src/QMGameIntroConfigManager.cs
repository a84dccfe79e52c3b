/*
 * Loads the intro table, wraps each row in a step object whose subclass follows the row's type,
 * and stores it in a static map keyed by step id. Callers start from GetFirstIntroConfig, the step
 * with the lowest id. They then follow each step's NextIdList through GetNextIntroConfigs, which
 * resolves ids via GetIntroConfigByStepId and flags when an INTRO_OVER step is among the results.
 * GetIntroBigLevelId scans the same map for a start-scene step.
 */
using GameConfig;
using System.Collections.Generic;

/// <summary>
/// Story steps keyed by step id, each row turned into a subclass chosen by its type.
/// </summary>
public class QMGameIntroConfigManager : GenericBaseConfManager<QMGameIntroConfig>
{
    /// <summary>
    /// key是剧情ID
    /// </summary>
    static Dictionary<int, GameIntroConfig> m_configs = new Dictionary<int, GameIntroConfig>();

    /// <summary>
    /// The map is static, so it is cleared here. Otherwise a second Init would log every reloaded
    /// row as a duplicate and keep the old steps.
    /// </summary>
    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        LoadConfigFile("QMGameIntroConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMGameIntroConfig config_unit)
    {
        if (config_unit == null)
        {
            UnityMiddleWare.LogError("QMGameIntroConfigManager AddConfigUnit config unit is null !");
            return;
        }

        int stepId = config_unit.iStepId;

        GameIntroConfig cfg = null;
        // Unlisted types, including any end marker, fall to the base GameIntroConfig and are only
        // logged.
        QMTutorialBehaviorGetType type = (QMTutorialBehaviorGetType)config_unit.iType;
        switch (type)
        {
            case QMTutorialBehaviorGetType.LEFT_SPEAK:
                cfg = new LeftDialogIntroConfig(config_unit);
                break;
            case QMTutorialBehaviorGetType.RIGHT_SPEAK:
                cfg = new RightDialogIntroConfig(config_unit);
                break;
            case QMTutorialBehaviorGetType.DIALOGUE:
                cfg = new DialogIntroConfig(config_unit);
                break;
            case QMTutorialBehaviorGetType.APPEAR:
                cfg = new AppearIntroConfig(config_unit);
                break;            
            case QMTutorialBehaviorGetType.MVOE:
                cfg = new MoveIntroConfig(config_unit);
                break;
            case QMTutorialBehaviorGetType.RELEASE_SKILLS:
                cfg = new ReleaseSkillIntroConfig(config_unit);
                break;
            case QMTutorialBehaviorGetType.SCREEN_ACTION:
                cfg = new ScreenActionIntroConfig(config_unit);
                break;
            case QMTutorialBehaviorGetType.SHOW_EFFECT:
                cfg = new ShowEffectIntroConfig(config_unit);
                break;
            case QMTutorialBehaviorGetType.START_SCENE:
                cfg = new StartSceneIntroConfig(config_unit);
                break;
            case QMTutorialBehaviorGetType.MONSTER_ATTACK:
                cfg = new MonsterAttackIntroConfig(config_unit);
                break;
            case QMTutorialBehaviorGetType.WIN_SONG:
                cfg = new WinSongIntroConfig(config_unit);
                break;
            case QMTutorialBehaviorGetType.HERO_BACK:
                cfg = new HeroBackIntroConfig(config_unit);
                break;
            case QMTutorialBehaviorGetType.DESTORY:
                cfg = new DestoryIntroConfig(config_unit);
                break;
            default:
                cfg = new GameIntroConfig(config_unit);
                UnityMiddleWare.Log("QMGameIntroConfigManager AddConfigUnit  Intro this type Behaviour +" + (QMTutorialBehaviorGetType)config_unit.iType);
                break;
        }

        // A repeated step id is logged and the later row dropped.
        if (!m_configs.ContainsKey(stepId))
        {
            m_configs.Add(stepId, cfg);
        }
        else
        {
            UnityMiddleWare.LogError("QMGameIntroConfigManager AddConfigUnit, the same step id has existed, id " + stepId);
        }
    }

    /// <summary>
    /// 取得所有剧情
    /// </summary>
    public List<GameIntroConfig> GetAllIntroConfig()
    {
        // The values are copied into a new list, so callers can change it without touching the
        // map. The order follows the dictionary's enumeration, not step id.
        List<GameIntroConfig> list = new List<GameIntroConfig>();
        list.AddRange(m_configs.Values);

        return list;
    }

    /// <summary>
    /// 取得起始剧情
    /// </summary>
    public List<GameIntroConfig> GetFirstIntroConfig()
    {
        List<GameIntroConfig> list = new List<GameIntroConfig>();

        // The search starts at int.MaxValue so that any loaded id replaces it. For ids 5, 2 and 9
        // it ends at 2, and the result is a one-element list holding step 2.
        int startId = int.MaxValue;
        foreach (GameIntroConfig cfg in m_configs.Values)
        {
            if (cfg.StepId < startId)
                startId = cfg.StepId;
        }
        // If no steps are loaded, this indexer throws.
        list.Add(m_configs[startId]);

        return list;
    }

    /// <summary>
    /// 取得对应剧情
    /// </summary>
    public GameIntroConfig GetIntroConfigByStepId(int stepId)
    {
        if (m_configs.ContainsKey(stepId))
        {
            return m_configs[stepId];
        }

        // The null returned here is what lets GetNextIntroConfigs skip unresolved ids.
        UnityMiddleWare.LogError("QMGameIntroConfigManager GetIntroConfigByStepId  this GameIntroConfig is not exist" + stepId);
        return null;
    }

    /// <summary>
    /// (由前次引导内容取得)取得下一步剧情(支持多选一)
    /// </summary>
    public List<GameIntroConfig> GetNextIntroConfigs(GameIntroConfig introConfig,ref bool isOver)
    {
        // A step with no next ids returns null and leaves isOver unchanged, so the caller's own
        // initial value is what it sees at a branch end.
        List<int> nextIds = introConfig.NextIdList;
        if (nextIds == null || nextIds.Count == 0)
            return null;
        // Otherwise isOver is reset to false. It turns true if any resolved next step is
        // INTRO_OVER, and that step is still added to the list. For example, next ids 7 and 8,
        // where 8 is INTRO_OVER, return both steps with isOver true.
        isOver = false;
        List<GameIntroConfig> nextList = new List<GameIntroConfig>();
        for (int i = 0; i < nextIds.Count; i++)
        {
            int nextId = nextIds[i];
            // Each missing id also writes an error log through GetIntroConfigByStepId.
            GameIntroConfig nextCfg = GetIntroConfigByStepId(nextId);
            // Ids that do not resolve are skipped, so the list may be shorter than NextIdList.
            if (nextCfg != null)
            {
                if (nextCfg.Type == GameConfig.QMTutorialBehaviorGetType.INTRO_OVER)
                {
                    isOver = true;
                }
                nextList.Add(nextCfg);
            }
        }

        return nextList;
    }

    /// <summary>
    /// Uses the first start-scene step found; returns 0 with an error log when there is none.
    /// </summary>
    public int GetIntroBigLevelId()
    {
        // If several start-scene steps exist, the one returned depends on the dictionary's
        // enumeration order, not on which has the lowest step id.
        foreach(GameIntroConfig config in m_configs.Values)
        {
            if(config is StartSceneIntroConfig)
            {
                return (config as StartSceneIntroConfig).BigLevelId;
            }
        }
        UnityMiddleWare.LogError("QMGameIntroConfigManager GetIntroBigLevelId  not bigLevelId");
        return 0;
    }
}
