/// <summary>
/// Names and keys that QMCommandText's callers read. The original text is not in the repository: each member
/// holds a stable key made from its own name.
/// </summary>
public static class QMCommandText
{
	public const string AddLevel = "AddLevel";
	public const string AddSinge = "AddSinge";
	public const string MCShowConfirmHeroName = "MCShowConfirmHeroName";
}
