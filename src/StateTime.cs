/// <summary>
/// Result of a mine defence record (MineDefHistoryInfo.iResult) as GnomeDefItem reads it.
/// </summary>
public enum StateTime
{
    START = 0,
    END = 1,
}
