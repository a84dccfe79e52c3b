/*
 * Handles the tailor material refresh response. It shows a notice for a nonzero result and then
 * notifies listeners in every case. No local tailor data is updated here.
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
public class RefreshTailorStuffProtocolHandler : ProtocolHandlerBase
{
    public RefreshTailorStuffProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_REFRESHTAILORMATRIAL_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        GameProtocol.Zone_RefreshTailorMatrial_Response refreshStuffResponse = msg.m_stMsgBody.m_stZone_RefreshTailorMatrial_Response;
        if (refreshStuffResponse.iResult != 0)
        {
            NoticeManager.Instance.PopNotice(string.Empty, refreshStuffResponse.iResult, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
        }
        // Runs after the notice, so the notice pops before any listener runs.
        this.Notify(refreshStuffResponse.iResult, refreshStuffResponse);
    }
}
