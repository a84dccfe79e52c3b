/// <summary>
/// Notice titles. The original text is not in the repository: each member holds a stable key made from its own name.
/// </summary>
public static class UITips
{
    public const string TYPE_ING = "UITips.TYPE_ING";
}
