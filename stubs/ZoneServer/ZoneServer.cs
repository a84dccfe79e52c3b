// Stands in for the game's account/login and zone servers: listens on 127.0.0.1 (port from the first
// argument), reads the client's frames (2-byte length, 20-byte signature, protobuf ProtocolCSMsg) and
// answers each request with its answer message id and a body of the answer's type built from the
// request, result 0.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using GameProtocol;
using GameProtocol.CS;
using ProtoBuf;

public class ZoneServer
{
    private const int MSG_HEAD_LENGTH = 2;
    private const int MSG_SIGN_LENGTH = 20;
    private static readonly string[][] s_answer_suffixes =
    {
        new[] { "REQUEST", "RESPONSE" }, new[] { "Request", "Response" }, new[] { "REQ", "RSP" },
        new[] { "Req", "Rsp" }, new[] { "REQ", "RES" }, new[] { "Req", "Res" }, new[] { "C2S", "S2C" },
    };

    // Requests whose answer has another name: the guild shop refresh is answered as the load (2066).
    private static readonly Dictionary<string, string> s_shared_answers = new Dictionary<string, string>
    {
        { "MSGID_ZONE_GUILD_SHOPREFRESH_REQUEST", "MSGID_Zone_GUILD_SHOPLOAD_RESPONSE" },
        { "Zone_Guild_ShopRefresh_Request", "Zone_Guild_ShopLoad_Response" },
    };

    private readonly TcpListener m_listener;
    private readonly List<TcpClient> m_clients = new List<TcpClient>();

    public int Port { get { return ((IPEndPoint)m_listener.LocalEndpoint).Port; } }

    private ZoneServer(int port)
    {
        m_listener = new TcpListener(IPAddress.Loopback, port);
    }

    public static void Main(string[] args)
    {
        ZoneServer server = Start(int.Parse(args[0]));
        Console.WriteLine("ZoneServer listening on 127.0.0.1:" + server.Port);
        Thread.Sleep(Timeout.Infinite);
    }

    // Port 0 takes a free port.
    public static ZoneServer Start(int port)
    {
        ZoneServer server = new ZoneServer(port);
        server.m_listener.Start();
        new Thread(server.AcceptLoop) { IsBackground = true }.Start();
        return server;
    }

    // Closes the listener and every connection, as a server that goes away.
    public void Stop()
    {
        m_listener.Stop();
        lock (m_clients)
        {
            foreach (TcpClient client in m_clients)
            {
                client.Close();
            }
            m_clients.Clear();
        }
    }

