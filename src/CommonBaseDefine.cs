/// <summary>
/// Names and keys that CommonBaseDefine's callers read. The original text is not in the repository: each member
/// holds a stable key made from its own name.
/// </summary>
public static class CommonBaseDefine
{
	/// <summary>
	/// These are const fields, so each value is copied into calling code when it is compiled, and a
	/// changed string takes effect only in rebuilt code.
	/// </summary>
	public const string Alpha8Shader = "Alpha8Shader";
	public const string BackFit = "BackFit";
	public const string ConfirmBorderTop = "ConfirmBorderTop";
	public const string FlyNoticeConfirm = "FlyNoticeConfirm";
	public const string FlyNoticeConfirmTitle = "FlyNoticeConfirmTitle";
	public const string FlyNoticeItem = "FlyNoticeItem";
	/// <summary>
	/// GoldIcon and KeyResourceGoldIcon hold different strings, so a lookup by one never finds the
	/// object named by the other.
	/// </summary>
	public const string GoldIcon = "GoldIcon";
	public const string HeroIconLight = "HeroIconLight";
	/// <summary>
	/// The KeyResource entries share one prefix. Some end in Icon and some do not (BoxCoin,
	/// GuildCoin), so each must be used exactly as it is spelled here.
	/// </summary>
	public const string KeyResourceArenaCoinIcon = "KeyResourceArenaCoinIcon";
	public const string KeyResourceBoxCoin = "KeyResourceBoxCoin";
	public const string KeyResourceColdKeyIcon = "KeyResourceColdKeyIcon";
	public const string KeyResourceGoldIcon = "KeyResourceGoldIcon";
	public const string KeyResourceGuildCoin = "KeyResourceGuildCoin";
	public const string KeyResourceHonorIcon = "KeyResourceHonorIcon";
	public const string KeyResourceKillCoinIcon = "KeyResourceKillCoinIcon";
	public const string KeyResourceLevelUpCardIcon = "KeyResourceLevelUpCardIcon";
	public const string KeyResourcePvpIcon = "KeyResourcePvpIcon";
	public const string KeyResourceRechargeCoinIcon = "KeyResourceRechargeCoinIcon";
	public const string KeyResourceTicketIcon = "KeyResourceTicketIcon";
	public const string LoadCompegteMessage = "LoadCompegteMessage";
	/// <summary>
	/// ProgressBar and ProgressBarError share a prefix but are separate keys, and each is matched
	/// as a whole string.
	/// </summary>
	public const string ProgressBar = "ProgressBar";
	public const string ProgressBarError = "ProgressBarError";
	/// <summary>
	/// The Tip entries come as a name and a matching name ending in Label (TipFly and TipFlyLabel,
	/// TipNormal and TipNormalLabel). Each is its own key.
	/// </summary>
	public const string TipFly = "TipFly";
	public const string TipFlyLabel = "TipFlyLabel";
	public const string TipFlyPicScreen = "TipFlyPicScreen";
	public const string TipFlyScreen = "TipFlyScreen";
	public const string TipItemPic = "TipItemPic";
	public const string TipNormal = "TipNormal";
	public const string TipNormalLabel = "TipNormalLabel";
}
