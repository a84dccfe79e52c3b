/// <summary>
/// Names and keys that AtlasName's callers read. The original text is not in the repository: each member
/// holds a stable key made from its own name.
/// </summary>
public static class AtlasName
{
	public const string DailyTaskRechargeCoin = "DailyTaskRechargeCoin";
	public const string DailyTaskRechargeContinuous = "DailyTaskRechargeContinuous";
	public const string DailyTaskRechargeEver = "DailyTaskRechargeEver";
	public const string TongQianImage = "TongQianImage";
	public const string ZuanshiIconTexture = "ZuanshiIconTexture";
}
