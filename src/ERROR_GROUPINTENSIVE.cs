/// <summary>
/// Result code of the purchase and store replies as the handlers compare it; 0 is success.
/// </summary>
public enum ERROR_GROUPINTENSIVE
{
    ERROR_SUCCESS = 0,
}
