// Text by id from the text config.
public static class Language
{
    public static string GetMessageFromConfig(int textId)
    {
        return Display.LocalizedText2.GetTextById(textId);
    }
}
