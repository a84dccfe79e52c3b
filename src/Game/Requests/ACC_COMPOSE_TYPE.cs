namespace Game.Requests
{
    /// <summary>
    /// Compose kind sent in Zone_Compose_Request.iType; 0 stays the unset value.
    /// </summary>
    public enum ACC_COMPOSE_TYPE
    {
        ONE_KEY_COMPOSE = 1,
        SPECIAL_ACC = 2,
    }
}
