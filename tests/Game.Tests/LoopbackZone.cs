using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Display;
using GameProtocol;
using GameProtocol.CS;
using ProtoBuf;
using Xunit;

// The client's zone connections, made by TcpConnectionManager, to a loopback listener of the test's own: one stream a
// level, from which a test reads the frames the client wrote.
sealed class LoopbackZone : IDisposable
{
    readonly TcpListener m_listener = new TcpListener(IPAddress.Loopback, 0);
    public readonly List<NetworkStream> Streams = new List<NetworkStream>();

    public LoopbackZone(params Level[] levels)
    {
        m_listener.Start();
        TcpConnectionManager net = TcpConnectionManager.GetInstance();
        net.ResetAll();
        foreach (Level level in levels)
        {
            bool? connected = null;
            net.RegisterTcpConnect(level, "127.0.0.1", ((IPEndPoint)m_listener.LocalEndpoint).Port);
            net.RequestConnect(level, ok => connected = ok);
            for (DateTime end = DateTime.Now.AddSeconds(10); connected == null && DateTime.Now < end; Thread.Sleep(10))
            {
                net.Tick();
            }
            Assert.True(connected == true);
            Streams.Add(m_listener.AcceptTcpClient().GetStream());
        }
    }

    // The frames the client wrote (2-byte length, 20-byte signature, protobuf ProtocolCSMsg), read until none has come
    // for wait_ms (300 ms after the last one).
    public List<ProtocolCSMsg> Sent(int wait_ms = 300)
    {
        List<ProtocolCSMsg> sent = new List<ProtocolCSMsg>();
        for (DateTime end = DateTime.Now.AddMilliseconds(wait_ms); DateTime.Now < end; Thread.Sleep(5))
        {
            foreach (NetworkStream stream in Streams)
            {
                BinaryReader reader = new BinaryReader(stream);
                for (; stream.DataAvailable; end = DateTime.Now.AddMilliseconds(300))
                {
                    byte[] rest = reader.ReadBytes((ushort)IPAddress.NetworkToHostOrder(reader.ReadInt16()) - 2);
                    sent.Add(Serializer.Deserialize<ProtocolCSMsg>(new MemoryStream(rest, 20, rest.Length - 20)));
                }
            }
        }
        return sent;
    }

    public List<ProtocolMsgID> SentIds()
    {
        return Sent().ConvertAll(m => m.m_stMsgHead.m_uiMsgID);
    }

    // A server message of this id, its body filled by the test; through the wire format if asked, as the client
    // decodes a frame.
    public static ProtocolCSMsg Message(ProtocolMsgID id, Action<CSMsgBody> fill, bool through_wire = false)
    {
        ProtocolCSMsg msg = new ProtocolCSMsg { m_stMsgHead = new CSMsgHead { m_uiMsgID = id }, m_stMsgBody = new CSMsgBody() };
        fill(msg.m_stMsgBody);
        if (!through_wire)
        {
            return msg;
        }
        MemoryStream bytes = new MemoryStream();
        Serializer.Serialize(bytes, msg);
        bytes.Position = 0;
        return Serializer.Deserialize<ProtocolCSMsg>(bytes);
    }

    public void Dispose()
    {
        TcpConnectionManager.GetInstance().ShutdownAll();
        m_listener.Stop();
    }
}
