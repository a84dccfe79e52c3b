/// <summary>
/// Why the player left a level, reported to analytics by name.
/// </summary>
public enum UserLeavedLevelReason
{
    TPPT_QUIT_BERY_BUTTON,
}
