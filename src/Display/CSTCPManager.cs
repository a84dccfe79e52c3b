/*
 * Keeps a table of TCP connections keyed by server Level, turns connect requests into
 * TcpClientWrapper instances, and each frame drains their received messages into HandlerRegistry.
 * ConnectServer, RequestConnect and RequestReconnect only queue a request, and the next Tick
 * carries it out. Tick first drops blacklisted entries, then starts queued connects, then fires
 * finished connect callbacks, then receives messages. Requests sent through
 * MessageSender.SendRequest are recorded with a timestamp, and a matching response removes the
 * record and closes the loading UI. While the network flag is false, CheckMsgTime runs every half
 * second and shows loading, returns to login or raises the timeout screen.
 */
using System;
using System.Collections.Generic;
using GameProtocol;
using GameProtocol.CS;
using UnityEngine;
using GameConfig;
using Strings;

/*
 * 网络协议管理器
 * 用户管理当前正在使用的TCP连接和协议解析，需要处理：
 * 1. 网络线程连接,断开连接,寿命管理
 * 2. 网络线程协议发送,协议最大字节管理,错误回调
 * 3. 网络线程协议接收,检查协议合法性,错误回调
 * 4. 网络线程与游戏逻辑线程跨线程通讯逻辑处理
 * 5. 网络线程黑名单处理，容易建立的连接要加入黑名单
 * 6. 网络断开提示，不可连接提示
 */
namespace Display
{
    /// <summary>
    /// Used only through the single static instance, so every caller shares one connection table,
    /// one request-record table and one queue of connect requests.
    /// </summary>
    public class TcpConnectionManager
    {
        /// <summary>
        /// A pending request entry: the request id it is keyed under, the response id that clears
        /// it, and the server timestamp when it was recorded.
        /// </summary>
        private struct MsgTimeRecord
        {
            public ProtocolMsgID request_id;
            public int send_time;
            public ProtocolMsgID respone_id;
            public MsgTimeRecord(ProtocolMsgID request_id, ProtocolMsgID respone_id, int send_time)
            {
                this.request_id = request_id;
                this.respone_id = respone_id;
                this.send_time = send_time;
            }

            public MsgTimeRecord(MsgTimeRecord msgPack)
            {
                request_id = msgPack.request_id;
                respone_id = msgPack.respone_id;
                send_time = msgPack.send_time;
            }
        }

        /// <summary>
        /// 协议加载超时计数器
        /// </summary>
        private float m_check_time = 0;
        /// <summary>
        /// Pending requests keyed by request id. RecordMsgTime adds to it, HandleMsgTimeRecord
        /// removes entries by response id, and ShutdownAll, HandleNetTimeout and ToLoginSceen clear
        /// all of it.
        /// </summary>
        private Dictionary<ProtocolMsgID, MsgTimeRecord> m_msg_time_records
            = new Dictionary<ProtocolMsgID, MsgTimeRecord>();

        /// <summary>
        /// 发起过的TCP连接
        /// </summary>
        private struct TcpConnect
        {
            public Level server_type;
            public string server_address;
            public int port;
            /// <summary>
            /// Stays null from RegisterTcpConnect until UpdateConnectState creates a client for a
            /// queued request. TcpConnect is a struct, so changing this field means writing the
            /// whole entry back into m_tcp_connects.
            /// </summary>
            public TcpClientWrapper tcp_client;
        }
        /// <summary>
        /// A queued connect request with no equality override, so the HashSet keeps each request
        /// object separately. Two requests for one server in the same frame each create a client,
        /// and the later client is the one left in the table.
        /// </summary>
        private class NewTcpConnect
        {
            public Level server_type;
            public TcpClientWrapper.ConnectDelegate connect_delegate;

            public NewTcpConnect(Level server_type, TcpClientWrapper.ConnectDelegate connect_delegate)
            {
                this.server_type = server_type;
                this.connect_delegate = connect_delegate;
            }
        }
        /// <summary>
        /// Registered servers, with one entry and therefore at most one current client per Level.
        /// </summary>
        private Dictionary<Level, TcpConnect> m_tcp_connects = new Dictionary<Level, TcpConnect>();
        /// <summary>
        /// Blacklist of servers whose entries are removed at the start of the next
        /// UpdateConnectState, so the removal never happens inside another loop over
        /// m_tcp_connects.
        /// </summary>
        private HashSet<Level> m_disabled_tcp_connect = new HashSet<Level>();
        /// <summary>
        /// Connect requests queued between frames; UpdateConnectState empties it after starting
        /// each one.
        /// </summary>
        private HashSet<NewTcpConnect> m_new_tcp_connect = new HashSet<NewTcpConnect>();


