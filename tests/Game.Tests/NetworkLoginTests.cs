using System;
using System.Threading;
using Battle2;
using Display;
using GameProtocol;
using GameRequests;
using Xunit;

// The network code through the program's own classes, against the stub zone server on a free loopback port.
[Collection("Network")]
public class NetworkLoginTests : IDisposable
{
    private readonly ZoneServerLink m_link = new ZoneServerLink();

    public void Dispose()
    {
        m_link.Dispose();
    }

    [Fact]
    public void RequestGoesOutFramedAndItsAnswerReachesTheRegisteredHandler()
    {
        ScreensTests.SelfPlayer();
        m_link.Connect();
        int? result = null;
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.MSGID_ZONE_RELOGIN_RESPONSE, (r, param) => result = r);

        ReloginRequest.Send();

        m_link.Pump(() => result != null);
        Assert.Equal(0, result.Value);
    }

    // Outside the login scene a lost connection ends in the relogin prompt, which marks the network broken.
    [Fact]
    public void LostConnectionGoesThroughHandleNetTimeout()
    {
        // the relogin prompt's labels read the text table; with no table files it answers empty
        Game.Tests.ConfigTableFile.LoadNoneIfUnloaded();
        // outside the login scene the broken net opens the relogin prompt (an earlier test may have left the login scene loaded)
        UnityEngine.Application.LoadLevel("network-main");
        m_link.Connect();
        m_link.Server.Stop();
        m_link.Pump(() => !TcpConnectionManager.GetInstance().IsServerConnected(Level.High));
        GameContext.GetInstance().SetNetBroken(false);

        Game.Requests.HeartBeatRequest.SendHeartBeat();

        Assert.True(GameContext.GetInstance().IsNetBroken());
    }
}

// The stub zone server on a free loopback port, the client's zone connection registered to it, and the message box prefab
// with its script, as the editor gives it (the loading overlay shows on it when an answer comes in a later second than its
// request): the tests against the stub server share it.
sealed class ZoneServerLink : IDisposable
{
    public readonly ZoneServer Server = ZoneServer.Start(0);
    private readonly TcpConnectionManager m_net = TcpConnectionManager.GetInstance();
    private readonly UnityEngine.GameObject m_box = (UnityEngine.GameObject)UnityEngine.Resources.Load("MessageBox");

    public ZoneServerLink()
    {
        m_box.AddComponent<MessageBox>();
        m_net.ResetAll();
        m_net.RegisterTcpConnect(Level.High, "127.0.0.1", Server.Port);
    }

    public void Dispose()
    {
        m_net.ShutdownAll();
        Server.Stop();
        UnityEngine.Object.DestroyImmediate(m_box);
    }

    // Runs the client's network until done (10 s at most).
    public void Pump(Func<bool> done)
    {
        DateTime end = DateTime.Now.AddSeconds(10);
        while (!done() && DateTime.Now < end)
        {
            m_net.Tick();
            Thread.Sleep(10);
        }
        Assert.True(done());
    }

    public void Connect()
    {
        bool? connected = null;
        m_net.RequestConnect(Level.High, ok => connected = ok);
        Pump(() => connected != null);
        Assert.True(connected.Value);
    }
}

// The account name rule the login checks before it sends anything.
public class LoginAccountRuleTests
{
    private class AccountRule : BaseLogin
    {
        public bool Check(string account) { return CheckAccount(account); }
    }

    [Fact]
    public void AccountIsSixToEighteenWordCharactersAndNotOnlyDigits()
    {
        AccountRule rule = new AccountRule();
        Assert.True(rule.Check("player_01"));
        Assert.False(rule.Check("pl_01"));
        Assert.False(rule.Check("player_0123456789ab"));
        Assert.False(rule.Check("1234567"));
        Assert.False(rule.Check("player 01"));
        Assert.False(rule.Check(null));
    }
}
