/*
 * Two handlers update the player's growth-plan state: buying the plan sets the grow-activity flag,
 * and claiming a reward appends its id to the player's grow-plan list. On success both notify
 * listeners and refresh the GROW_PLAN red point. On failure they only log the error code, with no
 * notice and no Notify.
 */
using System.Reflection;

using GameProtocol;
using GameProtocol.CS;
using Display;
using Strings;
using App.Smithy;
using Traps;
using Battle2;
using PlayerData = Traps.PlayerData;

// 体验成长计划
[Obfuscation(Exclude = true)]
public class BuyGrowPlanProtocol : ProtocolHandlerBase
{
	public BuyGrowPlanProtocol() {}
	
	public override int RegisterHandler() {
		return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_BUYGEOWPALN_RESPONSE, this);
	}
	
	public override void OnRecvProtoMsg(ProtocolCSMsg msg) {
		Zone_BuyGrowPlan_Response body = msg.m_stMsgBody.m_stZone_BuyGrowPlan_Response;
		
		int result = body.iResult;
		
		if(result == (int)XErrorCode.SUCCESS)
		{
            PlayerData proxy = GameContext.GetInstance().GetPlayerData();
			proxy.SetGrowActivity(true) ;
			Notify((int)result, null);

            RedPointManager.RefreshNotice(RedPointManager.NoticeType.GROW_PLAN);
		}
		else
		{
			UnityMiddleWare.LogError(EncodedStringCache.GetString4987() + result);
		}
	}
}


[Obfuscation(Exclude = true)]
public class GetGrowPlanRewardProtocol : ProtocolHandlerBase
{
	public GetGrowPlanRewardProtocol() {}
	
	public override int RegisterHandler() {
		return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_GETGEOWPALNPART_RESPONSE, this);
	}
	
	public override void OnRecvProtoMsg(ProtocolCSMsg msg) {
		Zone_GetGrowPlanPart_Response body = msg.m_stMsgBody.m_stZone_GetGrowPlanPart_Response;

        // Success is tested against the literal 0 here, while Notify is given XErrorCode.SUCCESS
        // together with the reward id.
        if (body.iResult == 0)
        {
            // The claimed reward id is appended before listeners hear of it, so they see it in the
            // list.
            GameContext.GetInstance().GetPlayerData().GetActivityGrowPlanList().Add(body.iRewardId);
            Notify((int)XErrorCode.SUCCESS, body.iRewardId);

            RedPointManager.RefreshNotice(RedPointManager.NoticeType.GROW_PLAN);
        }
        else
        {
            UnityMiddleWare.LogError(EncodedStringCache.GetString4988() + body.iResult);
        }
	}
}
