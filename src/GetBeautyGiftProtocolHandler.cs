/*
 * Handles the extra award notification by adding its drop list to BeautyGiftManager and queuing
 * the PVE drop screen with that list.
 */
#region

using System.Reflection;
using App.Smithy;
using Battle2;
using Display;
using GameProtocol;

#endregion

[Obfuscation(Exclude = true)]
public class GetBeautyGiftProtocolHandler : ProtocolHandlerBase
{
    #region Public Methods

    public GetBeautyGiftProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        {
            return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_EXTRAAWARD_NOTIFY, this);
        }
    }

    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        {
            var dropInfo = msg.m_stMsgBody.m_stZone_ExtraAward_Notify.stDropList;

            BeautyGiftManager.GetInstance().AddDrops(dropInfo);

            // The screen is queued only when no PVE drop page exists yet. Repeated notifications
            // still add their drops to the manager, but they do not stack extra pages.
            if (!PageManager.GetInstance().HasPage(SCREEN_TYPE.SCREEN_PVE_DROP))
                PageManager.GetInstance().EnqueuePage(SCREEN_TYPE.SCREEN_PVE_DROP, dropInfo);
        }
    }

    #endregion
}
