// Named numbers the level screens compare and index with.
public static class NumericDefine
{
    public const int ZERO = 0;
}
