/// <summary>
/// Why Zone_UpdateBlackMarket_Notify was pushed (iTrigType); BlackMarketNotifyProtocolHandler opens the market page on 1.
/// </summary>
public enum enBlackMarketTriggerType
{
    BlackMarketTrigger_Open = 1,
}
