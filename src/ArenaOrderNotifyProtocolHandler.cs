/*
 * Handles the arena rank list push by storing its info for the top-three screen in ArenaData. It
 * then notifies listeners with result zero and the push itself.
 */
#region

using System.Reflection;
using App.Smithy;
using Display;
using GameProtocol;

#endregion

[Obfuscation(Exclude = true)]
public class ArenaOrderNotifyProtocolHandler : ProtocolHandlerBase
{
    #region Public Methods

    public ArenaOrderNotifyProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        {
            return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_PVPRANKLIST_NOTIFY, this);
        }
    }

    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        {
            var notify = msg.m_stMsgBody.m_stZone_PVPRankList_Notify;

            // Storing comes before the notify, so listeners read the updated data when they are
            // called.
            ArenaData.SetInfoAboutTop3Screen(notify.stInfo);
            Notify(0, notify);
        }
    }

    #endregion
}
