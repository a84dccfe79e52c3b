/// <summary>
/// The soldier event a buff answers (BuffHandles.NotifyBuffHandle passes it to the buffs of that
/// handle type). A4/A6 carry their numbers in their names; A0 (sent when a buff is added) is 1, the
/// number the buffs that act once on that event set (1 and 8 are set by number).
/// </summary>
public enum BUFF_HANDLE_TYPE
{
    A0 = 1,
    ATTRIBUTE = A0,
    Bin_Zhuang = A0,
    Instant = A0,
    LUCKY_RATE = A0,
    LUCKY_VALUE = A0,
    ADD_EQ = A0,
    Update = 1,
    Handler1 = 1,
    BUFF_HANDLE_TYPE_SELF_PERMANENT = A0,
    Always = 1,
    USE_SKILL = 2,
    ON_HIT = 3,
    Handler3 = 3,
    BUFF_HANDLE_TYPE_DAMAGE_COUNT = 3,
    A4 = 4,
    HP_CHANGED = 5,
    A6 = 6,
    RemoveBeAtked = 6,
    DEATH = 7,
    ON_HITTED = 8,
    BUFF_HANDLE_TYPE_DAMAGE_VALUE = 8,
    EffectBeHurt = 8,
    // The buffs that change a hit's value as it lands, like their numerically set (8) value siblings.
    MODIFIER = ON_HITTED,
    // By the payload their buffs read: the blink takes the move order's position (sent as USE_SKILL),
    // the life suck its holder's own hits.
    Handler5 = USE_SKILL, Handler2 = ON_HIT,
}
