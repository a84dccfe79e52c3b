/*
 * Handles the push that updates how many times energy has been bought, and stores the pushed count
 * in player data.
 */
#region

using System.Reflection;
using Battle2;
using Display;
using GameProtocol;

#endregion

[Obfuscation(Exclude = true)]
public class EnergyPurchaseNotifyProtocolHandler : ProtocolHandlerBase
{
    #region Public Methods

    public EnergyPurchaseNotifyProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        {
            return HandlerRegistry.GetInstance().AddHandler(
                ProtocolMsgID.MSGID_ZONE_UPDATEBUYENERGYTIMES_NOTIFY, this);
        }
    }

    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        {
            var notify = msg.m_stMsgBody.m_stZone_UpdateBuyEnergyTimes_Notify;
            // The count is read from CostTimes on the notify. Its value is not checked, so zero or
            // any other number is stored as it is.
            var costTimes = notify.CostTimes;
            // The server's purchase count overwrites the stored count. No listeners are notified.
            GameContext.GetInstance().GetPlayerData().SetEnergyPurchaseTimes(costTimes);
        }
    }

    #endregion
}
