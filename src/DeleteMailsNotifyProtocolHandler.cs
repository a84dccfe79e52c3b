/*
 * Handles the delete-mail notice by removing each listed mail id from the mail list, in order. The
 * mail cache is not touched and listeners are not notified.
 */
using System.Collections.Generic;
using System.Reflection;
using GameProtocol;
using GameProtocol.CS;
using Display;
using Battle2;
using Traps;
using App.Smithy;

[Obfuscation(Exclude = true)]
public class DeleteMailsNotifyProtocolHandler : ProtocolHandlerBase
{
    public DeleteMailsNotifyProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_DELETEMAIL_NOTIFY, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        GameProtocol.Zone_DeleteMail_Notify deleteMailsNotify = msg.m_stMsgBody.m_stZone_DeleteMail_Notify;
        List<int> delete = deleteMailsNotify.stMailList;
        // An empty list removes nothing. A duplicate id calls RemoveMail again with the same id.
        for (int i = 0; i < delete.Count; i++)
        {
            MailManager.RemoveMail(delete[i]);
        }
    }
}
