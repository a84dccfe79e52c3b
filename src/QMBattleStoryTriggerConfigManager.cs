/*
 * Turns each battle story trigger row into a typed wrapper, then groups the wrappers by small
 * level id and then by trigger condition. AddConfigUnit picks the wrapper class from iStoryType.
 * Each subclass constructor decodes szStoryParam into its own fields, so a malformed parameter
 * string throws while the row is being added. GetBattleStoryTriggerConf then returns, for a level,
 * the map from trigger condition to the list of story steps in row order. The shared fields, such
 * as level, condition, delay and picture text, live in the base wrapper, which reads them straight
 * from the stored row.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using GameConfig;
using UnityEngine;

/// <summary>
/// Wraps one raw trigger row. Every property except PicTextName reads the row on each access; the
/// picture text name is converted from its byte array once, in the constructor.
/// </summary>
public class BattleStoryTriggerConfig
{
    /// <summary>
    /// Protected so the subclasses can decode szStoryParam from the same row.
    /// </summary>
    protected QMBattleStoryTriggerConfig mConfig;

    public BattleStoryTriggerConfig(QMBattleStoryTriggerConfig bstc)
    {
        mConfig = bstc;
        PicTextName = CommonTools.GetStringFromByteArr(mConfig.szPicTextName);
    }


    public int SmallLevelId { get { return mConfig.iSmallLevelID; } }
    public QMBattleStoryTriggerTypeMode TriggerTypeMode { get { return (QMBattleStoryTriggerTypeMode)mConfig.iTriggerCondition; } }
    public int ConditionValue { get { return mConfig.iConditionValue; } }
    public int ConditionId { get { return mConfig.iConditionID; } }
    /// <summary>
    /// Any non-zero iIsViewPicText counts as true.
    /// </summary>
    public bool IsViewPicText { get { return mConfig.iIsViewPicText == 0 ? false : true; } }
    public string PicTextName { get; private set; }
    public QMStoryType StoryType { get { return (QMStoryType)mConfig.iStoryType; } }
    public float DelayTime { get { return mConfig.fDelayTime; } }
}

/// <summary>
/// Dialog step: szStoryParam must hold a single integer dialog id, and int.Parse throws
/// FormatException on anything else.
/// </summary>
public class DialogStoryTriggerConfig : BattleStoryTriggerConfig
{
    public DialogStoryTriggerConfig(QMBattleStoryTriggerConfig config)
        : base(config)
    {
        DialogId = int.Parse(CommonTools.GetStringFromByteArr(mConfig.szStoryParam));
    }

    public int DialogId { get; private set; }
}


/// <summary>
/// Finger guide step: szStoryParam is kept as the raw position string, with no parsing.
/// </summary>
public class FingerStoryTriggerConfig : BattleStoryTriggerConfig
{
    public FingerStoryTriggerConfig(QMBattleStoryTriggerConfig config)
        : base(config)
    {
        Pos = CommonTools.GetStringFromByteArr(mConfig.szStoryParam);
    }

    public string Pos {get ;private set;}
}

/// <summary>
/// Front-over step: szStoryParam is parsed as an integer delay.
/// </summary>
public class FrontOverStoryTriggerConfig : BattleStoryTriggerConfig
{
    public FrontOverStoryTriggerConfig(QMBattleStoryTriggerConfig config)
        : base(config)
    {
        DelayTime = int.Parse(CommonTools.GetStringFromByteArr(mConfig.szStoryParam));
    }

    /// <summary>
    /// This declares an int DelayTime that hides the base float DelayTime. Read through this type,
    /// it gives the parsed parameter. Read through a BattleStoryTriggerConfig reference, it still
    /// gives fDelayTime from the row.
    /// </summary>
    public int DelayTime { get; private set; }
}


/// <summary>
/// Monster appear step: szStoryParam holds five comma-separated fields, in order monster id,
/// monster index, effect name, x and y.
/// </summary>
public class MonsterAppearTriggerConfig : BattleStoryTriggerConfig
{
    public MonsterAppearTriggerConfig(QMBattleStoryTriggerConfig config)
        : base(config)
    {
        string param = CommonTools.GetStringFromByteArr(mConfig.szStoryParam);
        // Fewer than five fields make the index reads below throw IndexOutOfRangeException, and
        // any extra fields are ignored. For example, "3,1,fx,0.5,2" gives id 3, index 1, effect fx
        // and position (0.5, 2).
        string[] fases = param.Split(new char[] { ',' });

        MonsterId = int.Parse(fases[0]);
        MonsterIndex = int.Parse(fases[1]);
        EffectName = fases[2];
        // float.Parse uses the invariant culture, so the table must use a point as the decimal
        // separator.
        Pos = new Vector2(float.Parse(fases[3], CultureInfo.InvariantCulture), float.Parse(fases[4], CultureInfo.InvariantCulture));
    }

    public int MonsterId { get; private set; }
    public int MonsterIndex { get; private set; }
    public string EffectName { get; private set; }
    public Vector2 Pos { get; private set; }
}

/// <summary>
/// Monster disappear step: the parameter is the monster index and an effect name, separated by a
/// comma; fewer than two fields throw.
/// </summary>
public class MonsterDisappearTriggerConfig : BattleStoryTriggerConfig
{
    public MonsterDisappearTriggerConfig(QMBattleStoryTriggerConfig config)
        : base(config)
    {
        string param = CommonTools.GetStringFromByteArr(mConfig.szStoryParam);
        string[] fases = param.Split(new char[] { ',' });

        MonsterIndex = int.Parse(fases[0]);
        EffectName = fases[1];
    }

    public int MonsterIndex { get; private set; }
    public string EffectName { get; private set; }
}



/// <summary>
/// Monster move step: the parameter is the monster index, then x and y, parsed with the invariant
/// culture as in the appear step.
/// </summary>
public class MonsterMoveTriggerConfig : BattleStoryTriggerConfig
{
    public MonsterMoveTriggerConfig(QMBattleStoryTriggerConfig config)
        : base(config)
    {
        string param = CommonTools.GetStringFromByteArr(mConfig.szStoryParam);
        string[] fases = param.Split(new char[] { ',' });

        MonsterIndex = int.Parse(fases[0]);
        Pos = new Vector2(float.Parse(fases[1], CultureInfo.InvariantCulture), float.Parse(fases[2], CultureInfo.InvariantCulture));
    }

    public int MonsterIndex { get; private set; }
    public Vector2 Pos { get; private set; }
}

/// <summary>
/// Monster action step: the parameter is the monster index and an animation name, separated by a
/// comma.
/// </summary>
public class MonsterActionTriggerConfig : BattleStoryTriggerConfig
{
    public MonsterActionTriggerConfig(QMBattleStoryTriggerConfig config)
        : base(config)
    {
        string param = CommonTools.GetStringFromByteArr(mConfig.szStoryParam);
        string[] fases = param.Split(new char[] { ',' });

        MonsterIndex = int.Parse(fases[0]);
        AnimationName = fases[1];
    }

    public int MonsterIndex { get; private set; }
    public string AnimationName { get; private set; }
}


public class QMBattleStoryTriggerConfigManager : GenericBaseConfManager<GameConfig.QMBattleStoryTriggerConfig>
{
    public QMBattleStoryTriggerConfigManager()
    {
    }

    //第1个参数：关卡配置表里面的关卡ID，第2个参数：触发条件，第3个参数：剧情内容
    static private Dictionary<int, Dictionary<QMBattleStoryTriggerTypeMode, List<BattleStoryTriggerConfig>>> m_configs =
        new Dictionary<int, Dictionary<QMBattleStoryTriggerTypeMode, List<BattleStoryTriggerConfig>>>();//触发式


    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        LoadConfigFile("QMBattleStoryTriggerConfig");

        base.Init(load_over_delg);
    }

    protected override void FinishLoadFile(ConfigWWWLoader loader)
    {
        base.FinishLoadFile(loader);
    }

    protected override void AddConfigUnit(QMBattleStoryTriggerConfig config_unit)
    {
        if (config_unit != null)
        {
            BattleStoryTriggerConfig battleStoryTriggerConfig = null;
            QMStoryType type = (QMStoryType)config_unit.iStoryType;
            int levelId = config_unit.iSmallLevelID;
            // A story type without a case leaves the wrapper null, so that row is dropped without
            // a log.
            switch (type)
            {
                case QMStoryType.DIALOG:
                    battleStoryTriggerConfig = new DialogStoryTriggerConfig(config_unit);
                    break;
                case QMStoryType.FINGER_TOUCH:
                    battleStoryTriggerConfig = new FingerStoryTriggerConfig(config_unit);
                    break;
                case QMStoryType.FRONT_OVER:
                    battleStoryTriggerConfig = new FrontOverStoryTriggerConfig(config_unit);
                    break;
                case QMStoryType.STORY_MONSTER_APPEAR:
                    battleStoryTriggerConfig = new  MonsterAppearTriggerConfig(config_unit);
                    break;
                case QMStoryType.STORY_MONSTER_DISAPPEAR:
                    battleStoryTriggerConfig = new MonsterDisappearTriggerConfig(config_unit);
                    break;
                case QMStoryType.STORY_MONSTER_MOVE:
                    battleStoryTriggerConfig = new MonsterMoveTriggerConfig(config_unit);
                    break;
                case QMStoryType.STORY_MONSTER_ACTION:
                    battleStoryTriggerConfig = new MonsterActionTriggerConfig(config_unit);
                    break;
            }

            // Rows are appended in arrival order, so each list keeps the table's order for its
            // level and condition. There is no duplicate check at this point.
            if (null != battleStoryTriggerConfig)
            {
                QMBattleStoryTriggerTypeMode triggerMode = battleStoryTriggerConfig.TriggerTypeMode;
                // Creates the inner dictionary and list on first use for a level or condition. For
                // example, two DIALOG rows for level 5 with the same condition end up in one list
                // of two entries.
                if (m_configs.ContainsKey(levelId))
                {
                    if (m_configs[levelId].ContainsKey(triggerMode))
                    {
                        m_configs[levelId][triggerMode].Add(battleStoryTriggerConfig);
                    }
                    else
                    {
                        List<BattleStoryTriggerConfig> idConfigList = new List<BattleStoryTriggerConfig>();
                        idConfigList.Add(battleStoryTriggerConfig);
                        m_configs[levelId].Add(triggerMode, idConfigList);
                    }
                }
                else
                {
                    Dictionary<QMBattleStoryTriggerTypeMode, List<BattleStoryTriggerConfig>> triggerModes = new Dictionary<QMBattleStoryTriggerTypeMode, List<BattleStoryTriggerConfig>>();
                    List<BattleStoryTriggerConfig> idConfigList = new List<BattleStoryTriggerConfig>();

                    idConfigList.Add(battleStoryTriggerConfig);
                    triggerModes.Add(triggerMode, idConfigList);
                    m_configs.Add(levelId, triggerModes);
                }
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMBattleStoryTriggerConfigManager AddConfigUnit, config unit is null !");
        }
    }

    /// <summary>
    /// Returns the stored inner dictionary itself, or null when the level has no triggers. Callers
    /// that change the result change the shared table.
    /// </summary>
    public Dictionary<QMBattleStoryTriggerTypeMode, List<BattleStoryTriggerConfig>> GetBattleStoryTriggerConf(int level_id)
    {
        if (m_configs.ContainsKey(level_id))
        {
            return m_configs[level_id];
        }
        else
        {
            return null;
        }
    }
}
