/// <summary>
/// Localized texts of the intro steps, looked up by key with GetContent. The texts are not in the repository: each key is made from the constant's own name and GetContent returns it.
/// </summary>
public static class L
{
    public const string QM_F_A_ERROR01 = "QM_F_A_ERROR01";
    public const string QM_INTRO_BEHAIVER_EFFECT_ERROR01 = "QM_INTRO_BEHAIVER_EFFECT_ERROR01";
    public const string QM_INTRO_BEHAIVER_RELEASE_SKILL_ERROR01 = "QM_INTRO_BEHAIVER_RELEASE_SKILL_ERROR01";
    public const string QM_MOVE_INTRO_BEHAIVER_ERROR01 = "QM_MOVE_INTRO_BEHAIVER_ERROR01";
    public const string QM_MOVE_INTRO_BEHAIVER_ERROR02 = "QM_MOVE_INTRO_BEHAIVER_ERROR02";

    public static string GetContent(string key)
    {
        return key;
    }
}
