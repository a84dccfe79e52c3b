public static class NumericDefine
{
    public const int ZERO = 0;
}
