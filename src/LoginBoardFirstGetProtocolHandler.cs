/*
 * Handles the login board response. On success the whole board from the message is loaded into
 * LoginBoardManager; otherwise the code is logged and shown as a notice. Neither path notifies
 * listeners or calls the delegate, so LoginBoardManager is the only place the result lands.
 */
using GameProtocol;
using GameProtocol.CS;
using System.Reflection;
using UnityEngine;
using Activities;
using App.Smithy;
using Display;

[Obfuscation(Exclude = true)]
public class LoginBoardFirstGetProtocolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(
            ProtocolMsgID.MSGID_ZONE_LOGINBOARD_RESPONSE,
            this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_LoginBoard_Response proto_response = msg.m_stMsgBody.m_stZone_LoginBoard_Response;
        if (proto_response.iResult == (int)ERROR_GROUPINTENSIVE.ERROR_SUCCESS)
        {
            LoginBoardManager.Instance().LoadFromProto(proto_response.stBoard);
        }
        else
        {
            Debug.Log("PosterReward ret:" + proto_response.iResult);
            NoticeManager.Instance.PopNotice(string.Empty, proto_response.iResult, ColorTag.Tone1, NoticeStyle.DefaultParam);
        }
    }
}
