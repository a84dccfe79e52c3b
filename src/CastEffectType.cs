/// <summary>
/// Screen effects played while a skill is cast.
/// </summary>
public enum CastEffectType
{
    SKILL_SING_FIRE,
    SKILL_SING_LIGHT,
    CAST_SLOW,
    CAST_BLACK,
    SLOW,
    BLACK,
    BOTH,
    SHAKE,
    FORCE_SHAKE
}
