using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Battle2;
using Display;
using GameProtocol;
using GameProtocol.CS;
using GameRequests;
using ProtoBuf;
using Xunit;
using ZoneRequests;

// Requests and protocol handlers: what each request puts on the wire, read back by a
// loopback listener of the test's own, and what the registered handlers do with the server's answers.
[Collection("Network")]
public class RequestHandlerTests : IDisposable
{
    private readonly LoopbackZone m_zone;
    private readonly TcpConnectionManager m_net = TcpConnectionManager.GetInstance();
    private readonly HandlerRegistry m_registry = HandlerRegistry.GetInstance();

    public RequestHandlerTests()
    {
        Assert.Equal(0, m_registry.RegisterAllHandlers());
        m_zone = new LoopbackZone(Level.Low, Level.High);
    }

    public void Dispose()
    {
        m_zone.Dispose();
    }

    // Whether a handler holds msg_id: the registry logs the id it finds no handler for when a listener is added to it.
    private bool Handled(ProtocolMsgID msg_id)
    {
        ProtocolHandlerBase.ProtocolDelegate listener = (result, param) => { };
        return PlatformTests.CaptureLog(() =>
        {
            m_registry.AddProtocolCallback(msg_id, listener);
            m_registry.RemoveProtocolCallback(msg_id, listener);
        }).Length == 0;
    }

    // The answer id the program waits for after sending request_id (TcpConnectionManager.RecordMsgTime).
    private IDictionary Records()
    {
        return (IDictionary)typeof(TcpConnectionManager).GetField("m_msg_time_records", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(m_net);
    }

    private ProtocolMsgID? AwaitedAnswer(ProtocolMsgID request_id)
    {
        IDictionary records = Records();
        if (!records.Contains(request_id))
        {
            return null;
        }
        object record = records[request_id];
        return (ProtocolMsgID)record.GetType().GetField("respone_id").GetValue(record);
    }

    // Reads the next frame the client wrote: 2-byte length, 20-byte signature, protobuf body.
    private ProtocolCSMsg NextSent(int timeout_ms = 2000)
    {
        DateTime end = DateTime.Now.AddMilliseconds(timeout_ms);
        while (DateTime.Now < end)
        {
            foreach (NetworkStream stream in m_zone.Streams)
            {
                if (stream.DataAvailable)
                {
                    byte[] head = ReadFull(stream, 2);
                    int length = (ushort)IPAddress.NetworkToHostOrder(BitConverter.ToInt16(head, 0));
                    byte[] rest = ReadFull(stream, length - 2);
                    return Serializer.Deserialize<ProtocolCSMsg>(new MemoryStream(rest, 20, rest.Length - 20));
                }
            }
            Thread.Sleep(5);
        }
        return null;
    }

    private static byte[] ReadFull(Stream stream, int count)
    {
        byte[] buffer = new byte[count];
        for (int read = 0; read < count; )
        {
            read += stream.Read(buffer, read, count - read);
        }
        return buffer;
    }

    private static ProtocolCSMsg Answer(ProtocolMsgID id, Action<CSMsgBody> fill)
    {
        return LoopbackZone.Message(id, fill, true);
    }

    private List<int> Dispatch(ProtocolCSMsg msg)
    {
        List<int> results = new List<int>();
        ProtocolHandlerBase.ProtocolDelegate listener = (result, param) => results.Add(result);
        m_registry.AddProtocolCallback(msg.m_stMsgHead.m_uiMsgID, listener);
        m_registry.DispatchMessage(msg);
        m_registry.RemoveProtocolCallback(msg.m_stMsgHead.m_uiMsgID, listener);
        return results;
    }

    [Fact]
    public void EveryHandlerClassIsCreatedAndHoldsItsOwnMessageId()
    {
        int handler_classes = typeof(ProtocolHandlerBase).Assembly.GetTypes()
            .Count(t => t.IsSubclassOf(typeof(ProtocolHandlerBase)) && !t.IsAbstract);
        // RegisterAllHandlers stops with an error when two handlers claim one id, so each class
        // holds exactly one id.
        Assert.Equal(267, handler_classes);
        Assert.Equal(handler_classes, Enumerable.Range(0, ushort.MaxValue + 1).Count(id => Handled((ProtocolMsgID)id)));
    }

    // Senders nothing in the program calls; no handler or screen takes their answers either.
    private static readonly string[] s_uncalled_senders = { "ExtractSoulRequest", "ExchangeSoulRequest", "EquipDecomposeRequest", "SoundChatRequest", "EmptyZoneRequest" };

    [Fact]
    public void EveryRequestSendsADefinedIdAndItsAnswerHasAHandler()
    {
        string[] request_namespaces = { "ZoneRequests", "Game.Requests", "GameRequests", "ProgressRequests" };
        List<MethodInfo> senders = typeof(MessageSender).Assembly.GetTypes()
            .Where(t => t.IsSubclassOf(typeof(MessageSender)) && request_namespaces.Contains(t.Namespace))
            .SelectMany(t => t.GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly))
            .Where(m => m.Name.StartsWith("Send") && m.ReturnType == typeof(void)).ToList();
        List<string> faults = new List<string>();
        int sent = 0;
        foreach (MethodInfo sender in senders)
        {
            Records().Clear();
            try
            {
                sender.Invoke(null, sender.GetParameters().Select(p => SampleArgument(p.ParameterType)).ToArray());
            }
            catch (TargetInvocationException)
            {
                // Needs game state the test does not build (config tables, a logged-in player).
            }
            ProtocolCSMsg msg = NextSent(200);
            if (msg == null)
            {
                continue;
            }
            while (NextSent(50) != null)
            {
                // a sender that writes more than one message: the first one is checked
            }
            sent++;
            ProtocolMsgID id = msg.m_stMsgHead.m_uiMsgID;
            ProtocolMsgID? answer = AwaitedAnswer(id);
            if (!Enum.IsDefined(typeof(ProtocolMsgID), id))
            {
                faults.Add(sender.DeclaringType.Name + "." + sender.Name + " sends undefined id " + (int)id);
            }
            else if (answer != null && !Handled(answer.Value) && !s_uncalled_senders.Contains(sender.DeclaringType.Name))
            {
                faults.Add(sender.DeclaringType.Name + "." + sender.Name + " awaits " + answer + " that no handler holds");
            }
        }
        Assert.Empty(faults);
        Assert.True(sent * 2 >= senders.Count, sent + " of " + senders.Count + " senders put a message on the wire");
    }

