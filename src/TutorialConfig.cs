/*
 * Wraps tutorial step rows and turns each step's behavior parameters into typed values. The base
 * class exposes the row's common fields and calls the virtual AnalyticParam from its constructor.
 * Each subclass override therefore runs before the subclass constructor body and fills its own
 * auto-properties from the astBehaviorParam slots. Slot bytes are converted with
 * CommonTools.GetStringFromByteArr, then parsed as integers, floats or comma-separated
 * coordinates. Malformed numeric text throws during construction.
 */
using GameConfig;
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public class TutorialConfig
{
    protected QMTutorialConfig m_config;
    /// <summary>
    /// Leaves m_config unassigned and does not call AnalyticParam, so the row-backed properties
    /// have no row to read.
    /// </summary>
    public TutorialConfig()
    {
          
    }

 

    public TutorialConfig(QMTutorialConfig config)
    {
        m_config = config;
        // This is a virtual call from the constructor, so the override runs before any subclass
        // constructor body.
        AnalyticParam();
    }

    /// <summary>
    /// The base version parses nothing, which suits steps that carry no behavior parameters.
    /// </summary>
    public virtual void AnalyticParam()
    {
        
    }

    public int Id
    {
        get { return  m_config.iTutorialId; }
    }

    public int StepId
    {
        get { return m_config.iStepId; }
    }

    public string Prompt
    {
        get 
        { 
            // The text is converted from bytes on every read, not cached.
            return CommonTools.GetStringFromByteArr(m_config.szPrompt);
        }
    }

    public int NextStepId
    {
        get { return m_config.iNextStepId; }
    }

    public int TotalParam
    {
        get { return m_config.iTotalParam; }
    }

    public QMTutorialBehaviorGetType type
    {
        // Casts iType straight to the enum without a range check, so an unlisted number yields an
        // unnamed enum value.
        get { return (QMTutorialBehaviorGetType)m_config.iType; }
    }

    public int SmallLevelId
    {
        get { return m_config.iSmallLevelId;}
    }
    /// <summary>
    /// Defaults to false. Only the dialog subclasses set it, and only to true.
    /// </summary>
    public bool isShadow;

}

/// <summary>
/// 对话框指引配置，左边
/// </summary>
public class LeftDialogTutorialConfig : TutorialConfig
{
    public LeftDialogTutorialConfig(QMTutorialConfig config)
        : base(config)
    {
    }
    public override void AnalyticParam()
    {
        // Slot 0 is the icon name as plain text. Slots 1 and 2 must hold integer text, or
        // int.Parse throws.
        iconName = CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[0].szParam);
        contentId=int.Parse(CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[1].szParam));
        NameId=int.Parse(CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[2].szParam));
        // Any non-empty text in slot 3 turns on isShadow, and its content is not read further.
        string tempStr = CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[3].szParam);
        if (!String.IsNullOrEmpty(tempStr))
        {
            isShadow = true;
        }

    }

    public string iconName
    {
        get;
        private set;
    }

    public int contentId
    {
        get;
        private set;
    }
    public int NameId
    {
        get;
        private set;
    }

}

/// <summary>
/// 对话框指引配置，右边
/// </summary>
public class RightDialogTutorialConfig : TutorialConfig
{
    public RightDialogTutorialConfig(QMTutorialConfig config)
        : base(config)
    {
    }
    public override void AnalyticParam()
    {
        // Parsed the same way as the left dialog: an icon name, two integers, then a shadow flag
        // from slot 3.
        iconName = CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[0].szParam);
        contentId = int.Parse(CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[1].szParam));
        NameId = int.Parse(CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[2].szParam));
        string tempStr = CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[3].szParam);
        if (!String.IsNullOrEmpty(tempStr))
        {
            isShadow = true;
        }

    }

    public string iconName
    {
        get;
        private set;
    }

    public int contentId
    {
        get;
        private set;
    }
    public int NameId
    {
        get;
        private set;
    }
}

