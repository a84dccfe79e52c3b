/*
 * Handles the mystery shop free refresh count notification. It rewrites the stored refresh count
 * info with the new free refresh count and keeps the other two stored values as they were. It then
 * notifies listeners with code 0.
 */
#region

using System.Reflection;
using Battle2;
using Display;
using GameProtocol;

#endregion

[Obfuscation(Exclude = true)]
public class MysStoreFreeRefrshUpdateNotifyProtocolHandler : ProtocolHandlerBase
{
    #region Public Methods

    public MysStoreFreeRefrshUpdateNotifyProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        {
            return HandlerRegistry.GetInstance().AddHandler(
                ProtocolMsgID.MSGID_ZONE_MYSSHOP_UPDATE_FREETIMES_NOTIFY, this);
        }
    }

    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        {
            var notify = msg.m_stMsgBody.m_stZone_MysShopUpdateFreeTimes_Notify;
            var remainingFreeUpdateTimes = notify.iCanFreeUpdateTimes;
            // The stored GoodsId and DailyBuyCount are read back and passed unchanged as the first
            // two arguments, so only the third value, the free count, changes.
            var hasCostUpdateTimes = GameContext.GetInstance().GetPlayerData().GetMysteriousStoreRefreshCountInfo().GoodsId;
            var money = GameContext.GetInstance().GetPlayerData().GetMysteriousStoreRefreshCountInfo().DailyBuyCount;
            GameContext.GetInstance().GetPlayerData().SetMysteriousStoreRefreshCount(hasCostUpdateTimes, money,
                remainingFreeUpdateTimes);

            Notify(0, notify);
        }
    }

    #endregion
}
