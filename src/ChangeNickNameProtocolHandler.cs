/*
 * Handles the nickname change response. On result 0 the player's stored nick becomes the name the
 * server returned. Listeners are then notified with the result code and the response.
 */
using System.Reflection;
using GameProtocol;
using GameProtocol.CS;
using Display;
using Battle2;
using Traps;
using UnityEngine;
using A;
using Activities;

[Obfuscation(Exclude = true)]
public class ChangeNickNameProtocolHandler : ProtocolHandlerBase
{
    public ChangeNickNameProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_CHANGENICKNAME_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        GameProtocol.Zone_ChangeNickName_Response changeNickName = msg.m_stMsgBody.m_stZone_ChangeNickName_Response;
        if (changeNickName.iResult == 0)
        {
            GameContext.GetInstance().GetPlayerData().SetNick(changeNickName.strName);
        }
        // Notify also runs on failure, so listeners must check the code.
        this.Notify(changeNickName.iResult, changeNickName);
    }
}
