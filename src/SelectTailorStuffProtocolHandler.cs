/*
 * Applies the reply to picking a tailoring material. On a zero result the score, the used
 * blueprint slot, the pick count and the player's tailoring experience are set from the server's
 * values; otherwise a notice shows the code. Listeners are notified afterwards either way.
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

/// <summary>
/// Applies the outcome of picking one tailoring material.
/// </summary>
[Obfuscation(Exclude = true)]
public class SelectTailorStuffProtocolHandler : ProtocolHandlerBase
{
    public SelectTailorStuffProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_GETTAILORMATRIAL_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_GetTailorMatrial_Response getTailorMatrialResponse = msg.m_stMsgBody.m_stZone_GetTailorMatrial_Response;
        if (getTailorMatrialResponse.iResult == 0)
        {
            // The score is taken from the reply, not from local arithmetic.
            TailorData.SetScore(getTailorMatrialResponse.iScore);
            // A negative index means no blueprint slot was used, so none is marked.
            if (getTailorMatrialResponse.iBPMatrialIndex >= 0)
            {
                TailorData.MarkDrawingUsed(getTailorMatrialResponse.iBPMatrialIndex);
            }
            TailorData.SetUsedTailorCount(getTailorMatrialResponse.iGetMatrialTimes);
            // Tailoring experience lives on the player data, not on TailorData, so it is set
            // through GameContext.
            GameContext.GetInstance().GetPlayerData().SetTailorExperience(getTailorMatrialResponse.iTailorExp);
        }
        else
        {
            NoticeManager.Instance.PopNotice(string.Empty, getTailorMatrialResponse.iResult, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
        }
        this.Notify(getTailorMatrialResponse.iResult, getTailorMatrialResponse);
    }
}
