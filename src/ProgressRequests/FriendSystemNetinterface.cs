/*
 * Holds the senders for friend messages, the fight-value notice, and the name and head-image
 * changes. Each Send builds one message, fills a body from its arguments and sends it at
 * Level.High. The friend requests and the fight-value notice are built with CreateMsg from a
 * single id. The name and head-image changes use SendRequest with both request and response ids.
 * Only the add-friend sender checks local state first, against the buddy limit from config.
 */
using GameProtocol;
using GameProtocol.CS;
using App.Smithy;
using Battle2;
using Display;
namespace ProgressRequests
{
    public class ApplyAddFriendRequest : MessageSender
    {
        /// <summary>
        /// 添加对方为好友
        /// </summary>
        public static void Send(int roleID)
        {
            // 发送添加好友申请之前先判断玩家的好友数量，如果到达上限，不允许申请
            GameConfig.QMBuddyEnergyLimitConfig buddyConfig = QMConfigCenter.Instance.BuddyEnergyLimitConfigManager.GetBuddyEnergyLimitConfig();
            // The limit is read from config on each call. With a limit of 50 and 50 buddies, a
            // notice is shown and nothing is sent; at 49, the request goes out.
            if (BuddyManager.Instance.BuddyCount() >= buddyConfig.iMaxBuddyCount)
            {
                NoticeManager.Instance.PopNotice(StringUtility.Contact(UIMsgCommData.sysTitle), LocalizedText2.GetTextById(202247),
                  ColorTag.Tone9, NoticeStyle.DefaultParam);
                return;
            }
            // Built from the request id alone, with no response id, unlike the senders below that
            // use SendRequest.
            ProtocolCSMsg msg = CreateMsg(ProtocolMsgID.MSGID_ZONE_APPLYADDFRIEND_REQUEST);

            Zone_ApplyAddFriend_Request request = new Zone_ApplyAddFriend_Request();
            request.iRoleId = roleID;
            msg.m_stMsgBody.m_stZone_ApplyAddFriend_Request = request;

            SendMessage(msg, Level.High);
        }
    }

    public class HandleFriendApplyRequest : MessageSender
    {
        /// <summary>
        /// 同意或拒绝添加为好友
        /// </summary>
        public static void Send(int roleID, bool agree)
        {
            // The agree flag picks accept or refuse, so one request type carries both answers for
            // the given role.
            ProtocolCSMsg msg = CreateMsg(ProtocolMsgID.MSGID_ZONE_HANDLEADDFRIEND_REQUEST);
            Zone_HandleApplyAddFriend_Request request = new Zone_HandleApplyAddFriend_Request();
            request.bAgree = agree;
            request.iRoleId = roleID;
            msg.m_stMsgBody.m_stZone_HandleApplyAddFriend_Request = request;

            SendMessage(msg, Level.High);
        }
    }

    public class DeleteFriendRequest : MessageSender
    {
        /// <summary>
        /// 删除好友
        /// </summary>
        public static void Send(int roleID)
        {
            ProtocolCSMsg msg = CreateMsg(ProtocolMsgID.MSGID_ZONE_DELFRIEND_REQUEST);

            Zone_DelFriend_Request request = new Zone_DelFriend_Request();
            request.iRoleId = roleID;
            msg.m_stMsgBody.m_stZone_DelFriend_Request = request;

            SendMessage(msg, Level.High);
        }
    }

    public class SendEnergyRequest : MessageSender
    {
        /// <summary>
        /// 送能量
        /// </summary>
        public static void Send(int roleId)
        {
            // Sending, asking for and collecting energy share one shape: a single role id in the
            // body, each under its own message id.
            ProtocolCSMsg msg = CreateMsg(ProtocolMsgID.MSGID_ZONE_SENDENERGY_REQUEST);

            Zone_SendEnergy_Request request = new Zone_SendEnergy_Request();
            request.iRoleId = roleId;
            msg.m_stMsgBody.m_stZone_SendEnergy_Request = request;

            SendMessage(msg, Level.High);
        }
    }

