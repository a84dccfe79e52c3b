// Text by id, read from the text config table.
public class LanguageManager
{
    public static readonly LanguageManager Instance = new LanguageManager();

    public string GetStringById(int textId)
    {
        return QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(textId);
    }
}
