// Client dictionary text: a key "#{id}" names the text of that id.
public static class StrDictionary
{
    public static string GetClientDictionaryString(string key)
    {
        return Display.LocalizedText2.GetTextById(int.Parse(key.Substring(2, key.Length - 3)));
    }
}
