/// <summary>
/// What a buff does to its holder. The buffs name each kind under several names: the helpful kind
/// (a positive value) is 0, the harmful kind 1, and a damaging action 2, as their numeric
/// ResolveActionType results assume.
/// </summary>
public enum BUFF_ACTION_TYPE
{
    BUFF = 0,
    POSITIVE = 0,
    VALID = 0,
    BUFF_ACTION_PREV = 0,
    Continue = 0,
    DEBUFF = 1,
    NEGATIVE = 1,
    INVALID = 1,
    UNIVALID = 1,
    BUFF_ACTION_NULL = 1,
    CONTINUED = 1,
    Ignore = 1,
    ATTACK = 2,
    BUFF_ACTION_AFTER = 2,
    NONE = 2,
}
