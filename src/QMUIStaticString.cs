/// <summary>
/// Names and keys that QMUIStaticString's callers read. The original text is not in the repository: each member
/// holds a stable key made from its own name.
/// </summary>
public static class QMUIStaticString
{
	public const string GREEN = "GREEN";
	public const string LIGHT_BLUE = "LIGHT_BLUE";
	public const string LOG_PIC_TEXT = "LOG_PIC_TEXT";
	public const string LOG_PIC_TYPE = "LOG_PIC_TYPE";
	public const string LOG_QMUITABLE_MANAGER = "LOG_QMUITABLE_MANAGER";
	public const string NGUI_TEXTURE = "NGUI_TEXTURE";
	public const string QM = "QM";
	public const string RED = "RED";
	public const string TEX = "TEX";
	public const string YELLOW = "YELLOW";
}
