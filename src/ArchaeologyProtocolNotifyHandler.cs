/*
 * Applies the archaeology info push from the server. The hero and equipment entries are stored
 * under their two archaeology types, the archaeology red point is refreshed, and the
 * protocolDelegate, if set, is called with result 0 and the message.
 */
using GameProtocol;
using GameProtocol.CS;
using System.Reflection;
using Activities;
using App.Smithy;
using Display;

[Obfuscation(Exclude = true)]
public class ArchaeologyProtocolNotifyHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(
             ProtocolMsgID.MSGID_ZONE_ARCHINFO_NOTIFY, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_ArchaeologyInfo_Notify proto_response = msg.m_stMsgBody.m_stZone_ArchaeologyInfo_Notify;
        // A null body skips only the two stores; the red point still refreshes and the delegate
        // then receives null.
        if (proto_response != null)
        {
            ArchaeologyManager.SetArchInfo(QM_ARCHAEOLOGY_TYPE.ARCHAEOLOGY_TYPE_HERO, proto_response.stHero);
            ArchaeologyManager.SetArchInfo(QM_ARCHAEOLOGY_TYPE.ARCHAEOLOGY_TYPE_EQUIP, proto_response.stEquip);
        }

        RedPointManager.RefreshNotice(RedPointManager.NoticeType.ARCHAEOLOGY);

        if (protocolDelegate != null)
        {
            protocolDelegate(0, proto_response);
        }
    }
}
