using System.Collections.Generic;

/// <summary>
/// The check of names and chat text: a name is illegal when it holds a word of the filter list, and
/// chat text shows such a word as stars. The list is the game's word table, which is not in the
/// repository, so it starts empty; Initialize (at each game reset) clears it.
/// </summary>
public static class NameFilter
{
    static readonly List<string> sWords = new List<string>();

    public static void Initialize()
    {
        sWords.Clear();
    }

    public static bool ContainsSensitiveWord(string text)
    {
        foreach (string word in sWords)
        {
            if (text.Contains(word))
            {
                return true;
            }
        }
        return false;
    }

    public static bool IsIllegal(string text) { return ContainsSensitiveWord(text); }

    public static string ReplaceSensitiveWords(string text)
    {
        foreach (string word in sWords)
        {
            text = text.Replace(word, new string('*', word.Length));
        }
        return text;
    }
}
