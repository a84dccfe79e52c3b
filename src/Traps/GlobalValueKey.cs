namespace Traps
{
    /// <summary>
    /// Sprite names GuildLevelsListScreen gives its reset button. The text is hidden and not in the
    /// repository; each member is a stable key made from its own name.
    /// </summary>
    public static class GlobalValueKey
    {
        public const string YELLOW_BG = "YELLOW_BG";
        public const string BLACK_BUTTON = "BLACK_BUTTON";
    }
}
