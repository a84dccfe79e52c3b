/*
 * Handles the basic-player query response: success caches the summary and notifies listeners with
 * it, while failure notifies with a null payload and then shows a notice and logs the code.
 */
using Display;
using GameProtocol;
using GameProtocol.CS;
using System.Reflection;
using App.Smithy;
using Battle2;

[Obfuscation(Exclude=true)]
public class GetPlayerSimpleInfoProtocolHandler : ProtocolHandlerBase
{
    public GetPlayerSimpleInfoProtocolHandler() : base()
    { }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_QUERYBASICPLAYERBYID_RESPONSE,this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_QueryBasicPlayerById_Response response = msg.m_stMsgBody.m_stZone_QueryBasicPlayerById_Response;

        int iResult = response.iResult;
        if(iResult == 0)
        {
            BasicPlayerSummary summary = response.stBasicPlyInfo;
            PlayerSimpleInfoCache.Instance().StoreSummary(summary);

            Notify(iResult, summary);
        }
        else
        {
            // Listeners hear failures too, with a null payload, so they must check the result code
            // before touching the payload.
            Notify(iResult, null);

            NoticeManager.Instance.PopNotice(string.Empty,iResult, ColorTag.Tone9, NoticeStyle.DefaultParam);
            UnityMiddleWare.LogError(Strings.EncodedStringCache.aWj() + iResult);
        }
    }
}
