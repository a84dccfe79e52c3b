/*
 * Registers a handler for the energy buy response. Receiving the response reads nothing from the
 * message, changes no state and notifies no listeners.
 */
#region

using System.Reflection;
using Display;
using GameProtocol;

#endregion

[Obfuscation(Exclude = true)]
public class EnergyPurchaseProtocolHandler : ProtocolHandlerBase
{
    #region Public Methods

    public EnergyPurchaseProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        {
            return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_BUYENERGY_RESPONSE, this);
        }
    }

    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        {
        }
    }

    #endregion
}
