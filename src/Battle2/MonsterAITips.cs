/// <summary>
/// Names of a monster AI script's functions and the AI log texts. Its text is not in the repository: each name is a stable key made from the member's own name.
/// </summary>
public static class MonsterAITips
{
    public const string AI_DIE = "AI_DIE";
    public const string AI_INIT = "AI_INIT";
    public const string AI_INIT_BIRTH_OUTPUT = "AI_INIT_BIRTH_OUTPUT";
    public const string AI_INIT_LOOP_OUTPUT = "AI_INIT_LOOP_OUTPUT";
    public const string AI_ON_HIT = "AI_ON_HIT";
    public const string AI_ON_MONSTER_DIE = "AI_ON_MONSTER_DIE";
    public const string AI_ON_SOLDIER_MOVE = "AI_ON_SOLDIER_MOVE";
    public const string AI_REACH_DESTINATION = "AI_REACH_DESTINATION";
    public const string AI_SHOW = "AI_SHOW";
    public const string AI_TURN_FACE_TO_TARGET = "AI_TURN_FACE_TO_TARGET";
    public const string CANT_FIND_AI_SCRIPT = "CANT_FIND_AI_SCRIPT";
    public const string SHOW_SOLDIER_M_HP_BAR = "SHOW_SOLDIER_M_HP_BAR";
    public const string SHOW_SOLDIER_W_HP_BAR = "SHOW_SOLDIER_W_HP_BAR";
}
