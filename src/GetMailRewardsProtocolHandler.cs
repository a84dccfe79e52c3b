/*
 * Handles the response to claiming mail attachments. On result 0 each listed mail id is removed
 * from both the mail list and the mail cache. A nonzero result pops a notice keyed by the code.
 * Listeners are then notified with the result either way, but nothing happens when the response
 * body is null.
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
public class GetMailRewardsProtocolHandler : ProtocolHandlerBase
{
    public GetMailRewardsProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_RECVATTACHMENTS_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        GameProtocol.Zone_RecvAttachments_Response getMailRewardsResponse =
            msg.m_stMsgBody.m_stZone_RecvAttachments_Response;
        // A null body skips everything, including Notify, so no listener hears of that response.
        if (getMailRewardsResponse != null)
        {
            if (getMailRewardsResponse.iResult == 0)
            {
                if (getMailRewardsResponse.iMailIds != null)
                {
                    List<int> getId = getMailRewardsResponse.iMailIds;
                    for (int i = 0; i < getId.Count; i++)
                    {
                        int id = getId[i];
                        MailManager.RemoveMail(id);
                        MailManager.RemoveCachedMail(id);
                    }
                }
            }
            // This is the complement of the success check above, so each response gets either the
            // removals or the notice, never both.
            if (getMailRewardsResponse.iResult != 0)
            {
                NoticeManager.Instance.PopNotice(string.Empty, getMailRewardsResponse.iResult, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
            }
            this.Notify(getMailRewardsResponse.iResult, getMailRewardsResponse);
        }
    }
}
