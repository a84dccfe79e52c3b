/*
 * Handles the arena refresh-opponents response. On result zero the fight info list is loaded into
 * FightPlayerList and an active arena screen is told that the request succeeded. On failure an
 * error notice pops.
 */
#region

using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using App.Smithy;
using Display;
using GameProtocol;

#endregion

[Obfuscation(Exclude = true)]
public class PlayersAroundsMeInArenaProtocolHandler : ProtocolHandlerBase
{
    #region Public Methods

    public PlayersAroundsMeInArenaProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        {
            return
                HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_FRESHFIGHTLIST_RESPONSE, this);
        }
    }

    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        {
            var response = msg.m_stMsgBody.m_stZone_FreshFightList_Response;

            if (response.iResult == 0)
                DoWhenSuccess(response.stInfo);
            else
                DoWhenFailed(response.iResult);

            // Listeners always get result zero and no payload, even on failure.
            Notify(0, null);
        }
    }

    private void DoWhenSuccess(List<FightInfo> players)
    {
        // The list is loaded before the screen is told, so the screen reads the new opponents.
        FightPlayerList.LoadFightInfos(players);

        var screen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_ARENA);
        // Only an active arena screen is refreshed. The loaded list is kept either way.
        if (screen != null && screen.activeInHierarchy) screen.GetComponent<ArenaScreen>().DoWhenReqForPlayersAroundMeSuccess();
    }

    private void DoWhenFailed(int errorCode)
    {
        // On failure the stored list stays as it was and the arena screen is not told.
        NoticeManager.Instance.PopNotice(string.Empty, errorCode, ColorTag.Tone1, NoticeStyle.DefaultParam);
    }
    #endregion
}
