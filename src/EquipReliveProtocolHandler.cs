/*
 * Handles the equipment rebirth response by passing its result code and body straight to
 * listeners. It changes no state and shows no notice, even when the result is nonzero.
 */
#region

using System.Reflection;
using Display;
using GameProtocol;

#endregion

[Obfuscation(Exclude = true)]
public class EquipReliveProtocolHandler : ProtocolHandlerBase
{
    #region Public Methods

    public EquipReliveProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        {
            return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_EQUIPREBORN_RESPONSE,
                this);
        }
    }

    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        {
            var response = msg.m_stMsgBody.m_stZone_EquipReborn_Response;
            Notify(response.iResult, response);
        }
    }

    #endregion
}
