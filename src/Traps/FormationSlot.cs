namespace Traps
{
    // Nine formation slots, 0 to 8 (three rows of three); the unset value is -1.
    public enum FormationSlot
    {
        A = -1,
        HERO_INVALID = A,
        INVALID_GRID = A,
        NONE = A,
        Slot0 = 0,
        Slot1,
        Slot2,
        Slot3,
        Slot4,
        Slot5,
        Slot6,
        Slot7,
        Slot8,
        INDEX_LINE_1_0 = Slot0,
        FLI_SOLDIER1 = Slot0,
        LeftUp = Slot0,
        SITE_TANK_2 = Slot0,
        FLI_SOLDIER9 = Slot8,
        RightDown = Slot8,
        SITE_2_3 = Slot8,
    }
}
