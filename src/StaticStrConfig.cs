/// <summary>
/// Names and keys that StaticStrConfig's callers read. The original text is not in the repository: each member
/// holds a stable key made from its own name.
/// </summary>
public static class StaticStrConfig
{
	public const string PVP_END_SCREEN_00 = "PVP_END_SCREEN_00";
	public const string PVP_END_SCREEN_01 = "PVP_END_SCREEN_01";
	public const string SNATCH_TITLE_IMAGE = "SNATCH_TITLE_IMAGE";
	public const string SNATCH_TITLE_IMAGE_CHRISTMAS = "SNATCH_TITLE_IMAGE_CHRISTMAS";
	public const string SNATCH_TITLE_IMAGE_GUILDTREASURE = "SNATCH_TITLE_IMAGE_GUILDTREASURE";
}
