/*
 * Acts on the fetch-friend reply only on its error path. A zero result takes no action. Any other
 * result pops the code as a notice and logs it.
 */
using Display;
using GameProtocol;
using GameProtocol.CS;
using System.Reflection;
using App.Smithy;

[Obfuscation(Exclude = true)]
public class GetPlayerBuddyListProtocolHandler : ProtocolHandlerBase
{
    public GetPlayerBuddyListProtocolHandler() : base()
    { }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_FETCHFRIEND_RESPONSE, this);
    }

    /// <summary>
    /// A successful response changes nothing here; only an error shows a notice and is logged.
    /// </summary>
    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        // The variable is named notify but holds a response, and only its iResult is read, so no
        // friend data from it reaches local state.
        Zone_FetchFriendInfo_Response notify = msg.m_stMsgBody.m_stZone_FetchFriendInfo_Response;

        int iResult = notify.iResult;
        if (iResult == 0)
        {
        }
        else
        {
            NoticeManager.Instance.PopNotice(string.Empty, iResult, ColorTag.Tone9, NoticeStyle.DefaultParam);
            UnityMiddleWare.LogError(Strings.EncodedStringCache.aWs() + iResult);
        }
    }
}
