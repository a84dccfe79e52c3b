/*
 * Handles the recommended-friends response: on success it filters the returned role list, loads it
 * into the rank-board role id cache under key 0, then notifies listeners with no payload; on
 * failure it pops a notice for the result code and logs it.
 */
using System.Collections.Generic;
using Display;
using GameProtocol;
using GameProtocol.CS;
using System.Reflection;
using App.Smithy;

[Obfuscation(Exclude = true)]
public class CommendBuddyProtocolHandler : ProtocolHandlerBase
{
    public CommendBuddyProtocolHandler() : base()
    { }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_RECOMMENDFRIENDS_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_RecommendFriends_Response response = msg.m_stMsgBody.m_stZone_RecommendFriends_Response;

        int iResult = response.iResult;
        if(iResult == 0)
        {
            List<BasicPlayerSummary> list = new List<BasicPlayerSummary>();
            list.AddRange(response.stRoleList);

            // Stepping i back after Remove rechecks the element that shifted into slot i; for ids
            // [5, 0, 0, 7] both zeros go, leaving [5, 7].
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].iRoleId <= 0)
                {
                    list.Remove(list[i]);
                    i--;
                }
            }

            if (list.Count > 0)
            {
                RankBoards.RoleIdCache.Load(0, list);
            }

            Notify(iResult, null);

            UnityMiddleWare.Log(Strings.EncodedStringCache.aWp());
        }
        else
        {
            NoticeManager.Instance.PopNotice(string.Empty, iResult, ColorTag.Tone9, NoticeStyle.DefaultParam);
            UnityMiddleWare.LogError(Strings.EncodedStringCache.aWP() + iResult);
        }
    }
}
