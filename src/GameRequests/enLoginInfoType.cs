namespace GameProtocol
{
    /// <summary>
    /// Part of the login data asked for by LoginOtherInfo_Request.iLoginInfoType, in the order the
    /// login handlers ask for them; 0 stays the unset value.
    /// </summary>
    public enum enLoginInfoType
    {
        ENUM_ALL_LOGIN_INFO_BASE = 1,
        ENUM_ALL_LOGIN_INFO_ITEM = 2,
        ENUM_ALL_LOGIN_INFO_FIGHT = 3,
        enLoginInfoType_Relogin = 4,
    }
}
