/*
 * Handles the new handbook notification by adding the notified hero ID and equipment ID to the
 * player's handbook. Each ID is checked on its own, so a single notification can add either one or
 * both.
 */
#region

using System.Reflection;
using Battle2;
using Display;
using GameProtocol;

#endregion

[Obfuscation(Exclude = true)]
public class GetIllustrationNotifyProtocolhandler : ProtocolHandlerBase
{
    #region Public Methods

    public GetIllustrationNotifyProtocolhandler()
    {
    }

    public override int RegisterHandler()
    {
        {
            return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_NEWHANDBOOK_NOTIFY, this);
        }
    }

    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        {
            var notify = msg.m_stMsgBody.m_stZone_NewHandBook_Notify;
            var illustrationManager = GameContext.GetInstance().GetPlayerData();

            // An ID of 0 means no hero is included, so nothing is added.
            if (notify.iHeroId != 0)
            {
                int heroId = notify.iHeroId;
                illustrationManager.AddHandBookHero(heroId);
            }

            // The same rule applies here: an equipment ID of 0 adds nothing.
            if (notify.iEquipId != 0)
            {
                int equipId = notify.iEquipId;

                illustrationManager.AddHandBookEquip(equipId);
            }
        }
    }

    #endregion
}
