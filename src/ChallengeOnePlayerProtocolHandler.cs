/*
 * Handles the response to a request to fight one other player. On result 0 it notifies listeners,
 * clears the list of fight candidates, stores the PvP cooldown value and starts a PvP defense
 * fight with the opponent's heroes, partners and formation. It also refreshes a stored formation
 * string. Any other result only pops a notice keyed by the error code, so listeners hear of
 * success only.
 */
using System.Collections.Generic;
using System.Reflection;
using GameProtocol;
using GameProtocol.CS;
using Display;
using A;
using Battle2;
using UnityEngine;
using Activities;
using App.Smithy;
using SmoothMoves;
using Traps;
using IntroBehaviours;
using Strings;

[Obfuscation(Exclude = true)]
public class ChallengeOnePlayerProtocolHandler : ProtocolHandlerBase
{
    public ChallengeOnePlayerProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_FIGHTSOMEONE_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_FightSomeOne_Response fightsomeoneResponse = msg.m_stMsgBody.m_stZone_FightSomeOne_Response;
        if (fightsomeoneResponse.iResult == 0)
        {
            DoWhenSuccess(fightsomeoneResponse);
        }
        else
        {
            DoWhenFailed(fightsomeoneResponse.iResult);
        }
    }

    private void DoWhenSuccess(Zone_FightSomeOne_Response res)
    {
        // Listeners run before the candidate list is cleared and the fight starts.
        this.Notify(res.iResult, res);

        // Loading an empty list clears the stored opponents.
        FightPlayerList.LoadFightInfos(new List<FightInfo>());
        ArenaState.SetDailyChallengeLimit(res.iPvpCD);

        List<HeroData> heroList = res.stHeroInfo;
        string targetPlayerName = res.strName;
        List<int> hantuList = res.iPartnerID;
        int talian = res.iTalian;
        GameContext.GetInstance().StartPvpDefense(targetPlayerName, talian, heroList, hantuList, res.HeroForm);
        // The formation string is overwritten only when a preference keyed by the role id already
        // exists; this code never creates that key.
        if (PlayerPrefs.HasKey(GameContext.GetInstance().GetPlayerData().GetRoleId().ToString()))
        {
            PlayerPrefs.SetString(GameContext.GetInstance().GetPlayerData().GetRoleId().ToString(), EncodedStringCache.GetFormationPrefString());
        }
    }
    /// <summary>
    /// errorCode is nonzero here, and the notice is chosen by that code.
    /// </summary>
    private void DoWhenFailed(int errorCode)
    {
        NoticeManager.Instance.PopNotice(string.Empty, errorCode, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
    }
}
