// Stands in for the game's account/login and zone servers: listens on 127.0.0.1 (port from the first
// argument), reads the client's frames (2-byte length, 20-byte signature, protobuf ProtocolCSMsg) and
// answers each request with its answer message id and a body of the answer's type built from the
// request, result 0 (a test may ask for another result); a notify gets no answer. The login's answers carry the
// minimum it cannot go on without: one world served by this server itself (account, role, zone and chat on 127.0.0.1
// and its own port), an account bound to it, one role on it, and the zone's login data present with zero values.
using System;
using System.Collections;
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

    // Answer fields that carry a request field of another name: a drop is the goods asked for, and their number.
    private static readonly Dictionary<string, string> s_same_meaning = new Dictionary<string, string>
    {
        { "iDropID", "iShopItemId" }, { "iDropAmt", "iItemNum" },
    };

    // Ids one of whose names calls them a notify.
    private static readonly HashSet<ProtocolMsgID> s_notifies = new HashSet<ProtocolMsgID>(Array.ConvertAll(Array.FindAll(Enum.GetNames(typeof(ProtocolMsgID)),
        name => name.ToUpperInvariant().Contains("NOTIFY") || name.ToUpperInvariant().Contains("_NTF")), name => (ProtocolMsgID)Enum.Parse(typeof(ProtocolMsgID), name)));

    private readonly TcpListener m_listener;
    private readonly List<TcpClient> m_clients = new List<TcpClient>();
    private readonly Dictionary<ProtocolMsgID, int> m_results = new Dictionary<ProtocolMsgID, int>();
    private readonly List<ProtocolMsgID> m_asked = new List<ProtocolMsgID>();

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

    // Whether a request with this id has come in.
    public bool WasAsked(ProtocolMsgID request_id)
    {
        lock (m_asked)
        {
            return m_asked.Contains(request_id);
        }
    }

    // Answers the answer id with this result from now on (0 goes back to success).
    public void AnswerWithResult(ProtocolMsgID answer_id, int result)
    {
        m_results[answer_id] = result;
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

    private void Serve(TcpClient client)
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
                lock (m_asked)
                {
                    m_asked.Add(request.m_stMsgHead.m_uiMsgID);
                }
                ProtocolCSMsg answer = Answer(request);
                if (answer != null)
                {
                    byte[] frame = Frame(answer);
                    stream.Write(frame, 0, frame.Length);
                }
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

    // A notify (its id named so, with no answer of its own) gets null: no answer.
    public ProtocolCSMsg Answer(ProtocolCSMsg request)
    {
        ProtocolMsgID id = request.m_stMsgHead.m_uiMsgID;
        if (AnswerId(id) == id + 1 && s_notifies.Contains(id))
        {
            return null;
        }
        ProtocolCSMsg answer = new ProtocolCSMsg();
        answer.m_stMsgHead = new CSMsgHead();
        answer.m_stMsgHead.m_uiMsgID = AnswerId(request.m_stMsgHead.m_uiMsgID);
        answer.m_stMsgHead.m_uin = request.m_stMsgHead.m_uin;
        answer.m_stMsgBody = new CSMsgBody();
        bool built = false;
        foreach (PropertyInfo slot in typeof(CSMsgBody).GetProperties())
        {
            object asked = request.m_stMsgBody == null ? null : slot.GetValue(request.m_stMsgBody);
            PropertyInfo answer_slot = asked == null ? null : AnswerSlot(asked.GetType().Name);
            if (answer_slot != null)
            {
                built = true;
                answer_slot.SetValue(answer.m_stMsgBody, BuildFrom(asked, answer_slot.PropertyType));
            }
        }
        // A request with no body gets the body of its answer's type all the same, found by the answer id's name (the type's name may start with its server's, Zone_ or World_).
        foreach (string name in built ? new string[0] : Enum.GetNames(typeof(ProtocolMsgID)))
        {
            foreach (PropertyInfo slot in answer.m_stMsgHead.m_uiMsgID.Equals(Enum.Parse(typeof(ProtocolMsgID), name)) ? typeof(CSMsgBody).GetProperties() : new PropertyInfo[0])
            {
                if (Plain(slot.PropertyType.Name).EndsWith(Plain(name.Replace("MSGID_", ""))))
                {
                    slot.SetValue(answer.m_stMsgBody, BuildFrom(null, slot.PropertyType));
                }
            }
        }
        LoginMinimum(request.m_stMsgBody, answer);
        foreach (PropertyInfo slot in typeof(CSMsgBody).GetProperties())
        {
            object body = slot.GetValue(answer.m_stMsgBody);
            if (body != null)
            {
                int result;
                PropertyInfo result_field = body.GetType().GetProperty("iResult");
                if (result_field != null && m_results.TryGetValue(answer.m_stMsgHead.m_uiMsgID, out result))
                {
                    result_field.SetValue(body, result);
                }
            }
        }
        return answer;
    }

    private static string Plain(string name)
    {
        return name.Replace("_", "").ToUpperInvariant();
    }

    private void LoginMinimum(CSMsgBody asked, ProtocolCSMsg answer)
    {
        CSMsgBody body = answer.m_stMsgBody;
        if (body.m_stRegAuth_AuthAccount_Response != null)
        {
            string self = IPAddress.Loopback.ToString();
            body.m_stRegAuth_AuthAccount_Response.uin = 1;
            body.m_stRegAuth_AuthAccount_Response.bIsBindKey = true;
            body.m_stRegAuth_AuthAccount_Response.iServerNum = 1;
            body.m_stRegAuth_AuthAccount_Response.stServerList.Add(new RegAuth_ServerInfo
            {
                iWorldId = 1, iShowID = 1, strRoleServerIp = self, iRoleServerPort = Port,
                strZoneServerIp = self, iZoneServerPort = Port, strChatServerIp = self, iChatServerPort = Port,
            });
        }
        if (body.m_stAccountListRoleResponse != null)
        {
            body.m_stAccountListRoleResponse.bRoleExist = true;
            body.m_stAccountListRoleResponse.roles.Add(new RoleSummary { uRoleId = 1 });
        }
        if (body.m_stZone_LoginServer_Response != null)
        {
            FillMessages(body.m_stZone_LoginServer_Response, new List<Type>());
        }
        // The login info asked for (base, items, fight) comes as the zone's login notify of that kind.
        int kind = asked == null || asked.m_stLoginOtherInfo_Request == null ? 0 : asked.m_stLoginOtherInfo_Request.iLoginInfoType;
        if (kind >= (int)enLoginInfoType.ENUM_ALL_LOGIN_INFO_BASE && kind <= (int)enLoginInfoType.ENUM_ALL_LOGIN_INFO_FIGHT)
        {
            answer.m_stMsgHead.m_uiMsgID = ProtocolMsgID.MSGID_ZONE_LOGIN_HEROS_NOTIFY + (kind - 1);
            string[] notifies = { "m_stLoginHeroInfo_Notify", "m_stLoginItemInfo_Notify", "m_stLoginFightInfo_Notify" };
            PropertyInfo slot = typeof(CSMsgBody).GetProperty(notifies[kind - 1]);
            object notify = Activator.CreateInstance(slot.PropertyType);
            FillMessages(notify, new List<Type>());
            slot.SetValue(body, notify);
        }
    }

    // Every message field left empty gets its message with zero values (a type already on the path stays empty).
    private static void FillMessages(object message, List<Type> path)
    {
        path.Add(message.GetType());
        foreach (PropertyInfo field in message.GetType().GetProperties())
        {
            Type type = field.PropertyType;
            if (field.CanWrite && field.GetIndexParameters().Length == 0 && type.IsClass && type != typeof(string)
                && type.IsDefined(typeof(ProtoContractAttribute), false) && !path.Contains(type))
            {
                object value = field.GetValue(message);
                if (value == null)
                {
                    value = Activator.CreateInstance(type);
                    field.SetValue(message, value);
                }
                FillMessages(value, path);
            }
        }
        path.RemoveAt(path.Count - 1);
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

    // A message of this type built from the request (none: zero values); the result stays 0.
    private static object BuildFrom(object asked, Type answer_type)
    {
        object answer = Activator.CreateInstance(answer_type);
        Fill(answer, asked, new List<Type>());
        return answer;
    }

    // Fields the request has under the same name (or one of the same meaning) and type take its value, a list into the
    // answer's own list. Every other message field is built from the request the same way (a type already on the path
    // stays empty) and is present when it took a value from the request or holds nothing but lists; a list of messages
    // gets one so built when that took a value, else it is present and empty. Returns whether a value was taken.
    private static bool Fill(object answer, object asked, List<Type> path)
    {
        bool took = false;
        path.Add(answer.GetType());
        foreach (PropertyInfo field in answer.GetType().GetProperties())
        {
            Type type = field.PropertyType;
            string name;
            PropertyInfo source = asked == null ? null : asked.GetType().GetProperty(field.Name)
                ?? (s_same_meaning.TryGetValue(field.Name, out name) ? asked.GetType().GetProperty(name) : null);
            object value = field.GetIndexParameters().Length == 0 ? field.GetValue(answer) : null;
            if (value == null && field.CanWrite && type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                value = Activator.CreateInstance(type);
                field.SetValue(answer, value);
            }
            if (source != null && source.PropertyType == type && (field.CanWrite || value is IList))
            {
                object asked_value = source.GetValue(asked);
                took |= asked_value != null && !asked_value.Equals(type.IsValueType ? Activator.CreateInstance(type) : "")
                    && !(asked_value is IList && ((IList)asked_value).Count == 0);
                if (field.CanWrite)
                {
                    field.SetValue(answer, asked_value);
                }
                else if (asked_value != null)
                {
                    foreach (object item in (IList)asked_value)
                    {
                        ((IList)value).Add(item);
                    }
                }
            }
            else if (Message(type, path) && value != null)
            {
                took |= Fill(value, asked, path);
            }
            else if (Message(type, path) && field.CanWrite)
            {
                value = Activator.CreateInstance(type);
                bool carries = Fill(value, asked, path);
                took |= carries;
                if (carries || Array.TrueForAll(type.GetProperties(), list => typeof(IList).IsAssignableFrom(list.PropertyType)))
                {
                    field.SetValue(answer, value);
                }
            }
            else if (value is IList && type.IsGenericType && Message(type.GetGenericArguments()[0], path))
            {
                object item = Activator.CreateInstance(type.GetGenericArguments()[0]);
                if (Fill(item, asked, path))
                {
                    ((IList)value).Add(item);
                    took = true;
                }
            }
        }
        path.RemoveAt(path.Count - 1);
        return took;
    }

    private static bool Message(Type type, List<Type> path)
    {
        return type.IsClass && type.IsDefined(typeof(ProtoContractAttribute), false) && !path.Contains(type);
    }
}
