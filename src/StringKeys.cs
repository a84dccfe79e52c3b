/// <summary>
/// Names and keys that StringKeys's callers read. The original text is not in the repository: each member
/// holds a stable key made from its own name.
/// </summary>
public static class StringKeys
{
	public const string BACKGROUND = "BACKGROUND";
	public const string BUYBTN = "BUYBTN";
	public const string BUYMONEYCOST = "BUYMONEYCOST";
	public const string BUYMONEYICON = "BUYMONEYICON";
	public const string CHECKBTN = "CHECKBTN";
	public const string CONTENT_COMMON = "CONTENT_COMMON";
	public const string CONTENT_COMPOSE = "CONTENT_COMPOSE";
	public const string DEFAULT_HERO_ICON = "DEFAULT_HERO_ICON";
	public const string ICON = "ICON";
	public const string JEWTAG = "JEWTAG";
	public const string LIGHT = "LIGHT";
	public const string QUALITY = "QUALITY";
	public const string TAG = "TAG";
	public const string TEXTURE = "TEXTURE";
	public const string TITLE = "TITLE";
	public const string TITLE1 = "TITLE1";
}
