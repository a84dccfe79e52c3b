/// <summary>
/// No explicit values, so UNKNOWN is 0 and the default for an unset field.
/// </summary>
public enum TRAP_TRIGGER_TYPE
{
	UNKNOWN,
	TIME,
	ENEMY,
	PARTNER,
	TIME_BULLET,
	HP_THAN,
	HP_LESS,
	// Names TrapManager keys its trap kinds by.
	POS = ENEMY, HP = PARTNER, SILENCE = TIME_BULLET, DEAD = HP_LESS, ANIMATION_FRAME = HP_THAN
}
