/// <summary>
/// A conquest tower level's pass condition (config iPassLevelCondition). The fight mode, the HUD and
/// the tower screen each name the two kinds their own way: a time limit in seconds (the HUD shows
/// the parameter as a timer) and a most-heroes-lost count (shown as the parameter less one).
/// </summary>
public enum PassCondition
{
    Time = 1,
    LessThan = 1,
    e_LEAVE_MONSTER = 1,
    deathNum = 2,
    GreaterOrEqual = 2,
    e_TIME_OUT = 2,
}
