namespace GameProtocol
{
    /// <summary>
    /// Leaderboard kinds as the rank handlers name them, on RankType's numbers: the ranking screen
    /// sends 1, 2, 3 and 5 and reads the boards these handlers fill for them.
    /// </summary>
    public enum enRankType
    {
        RANK_TYPE_TOWER = RankType.enRankType_LEVEL,
        RANK_TYPE_PVP = RankType.enRankType_FIGHTVALUE,
        RANK_TYPE_FORCE = RankType.enRankType_PVECROSS,
        RANK_TYPE_WORLD = RankType.enRankType_QUALIFYING,
        RANK_TYPE_ACHIEVE = RankType.enRankType_QUALIFYING_ALL,
        RANK_TYPE_RESOURCE_ENERGY = 6,
    }
}
