/*
 * Handles the hero revive response by forwarding its result code and body to listeners. There is
 * no state change and no notice on either success or failure.
 */
#region

using System.Reflection;
using Display;
using GameProtocol;

#endregion

[Obfuscation(Exclude = true)]
public class HeroReliveProtocolHandler : ProtocolHandlerBase
{
    #region Public Methods

    public HeroReliveProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        {
            return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_REVIVEHERO_RESPONSE, this);
        }
    }

    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        {
            var response = msg.m_stMsgBody.m_stZone_ReviveHero_Response;
            Notify(response.iResult, response);
        }
    }

    #endregion
}
