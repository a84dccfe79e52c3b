// Hidden names: the text is not in the repository. Each member is a stable key made from its own name.
public static class Net_Result_Type
{
    public const string SUCCESS = "Net_Result_Type.SUCCESS";
}
