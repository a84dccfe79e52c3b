/// <summary>
/// Texts the buffs show or log, looked up by key. The texts are not in the repository: each key is made from the constant's own name and looked up as itself.
/// </summary>
public class LanguageManagerData
{
    public static readonly LanguageManagerData Instance = new LanguageManagerData();

    public const string ADD = "ADD";
    public const string BUFFER_CLASS_NO_EFFECT_OWNER = "BUFFER_CLASS_NO_EFFECT_OWNER";
    public const string BUFF_FAIL = "BUFF_FAIL";
    public const string MINUS = "MINUS";

    public string GetCanNotTranslateByKey(string key)
    {
        return key;
    }
}
