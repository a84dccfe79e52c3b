/*
 * Handles the refreshed list of players who can be targeted in snatch fights. The received list
 * goes to SnatchState and each entry's guild name is written to the debug log. A nonzero result is
 * logged and shown as a notice, and then listeners are notified with the result.
 */
using System.Reflection;
using GameProtocol;
using GameProtocol.CS;
using Display;
using Battle2;
using UnityEngine;
using A;
using Activities;
using App.Smithy;

[Obfuscation(Exclude = true)]
public class RefreshSnatchChallengersProtocolHandler : ProtocolHandlerBase
{
    public RefreshSnatchChallengersProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_FRESHWREST_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        GameProtocol.Zone_FreshWrestList_Response freshWrestListRes = msg.m_stMsgBody.m_stZone_FreshWrestList_Response;
        // Stored before the result is checked, so a failed response still replaces the stored
        // opponents with whatever list it carries.
        SnatchState.OppositePlayers(freshWrestListRes.stList);
        for (int i = 0; i < freshWrestListRes.stList.Count; i++)
        {
            Debug.Log("军团名称： " + freshWrestListRes.stList[i].strGuildName);
        }
        if (freshWrestListRes.iResult != 0)
        {
            UnityMiddleWare.LogError("刷新掠夺可挑战玩家列表错误。错误码：" + freshWrestListRes.iResult);
            NoticeManager.Instance.PopNotice(string.Empty, freshWrestListRes.iResult, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
        }
        this.Notify(freshWrestListRes.iResult, freshWrestListRes);
    }
}
