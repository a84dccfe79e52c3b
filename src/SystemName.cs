/// <summary>
/// Game systems whose shown name QMLanguageTools gives.
/// </summary>
public enum SystemName
{
    HERO,
}
