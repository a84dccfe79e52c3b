// Text by id from the text config.
public class LocalizationManager
{
    private static readonly LocalizationManager s_instance = new LocalizationManager();

    public static LocalizationManager GetInstance()
    {
        return s_instance;
    }

    public string GetLocalString(int textId)
    {
        return Display.LocalizedText2.GetTextById(textId);
    }
}
