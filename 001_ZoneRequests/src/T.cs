using Display;

/// <summary>
/// Text helper: the coloured text of a text-table id.
/// </summary>
public static class T
{
    public static string ToColorString(int textId)
    {
        return LocalizedText2.GetTextByIdColored(textId, ColorTag.Tone1);
    }
}
