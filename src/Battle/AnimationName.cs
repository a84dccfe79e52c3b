namespace Battle
{
    /// <summary>
    /// Soldier animation clip names. The names are not in the repository: each is a stable key made from the constant's own name.
    /// </summary>
    public static class AnimationName
    {
        public const string IDLE = "IDLE";
        public const string RUN = "RUN";
        public const string WIN = "WIN";
    }
}
