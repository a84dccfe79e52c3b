/*
 * Handles the hero recruit response. On result zero it copies the recruit counters and
 * free-recruit times from the response into player data and refreshes the drunkery red point. On
 * failure it only logs the code. In both cases listeners then get the result code and the hero
 * list.
 */
#region

using System.Reflection;
using App.Smithy;
using Battle2;
using Display;
using GameProtocol;

#endregion

[Obfuscation(Exclude = true)]
public class NewRecruitHeroProtocolHandler : ProtocolHandlerBase
{
    #region Public Methods

    public NewRecruitHeroProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        {
            return HandlerRegistry.GetInstance().AddHandler(
                ProtocolMsgID.MSGID_ZONE_EXTRACTHERO_RESPONSE, this);
        }
    }

    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        {
            var response = msg.m_stMsgBody.m_stZone_ExtractHero_Response;
            var result = response.iResult;

            if (result == 0) // 抽卡成功
            {
                // Every counter is overwritten with the server's value, not incremented.
                GameContext.GetInstance().GetPlayerData().SetMedalRecruitCount(response.iXZExtractCount);
                // The free times stored below come from iFreeMetalTime and iFreeDiamondTime, and
                // the used free count comes from iDailyFMExtTime.
                GameContext.GetInstance().GetPlayerData().SetDiamondRecruitCount(response.iZSExtractCount);
                GameContext.GetInstance().GetPlayerData().SetFreeRecruitTime(response.iFreeMetalTime);
                GameContext.GetInstance().GetPlayerData().SetUsedFreeRecruitCount(response.iDailyFMExtTime);
                GameContext.GetInstance().GetPlayerData().SetDiamondRecruitTime(response.iFreeDiamondTime);
                GameContext.GetInstance().GetPlayerData().SetScrollHeroCount(response.iScrollHeroCount);
                GameContext.GetInstance().GetPlayerData().SetTenScrollHeroCount(response.iTenScrollHeroCount);

                // The red point is refreshed only after all the counters are set, so its check
                // sees the new values.
                RedPointManager.RefreshNotice(RedPointManager.NoticeType.DRUNKERY);
            }
            else
            {
                // A failure pops no notice and leaves all stored counters as they were.
                UnityMiddleWare.Log("招募英雄结果码错误：" + result);
            }

            // Listeners get only the hero list, even when the result is a failure.
            Notify(result, response.iHeroList);
        }
    }

    #endregion
}
