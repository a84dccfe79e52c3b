/// <summary>
/// How a buff already held treats a new one (QMBuffRelationConfig reads it as a number).
/// </summary>
public enum BUFF_RELATION
{
    UNKNOWN = 0,
    BR_REPLACE = 1,
    BR_DETER = 2,
    BR_SEPARATE = 3,
}
