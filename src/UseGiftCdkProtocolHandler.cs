/*
 * Handles the gift code redeem response by forwarding its result code and drop list to listeners.
 * The drop list is passed even on failure, and nothing here changes state or shows a notice.
 */
#region

using System.Reflection;
using Display;
using GameProtocol;

#endregion

[Obfuscation(Exclude = true)]
public class UseGiftCdkProtocolHandler : ProtocolHandlerBase
{
    #region Public Methods

    public UseGiftCdkProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        {
            return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_USEGIFTCDK_RESPONSE, this);
        }
    }

    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        {
            var response = msg.m_stMsgBody.m_stZone_UseGiftCdk_Response;
            Notify(response.iResult, response.stDropList);
        }
    }

    #endregion
}
