/*
 * Handles the reply to finishing a fight against a friend. A zero result has the fight screen's
 * top margin show drop info. Any other result does nothing: no notice, log or listener call.
 */
using Display;
using GameProtocol;
using IntroBehaviours;
using GameProtocol.CS;
using System.Reflection;

[Obfuscation(Exclude = true)]
public class PlayerBuddlyEndFightProtocolHandler : ProtocolHandlerBase
{
    public PlayerBuddlyEndFightProtocolHandler() : base()
    { }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_FINISHFIGHTFRIEND_RESPONSE, this);
    }

    /// <summary>
    /// On success the drop display is shown with null; failures are ignored.
    /// </summary>
    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_FinishFightFriend_Response rsp = msg.m_stMsgBody.m_stZone_FinishFightFriend_Response;
        int result = rsp.iResult;
        if(result == 0)
        {
            JourneyFight.GetTopMargin().ShowDropInfo(null);
        }
    }
}