        private Dictionary<Level, TcpConnect>.Enumerator m_connect_enum;    // 用于容错的连接遍历
        private List<ProtocolMsgID> m_need_removed_msgids = new List<ProtocolMsgID>();

        private TcpConnectionManager() { }
        /// <summary>
        /// Created by the static initializer through the private constructor, so no second instance
        /// can be made.
        /// </summary>
        private static TcpConnectionManager m_instance = new TcpConnectionManager();
        public static TcpConnectionManager GetInstance() { return m_instance; }

        /// <summary>
        /// Tick reads this to decide whether pending requests are checked; ResetAll,
        /// HandleNetTimeout and ToLoginSceen set it to false.
        /// </summary>
        private Boolean m_is_network_ok = false;
        private void SetNetworkOk(Boolean value)
        {
            m_is_network_ok = value;
        }
        public Boolean IsNetworkOk()
        {
            return m_is_network_ok;
        }
        /// <summary>
        /// Closes every client, forgets the table and clears the flag, then has HandlerRegistry
        /// create fresh handler objects, so listeners added to the old handlers are no longer
        /// reached through the registry.
        /// </summary>
        public void ResetAll()
        {
            ShutdownAll();
            SetNetworkOk(false);
            HandlerRegistry.GetInstance().ClearHandlers();
        }

        /// <summary>
        /// 断开当前已有的TCP连接
        /// </summary>
        public void ShutdownAll()
        {          
            // Closes each existing client, then empties the pending records, the table and the
            // blacklist. Requests still waiting in m_new_tcp_connect are kept, and at the next
            // Tick they find no entry and are logged as errors.
            foreach (TcpConnect tc in m_tcp_connects.Values)
            {
                if (tc.tcp_client != null)
                {
                    tc.tcp_client.Close2();
                }
            }
            ClearMsgTimeRecord();
            m_tcp_connects.Clear();
            m_disabled_tcp_connect.Clear();
        }

        /// <summary>
        /// 检查网络状态
        /// </summary>
        public static Boolean IsNetworkReachable()
        {
            // Only the NotReachable state is rejected; carrier or local-area reachability counts
            // as reachable, which says nothing about whether the server answers.
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                return false;
            }
            return true;
        }

        private void AddNewTcpConnect(Level server_type, TcpClientWrapper.ConnectDelegate connect_delegate)
        {
            NewTcpConnect new_tc = new NewTcpConnect(server_type, connect_delegate);
            m_new_tcp_connect.Add(new_tc);
        }

        /// <summary>
        /// 使用此方法发起连接
        /// </summary>
        public Boolean ConnectServer(Level server_type, String server_address, int port, TcpClientWrapper.ConnectDelegate connect_delegate)
        {
            // Returns false when the device reports no network; otherwise the address is stored
            // and a connect is queued for the next Tick.
            if (IsNetworkReachable())
            {
                // Overwriting an existing entry sets its client to null, so the table stops
                // holding the previous client, and that client is not closed here.
                RegisterTcpConnect(server_type, server_address, port);
                return RequestConnect(server_type, connect_delegate);
            }
            return false;
        }

