// Hidden strings: the text is not in the repository. Each member is a stable key made from its own name.
public static class DataStrings
{
    /// <summary>
    /// Each value is "NestedClass.Member", so the same member name in two nested classes still
    /// gives two distinct keys.
    /// </summary>
    public static class HeroItem
    {
        public const string AddSprite = "HeroItem.AddSprite";
        public const string DegreeSign = "HeroItem.DegreeSign";
        public const string HaveHero = "HeroItem.HaveHero";
        public const string HaveHeroBody = "HeroItem.HaveHeroBody";
        public const string HeroBod = "HeroItem.HeroBod";
        public const string HeroQualityBack = "HeroItem.HeroQualityBack";
        public const string LockedSign = "HeroItem.LockedSign";
        public const string LockedTextTween = "HeroItem.LockedTextTween";
        public const string LvTween = "HeroItem.LvTween";
        public const string NoHero = "HeroItem.NoHero";
        public const string NoHeroQualiryBack = "HeroItem.NoHeroQualiryBack";
        public const string PowerLabel = "HeroItem.PowerLabel";
        public const string QualityBack = "HeroItem.QualityBack";
        public const string RaceSign = "HeroItem.RaceSign";
    }

    public static class HeroMessage
    {
        public const string DegreeString = "HeroMessage.DegreeString";
        public const string LvLowcaseString = "HeroMessage.LvLowcaseString";
    }

    public static class NoticeStrings
    {
        public const string HeroActive = "NoticeStrings.HeroActive";
    }

    /// <summary>
    /// Inside DataStrings the name Resources binds to this nested class, not to
    /// UnityEngine.Resources.
    /// </summary>
    public static class Resources
    {
        /// <summary>
        /// The key keeps the "Resources." prefix of its nested class, like every other member here.
        /// </summary>
        public const string PREFAB_NAME_MISSING_TEXTURE = "Resources.PREFAB_NAME_MISSING_TEXTURE";
    }

    public static class TeamScreen
    {
        public const string BondTables = "TeamScreen.BondTables";
        public const string FriendsNameLabel = "TeamScreen.FriendsNameLabel";
        public const string FriendsPanel = "TeamScreen.FriendsPanel";
        public const string FriendsTitleSign1 = "TeamScreen.FriendsTitleSign1";
        public const string FriendsTitleSign2 = "TeamScreen.FriendsTitleSign2";
        public const string PageTouchMask = "TeamScreen.PageTouchMask";
        public const string ScrollView = "TeamScreen.ScrollView";
        public const string Table = "TeamScreen.Table";
        public const string TeamLockLabels = "TeamScreen.TeamLockLabels";
        public const string TeamLockSign = "TeamScreen.TeamLockSign";
        public const string TeamStrings = "TeamScreen.TeamStrings";
    }
}