/// <summary>
/// 英雄出场
/// </summary>
public class HeroAppearTutorialConfig : TutorialConfig
{
    public HeroAppearTutorialConfig(QMTutorialConfig config)
        : base(config)
    {
    }
    public override void AnalyticParam()
    {
        // HeroIndex must parse, while HeroID uses TryParse and ends up 0 for empty or non-numeric
        // text.
        HeroIndex = int.Parse(CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[0].szParam));
        int heroId=0;
        string strHeroId = CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[1].szParam);
        int.TryParse(strHeroId, out heroId);
        HeroID = heroId;
        string strStartpoint = CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[2].szParam);
        // Points are "x,y" text. Only the first two pieces are read, and fewer than two pieces
        // throws IndexOutOfRangeException.
        string[] Startpoints = strStartpoint.Split(',');
        // InvariantCulture makes '.' the decimal separator whatever the device locale, so "1.5,2"
        // gives (1.5, 2).
        StartPoint = new Vector2(float.Parse(Startpoints[0], CultureInfo.InvariantCulture),float.Parse(Startpoints[1], CultureInfo.InvariantCulture));
        // Slot 3 uses the same "x,y" format for the target point.
        string strTargetpoint = CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[3].szParam);
        string[] Targetpoints = strTargetpoint.Split(',');
        TargetPoint = new Vector2(float.Parse(Targetpoints[0], CultureInfo.InvariantCulture),float.Parse(Targetpoints[1], CultureInfo.InvariantCulture));
    }

    public int HeroIndex
    {
        get;
        private set;
    }
    public int HeroID
    {
        get;
        private set;
    }
    public Vector2 StartPoint
    {
        get;
        private set;
    }

    public Vector2 TargetPoint
    {
        get;
        private set;
    }
}

/// <summary>
/// 英雄拖拽
/// </summary>
public class HeroDragTutorialConfig : TutorialConfig
{
    public HeroDragTutorialConfig(QMTutorialConfig config)
        : base(config)
    {
    }
    public override void AnalyticParam()
    {
        HeroIndex = int.Parse(CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[0].szParam));
        // A new list is built on each parse, so the points always come from this row alone.
        TargetPointList = new List<Vector2>();
        string strTargetpoint = CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[1].szParam);
        string[] Targetpoints = strTargetpoint.Split(',');
        // Pieces are taken in pairs: "1,2,3.5,4" gives (1,2) and (3.5,4). An odd count makes
        // Targetpoints[i + 1] throw on the last step.
        for (int i = 0; i < Targetpoints.Length; i += 2)
        {
            Vector2 targetpoint = new Vector2(float.Parse(Targetpoints[i], CultureInfo.InvariantCulture), float.Parse(Targetpoints[i + 1], CultureInfo.InvariantCulture));
            TargetPointList.Add(targetpoint);
        }
        string strRange = CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[2].szParam);
        string[] Ranges = strRange.Split(',');
        // Range takes the first two numbers of slot 2 as a Vector2.
        Range = new Vector2(float.Parse(Ranges[0], CultureInfo.InvariantCulture), float.Parse(Ranges[1], CultureInfo.InvariantCulture));
    }

    public int HeroIndex
    {
        get;
        private set;
    }
    public List<Vector2> TargetPointList
    {
        get;
        private set;
    }
    public Vector2 Range
    {
        get;
        private set;
    }
}

/// <summary>
/// 英雄攻击某怪物
/// </summary>
public class HeroAttackTutorialConfig : TutorialConfig
{
    public HeroAttackTutorialConfig(QMTutorialConfig config)
        : base(config)
    {
    }
    public override void AnalyticParam()
    {
        // Slot 0 is the attacking hero's index and slot 1 the target's index, both as integer
        // text.
        HeroIndex = int.Parse(CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[0].szParam));
        TargetIndex = int.Parse(CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[1].szParam));
    }
    public int HeroIndex
    {
        get;
        private set;
    }
    public int TargetIndex
    {
        get;
        private set;
    }
}

/// <summary>
/// 怪物出场
/// </summary>
public class MonsterAppearTutorialConfig : TutorialConfig
{
    public MonsterAppearTutorialConfig(QMTutorialConfig config)
        : base(config)
    {
    }
    public override void AnalyticParam()
    {
        // Slots 0 and 1 hold integers, and slot 2 holds an "x,y" point read with the invariant
        // culture.
        MonsterIndex = int.Parse(CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[0].szParam));
        MonsterId= int.Parse(CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[1].szParam));
        string strTargetpoint = CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[2].szParam);
        string[] Targetpoints = strTargetpoint.Split(',');
        TargetPoint = new Vector2(float.Parse(Targetpoints[0], CultureInfo.InvariantCulture), float.Parse(Targetpoints[1], CultureInfo.InvariantCulture));

    }

    public int MonsterIndex
    {
        get;
        private set;
    }
    public int MonsterId
    {
        get;
        private set;
    }
    public Vector2 TargetPoint
    {
        get;
        private set;
    }
}