        /// <summary>
        /// 使用此方法发起连接
        /// 从连接池中创建TCP连接
        /// </summary>
        public Boolean RequestReconnect(Level server_type)
        {
            // Queues a new connect to the address already registered for server_type, with no
            // callback. The result reflects only reachability: an unregistered server is logged
            // and still yields true.
            if (IsNetworkReachable())
            {
                if (ContainsTcpConnect(server_type))
                {
                    AddNewTcpConnect(server_type, null);
                }
                else
                {
                    UnityMiddleWare.LogError(EncodedStringCache.UnregisteredServerLog() + server_type);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 使用此方法发起连接
        /// 从连接池中创建TCP连接
        /// </summary>
        public Boolean RequestConnect(Level server_type, TcpClientWrapper.ConnectDelegate connect_delegate)
        {
            // Same as RequestReconnect, but the caller's delegate is handed to the new client,
            // which calls it with the connect result once UpdateConnectState sees that the attempt
            // has finished.
            if (IsNetworkReachable())
            {
                if (ContainsTcpConnect(server_type))
                {
                    UnityMiddleWare.Log(EncodedStringCache.ConnectServerLog() + server_type + EncodedStringCache.AddressLabel() + m_tcp_connects[server_type].server_address + EncodedStringCache.PortSeparator() + m_tcp_connects[server_type].port);
                    AddNewTcpConnect(server_type, connect_delegate);
                }
                else
                {
                    UnityMiddleWare.LogError(EncodedStringCache.UnregisteredServerLog() + server_type);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 从连接池中关闭某个TCP连接
        /// </summary>
        public void CloseConnect(Level server_type)
        {
            // Closes the client but keeps the table entry, so a later RequestReconnect can reuse
            // the address, and IsServerConnected then reports false.
            UnityMiddleWare.Log(EncodedStringCache.CloseConnectLog() + server_type);
            TcpClientWrapper client = GetTcpClient(server_type);
            if (client != null)
            {
                client.Close2();
            }
        }

        /// <summary>
        /// 关闭连接池中所有TCP连接
        /// </summary>
        public void CloseEveryConnect()
        {
            // Close2 leaves m_tcp_connects unchanged, so this enumeration of its keys is not
            // invalidated.
            foreach (Level server_type in m_tcp_connects.Keys)
            {
                CloseConnect(server_type);
            }
        }

        /// <summary>
        /// 通过TCP协议类型获取TCP连接，TCP连接类型实质就是服务器类型
        /// </summary>
        public TcpClientWrapper GetTcpClient(Level server_type)
        {
            // Returns null both for an unregistered server and for a registered one whose connect
            // has not been started yet.
            if (m_tcp_connects.ContainsKey(server_type))
            {
                return m_tcp_connects[server_type].tcp_client;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 注册TCP连接
        /// 网络管理器注册一个TCP连接，可以作为一维连接表 Level->ADDR
        /// 2013年11月1日：将连接和网络管理器分离，实现了管理和连接异步执行
        /// </summary>
		public void RegisterTcpConnect(Level server_type, string server_address, int port)
		{
            TcpConnect connect;
            connect.server_type = server_type;
            connect.server_address = server_address;
            connect.port = port;
            // No client yet; one is created only when a queued request reaches UpdateConnectState.
            connect.tcp_client = null;
			AddTcpConnect(server_type, connect);
		}

        /// <summary>
        /// 添加TCP连接并保存引用
        /// </summary>
        private void AddTcpConnect(Level server_type, TcpConnect tcp_connect)
        {
            if (m_tcp_connects.ContainsKey(server_type))
            {
                m_tcp_connects[server_type] = tcp_connect;
            }
            else
            {
                m_tcp_connects.Add(server_type, tcp_connect);
            }
        }

        /// <summary>
        /// 标识一个连接进入黑名单
        /// </summary>
        private void DisableTcpConnect(Level server_type)
        {
            // Unregistered servers are ignored, and the entry is removed at the start of the next
            // UpdateConnectState rather than here.
            if (ContainsTcpConnect(server_type))
            {
                m_disabled_tcp_connect.Add(server_type);
            }
        }

        /// <summary>
        /// 移除一个连接
        /// </summary>
        private void RemoveTcpConnect(Level server_type)
        {
            if (ContainsTcpConnect(server_type))
            {
                m_tcp_connects.Remove(server_type);
            }
        }

        /// <summary>
        /// 尝试获取一个连接
        /// </summary>
        private Boolean TryGetTcpConnect(Level server_type, ref TcpConnect tcp_connect)
        {
            // Leaves tcp_connect untouched and returns false for an unregistered server. The ref
            // value is a struct copy, so changes to it do not reach the table.
            if (ContainsTcpConnect(server_type))
            {
                tcp_connect = m_tcp_connects[server_type];
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否已存在一个连接
        /// </summary>
        private Boolean ContainsTcpConnect(Level server_type)
        {
            return m_tcp_connects.ContainsKey(server_type);
        }

        /// <summary>
        /// 网络管理器生命周期
        /// </summary>
        public void Tick()
        {
            // Receiving runs before the time check, so a response that arrived this frame clears
            // its record before CheckMsgTime can count it as late.
            UpdateConnectState();       // 更新网络状态连接
            ReceiveMsg();               // 收取网络消息
            if (!IsNetworkOk())
            {
                // Unscaled time keeps the check running while the game's time scale is slowed or
                // paused.
                m_check_time += Time.unscaledDeltaTime;
                if (m_check_time >= 0.5f)       // 每500毫秒检查一下协议记录
                {
                    m_check_time = 0;
                    CheckMsgTime();
                }
            }
        }

        private void UpdateConnectState()
        {
            // 网络连接状态, 网络连接分为新连接和旧连接
            foreach (Level server_type in m_disabled_tcp_connect)
            {
                // Removal happens here, outside any loop over m_tcp_connects, which is why
                // DisableTcpConnect only records the server.
                RemoveTcpConnect(server_type);
            }
            m_disabled_tcp_connect.Clear();

            // 尝试连接新的目的地
            foreach (NewTcpConnect new_connect in m_new_tcp_connect)
            {
                Level server_type = new_connect.server_type;

                if (ContainsTcpConnect(server_type))
                {
                    // 获取连接表引用，实例化client， 并重保存连接表
                    TcpConnect connect = m_tcp_connects[server_type];
                    // Replaces any earlier client in the entry without closing it; the struct is
                    // copied out, changed and written back because TcpConnect is a value type.
                    // ConnectWithCallback only starts an asynchronous connect, and its result is
                    // picked up later through IsConnectCallbackOver.
                    connect.tcp_client = new TcpClientWrapper();
                    m_tcp_connects[server_type] = connect;

                    // 发起连接
                    connect.tcp_client.ConnectWithCallback(connect.server_address, connect.port, new_connect.connect_delegate);
                    UnityMiddleWare.Log(EncodedStringCache.StartConnectLog() + connect.server_address + EncodedStringCache.PortSeparator() + connect.port);
                }
                else
                {
                    UnityMiddleWare.LogError(EncodedStringCache.ConnectMissingLog() + server_type);
                }
            }
            m_new_tcp_connect.Clear();

            // 处理已收到连接状态回调的连接
            int connect_count = m_tcp_connects.Count;
            // A connect callback may register or remove servers. The loop stops when the entry
            // count changes, because continuing to enumerate a changed dictionary would throw, and
            // the remaining clients are handled in a later frame.
            foreach (TcpConnect tcp_connect in m_tcp_connects.Values)
            {
                TcpClientWrapper client = tcp_connect.tcp_client;
                if (client != null && client.IsConnectCallbackOver())
                {
                    // Runs the caller's ConnectDelegate on the thread that calls Tick, not on the
                    // socket callback thread.
                    client.InvokeConnectDelegate();
                    if (connect_count != m_tcp_connects.Count)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Drains each client's queue, which RecvCallback fills on the socket callback thread, and
        /// hands every message with a head to HandlerRegistry after clearing any pending record
        /// that message answers.
        /// </summary>
        private void ReceiveMsg()
        {
            int connect_count = m_tcp_connects.Count;
            foreach (TcpConnect tcp_connect in m_tcp_connects.Values)
            {
                TcpClientWrapper client = tcp_connect.tcp_client;
                if (client != null)
                {
                    Queue<ProtocolCSMsg> recv_msgs = client.GetRecvMessages();
                    // The count is read once, so messages added while this loop runs wait for the
                    // next frame. For example, 3 queued messages give exactly 3 dequeues even if a
                    // fourth arrives meanwhile.
                    int recved_msg_num = recv_msgs.Count;
                    for (int i = 0; i < recved_msg_num; i++)
                    {
                        ProtocolCSMsg protocol_msg = recv_msgs.Dequeue();
                        if (protocol_msg != null && protocol_msg.m_stMsgHead != null)
                        {
                            // The record is cleared before dispatch, so the loading UI is closed
                            // before the handler runs.
                            HandleMsgTimeRecord(protocol_msg.m_stMsgHead.m_uiMsgID);
                            HandlerRegistry.GetInstance().DispatchMessage(protocol_msg);
                        }
                        else
                        {
                            UnityMiddleWare.LogError(EncodedStringCache.InvalidMsgLog());
                        }
                    }
                    if (m_tcp_connects.Count != connect_count)      // 2013年11月15日：处理协议之后可能导致TCP断开进而修改TCP的序数，当序数发生更改的时候认为当前状态不稳定退出处理，下次帧再接着处理
                    {
                        break;
                    }
                }
            }
        }

        public Boolean IsServerConnected(Level server_type)
        {
            if (m_tcp_connects.ContainsKey(server_type))
            {
                TcpClientWrapper client = m_tcp_connects[server_type].tcp_client;
                if (client != null)
                {
                    return client.IsConnected();
                }
            }
            return false;
        }

        private void ClearMsgTimeRecord()
        {
            m_msg_time_records.Clear();
        }

        /// <summary>
        /// 记录一个协议发送时间
        /// </summary>
        public void RecordMsgTime(ProtocolMsgID request_id, ProtocolMsgID respone_id)
        {
            // A repeat request with the same id while one is pending keeps the first timestamp, so
            // the wait is measured from the earliest unanswered send.
            if (!m_msg_time_records.ContainsKey(request_id))
            {
                MsgTimeRecord pack = new MsgTimeRecord(request_id, respone_id, GameUtility.GetServerTimestamp());
                m_msg_time_records.Add(request_id, pack);
            }
        }

        /// <summary>
        /// 移除一个协议发送时间
        /// </summary>
        private void RemoveMsgTimeRecord(ProtocolMsgID request_id)
        {
            // The loading UI is closed once for each removed record; an id with no record does
            // nothing.
            if (m_msg_time_records.ContainsKey(request_id))
            {
                m_msg_time_records.Remove(request_id);

                // 获取回包，关闭Loading界面
                RootUIManager.Instance.EndPopLoading();
                PopLoadingMask.Close();
            }
        }

        /// <summary>
        /// 获取该协议发送至今的时间
        /// </summary>
        private int GetMsgRecordPassedTime(MsgTimeRecord mtr)
        {
            // Gives the time since the send in the units of GameUtility.GetServerTimestamp.
            return GameUtility.GetServerTimestamp() - mtr.send_time;
        }

        /// <summary>
        /// 处理一个回包，检查回包和协议记录是否吻合决定客户端超时
        /// </summary>
        private void HandleMsgTimeRecord(ProtocolMsgID respone_id)
        {
            // 此处为了避免字典在ForEach期间动态修改，独立建这个List
            m_need_removed_msgids.Clear();
            // Every pending request whose expected response is respone_id gets cleared, so one
            // response can close several records; a response nobody waits for changes nothing.
            foreach (MsgTimeRecord mtr in m_msg_time_records.Values)
            {
                if (mtr.respone_id == respone_id)
                {
                    // 这里不能直接in-place操作m_msg_time_records，否则会抛出“Collection was modified”
                    m_need_removed_msgids.Add(mtr.request_id);
                }
            }

            for (int i = 0; i < m_need_removed_msgids.Count; i++)
            {
                RemoveMsgTimeRecord(m_need_removed_msgids[i]);
            }
        }

        /// <summary>
        /// 检查协议发送记录中是否有超时协议未被处理
        /// </summary>
        private void CheckMsgTime()
        {
            // Works on the value from GetMsgRecordPassedTime. A value of 3 or 7 only shows the
            // loading popup. A value of 12 on a record waiting for ID_CS_SC_INIT_OVER returns to
            // the login scene. A value of 60 or more logs, clears all records and opens the
            // timeout screen. Both of those last paths clear the dictionary being enumerated, so
            // each one ends the loop.
            bool need_wait_loading = false;
            foreach (MsgTimeRecord mtr in m_msg_time_records.Values)
            {
                int time = GetMsgRecordPassedTime(mtr);
                // time is an int, so this holds from 1 upward, and 0 shows nothing.
                if (time > 0.2f && time < 60f)
                {
                    need_wait_loading = true;
                }
                if (time >= 5f && time < 60f)
                {
                    // 初始化等待过久，返回登录场景
                    if (time >= 10f && mtr.respone_id == ProtocolMsgID.ID_CS_SC_INIT_OVER)
                    {
                        ToLoginSceen();
                        break;
                    }
                    else
                    {
                        need_wait_loading = true;
                    }
                }
                else if (time >= 60f)
                {
                    UnityMiddleWare.LogError(EncodedStringCache.MsgTimeoutLog() + mtr.respone_id + EncodedStringCache.RequestIdLabel() + mtr.request_id);
                    HandleNetTimeout();
                    break;
                }
            }

            if (need_wait_loading)
            {
                RootUIManager.Instance.ShowPopLoading();
            }
        }

        /// <summary>
        /// 处理网络超时的问题
        /// </summary>
        public void HandleNetTimeout()
        {
            // Public so MessageSender can call it when sending fails. It drops every pending
            // record so CheckMsgTime does not fire again for them, and it leaves the connections
            // themselves open.
            UnityMiddleWare.Log(EncodedStringCache.NetTimeoutLog() + GameUtility.GetServerTimestamp());
            // 网络连接动作
            m_msg_time_records.Clear();
            SetNetworkOk(false);
            RootUIManager.Instance.OpenNetBrokenScreen(NetStatus.BREAK_REASON.TIMEOUT);
        }

        /// <summary>
        /// 跳转到登陆界面
        /// </summary>
        private void ToLoginSceen()
        {
            // Like HandleNetTimeout, but it hides the loading popup and sends the player back to
            // the login scene instead of showing the broken-network screen.
            m_msg_time_records.Clear();
            SetNetworkOk(false);
            RootUIManager.Instance.EndPopLoading();
            RootUIManager.Instance.ReloginScreenToLoginScene();
        }
    }


    #region NETWORK_BROKEN
    /// <summary>
    /// Holds the reasons a session can end and the error codes that TcpClientWrapper send calls
    /// return.
    /// </summary>
    public class NetStatus
    {
        public const int ErrorCodeBase = 33558533;
        public const int ErrorCodeAlpha = 83890561;
        public const int ErrorCodeBeta = 134221830;
        public const int ErrorCodeBetaAlt = 134221831;
        public const int ErrorCodeGamma = 83890576;
        public const int ErrorCodeGammaAlt = 83890577;
        public const int ErrorCodeDelta = 83890578;
        public const int ErrorCodeDeltaAlt = 83891201;
        public const int ErrorCodeEpsilon = 83891202;
        public const int ErrorCodeEpsilonAlt = 83891203;

        /// <summary>
        /// Maps the server's logout reason to a BREAK_REASON; any reason not listed becomes
        /// UNKNOWN.
        /// </summary>
        public static BREAK_REASON ToBreakReason(LogoutReasonType break_reason)
        {
            BREAK_REASON result = BREAK_REASON.UNKNOWN;
            switch (break_reason)
            {
                case LogoutReasonType.GM_KICKOFF:
                    // GM踢下线，弹出框提示网络异常，然后返回服务器列表页
                    result = BREAK_REASON.GM_KICKOFF;
                    break;
                case LogoutReasonType.LOGIN_ELSEWHERE:
                    // 帐号在其它地方登陆，弹出框提示玩家可能被盗号 
                    result = BREAK_REASON.LOGIN_ELSEWHERE;
                    break;
                case LogoutReasonType.SERVER_KICKOFF:
                    // 服务器标志该账号异常通知客户端被离线
                    result = BREAK_REASON.SERVER_KICKOFF;
                    break;
                case LogoutReasonType.NORMAL_LOGOUT:
                    // 玩家正常退出
                    result = BREAK_REASON.LOGOUT_REQUEST;
                    break;
                default:
                    result = BREAK_REASON.UNKNOWN;
                    break;
            }
            return result;
        }

        /// <summary>
        /// 网络中断的原因
        /// </summary>
        public enum BREAK_REASON
        {
            UNKNOWN = 0,                // 不知道为何中断
            TIMEOUT,                    // 超时
            LOGOUT_REQUEST,             // 正常登出
            LOGIN_ELSEWHERE,            // 被人挤下线
            SERVER_KICKOFF,             // 服务器踢下线
            GM_KICKOFF,                 // 被GM踢下线
        };

        /// <summary>
        /// NO_ERROR is the first member and so has the value 0, which MessageSender relies on when
        /// it tests error != 0.
        /// </summary>
        public enum ERROR
        {
            NO_ERROR,
            SEND_EXCEPTION,
            RECEIVE_EXCEPTION
        }
    }

    #endregion
}
