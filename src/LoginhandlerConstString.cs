/// <summary>
/// Names and keys that LoginhandlerConstString's callers read. The original text is not in the repository: each member
/// holds a stable key made from its own name.
/// </summary>
public static class LoginhandlerConstString
{
	public const string connectToGameServerFail = "connectToGameServerFail";
	public const string registerNickNameFail = "registerNickNameFail";
}
