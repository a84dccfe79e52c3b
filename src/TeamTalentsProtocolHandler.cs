/*
 * Handles the server's reply to a talent activation. On a zero result it stores the returned
 * talent id as the player's team talent index and calls Notify.
 */
using UnityEngine;

using GameProtocol;
using GameProtocol.CS;
using Battle2;
using Display;
using Strings;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class TeamTalentsProtocolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(
            ProtocolMsgID.MSGID_TALENT_ACTIVE_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_ActiveTalent_Response res = msg.m_stMsgBody.m_stZone_ActiveTalent_Response;

        int iResult = res.iResult;

        if( iResult == 0) 
        {
            int talentId = res.iTalentId;

            GameContext.GetInstance().GetPlayerData().SetTeamTalentIndex(talentId);

            Notify(iResult, null);
        }
        else
        {
            // A nonzero result is only logged with the code appended; Notify is not called and the
            // player sees no message.
            UnityMiddleWare.LogError(EncodedStringCache.GetActiveTalentErrorText()+ iResult);
        }
    }
}
