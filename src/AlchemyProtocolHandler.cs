/*
 * Receives the refine-gold response after registering for its message id; on success it saves the
 * returned count on the local player's data, then notifies listeners with the response.
 */
using Display;
using GameProtocol;
using GameProtocol.CS;
using System.Reflection;
using Battle2;

[Obfuscation(Exclude = true)]
public class AlchemyProtocolHandler : ProtocolHandlerBase
{
    public AlchemyProtocolHandler() : base()
    { }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_REFINEGOLD_RESPONSE, this);
    }
    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        UnityMiddleWare.Log(Strings.EncodedStringCache.aWv());
        Zone_RefineGold_Response response = msg.m_stMsgBody.m_stZone_RefineGold_Response;
        // Any non-zero result only logs an error, so listeners get no Notify for failures.
        if(response.iResult == 0)
        {
            GameContext.GetInstance().GetSelfPlayerData().SetAlchemyCount(response.iRefineGoldTimes);
            Notify(response.iResult, response);
        }else{
            UnityMiddleWare.LogError(Strings.EncodedStringCache.aWW() + response.iResult);
        }
    }
}
