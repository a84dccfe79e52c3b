/*
 * Handles the snatch fight start response. On result 0 it clears the stored opponent list and
 * starts a snatch fight against the named player, using the heroes, partners, value and formation
 * in stInfo. Otherwise it only logs the code. Listeners are notified in both cases, after the
 * fight start call.
 */
using System.Collections.Generic;
using System.Reflection;
using GameProtocol;
using GameProtocol.CS;
using Display;
using Battle2;
using UnityEngine;
using App.Smithy;

[Obfuscation(Exclude = true)]
public class SnatchProtocolHandler : ProtocolHandlerBase
{
    public SnatchProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_WRESTTREASURE_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        GameProtocol.Zone_WrestTreasure_Response retRes = msg.m_stMsgBody.m_stZone_WrestTreasure_Response;
        if (retRes.iResult == 0)
        {
            // The opponent list becomes empty before the fight starts.
            SnatchState.OppositePlayers(new List<FightInfo>());
            List<HeroData> heroList = retRes.stInfo.stHeroInfo;
            string targetPlayerName = retRes.strName;
            List<int> hantuList = retRes.stInfo.iPartnerID;
            int talian = retRes.stInfo.iTalian;
            GameContext.GetInstance().StartSnatchFight(targetPlayerName, talian, heroList, hantuList, retRes.stInfo.HeroForm);
        }
        else
        {
            UnityMiddleWare.Log("掠夺战结果返回错误。错误码：" + retRes.iResult);
        }
        this.Notify(retRes.iResult, retRes);
    }
}
