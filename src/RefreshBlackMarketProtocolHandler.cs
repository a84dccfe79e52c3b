/*
 * Handles the black market refresh response without changing any state. A non-success result is
 * logged and shown as a notice, and listeners receive the result code and the response in both
 * cases. Because a success applies nothing here, listeners must act on the result code themselves.
 */
using GameProtocol;
using GameProtocol.CS;
using System.Reflection;
using App.Smithy;
using Display;

[Obfuscation(Exclude = true)]
public class RefreshBlackMarketProtocolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(
            ProtocolMsgID.MSGID_ZONE_UPDATEBLACKMARKET_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_UpdateBlackMarket_Response proto_response = msg.m_stMsgBody.m_stZone_UpdateBlackMarket_Response;
        int resultIsSucess = proto_response.iResult;
        if (resultIsSucess != (int)ERROR_GROUPINTENSIVE.ERROR_SUCCESS)
        {
            UnityEngine.Debug.Log("error id = " + resultIsSucess);
            NoticeManager.Instance.PopNotice(string.Empty, resultIsSucess, ColorTag.Tone1, NoticeStyle.DefaultParam);
        }

        Notify(resultIsSucess, proto_response);
    }
}