    public class AskEnergyRequest : MessageSender
    {
        /// <summary>
        /// 请求能量
        /// </summary>
        public static void Send(int roleId)
        {
            ProtocolCSMsg msg = CreateMsg(ProtocolMsgID.MSGID_ZONE_ASKENERGY_REQUEST);

            Zone_AskEnergy_Request request = new Zone_AskEnergy_Request();
            request.iRoleId = roleId;
            msg.m_stMsgBody.m_stZone_AskEnergy_Request = request;

            SendMessage(msg, Level.High);
        }
    }

    public class GetFriendEnergyRequest : MessageSender
    {
        /// <summary>
        /// 收取能量
        /// </summary>
        public static void Send(int roleId)
        {
            ProtocolCSMsg msg = CreateMsg(ProtocolMsgID.MSGID_ZONE_GETFRIENDENERGY_REQUEST);

            Zone_GetFriendEnergy_Request request = new Zone_GetFriendEnergy_Request();
            request.iRoleId = roleId;
            msg.m_stMsgBody.m_stZone_GetFriendEnergy_Request = request;

            SendMessage(msg, Level.High);
        }
    }

    public class RecommendFriendsRequest : MessageSender
    {
        /// <summary>
        /// 获取推荐好友
        /// </summary>
        public static void Send()
        {
            ProtocolCSMsg msg = CreateMsg(ProtocolMsgID.MSGID_ZONE_RECOMMENDFRIENDS_REQUEST);

            // The body has no fields set, but it is still attached, so the message carries a
            // recommend-friends body.
            Zone_RecommendFriends_Request request = new Zone_RecommendFriends_Request();
            msg.m_stMsgBody.m_stZone_RecommendFriends_Request = request;

            SendMessage(msg, Level.High);
        }
    }

    public class FightValueNotifyRequest : MessageSender
    {
        /// <summary>
        /// 战力改变，改变好友列表中的战力
        /// </summary>
        public static void Send(int curFightValue, int maxFightValue, int defFightValue)
        {
            // A notify built with CreateMsg; it carries the three fight values passed in (current,
            // max and def) in one message.
            ProtocolCSMsg csMsg = CreateMsg(ProtocolMsgID.MSGID_ZONE_FIGHTVALUE_NOTIFY);
            Zone_FightValue_Notify notify = new Zone_FightValue_Notify();
            notify.iFightValue = curFightValue;

            notify.iMaxFightValue = maxFightValue;
            notify.iDefFightValue = defFightValue;
            csMsg.m_stMsgBody.m_stZone_FightValue_Notify = notify;

            SendMessage(csMsg, Level.High);
        }
    }
    
    public class ChangeNickNameRequest : MessageSender
    {
        public static void Send(string strName)
        {
            // Uses SendRequest with both request and response ids; the name string is placed in
            // the body as given.
            ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ZONE_CHANGENICKNAME_REQUEST, ProtocolMsgID.MSGID_ZONE_CHANGENICKNAME_RESPONSE);
            Zone_ChangeNickName_Request request = new Zone_ChangeNickName_Request();
            request.strName = strName;
            msg.m_stMsgBody.m_stZone_ChangeNickName_Request = request;

            SendMessage(msg, Level.High);
        }
    }

    public class ChangeHeadImgRequest : MessageSender
    {
        public static void Send(int iHeadImgId)
        {
            ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ZONE_CHANGEHEADIMG_REQUEST, ProtocolMsgID.MSGID_ZONE_CHANGEHEADIMG_RESPONSE);
            Zone_ChangeHeadImg_Request request = new Zone_ChangeHeadImg_Request();
            // The id is cast to uint for the field, so a negative input such as -1 becomes
            // 4294967295 instead of failing.
            request.iHeadImgId = (uint)iHeadImgId;
            msg.m_stMsgBody.m_stZone_ChangeHeadImg_Request = request;

            SendMessage(msg, Level.High);
        }
    }
}
