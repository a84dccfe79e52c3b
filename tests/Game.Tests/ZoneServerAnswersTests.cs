/*
 * Sends the program's requests over a live link to a stub zone server and waits until the
 * program's own handlers have changed game state. The constructor sets up a self player and config
 * tables for chat, store and props, then connects. Each test sends a request, then pumps the link
 * until a state check holds. Dispose closes the link after each test.
 */
using System;
using System.Linq;
using App.Smithy;
using Battle2;
using Display;
using Game.Requests;
using Game.Tests;
using GameConfig;
using GameProtocol;
using ProgressRequests;
using Xunit;
using ZoneRequests;

// The program's requests answered by the stub zone server, each answer read by the program's own handler.
[Collection("Network")]
public class ZoneServerAnswersTests : IDisposable
{
    private readonly ZoneServerLink m_link;

    public ZoneServerAnswersTests()
    {
        ScreensTests.SelfPlayer();
        ConfigTableFile.Load(dir =>
        {
            // Each of the three chat channels gets a history limit of 50, so the world line sent
            // below has a configured channel to be kept in.
            ConfigTableFile.Write(dir, "QMChatParamsConfig", new QMChatParamsConfig { iChannalType = (int)QMChatChannalType.WORLD, iChatHistoryLimit = 50 },
                new QMChatParamsConfig { iChannalType = (int)QMChatChannalType.PRIVATE, iChatHistoryLimit = 50 },
                new QMChatParamsConfig { iChannalType = (int)QMChatChannalType.SOCIETY, iChatHistoryLimit = 50 });
            ConfigTableFile.Write(dir, "QMProfileIconConfig", new QMProfileIconConfig { iIconID = 1 });
            // Goods 7501 gives 2 of prop 10001, and the prop row lets that item resolve when the
            // buy answer is read.
            ConfigTableFile.Write(dir, "QMStoreConfig", new QMStoreConfig { iGoodsID = 7501, iActualItemID = 10001, iActualItemAmount = 2, iPriceAreasCount = 48 });
            ConfigTableFile.Write(dir, "QMPropConfig", new QMPropConfig { iProp_id = 10001, iSource_count = 5 });
        });
        m_link = new ZoneServerLink();
        // Connected here so that every test's request has a live link before it is sent.
        m_link.Connect();
    }

    public void Dispose()
    {
        m_link.Dispose();
    }

    [Fact]
    public void SentChatLineComesBackIntoTheWorldChatList()
    {
        TalkMessageRequest.Send(QMChatChannalType.WORLD, "zone-answers-line");

        // The line counts as back only once a world-channel history entry carries exactly the sent
        // text.
        m_link.Pump(() => Activities.ChatHistory.GetMessagesByChannel(QMChatChannalType.WORLD).Any(m => m.Content == "zone-answers-line"));
    }

    [Fact]
    public void MallBuyAddsItsGoodsToThePlayersStoreRecords()
    {
        // No record for 7501 beforehand, so the later check can only pass through the buy answer's
        // handler.
        Assert.False(GameContext.GetInstance().GetPlayerData().GetStoreInfos().ContainsKey(7501));

        MallBuyItemRequest.Send(7501, 3);

        m_link.Pump(() => GameContext.GetInstance().GetPlayerData().GetStoreInfos().ContainsKey(7501));
    }

    // Two mails arrive (the server's new-mail notify); reading one marks it read, claiming all takes both away.
    [Fact]
    public void ReadMailIsMarkedReadAndClaimAllTakesTheClaimedMails()
    {
        HandlerRegistry.GetInstance().DispatchMessage(LoopbackZone.Message(ProtocolMsgID.MSGID_ZONE_NEWMAIL_NOTIFY, b =>
        {
            b.m_stZone_NewMail_Notify = new Zone_NewMail_Notify();
            foreach (int id in new[] { 7601, 7602 })
            {
                OneMail mail = new OneMail { iMailId = id, strSenderName = "s", stMailAttachment = new GameProtocol.MailAttachment() };
                mail.stMailAttachment.stAttachments.Add(new OneAttachment { iDropType = (int)enResourceType.EN_RESOURCE_COINS, iDropNum = 5 });
                b.m_stZone_NewMail_Notify.stNewMailList.Add(mail);
            }
        }, true));
        // Casting to the nullable type makes SingleOrDefault give null for a missing id instead of
        // a default struct, which the claim-all check relies on.
        Func<int, MailData?> mail = id => MailManager.GetAllMails().Where(m => m.MailId() == id).Cast<MailData?>().SingleOrDefault();
        Assert.False(mail(7601).Value.IsRead());

        ReadMailRequest.Send(7601);
        m_link.Pump(() => mail(7601).Value.IsRead());
        Assert.False(mail(7602).Value.IsRead());

        // Both mails carry 5 coins, so both ids are in the claim list.
        RecvAttachmentsRequest.Send(MailManager.GetMailsWithAttachments().ConvertAll(m => m.MailId()));
        m_link.Pump(() => mail(7601) == null && mail(7602) == null);
    }

    // The kill answer of a level's wave is read with its (empty) rewards; the fight value notify gets no answer, so
    // nothing comes back that no handler takes. The read mail answer after them shows that all before it was handled.
    [Fact]
    public void KillAnswerAndAFightValueNotifyRaiseNoError()
    {
        // Counted before sending, so the final check shows the kill answer added no rewards.
        int rewards = GameContext.GetInstance().LevelRewards().Count;
        bool answered = false;
        ProtocolHandlerBase.ProtocolDelegate listener = (result, param) => answered = true;
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.MSGID_ZONE_READMAIL_RESPONSE, listener);
        string log = PlatformTests.CaptureLog(() =>
        {
            FightValueNotifyRequest.Send(100, 200, 50);
            KillMonstersRequest.SendKillMonsters(1, 1, null);
            ReadMailRequest.Send(0);
            m_link.Pump(() => answered);
        });
        // Removed so the flag's callback does not fire in a later test.
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.MSGID_ZONE_READMAIL_RESPONSE, listener);
        Assert.True(m_link.Server.WasAsked(ProtocolMsgID.MSGID_ZONE_FIGHTVALUE_NOTIFY));
        Assert.True(m_link.Server.WasAsked(ProtocolMsgID.MSGID_ZONE_PVEKILLMONSTER_REQUEST));
        // A dispatch-failure line in the captured log would mean some answer reached no handler.
        Assert.Empty(log.Split('\n').Where(line => line.Contains(Strings.EncodedStringCache.DispatchFailedLog())));
        Assert.Equal(rewards, GameContext.GetInstance().LevelRewards().Count);
    }
}
