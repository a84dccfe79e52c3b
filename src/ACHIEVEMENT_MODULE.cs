/// <summary>
/// The achievement page's tabs, numbered as the tab names (1 to 4) and the table's iModule give
/// them. SK_ACHIEVEMENT_LEVEL is the first tab, the one the page opens on.
/// </summary>
public enum ACHIEVEMENT_MODULE
{
    ACHIEVEMENT_MODULE_TEAM_HERO = 1,
    ACHIEVEMENT_MODULE_BIG_LEVEL = 2,
    ACHIEVEMENT_MODULE_FIGHT_EQUIP = 3,
    ACHIEVEMENT_MODULE_OTHER_FUNC = 4,
    SK_ACHIEVEMENT_LEVEL = ACHIEVEMENT_MODULE_TEAM_HERO
}
