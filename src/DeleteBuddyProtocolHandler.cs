/*
 * Handles the server's reply to this client's request to remove a friend. A zero result removes
 * the role from the buddy list and notifies listeners. Any other result shows and logs the code
 * and leaves the list unchanged.
 */
using Display;
using GameProtocol;
using GameProtocol.CS;
using System.Reflection;
using App.Smithy;
using Battle2;

[Obfuscation(Exclude = true)]
public class DeleteBuddyProtocolHandler : ProtocolHandlerBase
{
    public DeleteBuddyProtocolHandler() : base()
    { }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_DELFRIEND_RESPONSE, this);
    }

    /// <summary>
    /// Removes the friend locally only after the server confirms; listeners get null rather than
    /// the role id.
    /// </summary>
    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_DelFriend_Response response = msg.m_stMsgBody.m_stZone_DelFriend_Response;

        int iResult = response.iResult;
        if (iResult == 0)
        {
            int roleId = response.iRoleId;
            // Unlike the delete notify handler, only the buddy entry is removed here; this role's
            // buddy messages are not cleared.
            BuddyManager.Instance.RemoveBuddy(roleId);

            Notify(iResult, null);

            UnityMiddleWare.Log(Strings.EncodedStringCache.aWm());
        }
        else
        {
            NoticeManager.Instance.PopNotice(string.Empty, iResult, ColorTag.Tone9, NoticeStyle.DefaultParam);
            UnityMiddleWare.LogError(Strings.EncodedStringCache.aWN() + iResult);
        }
    }
}
