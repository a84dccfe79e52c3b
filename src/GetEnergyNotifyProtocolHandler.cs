/*
 * Handles the energy refresh notification by setting the lunch, dinner and night energy values in
 * the player data to 0. It then notifies listeners with code 0 and no payload.
 */
#region

using System.Reflection;
using Battle2;
using Display;
using GameProtocol;

#endregion

[Obfuscation(Exclude = true)]
public class GetEnergyNotifyProtocolHandler : ProtocolHandlerBase
{
    #region Public Methods

    public GetEnergyNotifyProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        {
            return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_GETENERGYFRESH_NOTIFY, this);
        }
    }

    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        {
            GameContext.GetInstance().GetPlayerData().SetLunchEnergy(0);
            GameContext.GetInstance().GetPlayerData().SetDinnerEnergy(0);
            GameContext.GetInstance().GetPlayerData().SetNightEnergy(0);
            // Listeners receive null as the message object, so they cannot read fields from it.
            Notify(0, null);
        }
    }

    #endregion
}
