/*
 * Handles the server notice that a friend application was resolved. A zero result adds the
 * friend's role to the buddy list and caches their basic summary. Any other result shows the code
 * as a notice.
 */
using Display;
using GameProtocol;
using GameProtocol.CS;
using System.Reflection;
using App.Smithy;
using Battle2;

[Obfuscation(Exclude = true)]
public class AddBuddyNotifyProtocolHandler : ProtocolHandlerBase
{
    public AddBuddyNotifyProtocolHandler() : base()
    { }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_HANDLEAPPLYADDFRIEND_NOTIFY, this);
    }

    /// <summary>
    /// A null friend info is skipped without error; the summary is cached only when present.
    /// </summary>
    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_HandleApplyAddFriend_Notify notify = msg.m_stMsgBody.m_stZone_HandleApplyAddFriend_Notify;

        int iResult = notify.iResult;
        if (iResult == 0)
        {
            ONEFRIENDINFO info = notify.stFriendInfo;
            if (info != null)
            {
                // The friend is added before the summary check, so the buddy entry exists even
                // when stBasicSummary is null.
                BuddyManager.Instance.AddBuddy(info.iRoleId);

                if (info.stBasicSummary != null)
                {
                    PlayerSimpleInfoCache.Instance().StoreSummary(info.stBasicSummary);
                }
            }

            UnityMiddleWare.Log(Strings.EncodedStringCache.aWq());
        }
        else
        {
            // A non-zero result changes no buddy data and pops the raw code with an empty title.
            NoticeManager.Instance.PopNotice(string.Empty, iResult, ColorTag.Tone9, NoticeStyle.DefaultParam);
        }
    }
}
