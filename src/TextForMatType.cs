/// <summary>
/// Text-table ids that the screens format with. The ids are table rows not in the repository:
/// each member is a stable id of its own, so a lookup answers the table's "not found" text.
/// </summary>
public static class TextForMatType
{
    public const int ArenaVip = 900001;
    public const int BigLevelMenuEasy = 900002;
    public const int BigLevelMenuNormal = 900003;
    public const int BigLevelMenuBrutal = 900004;
    public const int BigLevelMenuOnline = 900005;
    public const int BigLevelMenuHell = 900006;
}
