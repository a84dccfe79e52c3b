/// <summary>
/// Log texts of the skill manager. Its text is not in the repository: each name is a stable key made from the member's own name.
/// </summary>
public static class StrConstant
{
    public const string SkillManager_1 = "SkillManager_1";
    public const string SkillManager_2 = "SkillManager_2";
    public const string SkillManager_4 = "SkillManager_4";
}
