// States of a treasure cross as the server sends them in iState: 0 is a cross still to dig, 1 one
// already robbed (the rob answer sets it to 1).
public static class GnomeTreasureFactory
{
    public enum MineCrossState
    {
        MineCrossState_Normal = 0,
    }

    public enum RobCrossState
    {
        RobCrossState_RobOver = 1,
    }
}

public enum QM_GNOME_TREASURE_SINGLE_MINE_CROSS_STATE
{
    Open = 0,
}
