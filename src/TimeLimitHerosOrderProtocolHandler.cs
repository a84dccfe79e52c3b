/*
 * Handles the time-limited hero ranking response. On success the rank list, the player's own rank
 * and the total rank count are written to TimeLimitHerosState. On failure the code is logged and
 * shown as a notice. Listeners receive the result code and the response either way.
 */
using System;
using System.Reflection;
using GameProtocol;
using GameProtocol.CS;
using UnityEngine;
using App.Smithy;
using Display;

[Obfuscation(Exclude = true)]
public class TimeLimitHerosOrderProtocolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(
               ProtocolMsgID.MSGID_ZONE_BESTHERORANKLIST_RESPONSE,
               this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_BestHeroRankList_Response proto_response = msg.m_stMsgBody.m_stZone_BestHeroRankList_Response;
        if (proto_response.iResult == (int)ERROR_GROUPINTENSIVE.ERROR_SUCCESS)
        {
            TimeLimitHerosState.SetOrderPlayers( proto_response.stBestHeroInfo.stRankList );
            TimeLimitHerosState.SetMyOrder( proto_response.iSelfRank );
            TimeLimitHerosState.SetTotalOrderCount( proto_response.iMaxRank );
        }
        else
        {            
            Debug.Log("<color=orange>TimeLimitHerosRecruit error id = </color>" + proto_response.iResult);
            NoticeManager.Instance.PopNotice(String.Empty, proto_response.iResult, ColorTag.Tone1, NoticeStyle.DefaultParam);
        }

        Notify(proto_response.iResult,proto_response);
    }
}
