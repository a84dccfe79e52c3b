/// <summary>
/// The kind of reward list a reward screen or reward box row shows.
/// </summary>
public enum RewardCategory
{
    NONE,
    NORMAL,
    LEVEL_REAWRD,
    ACTIVE_REWARD,
    SIGN_IN_REWARD,
    ROLE_LEVEL_REWARD,
    OPEN_SERVICE_REWARD,
    USER_MONTH_GOLD_MEM,
    STAGE_RANK,
    SERVER_DAILY_GIFT,
    FIGHTRESULT,
    BigLevel,
    STAR_REWARD,
    PassLevel,
    Powder,
    Recharge,
}
