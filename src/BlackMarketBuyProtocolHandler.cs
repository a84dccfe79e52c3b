/*
 * Handles the black market purchase response. On success the bought slot is marked in
 * BlackMarketState; otherwise the error code is logged and popped as a notice. Listeners get the
 * server result code, so they can tell success from failure.
 */
using GameProtocol;
using GameProtocol.CS;
using System.Reflection;
using Activities;
using App.Smithy;
using Display;

[Obfuscation(Exclude = true)]
public class BlackMarketBuyProtocolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(
            ProtocolMsgID.MSGID_ZONE_BUYBLACKMARKET_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_BuyBlackMarket_Response proto_response = msg.m_stMsgBody.m_stZone_BuyBlackMarket_Response;
        if (proto_response.iResult == (int)ERROR_GROUPINTENSIVE.ERROR_SUCCESS)
        {
            // Only the slot id comes back, so the goods list itself is not replaced here.
            BlackMarketState.MarkGoodsBought( proto_response.iSlotId );
            
        }
        else
        {            
            UnityEngine.Debug.Log("error id = " + proto_response.iResult);
            NoticeManager.Instance.PopNotice(string.Empty, proto_response.iResult, ColorTag.Tone1, NoticeStyle.DefaultParam);
        }

        Notify(proto_response.iResult,proto_response);
    }
}