    private static object SampleArgument(Type type)
    {
        if (type == typeof(string)) return "7";
        if (type.IsPrimitive && type != typeof(bool)) return Convert.ChangeType(7, type);
        if (type.IsValueType || type.GetConstructor(Type.EmptyTypes) != null) return Activator.CreateInstance(type);
        return null;
    }

    [Fact]
    public void RequestsCarryTheirArgumentsFieldByField()
    {
        ApplyGuildRequest.Send(4321);
        ProtocolCSMsg apply = NextSent();
        Assert.Equal(ProtocolMsgID.MSGID_ZONE_GUILD_APPLY_REQUEST, apply.m_stMsgHead.m_uiMsgID);
        Assert.Equal(4321, apply.m_stMsgBody.m_stZone_ApplyGuild_Request.iGuildId);
        Assert.Equal(ProtocolMsgID.MSGID_ZONE_GUILD_APPLY_RESPONSE, AwaitedAnswer(ProtocolMsgID.MSGID_ZONE_GUILD_APPLY_REQUEST));

        StartQualifyingFightSender.Send(12, 345);
        ProtocolCSMsg start = NextSent();
        Assert.Equal(ProtocolMsgID.MSGID_ZONE_STARTQUALIFYINGFIGHT_REQUEST, start.m_stMsgHead.m_uiMsgID);
        Assert.Equal(12, start.m_stMsgBody.m_stZone_StartQualifyingFight_Request.iWorldId);
        Assert.Equal(345, start.m_stMsgBody.m_stZone_StartQualifyingFight_Request.iRoleID);

        // The awaited answer is the response id, not the request's own id.
        FetchQualifyingPlySender.Send(12, 345);
        ProtocolCSMsg fetch = NextSent();
        Assert.Equal(345, fetch.m_stMsgBody.m_stZone_FetchQualifyingPly_Request.iRoleId);
        Assert.Equal(ProtocolMsgID.MSGID_ZONE_FETCHQUALIFYINGPLY_RESPONSE, AwaitedAnswer(ProtocolMsgID.MSGID_ZONE_FETCHQUALIFYINGPLY_REQUEST));

        // The bare arena store refresh request, whose answer the store handler takes: it sets the
        // store's refresh count.
        FreshPvpStoreRequest.Send();
        Assert.Equal(ProtocolMsgID.MSGID_ZONE_FRESHPVPSTORE_REQUEST, NextSent().m_stMsgHead.m_uiMsgID);
        ScreensTests.SelfPlayer();
        Dispatch(Answer(ProtocolMsgID.MSGID_ZONE_FRESHPVPSTORE_RESPONSE, b => b.m_stZone_PVPStore_Fresh_Response = new Zone_PVPStore_Fresh_Response { iFreshCount = 6 }));
        Assert.Equal(6, GameContext.Instance().GetPlayerData().StarLevel);
    }

