/*
 * Handles the two hero skill responses. Equipping a skill only logs its result code. An upgrade
 * logs the result with the old and new skill ids and, on success, swaps the hero's old skill for a
 * new entry. Neither handler calls Notify, so listeners hear nothing from these responses.
 */
using UnityEngine;
using System.Reflection;
using GameProtocol;
using GameProtocol.CS;
using GameConfig;
using Battle2;
using Display;
using Strings;
using Traps;

[Obfuscation(Exclude = true)]
public class HerosProtocolHandler : ProtocolHandlerBase
{
	public override int RegisterHandler()
	{
		return HandlerRegistry.GetInstance().AddHandler(
			ProtocolMsgID.MSGID_ZONE_EQUIPHEROSKILL_RESPONSE, this);
	}

	public override void OnRecvProtoMsg(ProtocolCSMsg msg)
	{        
		Zone_EquipHeroSkill_Response res = msg.m_stMsgBody.m_stZone_EquipHeroSkill_Response;

        int iResult = res.iResult;

        // This result is only logged; no state changes and listeners are not notified.
        UnityMiddleWare.Log(EncodedStringCache.GetEquipSkillLogText() + iResult);
	}
}
[Obfuscation(Exclude = true)]
public class HerosSkillUpgradeProtocolHandler : ProtocolHandlerBase
{
	public override int RegisterHandler()
	{
		return HandlerRegistry.GetInstance().AddHandler(
			ProtocolMsgID.MSGID_ZONE_UPGRADESKILL_RESPONSE, this);
	}

	public override void OnRecvProtoMsg(ProtocolCSMsg msg)
	{        
		Zone_UpgradeSkill_Response res = msg.m_stMsgBody.m_stZone_UpgradeSkill_Response;
		int iResult = res.iResult;
		// The log line is written before the result check, so failed upgrades are logged too. On
		// success the new SkillEntry takes the new id but keeps the old entry's unlock quality,
		// and it replaces the old skill under the old entry's own id.
		UnityMiddleWare.Log(EncodedStringCache.GetUpgradeSkillResultText() + iResult + EncodedStringCache.GetOldSkillIdText() + res.iOldSkillID + EncodedStringCache.GetNewSkillIdText() + res.iNewSkillID);
		//协议成功返回
		if(iResult==0)
		{
			//获取当前武将信息
			Hero heroProperty = GameContext.GetInstance().GetPlayerData().GetHeroInfo(res.iHeroIdx);
			//武将已学的技能
			SkillEntry oldskill = heroProperty.FindSkill(res.iOldSkillID);
			//新获技能
			SkillEntry  newSkill  = new SkillEntry(res.iNewSkillID,oldskill.UnlockQuality());
			//替换技能
			heroProperty.ReplaceSkill(oldskill.SkillId(),newSkill);		
		}
	}
}
