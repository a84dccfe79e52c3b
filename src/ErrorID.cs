// Result code of a server answer; zero is success.
public enum ErrorID
{
    ERR_SUCCESS = 0,
}
