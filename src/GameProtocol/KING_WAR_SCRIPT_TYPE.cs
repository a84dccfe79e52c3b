namespace GameProtocol
{
    /// <summary>
    /// Beginner-guide step the server reports once the guide is done. Its number is the server's
    /// and is not in the repository; -1 is no step the guide uses.
    /// </summary>
    public enum KING_WAR_SCRIPT_TYPE
    {
        KING_WAR_SCRIPT_TYPE_COMPLETED = -1,
    }
}
