/// <summary>
/// Asset, animation and object names the battle code looks up. The art is not in the repository, so
/// each name is a stable key made from the constant's own name.
/// </summary>
public static class BuffConstant
{
    public const string EXECUTE_DURATIVESKILL_BUFF_MODEL_ANIM1 = "EXECUTE_DURATIVESKILL_BUFF_MODEL_ANIM1";
    public const string EXECUTE_DURATIVESKILL_BUFF_MODEL_ANIM2 = "EXECUTE_DURATIVESKILL_BUFF_MODEL_ANIM2";
    public const string EXECUTE_DURATIVESKILL_BUFF_MODEL_NAME1 = "EXECUTE_DURATIVESKILL_BUFF_MODEL_NAME1";
    public const string EXECUTE_DURATIVESKILL_BUFF_MODEL_NAME4 = "EXECUTE_DURATIVESKILL_BUFF_MODEL_NAME4";
}
