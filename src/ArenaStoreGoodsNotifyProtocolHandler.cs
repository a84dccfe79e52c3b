/*
 * Routes a PVP store info push by its store type to the state that owns that store. Arena goods go
 * to ArenaState, master bought counts to FightMasterState, and journey store infos with their
 * refresh count to HeroJourneyManager. Unknown types change nothing, and listeners are notified
 * with result 0 whichever case ran.
 */
using GameProtocol;
using GameProtocol.CS;
using System.Reflection;
using Activities;
using App.Smithy;
using Battle2;
using Display;

[Obfuscation(Exclude = true)]
public class ArenaStoreGoodsNotifyProtocolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(
            ProtocolMsgID.MSGID_ZONE_PVPSTOREINFO_NOTIFY, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {        
        Zone_PVPStoreInfo_Notify proto_response = msg.m_stMsgBody.m_stZone_PVPStoreInfo_Notify;
        enSTORESTYPE storType = (enSTORESTYPE)proto_response.iStoreType;
        switch (storType)
        {
            case enSTORESTYPE.ARENA:
                ArenaState.LoadGoodsInfos( proto_response.stStoreInfo.stInfo );
                break;
            case enSTORESTYPE.EXPEDITION:
               
                // The expedition case writes iFreshCount into the player's StarLevel, the same
                // field RefreshArenaStoreGoodsProtocolHandler sets from its refresh response.
                GameContext.GetInstance().GetPlayer().StarLevel = proto_response.iFreshCount;
                break;
            case enSTORESTYPE.MASTER:

                FightMasterState.LoadGoodsBoughtCounts(proto_response.stMaster.stStore);
                break;
            case enSTORESTYPE.ANABASIS:

                HeroJourneyManager.GetInstance().SetStoreInfos(proto_response.stAnabasis.stInfo, proto_response.iAnabasisFreshCount);
                break;
            default:
                break;
        }
        Notify(0,proto_response);
    }
}
