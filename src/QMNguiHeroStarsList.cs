/// <summary>
/// Child names of a hero star row (STAR1 to STAR6). The original names are not in the repository: each member holds a stable key made from its own name.
/// </summary>
public static class QMNguiHeroStarsList
{
    public const string STAR = "QMNguiHeroStarsList.STAR";
}
