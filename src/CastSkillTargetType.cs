/// <summary>
/// Whom a cast skill aims at; ConfigTypeConverter maps QMCastSkillTargetType onto it.
/// </summary>
public enum CastSkillTargetType
{
    UNKNOWN,
    TARGET,
    RANDOM_PARTNER,
    RANDOM_ENEMY,
    LOWEST_HP_SINGLE,
    LOWEST_HP_SINGLE_TO_ME,
}
