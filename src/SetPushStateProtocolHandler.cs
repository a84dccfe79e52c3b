/*
 * Handles the response to changing a push notification setting. The response carries only which
 * setting changed, not its new value, so on success the local state for that type is flipped.
 * Unknown types are logged as errors. Failures are logged and shown as a notice, and listeners
 * receive the result code in every case.
 */
using GameProtocol;
using GameProtocol.CS;
using System.Reflection;
using UnityEngine;
using App.Smithy;
using Display;

[Obfuscation(Exclude = true)]
public class SetPushStateProtocolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(
            ProtocolMsgID.MSGID_ZONE_CLOSEXINGE_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_CloseXinge_Response proto_response = msg.m_stMsgBody.m_stZone_CloseXinge_Response;
        if (proto_response.iResult == (int)ERROR_GROUPINTENSIVE.ERROR_SUCCESS)
        {
            XINGETYPE setType = (XINGETYPE)proto_response.iType;
            switch (setType)
            {
                case XINGETYPE.XINGE_ALLIANCE:
                    // Each case reads the current state and writes its inverse, so a duplicate
                    // response for one request would flip the setting back.
                    PushSettingsStore.SetPushState(PushType.GuildPush, !PushSettingsStore.IsPushOn(PushType.GuildPush));
                    break;
                case XINGETYPE.XINGE_CHALLENGE:
                    PushSettingsStore.SetPushState(PushType.ChallengePush, !PushSettingsStore.IsPushOn(PushType.ChallengePush));
                    break;
                case XINGETYPE.XINGE_DUNGEONS:
                    PushSettingsStore.SetPushState(PushType.MonsterLairPush, !PushSettingsStore.IsPushOn(PushType.MonsterLairPush));
                    break;
                default:
                    UnityMiddleWare.LogError("设置推送的类型 id = " + setType);
                    break;
            }
        }
        else
        {
            Debug.Log("<color=orange>SetPushState error id = </color>" + proto_response.iResult);
            NoticeManager.Instance.PopNotice(string.Empty, proto_response.iResult, ColorTag.Tone1, NoticeStyle.DefaultParam);
        }

        Notify(proto_response.iResult,proto_response);
    }
}