    [Fact]
    public void MailAnswersMarkReadAndDelete()
    {
        OneMail mail = new OneMail { iMailId = 900, strSenderName = "s", stMailAttachment = new MailAttachment() };
        App.Smithy.MailManager.AddMail(new App.Smithy.MailData(mail));

        // A failed read is only logged: the mail in the reply is still marked read and listeners get the code.
        Assert.Equal(new List<int> { 5 }, Dispatch(Answer(ProtocolMsgID.MSGID_ZONE_READMAIL_RESPONSE, b =>
            b.m_stZone_ReadMail_Response = new Zone_ReadMail_Response { iResult = 5, stOneMail = mail })));
        Assert.True(App.Smithy.MailManager.GetAllMails().Single(m => m.MailId() == 900).IsRead());

        Dispatch(Answer(ProtocolMsgID.MSGID_ZONE_DELETEMAIL_NOTIFY, b =>
        {
            b.m_stZone_DeleteMail_Notify = new Zone_DeleteMail_Notify();
            b.m_stZone_DeleteMail_Notify.stMailList.Add(900);
        }));
        Assert.DoesNotContain(App.Smithy.MailManager.GetAllMails(), m => m.MailId() == 900);
    }

    // BuddyManager reads its daily refresh time ("05:00:00") from the reset time and schedule tables,
    // loaded here over the shipped tables. The schedule's load reads its fields out of declaration
    // order, so that row is laid out by hand.
    private static void LoadBuddyRefreshConfig()
    {
        byte[] row = new byte[4 + 128 + 12 + 4 * 128];
        BitConverter.GetBytes(31).CopyTo(row, 0);
        BitConverter.GetBytes(1).CopyTo(row, 140);
        System.Text.Encoding.ASCII.GetBytes("05:00:00").CopyTo(row, 144);
        Game.Tests.ConfigTableFile.Load(dir =>
        {
            Game.Tests.ConfigTableFile.Write(dir, "QMModuleResetTimeConfig", new GameConfig.QMModuleResetTimeConfig
                { iIFunctionID = 31, iIFuncType = (int)GameConfig.QMTrigFuncType.QMTrigFuncType_CommonScene_FriendRefresh });
            Game.Tests.ConfigTableFile.Write(dir, "QMScheduleConfig", row);
        });
    }

    [Fact]
    public void BuddyNotifiesAddAndDeleteTheBuddy()
    {
        LoadBuddyRefreshConfig();
        Dispatch(Answer(ProtocolMsgID.MSGID_ZONE_HANDLEAPPLYADDFRIEND_NOTIFY, b =>
            b.m_stZone_HandleApplyAddFriend_Notify = new Zone_HandleApplyAddFriend_Notify { stFriendInfo = new ONEFRIENDINFO { iRoleId = 77 } }));
        Assert.True(BuddyManager.Instance.IsBuddy(77));

        Assert.Equal(new List<int> { 0 }, Dispatch(Answer(ProtocolMsgID.MSGID_ZONE_DELFRIEND_NOTIFY, b =>
            b.m_stZone_DelFriend_Notify = new Zone_DelFriend_Notify { iRoleId = 77 })));
        Assert.False(BuddyManager.Instance.IsBuddy(77));
    }

