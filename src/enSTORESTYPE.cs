/// <summary>
/// Store kind in Zone_PVPStoreInfo_Notify.iStoreType; the journey store screen reads 4 as ANABASIS.
/// </summary>
public enum enSTORESTYPE
{
    ARENA = 1,
    EXPEDITION = 2,
    MASTER = 3,
    ANABASIS = 4,
    // Names the store screens use for the members above.
    FIGHT_MASTER = MASTER,
    STT_Buy_Refresh = ARENA,
}
