/*
 * Turns raw tutorial step rows into typed step objects. The base class keeps the row, builds the
 * list of next step ids, and exposes the shared fields. Each subclass overrides AnalyticParam to
 * read fixed slots of astBehaviorParam. It converts each slot's bytes to text with
 * CommonTools.GetStringFromByteArr and parses the text into its own private-set properties.
 * Parsing runs once, from the base constructor, so a built step is fully filled or construction
 * throws. Floats are parsed with the invariant culture, while int.Parse uses the current culture.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using GameConfig;

/// <summary>
/// One tutorial step. Subclasses read their own fields from the string slots in astBehaviorParam.
/// </summary>
public class GameIntroConfig
{
    /// <summary>
    /// Protected so subclasses can read their own slots. The constructor sets it, and nothing here
    /// changes it afterwards.
    /// </summary>
    protected QMGameIntroConfig m_config;
    /// <summary>
    /// Filled from the first iNextStepIdCount entries only.
    /// </summary>
    List<int> mNextIdList = new List<int>();
    /// <summary>
    /// With this constructor, every getter that reads m_config throws a NullReferenceException.
    /// Only NextIdList works, and it returns an empty list.
    /// </summary>
    public GameIntroConfig()
    {
        
    }

    /// <summary>
    /// AnalyticParam is virtual and called here, so subclass overrides run before the subclass
    /// constructor body. They must read only m_config, which is already set.
    /// </summary>
    public GameIntroConfig(QMGameIntroConfig config)
    {
        m_config = config;
        // The parameterless constructor skips this, which leaves m_config null and NextIdList
        // empty.
        AnalyticParam();
    }

    /// <summary>
    /// Clears the list first, so a second call rebuilds it instead of appending duplicates. If
    /// iNextStepIdCount is larger than astNextStepIdList, the loop throws an index error. Every
    /// override here calls this first; an override that skipped it would leave NextIdList empty.
    /// </summary>
    public virtual void AnalyticParam() 
    {
        mNextIdList.Clear();
        for (int i = 0; i < m_config.iNextStepIdCount; i++)
        {
            mNextIdList.Add(m_config.astNextStepIdList[i].iNextId);
        }
    }

    public int StepId
    {
        get { return m_config.iStepId; }
    }

    public int NextIdCount
    {
        get { return m_config.iNextStepIdCount; }
    }

    /// <summary>
    /// Returns the live list rather than a copy, so a caller that edits it changes this step's next
    /// ids.
    /// </summary>
    public List<int> NextIdList
    {
        get { return mNextIdList; }
    }

    public int TotalParam
    {
        get { return m_config.iTotalParam; }
    }

    /// <summary>
    /// The raw int is cast with no range check, so a value outside the enum's defined members comes
    /// through as an undefined enum value.
    /// </summary>
    public QMTutorialBehaviorGetType Type
    {
        get { return (QMTutorialBehaviorGetType)m_config.iType; }
    }

    public float StartDelay
    {
        get { return m_config.fStartDelay; }
    }

    public float EndDelay
    {
        get { return m_config.fEndDelay; }
    }

    public int FollowAudio
    {
        get { return m_config.iFollowAudio; }
    }
    
}

/// <summary>
/// Reads five slots: 0 soldier id, 1 enter position as "x,y", 2 index, 3 party, 4 facing.
/// </summary>
public class AppearIntroConfig:GameIntroConfig
{
    public AppearIntroConfig(QMGameIntroConfig config)
        : base(config)
    {

    }

    public override void AnalyticParam()
    {
        base.AnalyticParam();

        int soldierId = 0;
        // A bad soldier id quietly gives 0. Every other slot here uses int.Parse or float.Parse
        // and throws on bad text.
        string soldierIdStr = CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[0].szParam);
        int.TryParse(soldierIdStr, out soldierId);
        SoldierId = soldierId;

        string enterPos = CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[1].szParam);
        // Positions are written as "x,y". Fewer than two parts throws an index error.
        string[] posArr = enterPos.Split(',');
        // "1.5,2" gives (1.5, 2) on any device locale. Parts after the second are ignored.
        EnterPosition = new Vector2(float.Parse(posArr[0], CultureInfo.InvariantCulture), float.Parse(posArr[1], CultureInfo.InvariantCulture));

        // Empty or non-numeric text throws a FormatException here, unlike the TryParse used for
        // the soldier id.
        Index = int.Parse(CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[2].szParam));

        int partyType = int.Parse(CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[3].szParam));
        // 0 means enemy; any other value means own side.
        if (partyType == 0)
        {
            PartyType = PARTY_TYPE.ENEMY;
        }
        else
        {
            PartyType = PARTY_TYPE.SELF;
        }

        string towardType = CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[4].szParam);
        // Only the exact text "left" faces left; anything else, empty included, faces right.
        if (towardType == "left")
        {
            TowardType = SoldierTowardType.LEFT;
        }
        else
        {
            TowardType = SoldierTowardType.RIGHT;
        }
    }

    /// <summary>
    /// Private setters mean only AnalyticParam assigns these, during construction.
    /// </summary>
    public int SoldierId { get; private set; }
    public Vector2 EnterPosition { get; private set; }
    public int Index { get; private set; }
    public PARTY_TYPE PartyType { get; private set; }
    public SoldierTowardType TowardType { get; private set; }
}

/// <summary>
/// Unlike the other steps, which read their slots in order, the move step needs all four slots to
/// be valid numbers or construction fails.
/// </summary>
public class MoveIntroConfig:GameIntroConfig
{
    public MoveIntroConfig(QMGameIntroConfig config)
        : base(config)
    {

    }

    public override void AnalyticParam()
    {
        base.AnalyticParam();

        // Slots: 0 index, 1 target "x,y", 2 speed, 3 distance.
        Index = int.Parse(CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[0].szParam));

        string tarpos = CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[1].szParam);
        string[] posArr = tarpos.Split(',');
        // "3.5,-2" gives a target of (3.5, -2). Text with no comma throws when posArr[1] is read.
        TargetPosition = new Vector2(float.Parse(posArr[0], CultureInfo.InvariantCulture), float.Parse(posArr[1], CultureInfo.InvariantCulture));

        MoveSpeed = float.Parse(CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[2].szParam), CultureInfo.InvariantCulture);

        Distance = float.Parse(CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[3].szParam), CultureInfo.InvariantCulture);

    }

    public int Index { get; private set; }
    public Vector2 TargetPosition { get; private set; }
    public float MoveSpeed { get; private set; }
    public float Distance { get; private set; }
}

/// <summary>
/// Reads slots 0 resource id, 1 skill index and 2 an optional target id.
/// </summary>
public class ReleaseSkillIntroConfig:GameIntroConfig
{
    public ReleaseSkillIntroConfig(QMGameIntroConfig config)
        : base(config)
    {

    }

    /// <summary>
    /// 如果是释放战士技能，则就没有target
    /// </summary>
    public override void AnalyticParam()
    {
        base.AnalyticParam();
        ResourceId = int.Parse(CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[0].szParam));
        // Resource id and skill index have no fallback, so an empty slot 0 or 1 throws even though
        // slot 2 may be empty.
        SkillIndex = int.Parse(CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[1].szParam));
        // An empty third slot means no target and gives TargetID 0. The slot is converted twice;
        // both calls must give the same text.
        if (string.IsNullOrEmpty(CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[2].szParam)))
        {
            TargetID = 0;
        }
        else
        {
            TargetID = int.Parse(CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[2].szParam));
        }
    }

    public int ResourceId { get; private set; }
    public int SkillIndex { get; private set; }
    public int TargetID { get; private set; }

}

public class LeftDialogIntroConfig : GameIntroConfig
{
    public LeftDialogIntroConfig(QMGameIntroConfig config)
        : base(config)
    {

    }

    public override void AnalyticParam()
    {
        base.AnalyticParam();
        // Slots: 0 icon name, 1 content id, 2 name id. The right-side dialog uses the same layout.
        iconName = CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[0].szParam);
        contentId = int.Parse(CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[1].szParam));
        NameId = int.Parse(CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[2].szParam));
    }

    public string iconName { get; private set; }
    public int contentId { get; private set; }
    public int NameId { get; private set; }
}

/// <summary>
/// Parses exactly as LeftDialogIntroConfig does; the two differ only in their type.
/// </summary>
public class RightDialogIntroConfig : GameIntroConfig
{
    public RightDialogIntroConfig(QMGameIntroConfig config)
        : base(config)
    {

    }

    public override void AnalyticParam()
    {
        base.AnalyticParam();
        iconName = CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[0].szParam);
        contentId = int.Parse(CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[1].szParam));
        NameId = int.Parse(CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[2].szParam));
    }

    public string iconName { get; private set; }
    public int contentId { get; private set; }
    public int NameId { get; private set; }
}

/// <summary>
/// Reads one slot, the content id. Any other slots in the row are ignored.
/// </summary>
public class DialogIntroConfig : GameIntroConfig
{
    public DialogIntroConfig(QMGameIntroConfig config)
        : base(config)
    {

    }

    public override void AnalyticParam()
    {
        base.AnalyticParam();
        ContentId = int.Parse(CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[0].szParam));
    }

    public int ContentId { get; private set; }
}

/// <summary>
/// Reads slot 0 as a light flag and slot 1 as a float duration.
/// </summary>
public class ScreenActionIntroConfig : GameIntroConfig
{
    public ScreenActionIntroConfig(QMGameIntroConfig config)
        : base(config)
    {

    }

    public override void AnalyticParam()
    {
        base.AnalyticParam();
        // 0 turns light off; any other value turns it on.
        int lightType = int.Parse(CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[0].szParam));
        if (lightType == 0)
        {
            IsLight = false;
        }
        else
        {
            IsLight = true;
        }
        // The duration must be written with a dot as the decimal mark, for example "0.5", because
        // the invariant culture is used.
        Duration = float.Parse(CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[1].szParam), CultureInfo.InvariantCulture);

    }

    public bool IsLight { get; private set; }
    public float Duration { get; private set; }
}

/// <summary>
/// Reads slot 0 as the effect name and slot 1 as a position written "x,y".
/// </summary>
public class ShowEffectIntroConfig : GameIntroConfig
{
    public ShowEffectIntroConfig(QMGameIntroConfig config)
        : base(config)
    {

    }

    public override void AnalyticParam()
    {
        base.AnalyticParam();
        // The name is kept as raw text and not checked, so an empty slot gives an empty name
        // without error.
        EffectName = CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[0].szParam);
        string positon = CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[1].szParam);
        string[] posArr = positon.Split(',');
        Positon = new Vector2(float.Parse(posArr[0], CultureInfo.InvariantCulture), float.Parse(posArr[1], CultureInfo.InvariantCulture));

    }

    public string EffectName { get; private set; }
    public Vector2 Positon { get; private set; }
}

/// <summary>
/// Reads one slot, the big level id, as an int.
/// </summary>
public class StartSceneIntroConfig : GameIntroConfig
{
    public StartSceneIntroConfig(QMGameIntroConfig config)
        : base(config)
    {

    }

    public override void AnalyticParam()
    {
        base.AnalyticParam();
        BigLevelId = int.Parse(CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[0].szParam));
    }

    public int BigLevelId { get; private set; }
}

/// <summary>
/// Reads two int slots: 0 monster index and 1 target index.
/// </summary>
public class MonsterAttackIntroConfig : GameIntroConfig
{
    public MonsterAttackIntroConfig(QMGameIntroConfig config)
        : base(config)
    {

    }

    public override void AnalyticParam()
    {
        base.AnalyticParam();
        MonsterIndex = int.Parse(CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[0].szParam));
        TargetIndex = int.Parse(CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[1].szParam));
    }

    public int MonsterIndex { get; private set; }
    public int TargetIndex { get; private set; }
}

/// <summary>
/// Reads slot 0 as the soldier index and slot 1 as a float duration.
/// </summary>
public class WinSongIntroConfig : GameIntroConfig
{
    public WinSongIntroConfig(QMGameIntroConfig config)
        : base(config)
    {

    }

    public override void AnalyticParam()
    {
        base.AnalyticParam();
        SoldierIndex = int.Parse(CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[0].szParam));
        Duration = float.Parse(CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[1].szParam), CultureInfo.InvariantCulture);
    }

    public int SoldierIndex { get; private set; }
    public float Duration { get; private set; }
}

/// <summary>
/// Reads four slots in order: soldier index, distance, source point and duration.
/// </summary>
public class HeroBackIntroConfig : GameIntroConfig
{
    public HeroBackIntroConfig(QMGameIntroConfig config)
        : base(config)
    {

    }

    public override void AnalyticParam()
    {
        base.AnalyticParam();
        SoldierIndex = int.Parse(CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[0].szParam));
        Distance = float.Parse(CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[1].szParam), CultureInfo.InvariantCulture);
        // Slot 2 holds the source point as "x,y".
        string sourcePoint = CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[2].szParam);
        string[] posArr = sourcePoint.Split(',');
        SourcePoint = new Vector2(float.Parse(posArr[0], CultureInfo.InvariantCulture), float.Parse(posArr[1], CultureInfo.InvariantCulture));
        // Slot 3 is read after the source point, so bad position text throws before the duration
        // is parsed.
        Duration = float.Parse(CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[3].szParam), CultureInfo.InvariantCulture);
    }

    public int SoldierIndex { get; private set; }
    public float Distance { get; private set; }
    public Vector2 SourcePoint { get; private set; }
    public float Duration { get; private set; }
}

/// <summary>
/// Reads five slots: 0 index of the soldier removed, 1 id and 2 index of the soldier that appears,
/// 3 party, 4 duration.
/// </summary>
public class DestoryIntroConfig : GameIntroConfig
{
    public DestoryIntroConfig(QMGameIntroConfig config)
        : base(config)
    {

    }

    public override void AnalyticParam()
    {
        base.AnalyticParam();
        DestorySoldierIndex = int.Parse( CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[0].szParam));
        // The appearing soldier's id uses int.Parse here, so an empty slot throws. The appear step
        // uses TryParse for its soldier id instead.
        AppearSoldierId = int.Parse(CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[1].szParam));
        AppearSoldierIndex = int.Parse(CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[2].szParam));

        // 0 means enemy and any other value means own side, as in the appear step.
        int partyType = int.Parse(CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[3].szParam));
        if (partyType == 0)
        {
            PartyType = PARTY_TYPE.ENEMY;
        }
        else
        {
            PartyType = PARTY_TYPE.SELF;
        }

        // Parsed with the invariant culture like the other floats, so "1.25" reads as one and a
        // quarter on any locale.
        DestoryDuration = float.Parse(CommonTools.GetStringFromByteArr(m_config.astBehaviorParam[4].szParam), CultureInfo.InvariantCulture);
    }

    public int DestorySoldierIndex { get; private set; }
    public int AppearSoldierId { get; private set; }
    public int AppearSoldierIndex { get; private set; }
    public PARTY_TYPE PartyType { get; private set; }
    public float DestoryDuration { get; private set; }
}
