// Hidden names: the text is not in the repository. Each member is a stable key made from its own name.
public static class PROTOCOL_ERRNO
{
    public const string CHANGE_SUCCESS = "PROTOCOL_ERRNO.CHANGE_SUCCESS";
}
