/// <summary>
/// UNKNOWN is 0; members follow in order, so reordering changes their numbers.
/// </summary>
public enum TRAP_WORK_TYPE
{
	UNKNOWN,
	HURT,
	HURT_WOUND,
	HURT_HEAL,
	HEAL,
	BUFF,
	BUFF_IN_TRAP,
	TRAP,
	NOP,
	SUMMON,
	PUPPET,
	CLEAR_BUFF,
	HURT_NO_FLY
}
