/*
 * Handles the arena store refresh response. On success the refresh count from the server is
 * written to the player's StarLevel field, the same field the store info push sets for the
 * expedition store. On failure the code is logged and shown as a notice. Listeners receive the
 * result code and the response either way.
 */
using GameProtocol;
using GameProtocol.CS;
using UnityEngine;
using System.Reflection;
using App.Smithy;
using Battle2;
using Display;

/// <summary>
/// 刷新竞技场物品
/// </summary>
[Obfuscation(Exclude = true)]
public class RefreshArenaStoreGoodsProtocolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(
            ProtocolMsgID.MSGID_ZONE_FRESHPVPSTORE_RESPONSE, this );
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_PVPStore_Fresh_Response proto_response = msg.m_stMsgBody.m_stZone_PVPStore_Fresh_Response;
        if (proto_response.iResult == (int)ERROR_GROUPINTENSIVE.ERROR_SUCCESS)
        {
            GameContext.GetInstance().GetPlayer().StarLevel = proto_response.iFreshCount;
        }
        else
        {

            Debug.Log("<color=orange>RefreshArenaStore error id = </color>" + proto_response.iResult);
            NoticeManager.Instance.PopNotice(string.Empty, proto_response.iResult, ColorTag.Tone1, NoticeStyle.DefaultParam);
        }

        Notify(proto_response.iResult,proto_response);
    }
}
