// Hidden names: the text is not in the repository. Each member is a stable key made from its own name.
public static class HeroScreen
{
    public const string ADDFRIENDBUTTON = "HeroScreen.ADDFRIENDBUTTON";
    public const string HEROMESSAGE = "HeroScreen.HEROMESSAGE";
    public const string HERO_HAIR = "HeroScreen.HERO_HAIR";
    public const string HERO_MODEL = "HeroScreen.HERO_MODEL";
    public const string HERO_MODEL_SHOW_POSITION = "HeroScreen.HERO_MODEL_SHOW_POSITION";
    public const string IDLE_DOWN = "HeroScreen.IDLE_DOWN";
}
