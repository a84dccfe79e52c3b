/*
 * Handles the server's reply to this client's own friend application. Success records the target
 * as an application already sent and confirms with a localized notice. Any non-zero result is both
 * shown as a notice and logged with its code.
 */
using Display;
using GameProtocol;
using GameProtocol.CS;
using System.Reflection;
using App.Smithy;
using Battle2;

[Obfuscation(Exclude = true)]
public class ApplyAddBuddyProtocolHandler : ProtocolHandlerBase
{
    public ApplyAddBuddyProtocolHandler() : base()
    { }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_APPLYADDFRIEND_RESPONSE, this);
    }

    /// <summary>
    /// On success the target is recorded as an outgoing application so the UI can mark it, and a
    /// localized confirmation is shown.
    /// </summary>
    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_ApplyAddFriend_Response response = msg.m_stMsgBody.m_stZone_ApplyAddFriend_Response;

        int iResult = response.iResult;
        if (iResult == 0)
        {
            // The role stored as applied comes from the response body, not from any locally kept
            // request.
            int roleId = response.iRoleId;
            BuddyManager.Instance.AddApplySent(roleId);
            NoticeManager.Instance.PopNotice(Strings.EncodedStringCache.HC(), LocalizedText2.GetTextById(202248), ColorTag.Tone9, NoticeStyle.DefaultParam);

            UnityMiddleWare.Log(Strings.EncodedStringCache.aWk());
        }
        else
        {
            // On failure nothing is recorded, so the target is not marked as applied.
            NoticeManager.Instance.PopNotice(string.Empty, iResult, ColorTag.Tone9, NoticeStyle.DefaultParam);
            UnityMiddleWare.LogError(Strings.EncodedStringCache.aWL() + iResult);
        }
    }
}
