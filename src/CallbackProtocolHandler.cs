/*
 * Handles the server notice that revokes one mail. The mail id is removed from both the mail list
 * and the mail cache, and then listeners are notified with result 0 and the notice body.
 */
using System.Reflection;
using GameProtocol;
using GameProtocol.CS;
using Display;
using Battle2;
using Traps;
using Activities;
using App.Smithy;

[Obfuscation(Exclude = true)]
public class CallbackProtocolHandler : ProtocolHandlerBase
{
    public CallbackProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        // Ties this instance to the revoke-mail notice id and returns the registry's result
        // unchanged.
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_REVOKEMAIL_NOTIFY, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        GameProtocol.Zone_RevokeMail_Notify revokeMail = msg.m_stMsgBody.m_stZone_RevokeMail_Notify;
        MailManager.RemoveMail(revokeMail.iMailId);
        MailManager.RemoveCachedMail(revokeMail.iMailId);

        this.Notify(0, revokeMail);
    }
}
