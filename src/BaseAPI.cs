public static class BaseAPI
{
    public static string GetStringContentByTextID(int textId)
    {
        return Display.LocalizedText2.GetTextById(textId);
    }

    // Hidden text: a stable key made from the member's own name.
    public static string ParamIsNullString()
    {
        return "BaseAPI.ParamIsNullString";
    }
}
