/// <summary>
/// Which data check found a tampered value (GenuineGuard.ReportGenuineResult reports it by name).
/// </summary>
public enum GENUINE_TYPE
{
    CONFIG,
    EQUIP_ATTR,
    FIGHT_POWER,
}
