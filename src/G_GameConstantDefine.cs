// Notice titles of the game (hidden strings: each is a key made from its own name).
public static class G_GameConstantDefine
{
    public const string NoticeHeadNoticationItem = "NoticeHeadNoticationItem";
}
