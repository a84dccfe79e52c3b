/*
 * Handles the qualifying battle record reply. A result of 0 hands the record list to the arena
 * record manager, and any other code is shown to the player as a notice keyed by that code.
 * Listeners are then notified with the result and no payload.
 */
using System.Reflection;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class QualifyingBattleRecordHandler : Display.ProtocolHandlerBase
{
    public QualifyingBattleRecordHandler()
    { }
    public override int RegisterHandler()
    {
        return Display.HandlerRegistry.GetInstance().AddHandler(GameProtocol.ProtocolMsgID.MSGID_ZONE_FETCHQUALIFYINGRECORD_RESPONSE, this);
    }
    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        GameProtocol.Zone_QualifyingCombatRecord_Response info = msg.m_stMsgBody.m_stZone_QualifyingCombatRecord_Response;
        if (info.iResult == 0)
        {
            //显示战报
            Battle2.ArenaRecordManager.SetRecords(info.stRecordList);
        }
        else
        {
            NoticeManager.Instance.PopNotice(string.Empty, info.iResult, Display.ColorTag.Tone1, App.Smithy.NoticeStyle.DefaultParam);
        }
        //抛出事件
        Notify(info.iResult, null);
    }
}
