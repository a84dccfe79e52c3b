/*
 * Handles the test mail response. Result 0 pops a fixed success text, and any other result pops a
 * notice keyed by the code. Listeners are notified with the result in both cases.
 */
using System.Reflection;
using GameProtocol;
using GameProtocol.CS;
using Display;
using A;
using Battle2;
using Traps;
using UnityEngine;
using Activities;
using App.Smithy;

[Obfuscation(Exclude = true)]
public class TestMailProtocolHandler : ProtocolHandlerBase
{
    public TestMailProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_MAIL_TESTMAIL_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        GameProtocol.Zone_TestMail_Response testMailResponse = msg.m_stMsgBody.m_stZone_TestMail_Response;
        if (testMailResponse.iResult == 0)
        {
            NoticeManager.Instance.PopNotice(string.Empty, "发送订单成功，订单发放需要一些时间，稍后可查看邮件。", ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
        }
        else
        {
            NoticeManager.Instance.PopNotice(string.Empty, testMailResponse.iResult, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
        }
        // Runs after the notice on both paths.
        this.Notify(testMailResponse.iResult, testMailResponse);
    }
}
