/// <summary>
/// Result codes the login and reply handlers compare iResult with. Success is 0; the numbers of
/// the other codes are the server's and are not in the repository, so they only need to differ
/// from 0 and from each other (the stub zone server answers 0).
/// </summary>
public static class ErrorCodeDefine
{
    public const int Success = 0;
    public const int ERR_LOGIN_EXCESSIVE_FREQUENCY = 1;

    public enum eZoneRet
    {
        EZONE_RET_SERVER_WEDDED = 2,
        EZONE_RET_SERVER_FULL = 3,
    }
}
