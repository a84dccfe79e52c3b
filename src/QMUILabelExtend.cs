using Display;

// The program's label: an NGUI label that takes its text as a string, a text id or a LocalizedText2.
public class QMUILabelExtend : UILabel
{
    public void SetText(string str)
    {
        text = str;
    }

    public void SetText(int textId)
    {
        SetText(new LocalizedText2(textId));
    }

    public void SetText(int textId, ColorTag color)
    {
        SetText(new LocalizedText2(textId, color));
    }

    public void SetText(LocalizedText2 str)
    {
        text = str == null ? string.Empty : str.GetText();
    }

    public string GetText()
    {
        return text;
    }
}
