// A yes/no flag as the server sends it in an int field.
public enum BoolValue
{
    NO = 0,
}
