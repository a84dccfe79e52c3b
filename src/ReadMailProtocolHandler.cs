/*
 * Handles the read-mail response. A nonzero result is logged as an error, the returned mail is
 * marked read by its id when present, and listeners are always notified with the result code.
 */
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
public class ReadMailProtocolHandler : ProtocolHandlerBase
{
    public ReadMailProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_READMAIL_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        GameProtocol.Zone_ReadMail_Response readMailResponse = msg.m_stMsgBody.m_stZone_ReadMail_Response;
        if (readMailResponse.iResult != 0)
        {
            UnityMiddleWare.LogError("读取邮件失败。错误码：" + readMailResponse.iResult);
        }

        // This depends only on stOneMail being present, not on iResult, so a failed response that
        // carries a mail still marks it read.
        if (readMailResponse.stOneMail != null)
        {
            MailManager.MarkMailRead(readMailResponse.stOneMail.iMailId);
        }

        this.Notify(readMailResponse.iResult, readMailResponse);
    }
}
