/*
 * Handles the master challenge start response. On success the challenge state is reset, then the
 * opponent's name, level, hero data, partner ids and hero form are taken from the response and
 * passed to GameContext.StartPvpChallenge. On failure only a notice is shown. Listeners receive
 * the server result code in both cases.
 */
using System.Collections.Generic;
using System.Reflection;
using GameProtocol;
using GameProtocol.CS;
using UnityEngine;
using Activities;
using App.Smithy;
using Battle2;
using Display;

[Obfuscation(Exclude = true)]
public class FightMasterChallengeProtocolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_MASTERSTARTFIGHT_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_MasterFightSomeOne_Response proto_response = msg.m_stMsgBody.m_stZone_MasterFightSomeOne_Response;
        if (proto_response.iResult == (int)ERROR_GROUPINTENSIVE.ERROR_SUCCESS)
        {
            // The refresh flag is cleared and the challenge list is emptied before the room
            // opens, so the list is fetched again after the fight.
            FightMasterState.NeedRefresh = false;
            FightMasterState.SetChallengePlayers(new List<FightInfo>());
            string masterName = proto_response.strName;
            // The opponent level passed on is read from stInfo.iTalian.
            int masterLevel = proto_response.stInfo.iTalian;
            List<HeroData> heroList = proto_response.stInfo.stHeroInfo;
            List<int> partners = proto_response.stInfo.iPartnerID;
            List<int> heroFrom = proto_response.stInfo.HeroForm;
            // The arguments follow the response's stInfo fields in this order: name, level,
            // heroes, partners, form.
            GameContext.GetInstance().StartPvpChallenge(masterName, masterLevel, heroList, partners, heroFrom);
        }
        else
        {
            NoticeManager.Instance.PopNotice(string.Empty, proto_response.iResult, ColorTag.Tone1, NoticeStyle.DefaultParam);
        }

        Notify(proto_response.iResult, proto_response);
    }
}
