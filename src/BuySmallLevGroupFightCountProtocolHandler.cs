/*
 * Handles the response to buying more fights for a small level group. On success the group id, its
 * buy count and the bought crossing times are passed together to the player's PVE info. On failure
 * the code is logged and shown as a notice. The result code and the response go to listeners
 * either way.
 */
using GameProtocol;
using GameProtocol.CS;
using UnityEngine;
using System.Reflection;
using App.Smithy;
using Battle2;
using Display;

/// <summary>
/// 购买玩家小战斗次数
/// </summary>
[Obfuscation(Exclude = true)]
public class BuySmallLevGroupFightCountProtocolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(
            ProtocolMsgID.MSGID_ZONE_BUYCROSSTIMES_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_BuyCrossTimes_Response proto_response = msg.m_stMsgBody.m_stZone_BuyCrossTimes_Response;
        if (proto_response.iResult == (int)ERROR_GROUPINTENSIVE.ERROR_SUCCESS)
        {
            GameContext.GetInstance().GetPlayer().GetPveInfo().UpdateBoughtAndAddedFight(proto_response.iGrpId,proto_response.iBuyCount, proto_response.iBuyCrossTimes);
        }
        else
        {
            Debug.Log("<color=orange>BuySmallLevGroupFightCount error id = </color>" + proto_response.iResult);
            NoticeManager.Instance.PopNotice(string.Empty, proto_response.iResult, ColorTag.Tone1, NoticeStyle.DefaultParam);
        }
        Notify(proto_response.iResult,proto_response); 
         
    }
}
