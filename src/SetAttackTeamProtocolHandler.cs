/*
 * Handles the response to saving an attack formation. On success the formation type is cast to
 * FIGHT_LIST_TYPE, and the chosen index is stored on the player for that type. On failure the code
 * is logged as an error, with no notice. Listeners receive the result code and the response either
 * way.
 */
using GameProtocol;
using GameProtocol.CS;
using System.Reflection;
using UnityEngine;
using Battle2;
using Display;

[Obfuscation(Exclude = true)]
public class SetAttackTeamProtocolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(
            ProtocolMsgID.MSGID_ZONE_SETATTACKFORM_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_SetAttackForm_Response proto_response = msg.m_stMsgBody.m_stZone_SetAttackForm_Response;
        int resultIsSucess = proto_response.iResult;
        if (resultIsSucess == (int)ERROR_GROUPINTENSIVE.ERROR_SUCCESS)
        {
            GameContext.GetInstance().GetPlayer().SetFightIndexList(
                (FIGHT_LIST_TYPE)proto_response.iAttachFormType, proto_response.iFormIndex);
        }
        else
        {
            UnityMiddleWare.LogError("保存阵型失败错误码 ：" + resultIsSucess + " 设置上阵队伍失败");
        }
        Notify(resultIsSucess, proto_response);
    }
}
