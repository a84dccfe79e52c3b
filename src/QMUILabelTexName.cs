/// <summary>
/// Names and keys that QMUILabelTexName's callers read. The original text is not in the repository: each member
/// holds a stable key made from its own name.
/// </summary>
public static class QMUILabelTexName
{
	public const string Num0 = "Num0";
	public const string Num1 = "Num1";
	public const string Num2 = "Num2";
	public const string Num3 = "Num3";
	public const string Num4 = "Num4";
	public const string Num5 = "Num5";
	public const string Num6 = "Num6";
	public const string Num7 = "Num7";
	public const string Num8 = "Num8";
	public const string Num9 = "Num9";
	public const string Point = "Point";
}
