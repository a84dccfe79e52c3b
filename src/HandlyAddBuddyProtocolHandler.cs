/*
 * Handles the reply to accepting or declining a friend application. Success removes the
 * application message and passes the role id to listeners. One specific result code gets a
 * localized notice of its own, and any other result shows and logs the code.
 */
using Display;
using GameProtocol;
using GameProtocol.CS;
using System.Reflection;
using App.Smithy;
using Battle2;


[Obfuscation(Exclude = true)]
public class HandlyAddBuddyProtocolHandler : ProtocolHandlerBase
{
    public HandlyAddBuddyProtocolHandler() : base()
    { }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_HANDLEADDFRIEND_RESPONSE, this);
    }

    /// <summary>
    /// The pending application is removed whether it was accepted or declined; a confirmation
    /// notice appears only when bAgree is true.
    /// </summary>
    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_HandleApplyAddFriend_Response response = msg.m_stMsgBody.m_stZone_HandleApplyAddFriend_Response;

        int iResult = response.iResult;
        if (iResult == 0)
        {
            int roleId = response.iRoleId;
            BuddyMessageManager.Instance.RemoveMessage(roleId, BuddyMessage.MessageType.BUDDY_APPLY);

            // Listeners are notified before the agree check, so they run for both accept and
            // decline.
            Notify(iResult, roleId);
            if (response.bAgree == true)
            {
                NoticeManager.Instance.PopNotice(Strings.EncodedStringCache.HC(), 13455, ColorTag.Tone9, NoticeStyle.DefaultParam);
            }

            UnityMiddleWare.Log(Strings.EncodedStringCache.aWl());
        }
        else if (iResult == 83890474)
        {
            // Only the exact code 83890474 reaches this branch. It shows a localized text and,
            // unlike the generic failure branch, logs nothing and leaves the application message
            // in place.
            NoticeManager.Instance.PopNotice(Strings.EncodedStringCache.HC(), LocalizedText2.GetTextById(202249), ColorTag.Tone9, NoticeStyle.DefaultParam);
        }
        else
        {
            NoticeManager.Instance.PopNotice(string.Empty, iResult, ColorTag.Tone9, NoticeStyle.DefaultParam);
            UnityMiddleWare.LogError(Strings.EncodedStringCache.aWM() + iResult);
        }
    }
}
