/*
 * Handles the chat message response. On result 0, with the info block present, the nested talk
 * entries are added to chat history. Listeners are notified only when a delegate is set. The
 * reward notice step then runs on every response.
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

[Obfuscation(Exclude = true)]
public class ChatMsgNotifyProtocolHandler : ProtocolHandlerBase
{
    public ChatMsgNotifyProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_TALKMSG_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        GameProtocol.Zone_TalkMsg_Response agencyChat = msg.m_stMsgBody.m_stZone_TalkMsg_Response;
        if (agencyChat.iResult == 0 && agencyChat.stInfo != null)
        {
            ChatHistory.AddTalkInfos(agencyChat.stInfo.stInfo);
        }
        // Unlike the other handlers here, this one checks protocolDelegate before it calls Notify.
        if(protocolDelegate != null)
        {
            this.Notify(agencyChat.iResult, agencyChat);
        }
        // Runs after the history update, whatever the result.
        ChatHistory.ShowTalkRewardNotice();
    }
}
