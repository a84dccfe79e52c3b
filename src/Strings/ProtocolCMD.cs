// Hidden names: the text is not in the repository. Each member is a stable key made from its own name.
public static class ProtocolCMD
{
    public const string INSCRIPTION_COMPOSE = "ProtocolCMD.INSCRIPTION_COMPOSE";
    public const string INSCRIPTION_WEAR = "ProtocolCMD.INSCRIPTION_WEAR";
}