    private void AcceptLoop()
    {
        try
        {
            while (true)
            {
                TcpClient client = m_listener.AcceptTcpClient();
                lock (m_clients)
                {
                    m_clients.Add(client);
                }
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }
        catch (Exception)
        {
            // the listener was stopped
        }
    }

    private static void Serve(TcpClient client)
    {
        try
        {
            NetworkStream stream = client.GetStream();
            byte[] head = new byte[MSG_HEAD_LENGTH];
            while (ReadFull(stream, head, MSG_HEAD_LENGTH))
            {
                int length = (ushort)IPAddress.NetworkToHostOrder(BitConverter.ToInt16(head, 0));
                byte[] rest = new byte[length - MSG_HEAD_LENGTH];
                if (!ReadFull(stream, rest, rest.Length))
                {
                    break;
                }
                ProtocolCSMsg request = Serializer.Deserialize<ProtocolCSMsg>(
                    new MemoryStream(rest, MSG_SIGN_LENGTH, rest.Length - MSG_SIGN_LENGTH));
                byte[] frame = Frame(Answer(request));
                stream.Write(frame, 0, frame.Length);
            }
        }
        catch (Exception)
        {
            // the connection was closed
        }
        client.Close();
    }

    private static bool ReadFull(Stream stream, byte[] buffer, int count)
    {
        int read = 0;
        while (read < count)
        {
            int n = stream.Read(buffer, read, count - read);
            if (n <= 0)
            {
                return false;
            }
            read += n;
        }
        return true;
    }

    // Signed the way the client checks it: SHA-1 of the body, XOR-ed with the body length plus 20.
    private static byte[] Frame(ProtocolCSMsg msg)
    {
        MemoryStream body_stream = new MemoryStream();
        Serializer.Serialize(body_stream, msg);
        byte[] body = body_stream.ToArray();
        byte[] sign = CommonTools.XOR_Hash(Battle2.GenuineGuard.Sha1Hash(body), body.Length + MSG_SIGN_LENGTH);
        byte[] frame = new byte[MSG_HEAD_LENGTH + MSG_SIGN_LENGTH + body.Length];
        BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)frame.Length)).CopyTo(frame, 0);
        sign.CopyTo(frame, MSG_HEAD_LENGTH);
        body.CopyTo(frame, MSG_HEAD_LENGTH + MSG_SIGN_LENGTH);
        return frame;
    }

    public static ProtocolCSMsg Answer(ProtocolCSMsg request)
    {
        ProtocolCSMsg answer = new ProtocolCSMsg();
        answer.m_stMsgHead = new CSMsgHead();
        answer.m_stMsgHead.m_uiMsgID = AnswerId(request.m_stMsgHead.m_uiMsgID);
        answer.m_stMsgHead.m_uin = request.m_stMsgHead.m_uin;
        answer.m_stMsgBody = new CSMsgBody();
        foreach (PropertyInfo slot in typeof(CSMsgBody).GetProperties())
        {
            object asked = request.m_stMsgBody == null ? null : slot.GetValue(request.m_stMsgBody);
            PropertyInfo answer_slot = asked == null ? null : AnswerSlot(asked.GetType().Name);
            if (answer_slot != null)
            {
                answer_slot.SetValue(answer.m_stMsgBody, BuildFrom(asked, answer_slot.PropertyType));
            }
        }
        return answer;
    }

    // The answer's id: the request's name with its answer suffix, else the next id.
    public static ProtocolMsgID AnswerId(ProtocolMsgID request_id)
    {
        foreach (string name in Enum.GetNames(typeof(ProtocolMsgID)))
        {
            if (!request_id.Equals(Enum.Parse(typeof(ProtocolMsgID), name)))
            {
                continue;
            }
            foreach (string answer_name in AnswerNames(name))
            {
                ProtocolMsgID answer_id;
                if (Enum.TryParse(answer_name, out answer_id) && Enum.IsDefined(typeof(ProtocolMsgID), answer_name))
                {
                    return answer_id;
                }
            }
        }
        return request_id + 1;
    }

    private static IEnumerable<string> AnswerNames(string name)
    {
        string shared;
        if (s_shared_answers.TryGetValue(name, out shared))
        {
            yield return shared;
        }
        foreach (string[] suffix in s_answer_suffixes)
        {
            if (name.EndsWith(suffix[0]))
            {
                yield return name.Substring(0, name.Length - suffix[0].Length) + suffix[1];
            }
            if (name.Contains("_" + suffix[0] + "_"))
            {
                yield return name.Replace("_" + suffix[0] + "_", "_" + suffix[1] + "_");
            }
        }
    }

    private static PropertyInfo AnswerSlot(string request_type)
    {
        foreach (string answer_type in AnswerNames(request_type))
        {
            foreach (PropertyInfo slot in typeof(CSMsgBody).GetProperties())
            {
                if (slot.PropertyType.Name == answer_type)
                {
                    return slot;
                }
            }
        }
        return null;
    }

    // Fields the request and the answer share by name and type are copied; the result stays 0.
    private static object BuildFrom(object asked, Type answer_type)
    {
        object answer = Activator.CreateInstance(answer_type);
        foreach (PropertyInfo field in answer_type.GetProperties())
        {
            PropertyInfo source = asked.GetType().GetProperty(field.Name);
            if (field.CanWrite && source != null && source.PropertyType == field.PropertyType)
            {
                field.SetValue(answer, source.GetValue(asked));
            }
        }
        return answer;
    }
}
