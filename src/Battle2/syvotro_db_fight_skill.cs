/// <summary>
/// Texts and bone names of the fight skills. Its text is not in the repository: each name is a stable key made from the member's own name.
/// </summary>
public static class syvotro_db_fight_skill
{
    public const string szLoseFightSkillTarget = "szLoseFightSkillTarget";
    public const string szLostFightActSoldiers = "szLostFightActSoldiers";
    public const string szLostFightMonster = "szLostFightMonster";
    public const string szLostFightSkillAttribute = "szLostFightSkillAttribute";
    public const string szLostSkillEffectTypeBehavior = "szLostSkillEffectTypeBehavior";
    public const string szMuzzleBoneName = "szMuzzleBoneName";
    public const string szNoCasterFightSkill = "szNoCasterFightSkill";
    public const string szNoFightSkillMuzzle = "szNoFightSkillMuzzle";
    public const string szOpSkillFlyLycosName = "szOpSkillFlyLycosName";
    public const string szSelfSkillFlyLycosName = "szSelfSkillFlyLycosName";
    public const string szSkillStateError = "szSkillStateError";
}
