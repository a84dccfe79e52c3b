/*
 * Handles the time-limited hero recruit response. On success the next free recruit time, the
 * recruit count, the player's rank and the player's points are written to TimeLimitHerosState. The
 * rank goes through the same SetMyOrder the ranking response uses, so the later response decides
 * the stored rank. Failures are logged and shown as a notice, and listeners receive the result
 * code and the response either way.
 */
using System;
using System.Reflection;
using GameProtocol;
using GameProtocol.CS;
using UnityEngine;
using App.Smithy;
using Display;

[Obfuscation(Exclude = true)]
public class TimeLimitHerosRecruitProtocolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(
        ProtocolMsgID.MSGID_ZONE_EXTRACTBESTHERO_RESPONSE,
            this
        );
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_ExtractBestHero_Response proto_response = msg.m_stMsgBody.m_stZone_ExtractBestHero_Response;
        if (proto_response.iResult == (int)ERROR_GROUPINTENSIVE.ERROR_SUCCESS)
        {
            TimeLimitHerosState.SetFreeRecruitTime( proto_response.iFreeExtractTime );
            TimeLimitHerosState.SetRecruitedCount( proto_response.iExtractCount );
            TimeLimitHerosState.SetMyOrder(proto_response.iRank);
            TimeLimitHerosState.SetMyPoints(proto_response.iScore);
        }
        else
        {            
            Debug.Log("<color=orange>TimeLimitHerosRecruit error id = </color>" + proto_response.iResult);
            NoticeManager.Instance.PopNotice(String.Empty, proto_response.iResult, ColorTag.Tone1, NoticeStyle.DefaultParam);
        }

        Notify(proto_response.iResult,proto_response);
    }
}
