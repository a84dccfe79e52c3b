// Text by id from the text config.
public static class LanguageTools
{
    public static string GetLocalization(int textId)
    {
        return Display.LocalizedText2.GetTextById(textId);
    }
}
