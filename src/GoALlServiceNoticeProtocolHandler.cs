/*
 * Turns each bulletin push into a LanternItem by copying type, role id, priority, loop time, start
 * and end time, content and trigger count, then queues it with LanternManager. It reads no result
 * code and sends no Notify.
 */
using System.Reflection;
using GameProtocol;
using GameProtocol.CS;
using Display;
using App.Smithy;
[Obfuscation(Exclude = true)]
public class GoALlServiceNoticeProtocolHandler : ProtocolHandlerBase
{
    public GoALlServiceNoticeProtocolHandler()
    { }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_BULLETIN_NOTIFY, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_Bulletin_Notify body = msg.m_stMsgBody.m_stZone_Bulletin_Notify;
        LanternItem notice = new LanternItem();
        notice.Type = body.iType;
        notice.RoleId = body.iRoleId;
        notice.PriorityLevel = body.iPriorityLevel;
        notice.LoopTime = body.iLoopTime;
        notice.EndTime = body.iEndTime;
        notice.StartTime = body.iStartTime;
        notice.Content = body.strContent;
        notice.TrigTimes = body.iTrigTimes;
        // Each push adds a fresh item, even if the same bulletin arrived before.
        LanternManager.Instance.Add(notice);
    }
}
