/*
 * Handles the full mail list response. Every received record is wrapped in a MailData, the whole
 * set replaces the mail manager's list, and then listeners are notified with the result code.
 */
using System.Collections.Generic;
using System.Reflection;
using GameProtocol;
using GameProtocol.CS;
using Display;
using Battle2;
using Traps;
using UnityEngine;
using Activities;
using App.Smithy;

[Obfuscation(Exclude = true)]
public class GetMailsProtocolHandler : ProtocolHandlerBase
{
    
    public GetMailsProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_FETCHMAILLIST_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        GameProtocol.Zone_FetchMailList_Response getMailsResponse = msg.m_stMsgBody.m_stZone_FetchMailList_Response;
        List<MailData> mails = new List<MailData>();
        if (getMailsResponse.stMailList != null)
        {
            for (int i = 0; i < getMailsResponse.stMailList.Count; i++)
            {
                MailData m = new MailData(getMailsResponse.stMailList[i]);
                mails.Add(m);
            }
        }
        // Runs whatever iResult is. A response with no list replaces the stored mails with an
        // empty list.
        MailManager.ReplaceAllMails(mails);

        this.Notify(getMailsResponse.iResult, getMailsResponse);
    }
}
