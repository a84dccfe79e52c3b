// Ten team slots, FIRST being 0; UNKNOWN is no slot.
public enum FIGHT_EQUIP_INDEX
{
    UNKNOWN = -1,
    FIRST,
    SECOND,
    THIRD,
    FORTH,
    FIFTH,
    SIXTH,
    SEVENTH,
    EIGHTH,
    NINTH,
    TENTH,
}
