/// <summary>
/// Which resource PromptUseResPropScreen offers to use or buy; config PromptBuyId values cast to it.
/// </summary>
public enum PromptId
{
    EXP_TOKEN,
    FIGHT_COUNT,
    ICE_CHEST,
    SILVER_CHEST,
    GOLD_CHEST,
    CRYSTAL_POINTS,
    SILVER_MONTHCARD,
    CRYSTAL_POINTS2,
    SILVER_MONTHCARD2,
    CRYSTAL_POINTS3,
    SIVERL_MONTHCARD3,
    CHRONOSPHERE,
    ANTI_ROBBERY_PROP,
}
