/*
 * Handles the world boss rank notification. The whole message is handed to
 * WorldBossManager.ApplyRankNotify, and then Notify is called with code 0 and the message. No
 * result field is checked.
 */
using App.Smithy;
using Display;
using GameProtocol;
using GameProtocol.CS;
using System.Collections.Generic;

[System.Reflection.Obfuscation(Exclude = true)]
public class WorldBossRankChangeNotification : ProtocolHandlerBase
{
    #region Constructor

    public WorldBossRankChangeNotification()
    {

    }
    #endregion

    #region Method

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_RANK_WORLDBOSS_NOTIFY, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_WorldBossRank_Notify res = msg.m_stMsgBody.m_stZone_WorldBossRank_Notify;
        List<HurtRank> rankList = res.stHurtRank;
        int idx = (int)res.iHurtIdx;
        // The manager is updated before Notify, so the notified side runs after the rank data has
        // been applied.
        WorldBossManager.Instance().ApplyRankNotify(res);
        Notify(0, res);
    }

    #endregion
}
