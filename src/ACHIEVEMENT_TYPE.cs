using GameConfig;

/// <summary>
/// The achievement kinds that AchievementItem shows in its own way, as the table's SQMAchieveType
/// values they stand for. Kinds the table has no value for are 0, which no row carries, so those
/// rows show the server's stored value.
/// </summary>
public static class ACHIEVEMENT_TYPE
{
    public const SQMAchieveType SK_ACHIEVEMENT_LEVEL_DEFAULTMAP = SQMAchieveType.ACHIEVE_CROSS_PVE_NORMAL;
    public const SQMAchieveType SK_ACHIEVEMENT_LEVEL_CHALLENGEMAP = SQMAchieveType.ACHIEVE_CROSS_PVE_ELITE;
    public const SQMAchieveType SK_ACHIEVEMENT_LEVEL_NORMALMAP = SQMAchieveType.ACHIEVE_CROSS_PVE_HERO;
    public const SQMAchieveType SK_ACHIEVEMENT_LEVEL_BIGLEVELSTAR = SQMAchieveType.ACHIEVE_CROSS_PVE;
    public const SQMAchieveType SK_ACHIEVEMENT_LEVEL_BULLETACCESSORY = SQMAchieveType.ACHIEVE_TALENT;
    public const SQMAchieveType SK_ACHIEVEMENT_GEMA_ADVANCE = SQMAchieveType.ACHIEVE_ALLEQUIP_TRAIT;
    public const SQMAchieveType SK_ACHIEVEMENT_GEMA_SPEED_UP = SQMAchieveType.ACHIEVE_ALLTRINKET_TRAIT;
    public const SQMAchieveType SK_ACHIEVEMENT_HERO_AP = SQMAchieveType.ACHIEVE_FIGHTHERO_TRAIT;
    public const SQMAchieveType SK_ACHIEVEMENT_LEVEL_WORLDID = 0;
    public const SQMAchieveType SK_ACHIEVEMENT_TRANSFORM_FUSING = 0;
}
