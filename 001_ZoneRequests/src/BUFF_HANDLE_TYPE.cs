/// <summary>
/// The soldier event a buff answers (BuffHandles.NotifyBuffHandle passes it to the buffs of that
/// handle type). A0/A4/A6 carry their numbers in their names; the buffs set 1 and 8 by number.
/// </summary>
public enum BUFF_HANDLE_TYPE
{
    A0 = 0,
    ATTRIBUTE = 0,
    Bin_Zhuang = 0,
    MODIFIER = 0,
    Instant = 0,
    LUCKY_RATE = 0,
    LUCKY_VALUE = 0,
    ADD_EQ = 0,
    Update = 1,
    Handler1 = 1,
    BUFF_HANDLE_TYPE_SELF_PERMANENT = A0,
    Always = 1,
    USE_SKILL = 2,
    Handler2 = 2,
    ON_HIT = 3,
    Handler3 = 3,
    BUFF_HANDLE_TYPE_DAMAGE_COUNT = 3,
    A4 = 4,
    HP_CHANGED = 5,
    Handler5 = 5,
    A6 = 6,
    RemoveBeAtked = 6,
    DEATH = 7,
    ON_HITTED = 8,
    BUFF_HANDLE_TYPE_DAMAGE_VALUE = 8,
    EffectBeHurt = 8,
}
