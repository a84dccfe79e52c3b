/*
 * Handles the add-hero notification, which the server sends from several sources. It builds a Hero
 * from the hero info, sets its attack and defense bonus rates, adds it to the player data and
 * notifies listeners. It then runs a step chosen by source type and refreshes the hero-bag red
 * point. Only the PVE source does extra work, handing the new hero to BeautyGiftManager; the
 * recruit and mall steps are empty.
 */
#region

using System.Reflection;
using App.Smithy;
using Battle2;
using Display;
using Traps;
using GameProtocol;

#endregion

////Warning Warning  该协议的重用率很高【不同的地方触发，服务器下发时传递的枚举类型不同】

[Obfuscation(Exclude = true)]
public class AddHeroNotifyProtocolHandler : ProtocolHandlerBase
{
    #region Public Methods

    public AddHeroNotifyProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        {
            return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_ADDHERO_NOTIFY, this);
        }
    }

    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        {
            var ntf = msg.m_stMsgBody.m_stZone_AddHero_Notify;

            var sourceType = (SourceType) ntf.enSourceType;
            var recievedHero = GetASoldier(ntf.stOneHeroInfo);

            // iBlood is scaled by 1/100, so 150 gives a rate of 1.5. Multiplying by 1.0f first
            // keeps the division from truncating as integer division would.
            recievedHero.SetAttackBonusRate(ntf.stOneHeroInfo.iBlood * 1.0f / 100);

            // iMineBlood is converted to float without scaling, so 150 gives 150.0.
            recievedHero.SetDefenseBonusRate(ntf.stOneHeroInfo.iMineBlood*1.0f);

            AddHeroToPlayer(recievedHero); // 这里只是更新增加了武将的数量，但如果其他类保存了当前数量，则此方法无效

            // 不同的情况下，有不同的操作
            Notify(0, ntf);
            // Listeners are notified before these source steps run, so they see the hero already
            // in player data before BeautyGiftManager gets its context. Any other source type gets
            // no extra step but still reaches the red point refresh.
            if (sourceType == SourceType.SOURCE_PVE) DoWhenAfterPve(recievedHero);
            else if (sourceType == SourceType.SOURCE_RECUIT) DoWhenRecruit(recievedHero);
            else if (sourceType == SourceType.SOURCE_MALL) DoWhenBuy(recievedHero);

            RedPointManager.RefreshNotice(RedPointManager.NoticeType.HERO_BAG);
        }
    }

    private void DoWhenAfterPve(Hero soldier)
    {
        BeautyGiftManager.GetInstance().SetProtocolContext(soldier);
    }

    private void DoWhenRecruit(Hero soldier)
    {
    }

    private void DoWhenBuy(Hero soldier)
    {
    }

    private void AddHeroToPlayer(Hero soldier)
    {
        GameContext.GetInstance().GetPlayerData().AddHero(soldier);
    }

    /// <summary>
    /// Builds a Hero tied to the current player data, casting the unsigned hero ID and star grade
    /// to int.
    /// </summary>
    private Hero GetASoldier(OneHeroInfo oneHeroInfo)
    {
        var heroIndex = oneHeroInfo.iHeroIndex;
        var heroID = (int) oneHeroInfo.uHeroID;
        var starGrade = (int) oneHeroInfo.uStarGrade;
        var skllInfoList = oneHeroInfo.stSkills;
        var foster = oneHeroInfo.iFosterLevel;
        var step = oneHeroInfo.iStep;

        return new Hero(heroIndex, heroID, skllInfoList, foster, step,starGrade,GameContext.GetInstance().GetPlayerData());
    }

    #endregion
}
