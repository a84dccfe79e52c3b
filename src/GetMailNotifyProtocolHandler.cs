/*
 * Handles the new-mail notice. Each received mail record is wrapped in a MailData, all of them are
 * added to the mail manager in the received order, and listeners are notified with result 0. A
 * missing list adds nothing, but the notification still goes out.
 */
using System.Collections.Generic;
using System.Reflection;
using GameProtocol;
using GameProtocol.CS;
using Display;
using Battle2;
using Traps;
using UnityEngine;
using App.Smithy;

[Obfuscation(Exclude = true)]
public class GetMailNotifyProtocolHandler : ProtocolHandlerBase
{
    public GetMailNotifyProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_NEWMAIL_NOTIFY, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        GameProtocol.Zone_NewMail_Notify getMailNotify = msg.m_stMsgBody.m_stZone_NewMail_Notify;

        // The records are wrapped in one pass and added in a second pass. If any MailData
        // constructor throws, no mail from this notice has been added yet.
        List<MailData> newMails = new List<MailData>();
        if (getMailNotify.stNewMailList != null)
        {
            for (int i = 0; i < getMailNotify.stNewMailList.Count; i++)
            {
                MailData m = new MailData(getMailNotify.stNewMailList[i]);
                newMails.Add(m);
            }
        }
        for (int i = 0; i < newMails.Count; i++)
        {
            MailManager.AddMail(newMails[i]);
        }

        this.Notify(0, getMailNotify);
    }
}
