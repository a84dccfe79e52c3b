/// <summary>
/// Names under which SoldierBehaviorLuaWrapper publishes its functions to Lua: each is the name of the
/// C# function it registers, and the table is the wrapper's own CLASS_NAME.
/// </summary>
public static class LuaConst
{
    /// <summary>
    /// These are const fields, so each value is copied into calling code when it is compiled, and a
    /// changed string reaches only code that is rebuilt.
    /// </summary>
    public const string SOLDIER_BEHAVIOR_LUA_WRAPPER = "SoldierBehaviorLuaWrapper";
    /// <summary>
    /// Lua keys are case-sensitive: a script must spell each value exactly as it is written here,
    /// capitals included.
    /// </summary>
    public const string BIRTH_TIME_FUNCTION_NAME = "BirthTime";
    public const string BLINK_TO_POSITION_FUNCTION_NAME = "BlinkToPosition";
    public const string CAN_AUTO_SET_NEW_TARGET_FUNCTION_NAME = "CanAutoSetNewTarget";
    public const string CAN_PULL_MONSTER_FUNCTION_NAME = "CanPullMonster";
    public const string CHANGE_STATE_FUNCTION_NAME = "ChangeState";
    public const string DIE_FUNCTION_NAME = "Die";
    public const string END_SILENCE_FUNCTION_NAME = "EndSilence";
    public const string ENTER_SCENE_FUNCTION_NAME = "EnterScene";
    public const string FORCE_USE_SKILL_FUNCTION_NAME = "ForceUseSkill";
    public const string GET_ATTACK_POSITION_FUNCTION_NAME = "GetAttackPosition";
    public const string GET_CURRENT_FACE_TOWARD_FUNCTION_NAME = "GetCurrentFaceToward";
    /// <summary>
    /// Note the capitals: this value ends in "HP", while the value of SET_CURRENT_HP_FUNCTION_NAME
    /// ends in "Hp". A script that reads and writes HP must use the two spellings as they stand.
    /// </summary>
    public const string GET_CURRENT_HP_FUNCTION_NAME = "GetCurrentHP";
    /// <summary>
    /// The X and Y names are two separate keys, and each one is registered on its own. One does not
    /// stand in for the other.
    /// </summary>
    public const string GET_LOCAL_POSITION_X_FUNCTION_NAME = "GetLocalPositionX";
    public const string GET_LOCAL_POSITION_Y_FUNCTION_NAME = "GetLocalPositionY";
    public const string GET_MAX_HP_FUNCTION_NAME = "GetMaxHP";
    public const string GET_PARTY_FUNCTION_NAME = "GetParty";
    public const string GET_SUMMONER_FUNCTION_NAME = "GetSummoner";
    public const string GET_SUMMON_SOLDIER_FUNCTION_NAME = "GetSummonSoldier";
    public const string GET_TARGET_SOLDIER_FUNCTION_NAME = "GetTargetSoldier";
    public const string HAS_LOCK_TARGET_FUNCTION_NAME = "HasLockTarget";
    public const string HAS_SUMMONED_FUNCTION_NAME = "HasSummoned";
    public const string HIDE_FUNCTION_NAME = "Hide";
    public const string HIDE_MODEL_FUNCTION_NAME = "HideModel";
    public const string INIT_BEHAVIOUR_FUNCTION_NAME = "InitBehaviour";
    public const string INIT_BLOOD_BAR_FUNCTION_NAME = "InitBloodBar";
    public const string IS_ALIVE_FUNCTION_NAME = "IsAlive";
    public const string IS_AT_SEARCH_RANGE_FUNCTION_NAME = "IsAtSearchRange";
    public const string IS_MOVING_FUNCTION_NAME = "IsMoving";
    public const string IS_SAME_SOLDIER_FUNCTION_NAME = "IsSameSoldier";
    public const string IS_SLIDE_MOVE_FUNCTION_NAME = "IsSlideMove";
    public const string IS_USING_SKILL_FUNCTION_NAME = "IsUsingSkill";
    /// <summary>
    /// "MoveToPosition" and "MoveToPositionXY" are distinct keys even though one value begins with
    /// the other. A lookup matches the whole string, so each name reaches only its own function.
    /// </summary>
    public const string MOVE_TO_POSITION_FUNCTION_NAME = "MoveToPosition";
    public const string MOVE_TO_POSITION_XY_FUNCTION_NAME = "MoveToPositionXY";
    /// <summary>
    /// The same holds for "MoveToTarget" and "MoveToTargetWithoutAnimation": each is a separate,
    /// complete key.
    /// </summary>
    public const string MOVE_TO_TARGET_FUNCTION_NAME = "MoveToTarget";
    public const string MOVE_TO_TARGET_WITHOUT_ANIMATION_FUNCTION_NAME = "MoveToTargetWithoutAnimation";
    public const string ON_LEFT_FUNCTION_NAME = "OnLeft";
    public const string PIVOT_LOCAL_POSITION_FUNCTION_NAME = "PivotLocalPosition";
    public const string PIVOT_WORLD_POSITION_FUNCTION_NAME = "PivotWorldPosition";
    public const string PLAY_QUEUED_ANIMATION_FUNCION_NAME = "PlayQueuedAnimation";
    public const string REACH_DESTINATION_FUNCTION_NAME = "ReachDestination";
    public const string SET_CURRENT_HP_FUNCTION_NAME = "SetCurrentHp";
    public const string SET_MOVE_SPEED_FUNCTION_NAME = "SetMoveSpeed";
    public const string SET_NEW_TARGET_FUNCTION_NAME = "SetNewTarget";
    public const string SET_PIVOT_WORLD_POS_FUNCTION_NAME = "SetPivotWorldPos";
    public const string SET_SLIDE_MOVE_OVER_FUNCTION_NAME = "SetSlideMoveOver";
    /// <summary>
    /// "Show" and "ShowModel", like "Hide" and "HideModel", are separate keys. Changing one value
    /// leaves its partner untouched.
    /// </summary>
    public const string SHOW_FUNCTION_NAME = "Show";
    public const string SHOW_MODEL_FUNCTION_NAME = "ShowModel";
    public const string SKILL_IS_OVER_FUNCTION_NAME = "SkillIsOver";
    public const string SLIDE_TO_POSITION_FUNCTION_NAME = "SlideToPosition";
    public const string START_FIGHT_OUTPUT_FUNCTION_NAME = "StartFightOutput";
    public const string START_SILENCE_FUNCTION_NAME = "StartSilence";
    public const string STOP_FIGHT_OUTPUT_FUNCTION_NAME = "StopFightOutput";
    public const string TARGET_AT_OUTPUT_RANGE_FUNCTION_NAME = "TargetAtOutputRange";
    public const string TURN_FACE_FUNCTION_NAME = "TurnFace";
    /// <summary>
    /// "TurnFace" and "TurnFaceToTarget", like "UseSkill" and "UseSkillToTarget" below, are matched
    /// as whole strings and never by prefix.
    /// </summary>
    public const string TURN_FACE_TO_TARGET_FUNCTION_NAME = "TurnFaceToTarget";
    public const string USE_SKILL_FUNCTION_NAME = "UseSkill";
    public const string USE_SKILL_TO_TARGET_FUNCTION_NAME = "UseSkillToTarget";
}
