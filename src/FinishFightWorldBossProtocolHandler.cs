/*
 * Handles the finish-world-boss-fight response. On result 0 it applies the response to
 * WorldBossManager. If the loaded Unity scene is PVPScene, it also shows the end screen with the
 * response's iHurt value and drop list. Notify then gets the result code and response in all
 * cases.
 */
using App.Smithy;
using Display;
using GameProtocol;
using GameProtocol.CS;
using IntroBehaviours;
using UnityEngine;

[System.Reflection.Obfuscation(Exclude = true)]
public class FinishFightWorldBossProtocolHandler : ProtocolHandlerBase
{
    #region Constructor

    public FinishFightWorldBossProtocolHandler()
    {

    }
    #endregion

    #region Method

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_FIN_WORLDBOSS_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_FinWorldBoss_Response responMsg = msg.m_stMsgBody.m_stZone_FinWorldBoss_Response;
        int ret = responMsg.iResult;
        if (ret == 0)
        {
            int totalHit = responMsg.iHurt;
            int curBlood = responMsg.iBossCurBlood;
            int nextCD = responMsg.iCD;
            DropInfoList rewardList = responMsg.stDropList;

            WorldBossManager.Instance().ApplyFinishResponse(responMsg);
            // Application.loadedLevelName is the name of the last loaded scene. Outside PVPScene
            // the boss data is still stored, but no end screen is shown.
            if (Application.loadedLevelName.Equals("PVPScene"))
            {
                WorldBossMode.GetTopMargin().ShowWorldBossEndScreen(totalHit, rewardList);
            }
        }

        Notify(ret, responMsg);
    }

    #endregion
}
