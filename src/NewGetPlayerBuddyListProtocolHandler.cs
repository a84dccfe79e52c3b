/*
 * Fills the buddy list from the friend-list reply: each non-null summary adds its role as a friend
 * and is cached for display. The result code is never read, so entries are applied whatever it
 * holds.
 */
using Display;
using GameProtocol;
using GameProtocol.CS;
using System.Reflection;
using Battle2;

[Obfuscation(Exclude = true)]
public class NewGetPlayerBuddyListProtocolHandler : ProtocolHandlerBase
{
    public NewGetPlayerBuddyListProtocolHandler() : base()
    { }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_FRIENDLIST_RESPONSE, this);
    }

    /// <summary>
    /// Every non-null entry is added as a friend and its summary is cached; a null list does
    /// nothing.
    /// </summary>
    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_FriendList_Response rsp = msg.m_stMsgBody.m_stZone_FriendList_Response;
        if (rsp.stBasicPlyInfo != null)
        {
            for (int i = 0; i < rsp.stBasicPlyInfo.Count; i++)
            {
                BasicPlayerSummary ply = rsp.stBasicPlyInfo[i];
                if (ply != null)
                {
                    // The role id is cast to int for the buddy list, while the full summary is
                    // cached unchanged.
                    BuddyManager.Instance.AddBuddy((int)ply.iRoleId);
                    PlayerSimpleInfoCache.Instance().StoreSummary(ply);
                }
            }
        }
    }
}
