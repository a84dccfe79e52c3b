/// <summary>
/// Tints a soldier's model takes (BaseSoldierBehaviour.ChangeColor).
/// </summary>
public enum ColorType
{
    RESET,
    ATTACK_LOCK,
    BE_ATTACK_LOCK,
    HEALTH,
    WOUND,
}