/// <summary>
/// 怪物攻击
/// </summary>
public class MonsterAttackTutorialConfig : TutorialConfig
{
    public MonsterAttackTutorialConfig(QMTutorialConfig config)
        : base(config)
    {
    }
    public override void AnalyticParam()
    {
        // Uses the same two-integer layout as the hero attack step, with the monster index first.
        MonsterIndex = int.Parse(CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[0].szParam));
        TargetIndex = int.Parse(CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[1].szParam));
    }
    public int MonsterIndex
    {
        get;
        private set;
    }
    public int TargetIndex
    {
        get;
        private set;
    }
}

/// <summary>
/// 怪物叫大招
/// </summary>
public class MonsterActivatingTutorialConfig : TutorialConfig
{
    public MonsterActivatingTutorialConfig(QMTutorialConfig config)
        : base(config)
    {
    }
    public override void AnalyticParam()
    {
        // Uses the same two-integer layout: the monster index in slot 0 and the target index in
        // slot 1.
        MonsterIndex = int.Parse(CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[0].szParam));
        TargetIndex = int.Parse(CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[1].szParam));
    }
    public int MonsterIndex
    {
        get;
        private set;
    }
    public int TargetIndex
    {
        get;
        private set;
    }
}

/// <summary>
/// 治疗友方单位
/// </summary>
public class CureFriendTutorialConfig : TutorialConfig
{
    public CureFriendTutorialConfig(QMTutorialConfig config)
        : base(config)
    {
    }
    public override void AnalyticParam()
    {
        // Slot 0 holds the healing hero's index and slot 1 the friend's index.
        HeroIndex = int.Parse(CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[0].szParam));
        TargetIndex = int.Parse(CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[1].szParam));
    }
    public int HeroIndex
    {
        get;
        private set;
    }
    public int TargetIndex
    {
        get;
        private set;
    }
}

/// <summary>
/// 英雄自身回血
/// </summary>
public class CureOneSelfTutorialConfig : TutorialConfig
{
    public CureOneSelfTutorialConfig(QMTutorialConfig config)
        : base(config)
    {
    }
    public override void AnalyticParam()
    {
        // The only slot is an "x,y" point, and any pieces after the second are ignored.
        string strTargetpoint = CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[0].szParam);
        string[] Targetpoints = strTargetpoint.Split(',');
        TargetPoint = new Vector2(float.Parse(Targetpoints[0], CultureInfo.InvariantCulture), float.Parse(Targetpoints[1], CultureInfo.InvariantCulture));
    }
    public Vector2 TargetPoint
    {
        get;
        private set;
    }
}

/// <summary>
/// 英雄选中
/// </summary>
public class HeroSelectTutorialConfig : TutorialConfig
{
    public HeroSelectTutorialConfig(QMTutorialConfig config)
        : base(config)
    {
    }
    public override void AnalyticParam()
    {
        // A single integer slot, where non-numeric text throws FormatException.
        TargetIndex = int.Parse(CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[0].szParam));
    }

    public int TargetIndex
    {
        get;
        private set;
    }
}

/// <summary>
/// 技能释放
/// </summary>
public class ReleaseSkillTutorialConfig : TutorialConfig
{
    public ReleaseSkillTutorialConfig(QMTutorialConfig config)
        : base(config)
    {
    }
    public override void AnalyticParam()
    {
        // The source index is in slot 0 and the target index in slot 1.
        SourceIndex = int.Parse(CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[0].szParam));
        TargetIndex = int.Parse(CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[1].szParam));
    }

    public int SourceIndex
    {
        get;
        private set;
    }
    public int TargetIndex
    {
        get;
        private set;
    }
}

/// <summary>
/// 锁定时间范围
/// </summary>
public class LockTutorialConfig : TutorialConfig
{
    public LockTutorialConfig(QMTutorialConfig config)
        : base(config)
    {
    }
    public override void AnalyticParam()
    {
        string strLockTime = CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[0].szParam);
        // Parsed with the invariant culture, so "0.5" reads as 0.5 on any locale. Non-numeric text
        // throws FormatException.
        LockTime = float.Parse(strLockTime, CultureInfo.InvariantCulture);
    }

    public float LockTime
    {
        get;
        private set;
    }
}
