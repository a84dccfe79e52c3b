/*
 * Adds one new combat record pushed by the server to the buddy manager. The notify carries no
 * result code, and a missing record is skipped without any notice or listener call.
 */
using Display;
using GameProtocol;
using GameProtocol.CS;
using System.Reflection;
using Battle2;

[Obfuscation(Exclude = true)]
public class PlayerBuddlyFightResultNotifyProtocolHandler : ProtocolHandlerBase
{
    public PlayerBuddlyFightResultNotifyProtocolHandler() : base()
    { }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_NEWCOMBATRECORD_NOTIFY, this);
    }

    /// <summary>
    /// A record is added only when present.
    /// </summary>
    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_NewCombatRecord_Notify notify = msg.m_stMsgBody.m_stZone_NewCombatRecord_Notify;

        if (notify.stRecord != null)
        {
            BuddyManager.Instance.AddFightRecord(notify.stRecord);
        }
    }
}
