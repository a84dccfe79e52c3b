/*
 * Handles server responses for hero training, step-up, star-up and inheritance. Each handler
 * registers one response ID with HandlerRegistry. On a zero result it finds the hero through the
 * player data and writes the new level, stage or star into it. On a non-zero result the first
 * three pop a notice carrying the error code and log a cached prefix followed by that code. They
 * differ in notification: training notifies only on success, step-up and star-up notify whatever
 * the result, and inheritance never notifies.
 */
using UnityEngine;

using GameProtocol;
using GameProtocol.CS;

using GameConfig;
using App.Smithy;
using Battle2;
using Display;
using Strings;
using Traps;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class HeroTrainProtocolHandler : ProtocolHandlerBase
{
	/// <summary>
	/// The value from AddHandler is returned unchanged, so the caller sees whatever the registry
	/// reports for this ID.
	/// </summary>
	public override int RegisterHandler()
	{
		return HandlerRegistry.GetInstance().AddHandler(
			ProtocolMsgID.MSGID_ZONE_FOSTERHERO_RESPONSE, this );
	}

	public override void OnRecvProtoMsg (ProtocolCSMsg msg)
	{
		Zone_FosterHero_Response res = msg.m_stMsgBody.m_stZone_FosterHero_Response;
		
		// Zero is success; any other value is an error code that is shown in a notice and logged
		// rather than applied to the hero.
		int iResult = res.result;
		
		//成功的返回进行界面操作
		if (iResult == 0)
		{
			//得到武将的位置
			int heroIndex = res.iHeroIndex;
			//培养武将的引用
			Hero adVanceHeroProperty = GameContext.GetInstance().GetPlayerData().GetHeroInfo(heroIndex);

			// A missing hero is ignored, but listeners are still notified of success.
			if (adVanceHeroProperty != null)
			{
				//武将等级
				adVanceHeroProperty.UpdateTrainLevel(res.FosterLv);
			}	
			Notify(iResult, null);
		}
        else
        {
           
            // Here the error code goes straight to PopNotice instead of MessageBox, and listeners
            // are not notified.
            NoticeManager.Instance.PopNotice(string.Empty ,iResult, ColorTag.Tone9, NoticeStyle.DefaultParam);
            // The code is appended as text after the cached prefix, so a result of 7 logs the
            // prefix followed by 7.
            UnityMiddleWare.LogError(EncodedStringCache.GetFosterErrorText()+iResult);
        }
	}
}
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class HeroDegreeElevationProtocolHandler : ProtocolHandlerBase
{
	public override int RegisterHandler()
	{
		return HandlerRegistry.GetInstance().AddHandler(
			ProtocolMsgID.MSGID_ZONE_STEPHERO_RESPONSE, this );
	}
	
	public override void OnRecvProtoMsg (ProtocolCSMsg msg)
	{
		Zone_StepUpHero_Response res = msg.m_stMsgBody.m_stZone_StepUpHero_Response;
		
		int iResult = res.result;
		
		//成功的返回进行界面操作
		if (iResult == 0)
		{
			//进阶武将ID
			int heroId = res.Heroid;
			//进阶武将的引用
			Hero adVanceHeroProperty = GameContext.GetInstance().GetPlayerData().GetHeroInfo(heroId);

			// A hero that cannot be found is skipped, yet the Notify below still runs with the
			// zero result.
			if (adVanceHeroProperty != null)
			{
				//武将进阶等级
				adVanceHeroProperty.UpdateDegreeStage(res.StepLv);
			}	
		}
        else
        {
            
            NoticeManager.Instance.PopNotice(string.Empty ,iResult, ColorTag.Tone9, NoticeStyle.DefaultParam);
            // This failure is logged with its own cached prefix, separate from the training one,
            // so the two failures can be told apart in the log.
            UnityMiddleWare.LogError(EncodedStringCache.GetStepUpErrorText()+iResult);
           
        }

        // Unlike the train handler, listeners are notified on both success and failure so the UI
        // can recover either way.
        this.Notify(iResult, null);
		
	}
}
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class HeroStarLevelProtocolHandler : ProtocolHandlerBase
{
	public override int RegisterHandler()
	{
		return HandlerRegistry.GetInstance().AddHandler(
			ProtocolMsgID.MSGID_ZONE_STARUPHERO_RESPONSE, this );
	}
	
	public override void OnRecvProtoMsg (ProtocolCSMsg msg)
	{
		Zone_StarUpHero_Response res = msg.m_stMsgBody.m_stZone_StarUpHero_Response;
		
		int iResult = res.result;

		//成功的返回进行界面操作
		if (iResult == 0)
		{
			//武将IDx
			int heroIndex = res.iHeroIndex;
			//星级武将的引用
			Hero starHeroProperty = GameContext.GetInstance().GetPlayerData().GetHeroInfo(heroIndex);
			
			// Only the star value is written; training level and degree stage are left as they
			// are.
			if (starHeroProperty != null)
			{
				//武将星级
				starHeroProperty.UpdateStar(res.iStar);
			}	
		}
        else
        {
           
            NoticeManager.Instance.PopNotice(string.Empty ,iResult, ColorTag.Tone9, NoticeStyle.DefaultParam);
            UnityMiddleWare.LogError(EncodedStringCache.GetStarUpErrorText()+iResult);

        }
        // Notified whatever the result, the same as step-up.
        this.Notify(iResult, null);
	}
}
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class HeroInheritProtocolHandler : ProtocolHandlerBase
{
	public override int RegisterHandler()
	{
		return HandlerRegistry.GetInstance().AddHandler(
			ProtocolMsgID.MSGID_ZONE_SMRITIHERO_RESPONSE, this );
	}
	
	/// <summary>
	/// Inheritance resets the source hero to training level 1 and degree stage 0, then gives the
	/// destination the levels sent in DesHeroInfo. Because the source is written first, if both ids
	/// name the same hero the destination values are what remain.
	/// </summary>
	public override void OnRecvProtoMsg (ProtocolCSMsg msg)
	{
		Zone_SmritiHero_Response res = msg.m_stMsgBody.m_stZone_SmritiHero_Response;

		// Both heroes are looked up by the ids in the response, and the inheritance notice pops
		// only after both have been updated.
		int iResult = res.result;
		
		//成功的返回进行界面操作
		if (iResult == 0)
		{
			//源武将ID
			int iSourceHeroid = res.iSourceHeroid;
			//武将的引用
			Hero sourceHeroInfo = GameContext.GetInstance().GetPlayerData().GetHeroInfo(iSourceHeroid);
			
			//置1
			sourceHeroInfo.UpdateTrainLevel(1);
			//将进阶等级置0
			sourceHeroInfo.UpdateDegreeStage(0);
			
			//获取目标武将信息
			GameProtocol.SmritiHeroInfo stDesHeroInfo = res.DesHeroInfo;
			
			//武将ID
			int iDesHeroid = stDesHeroInfo.Heroid;
			//武将的引用
			Hero desHeroInfo = GameContext.GetInstance().GetPlayerData().GetHeroInfo(iDesHeroid);

			//继承获取新武将等级
			desHeroInfo.UpdateTrainLevel(stDesHeroInfo.HeroFosterLv);
			//继承获取新武将升阶等级
			desHeroInfo.UpdateDegreeStage(stDesHeroInfo.HeroStepLv);
			
			// Failures are ignored silently and listeners are never notified.
			NoticeManager.Instance.PopNotice(EncodedStringCache.GetInheritNoticeTitle(), EncodedStringCache.GetInheritNoticeText(),
			                                           ColorTag.Tone8, NoticeStyle.DefaultParam );
		}

	}
}
