/*
 * Receives the reply for one qualifying opponent and stores that player's details in the shared
 * detail cache, the same cache the qualifying info handler fills, so later lookups by id can find
 * them.
 */
using Battle2;
using Display;
using GameProtocol;
using GameProtocol.CS;
using Traps;

/// <summary>
/// Caches one opponent's details when they are present. Listeners are not notified.
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
public class QualifyingGetEnemyDetailInfoProtocolHandler : ProtocolHandlerBase
{
    #region Constructor

    public QualifyingGetEnemyDetailInfoProtocolHandler()
    {
    }

    #endregion

    #region Method

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_FETCHQUALIFYINGPLY_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_FetchQualifyingPly_Response responMsg = msg.m_stMsgBody.m_stZone_FetchQualifyingPly_Response;

        // manager is fetched but not used further here.
        QualifyingData manager = GameContext.Instance().GetPlayerData().GetQualifyingData();
        // A null player entry is skipped and no result code is checked.
        if (null != responMsg.stPlyInfo)
        {
            PlayerDetailInfoCache.Instance().Store(responMsg.stPlyInfo, true);
        }
    }

    #endregion
}
