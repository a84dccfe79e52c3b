/*
 * Handles the response to setting the little buddy slots. On result zero the index list from the
 * response's slot replaces the player's friend soldiers, and listeners are notified with no
 * payload.
 */
#region

using System.Reflection;
using Battle2;
using Display;
using GameProtocol;

#endregion

[Obfuscation(Exclude = true)]
public class HeroFriendsProtocolHandler : ProtocolHandlerBase
{
    #region Public Methods

    public HeroFriendsProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        {
            return
                HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_SETLITTLEBUDDY_RESPONSE, this);
        }
    }

    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        {
            var response = msg.m_stMsgBody.m_stZone_SetLittleBuddy_Response;
            var result = response.iresult;

            if (result == 0) // 请求发送成功
            {
                var indexList = response.stLittleBuddySlot.stLittleBuddyIndex;
                GameContext.GetInstance().GetPlayerData().SetFriendSoldiers(indexList);
                // Listeners are notified only on success. A failure is only logged.
                Notify(result, null);
            }
            else
            {
                // A failure shows no notice and leaves the stored friend soldiers unchanged.
                UnityMiddleWare.Log("设置小伙伴结果码错误：" + result);
            }
        }
    }

    #endregion
}
