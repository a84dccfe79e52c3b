/// <summary>
/// Result code of the zone server's replies as the handlers compare it; 0 is success.
/// </summary>
public enum XErrorCode
{
    SUCCESS = 0,
}
