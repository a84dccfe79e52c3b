/// <summary>
/// Names and keys that GameRankViewScreen's callers read. The original text is not in the repository: each member
/// holds a stable key made from its own name.
/// </summary>
public static class GameRankViewScreen
{
	public const string EQUIP_ITEMS = "EQUIP_ITEMS";
}
