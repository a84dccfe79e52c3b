/*
 * Handles the world boss kill notification. The message body goes to WorldBossManager first, and
 * then Notify is called with code 0 and the strName string from the payload.
 */
using App.Smithy;
using Display;
using GameProtocol;
using GameProtocol.CS;

[System.Reflection.Obfuscation(Exclude = true)]
public class BossBeKilledNotification : ProtocolHandlerBase
{
    #region Constructor

    public BossBeKilledNotification()
    {

    }
    #endregion

    #region Method

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_KILL_WORLDBOSS_NOTIFY, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_KillWorldBoss_Notify res = msg.m_stMsgBody.m_stZone_KillWorldBoss_Notify;
        string name = res.strName;

        WorldBossManager.Instance().ApplyKillNotify(res);
        // Notify always gets code 0 here, because no result field of the notification is checked.
        Notify(0, name);
    }

    #endregion
}
