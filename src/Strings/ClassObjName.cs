// Hidden names: the text is not in the repository. Each member is a stable key made from its own name.
public static class ClassObjName
{
    /// <summary>
    /// Each value is "ClassObjName." plus the member name; for example, ADDED is
    /// "ClassObjName.ADDED".
    /// </summary>
    public const string ADDED = "ClassObjName.ADDED";
    /// <summary>
    /// "ClassObjName.ELITE_BLOOD_BAR_GREEN" does not start with "ClassObjName.BLOOD_BAR". So a
    /// StartsWith test on that text matches BLOOD_BAR_GREEN and BLOOD_BAR_RED but not the elite
    /// key.
    /// </summary>
    public const string BLOOD_BAR_GREEN = "ClassObjName.BLOOD_BAR_GREEN";
    public const string BLOOD_BAR_RED = "ClassObjName.BLOOD_BAR_RED";
    public const string DAMAGE_CRIT = "ClassObjName.DAMAGE_CRIT";
    public const string DAMAGE_NORMAL = "ClassObjName.DAMAGE_NORMAL";
    public const string DAMAGE_SKILL = "ClassObjName.DAMAGE_SKILL";
    public const string EFF_SHOW_CRIT = "ClassObjName.EFF_SHOW_CRIT";
    public const string EFF_SHOW_NORMAL = "ClassObjName.EFF_SHOW_NORMAL";
    public const string ELITE_BLOOD_BAR_GREEN = "ClassObjName.ELITE_BLOOD_BAR_GREEN";
    public const string HEAL_CRIT = "ClassObjName.HEAL_CRIT";
    public const string HEAL_NORMAL = "ClassObjName.HEAL_NORMAL";
    public const string NEGATIVE = "ClassObjName.NEGATIVE";
    /// <summary>
    /// NON_EVENT and NON_TYPE are non-empty strings, so null or empty checks treat them as set
    /// values like any other key.
    /// </summary>
    public const string NON_EVENT = "ClassObjName.NON_EVENT";
    public const string NON_TYPE = "ClassObjName.NON_TYPE";
    public const string RACE_SPRITE_NAME = "ClassObjName.RACE_SPRITE_NAME";
    public const string SPRITE_LABLE = "ClassObjName.SPRITE_LABLE";
    public const string WORD_LABLE = "ClassObjName.WORD_LABLE";
}
