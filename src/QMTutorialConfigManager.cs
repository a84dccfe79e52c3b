/*
 * Builds tutorial step objects from one table, keyed by step id in a static map, and answers
 * queries about steps and lessons. AddConfigUnit picks a TutorialConfig subclass from each row's
 * behavior type. Every lesson query goes through GetTutorialConfigList, which copies all steps and
 * sorts them by StepId in ascending order. The query then filters on the lesson id held in each
 * step's Id.
 */
using System;
using System.Collections.Generic;
using GameConfig;

public class QMTutorialConfigManager : GenericBaseConfManager<QMTutorialConfig>
{
    /// <summary>
    /// Static and keyed by step id, so step ids must be unique across the whole table.
    /// </summary>
    private static Dictionary<int, TutorialConfig> m_configs = new Dictionary<int, TutorialConfig>();

    public override void Init(LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        LoadConfigFile("QMTutorialConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMTutorialConfig config_unit)
    {
        if (config_unit != null)
        {
            int step_id = config_unit.iStepId;
            TutorialConfig config = null;
            // The row's integer type is cast to the behavior enum. Each listed value gets its own
            // subclass, and any other value falls through to the plain TutorialConfig.
            switch((GameConfig.QMTutorialBehaviorGetType)config_unit.iType)
            {
                case QMTutorialBehaviorGetType.LEFT_SPEAK:
                    config = new LeftDialogTutorialConfig(config_unit);
                    break;
                case QMTutorialBehaviorGetType.RIGHT_SPEAK:
                    config = new RightDialogTutorialConfig(config_unit);
                    break;
                case QMTutorialBehaviorGetType.HERO_APPEAR:
                    config = new HeroAppearTutorialConfig(config_unit);
                    break;
                case QMTutorialBehaviorGetType.HERO_MOVE:
                    config = new HeroDragTutorialConfig(config_unit);
                    break;
                case QMTutorialBehaviorGetType.MONSTER_APPEAR:
                    config = new MonsterAppearTutorialConfig(config_unit);
                    break;
                case QMTutorialBehaviorGetType.HERO_ATTACK:
                    config = new HeroAttackTutorialConfig(config_unit);
                    break;
                case QMTutorialBehaviorGetType.HEAL_FRIEND:
                    config = new CureFriendTutorialConfig(config_unit);
                    break;
                case QMTutorialBehaviorGetType.HEAL_SELF:
                    config = new CureOneSelfTutorialConfig(config_unit);
                    break;
                case QMTutorialBehaviorGetType.MONSTER_ATTACK:
                    config = new MonsterAttackTutorialConfig(config_unit);
                    break;
                case QMTutorialBehaviorGetType.HERO_SELECT:
                    config = new HeroSelectTutorialConfig(config_unit);
                    break;
                case QMTutorialBehaviorGetType.LOCK:
                    config = new LockTutorialConfig(config_unit);
                    break;
                case QMTutorialBehaviorGetType.MONSTER_ACTIVATING:
                    config = new MonsterActivatingTutorialConfig(config_unit);
                    break;
                case QMTutorialBehaviorGetType.RELEASE_SKILLS:
                    config = new ReleaseSkillTutorialConfig(config_unit);
                    break;
                default:
                    config = new TutorialConfig(config_unit);
                    break;
            }
            // A duplicate step id is only logged: the first row is kept and the later one is
            // dropped, without forcing an exit.
            if (!m_configs.ContainsKey(step_id))
                m_configs.Add(step_id, config);
            else
                UnityMiddleWare.LogError("QMTutorialConfigManager AddConfigUnit, the same suit id has existed, id " + step_id);
        }
        else
            UnityMiddleWare.LogError("QMTutorialConfigManager AddConfigUnit config unit is null !");
    }

    public TutorialConfig GetTutorialConfig(int step_id)
    {
        if (m_configs.ContainsKey(step_id))
            return m_configs[step_id];
        UnityMiddleWare.LogError("TutorialConfig GetTutorialConfig, NOT find match step id for " + step_id);
        return null;
    }

    public List<TutorialConfig> GetTutorialConfigList()
    {
        // With nothing loaded this returns null rather than an empty list.
        if(m_configs.Count==0)
        {
            UnityMiddleWare.LogError("TutorialConfig  GetTutorialConfigList, config unit is null !");
            return null;
        }
        // A fresh list on each call, so callers can reorder or trim it. Sorting makes step order
        // independent of dictionary order.
        List<TutorialConfig> list = new List<TutorialConfig>();
        list.AddRange(m_configs.Values);
        list.Sort(CompareTurorialConfig);
        return list;
    }
    //升序排列
    private int CompareTurorialConfig(TutorialConfig left, TutorialConfig right)
    {
        // Orders by StepId alone, returning -1, 1 or 0.
        if (left.StepId<right.StepId)
        {
            return -1;
        }
        else if (left.StepId>right.StepId)
        {
            return 1;
        }
        else
            return 0;

    }
    /// <summary>
    /// 根据教学课程id得到开始那步的Config
    /// </summary>
    /// <param name="turorialLessionId">教学课程id</param>
    /// <returns>step_id最小为主</returns>
    public TutorialConfig GetTutorialLessionStartConfig(int turorialLessionId)
    {
        List<TutorialConfig> list = GetTutorialConfigList();
        List<TutorialConfig> lessionList = new List<TutorialConfig>();
        // Keeps only the steps whose Id equals the lesson id. The input is already sorted, and the
        // second sort keeps that order. Example: a lesson with steps 30, 31 and 35 returns step
        // 30.
        for (int i = 0; i < list.Count; i++)
        {
            TutorialConfig config = list[i];
            if (config.Id == turorialLessionId)
            {
                lessionList.Add(config);
            }
        }
        //排序按讲解第最最小优先
        lessionList.Sort(CompareTurorialConfig);
        if (lessionList.Count == 0)
        {
            return null;
        }
        return lessionList[0];

    }
    /// <summary>
    /// 根据教学课程id得到结束那步的Config
    /// </summary>
    /// <param name="turorialLessionId"></param>
    /// <returns>step_id最大为主</returns>
    public TutorialConfig GetTutorialLessionEndConfig(int turorialLessionId)
    {
        List<TutorialConfig> list = GetTutorialConfigList();
        List<TutorialConfig> lessionList = new List<TutorialConfig>();
        for (int i = 0; i < list.Count; i++)
        {
            TutorialConfig config = list[i];
            if (config.Id == turorialLessionId)
            {
                lessionList.Add(config);
            }
        }
        //排序按讲解第最最小优先
        lessionList.Sort(CompareTurorialConfig);
        // Returns null when the lesson has no steps; otherwise it returns the last element, the
        // one with the highest StepId, so steps 30, 31 and 35 give step 35.
        if (lessionList.Count == 0)
        {
            return null;
        }
        return lessionList[lessionList.Count - 1];

    }
    /// <summary>
    /// 根据课程id得到监听英雄出现的Config
    /// </summary>
    /// <param name="turorialLessionId"></param>
    /// <returns></returns>
    public TutorialConfig GetTutorialLessionHeroAppearConfig(int turorialLessionId)
    {
        List<TutorialConfig> list = GetTutorialConfigList();
        TutorialConfig tutoHeroStartCon = null;
        // Each matching step overwrites the previous one, so with several hero-appear steps in a
        // lesson the one with the highest StepId is returned; with none, the result is null.
        for (int i = 0; i < list.Count; i++)
        {
            TutorialConfig config = list[i];
            if (config.Id == turorialLessionId && config.type == GameConfig.QMTutorialBehaviorGetType.HERO_APPEAR)
            {
                tutoHeroStartCon = config;
            }
        }
        return tutoHeroStartCon;
    }
    /// <summary>
    /// //判断目前课程id教学结束了没 outherwise false
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public bool GetTutorialIsFightOver(int id)
    {
        //完成新手第一步就打开触发系统
        if(id==0)
        {
            return true;
        }
        // For any other id, the result is true as soon as any step whose lesson Id is below the
        // given id is a FIGHT_OVER step. Example: a FIGHT_OVER step in lesson 2 makes ids 3 and
        // above return true, while id 2 returns false unless a lower lesson also has one.
        List<TutorialConfig> list = GetTutorialConfigList();
        for (int i = 0; i < list.Count; i++)
        {
            TutorialConfig config = list[i];
            if (config.Id < id&&config.type== QMTutorialBehaviorGetType.FIGHT_OVER)
            {
                return true;
            }
        }
        return false;
    }
}
