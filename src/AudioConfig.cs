/// <summary>
/// Audio ids that AudioPlayer plays.
/// </summary>
public static class AudioConfig
{
    public enum enGenernal
    {
        // The sound the get-items screens play (GetItemsType2Screen, GnomeTreasureDefRewardScreen).
        PROP_GET = 99,
    }
}
