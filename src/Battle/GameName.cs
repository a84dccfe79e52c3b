namespace Battle
{
    /// <summary>
    /// Names of the battle scene objects. The names are not in the repository: each is a stable key made from the constant's own name.
    /// </summary>
    public static class GameName
    {
        public const string FightScene = "FightScene";
    }
}