    [Fact]
    public void SoldItemIsReportedOnlyOnSuccess()
    {
        Assert.Equal(new List<int> { 0 }, Dispatch(Answer(ProtocolMsgID.MSGID_ZONE_SELLUSERITEM_RESPONSE, b =>
            b.m_stZone_SellUserItem_Response = new Zone_SellUserItem_Response())));
        // The error branch logs and tells no listener.
        Assert.Empty(Dispatch(Answer(ProtocolMsgID.MSGID_ZONE_SELLUSERITEM_RESPONSE, b =>
            b.m_stZone_SellUserItem_Response = new Zone_SellUserItem_Response { iResult = 3 })));
    }

    [Fact]
    public void ResourceStoreAndArenaAnswersUpdateThePlayer()
    {
        ScreensTests.SelfPlayer();
        Traps.PlayerData player = GameContext.Instance().GetPlayerData();
        int coins = (int)GameConfig.enResourceType.EN_RESOURCE_COINS;
        // Listeners get the resource type as the code; the amount is set outright.
        Assert.Equal(new List<int> { coins }, Dispatch(Answer(ProtocolMsgID.MSGID_ZONE_RESOURCECHANGE_NOTIFY, b =>
            b.m_stZone_ResourceChange_Notify = new Zone_ResourceChange_Notify { iResType = coins, iNewResNum = 1234 })));
        Assert.Equal(1234, player.GetGold());

        // The store refresh count is set under the name the arena store screen reads.
        Dispatch(Answer(ProtocolMsgID.MSGID_ZONE_PVPSTOREINFO_NOTIFY, b =>
            b.m_stZone_PVPStoreInfo_Notify = new Zone_PVPStoreInfo_Notify { iStoreType = (int)enSTORESTYPE.EXPEDITION, iFreshCount = 3 }));
        Assert.Equal(3, player.StarLevel);

        // The arena answer stores the player's own rank; listeners get the code either way.
        Assert.Equal(new List<int> { 0 }, Dispatch(Answer(ProtocolMsgID.MSGID_ZONE_FIGHTBASEDATA_RESPONSE, b =>
            b.m_stZone_FightBaseData_Response = new Zone_FightBaseData_Response { iMyIndex = 17 })));
        Assert.Equal(17, player.GetAthleticRank());
    }

    [Fact]
    public void GuildApplyIsCancelledAndAFailedChatAddsNothing()
    {
        Dispatch(Answer(ProtocolMsgID.MSGID_ZONE_GUILD_GUILDAPPLYLIST_RESPONSE, b =>
        {
            b.m_stZone_GuildApplyList_Response = new Zone_GuildApplyList_Response();
            b.m_stZone_GuildApplyList_Response.stGuildList.Add(new ApplyGuildInfo { iId = 11 });
            b.m_stZone_GuildApplyList_Response.stGuildList.Add(new ApplyGuildInfo { iId = 12 });
        }));
        Assert.Equal(new List<int> { 0 }, Dispatch(Answer(ProtocolMsgID.MSGID_ZONE_GUILD_CANCELAPPLY_RESPONSE, b =>
            b.m_stZone_CancelGuildApply_Response = new Zone_CancelGuildApply_Response { iGuildId = 11 })));
        Assert.Equal(new[] { 12 }, Activities.GuildManager.GetInstance().GetAllAppliedList().Select(g => g.iId));

        int world = Activities.ChatHistory.GetMessagesByChannel(GameConfig.QMChatChannalType.WORLD).Count;
        Assert.Equal(new List<int> { 4 }, Dispatch(Answer(ProtocolMsgID.MSGID_ZONE_TALKMSG_RESPONSE, b =>
        {
            b.m_stZone_TalkMsg_Response = new Zone_TalkMsg_Response { iResult = 4, stInfo = new TalkMsgList() };
            b.m_stZone_TalkMsg_Response.stInfo.stInfo.Add(new TalkInfo { iChannal = (int)GameConfig.QMChatChannalType.WORLD, strSenderName = "s" });
        })));
        Assert.Equal(world, Activities.ChatHistory.GetMessagesByChannel(GameConfig.QMChatChannalType.WORLD).Count);
    }
}
