/*
 * Wraps one TcpClient with an asynchronous connect, framed sending and framed receiving. Each
 * frame on the wire is a 2-byte big-endian total length, then a signature derived from the
 * protobuf body, then the body, and a whole frame must fit in 65535 bytes. ConnectCallback retries
 * a failed connect and, on success or final failure, sets a flag that TcpConnectionManager polls
 * so it can call the stored delegate on its own thread. RecvCallback runs on socket callback
 * threads, cuts the byte stream into frames, checks each signature and queues the decoded messages
 * for GetRecvMessages.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GameProtocol;
using System.Net.Sockets;
using System.IO;
using ProtoBuf;
using GameProtocol.CS;
using System.Net;
using GameConfig;
using Strings;

/*
 * C#里的网络连接，可以设置ip和端口号，可以使用此类完成自动重连
 */
namespace Display
{
    public class TcpClientWrapper
    {
        public delegate void ConnectDelegate(Boolean is_success);
        /// <summary>
        /// Combined with += in ConnectWithCallback. Reset leaves it in place, so it survives
        /// retries, and InvokeConnectDelegate clears it once it has been called.
        /// </summary>
        private ConnectDelegate m_connect_delegate = null;                  // 连接回调

        /// <summary>
        /// Set by ConnectCallback on success or after the last retry fails; cleared by Reset and by
        /// InvokeConnectDelegate.
        /// </summary>
        private Boolean m_connect_cb_over = false;                      // 是否已经收到连接状态回调


        /// <summary>
        /// ConnectCallback retries while the failure count is 3 or less, which gives a connect up
        /// to four attempts in all.
        /// </summary>
        private const int MAX_TRY_CONNECT = 3;                          // 最多尝试的次数
        private const int MSG_HEAD_LENGTH = 2;                          // 消息头大小（用于标识当前消息的长度）
        private const int MSG_SIGN_LENGTH = 20;                         // 消息签名大小
        /// <summary>
        /// Also the size of m_recv_buff, so a whole frame, header and signature included, must fit
        /// in it.
        /// </summary>
        private const int MAX_BUFF_LEN = 65535;                         // 消息做大长度，长度超过该值断开连接

        private TcpClient m_tcp_client = null;                          // 连接物
        private NetworkStream m_network_stream = null;                  // 消息流
        /// <summary>
        /// Checked by RecvCallback and SendDataCallback, so a closed or reset client stops reading
        /// and skips EndWrite.
        /// </summary>
        private Boolean m_is_disposed = false;                          // 是否释放连接
        private Boolean m_is_connected = false;                         // 是否连接
        private int m_try_connect_count = 0;                            // 尝试连接的次数
        private string m_server_address = string.Empty;                 // 地址
        private int m_server_port = 0;                                  // 端口

        /// <summary>
        /// Bytes from 0 up to m_recv_buff_offset hold received data not yet parsed into a message.
        /// </summary>
        private byte[] m_recv_buff = new byte[MAX_BUFF_LEN];  // 接收缓冲区
        private int m_recv_buff_offset = 0;                               // 接收缓冲区偏移值，根据此偏移值戳到协议
        /// <summary>
        /// Filled on the socket callback thread and drained by TcpConnectionManager.ReceiveMsg.
        /// </summary>
        private Queue<ProtocolCSMsg> m_recv_msgs                        // 已接收的协议队列
            = new Queue<ProtocolCSMsg>();

        public TcpClientWrapper()
        {
            // Starts the object in the disposed, not-connected state until Connect is called.
            Reset();
        }

        /*
         * @brief 连接 
         * @param(String) server_address 服务器IP/域名
         * @param(Int32) port 端口
         * @param(ConnectDelegate) ConnectDelegate 连接服务器后返回连接状态, bool型表示是否连接成功
         */
        public Int32 ConnectWithCallback(String server_address, Int32 port, ConnectDelegate additional_delegate)
        {
            // additional_delegate may be null, and then the stored delegate is unchanged.
            m_connect_delegate += additional_delegate;
            return Connect(server_address, port);
        }

        /*
         * @brief 连接 
         * @param(String) server_address 服务器IP/域名
         * @param(Int32) port 端口
         */
        public Int32 Connect(String server_address, Int32 port)
        {
            // Closes any connected socket and clears the buffer offset and flags before the new
            // attempt.
            Reset();

            // 新建TcpClient，如果当前连接则会自动断开
            m_tcp_client = new TcpClient();

            // 注册连接
            try
            {
                m_server_address = server_address;
                m_server_port = port;
                // Returns at once, and ConnectCallback runs later on a thread-pool thread. Only a
                // SocketException thrown synchronously here makes the method return -1.
                m_tcp_client.BeginConnect(m_server_address, m_server_port, new AsyncCallback(ConnectCallback), null);
                UnityMiddleWare.Log(EncodedStringCache.ConnectingLog() + m_server_address + EncodedStringCache.PortSeparator() + m_server_port);
                m_is_disposed = false;
            }
            catch (SocketException e)
            {
                UnityMiddleWare.LogError(EncodedStringCache.ConnectExceptionLog() + e.ToString());
                return -1;
            }

			return 0;
        }

        /// <summary>
        /// 尝试连接，使用上一次连接的地址和端口数据
        /// </summary>
        public Int32 Reconnect()
        {
            // Used by ConnectCallback for retries. The failure count is not reset, so retries add
            // up toward MAX_TRY_CONNECT.
            return Connect(m_server_address, m_server_port);
        }

        /// <summary>
        /// 断开连接
        /// </summary>
        public void Close2()
        {
            // GetStream throws when the socket is not connected. The catch only logs, so the state
            // updates below still run.
            try
            {
                m_tcp_client.GetStream().Close();
                m_tcp_client.Close();
            }
            catch (Exception e)
            {
                UnityMiddleWare.LogWarning(EncodedStringCache.CloseExceptionLog() + e.Message);
            }
            SetConnectedState(false);
            // Marks the client disposed, so a pending RecvCallback returns without starting
            // another read.
            m_is_disposed = true;
            m_recv_buff_offset = 0;
        }

        /// <summary>
		/// 发送消息
		/// </summary>
		public NetStatus.ERROR Send(ProtocolCSMsg send_msg)
		{
			return SendWithCallback (send_msg, new AsyncCallback(SendDataCallback));
		}
        public NetStatus.ERROR SendWithCallback(ProtocolCSMsg send_msg, AsyncCallback callback)
		{
			// 获取该消息序列化后的内容
			Byte[] send_bytes = GetSendMessageBytes(send_msg);
            ProtocolMsgID proto_id = send_msg.m_stMsgHead.m_uiMsgID;
			int send_bytes_length = send_bytes.Length;

            UnityMiddleWare.Log(EncodedStringCache.SendMsgLog() + proto_id
                + EncodedStringCache.SendLengthLabel() + send_bytes_length + EncodedStringCache.SendTimeLabel() + GameUtility.GetServerTimestamp());

			// 2013年10月21日： msg_id用作state，避免SendDataCallback从多写net_stream里读数据
			try
			{
                // The message id is passed as async state so SendDataCallback can log which
                // message finished. BeginWrite can return before the bytes are written, so later
                // write errors show up only in the callback.
                m_tcp_client.GetStream().BeginWrite(send_bytes, 0, send_bytes_length, callback, proto_id);
			}
			catch (Exception e)
			{
                UnityMiddleWare.LogError(EncodedStringCache.SendExceptionLog() + e.ToString());
                // 发送异常就撤，人品太差了
                Reset();
				// Reset has closed the socket and cleared the connected flag, and MessageSender
				// treats SEND_EXCEPTION as a timeout.
				return NetStatus.ERROR.SEND_EXCEPTION;
			}

            return NetStatus.ERROR.NO_ERROR;
        }

		/// <summary>
		/// 序列化消息，外加头部2字节的消息大小和20字节的消息签名
		/// </summary>
		private Byte[] GetSendMessageBytes(ProtocolCSMsg send_msg)
		{
			MemoryStream message_proto_data_stream = new MemoryStream();
			Serializer.Serialize<ProtocolCSMsg> (message_proto_data_stream, send_msg);

			// Total frame size, header and signature included: for a 100-byte body it is 100 + 2 +
			// 20 = 122.
			Int32 send_bytes_length = (int)message_proto_data_stream.Length + MSG_HEAD_LENGTH + MSG_SIGN_LENGTH;
			if (send_bytes_length > MAX_BUFF_LEN)
			{
                UnityMiddleWare.LogError(EncodedStringCache.SendTooLongLog() + send_bytes_length + EncodedStringCache.MsgIdLabel() + send_msg.m_stMsgHead.m_uiMsgID);

                // The OK button of this box calls UnityMiddleWare.ForceExit.
                MessageBox.ShowMessage(EncodedStringCache.SendTooLongMessage() + send_msg.m_stMsgHead.m_uiMsgID, new MessageBox.OKDelegate(UnityMiddleWare.ForceExit));
			}

			// 2个字节消息头部大小
			UInt16 safe_send_bytes_length = (UInt16)IPAddress.HostToNetworkOrder((short)send_bytes_length);
			Byte[] send_bytes_length_bytes = BitConverter.GetBytes(safe_send_bytes_length);

            // Layout: bytes 0-1 hold the length, the signature starts at 2 (the body hash mixed
            // with body length + 20, e.g. 120 for a 100-byte body, the same steps CheckMsgGenuine
            // repeats), and the body starts at 22.
            Byte[] send_bytes = new Byte[send_bytes_length];

            // 2个字节消息体data长度
            send_bytes_length_bytes.CopyTo(send_bytes, 0);

            // 消息体签名
            byte[] sign = Battle2.GenuineGuard.Sha1Hash(message_proto_data_stream.ToArray());
            // 对签名二次校验hash
            CommonTools.XOR_Hash(sign, (int)message_proto_data_stream.Length + MSG_SIGN_LENGTH);
            // 写入签名
            Array.Copy(sign, 0, send_bytes, 2, sign.Length);


            // 消息体内容
            Array.Copy(message_proto_data_stream.ToArray(), 0, send_bytes, 22, (int)message_proto_data_stream.Length);

			return send_bytes;
		}
        /// <summary>
		/// 释放连接，重置比特数据
		/// </summary>
		private void Reset()
		{
            // Also called from the constructor and from Connect. It sets m_is_disposed, so a read
            // still pending on the old stream stops at its next callback.
            UnityMiddleWare.LogError(EncodedStringCache.ResetLog());
			// Only a connected client is closed here; otherwise the TcpClient is left alone and
			// replaced by the next Connect.
			if (m_tcp_client != null && m_tcp_client.Connected)
			{
				m_tcp_client.GetStream().Close();
				m_tcp_client.Close();
			}
            m_recv_buff_offset = 0;
            SetConnectedState(false);
            m_is_disposed = true;
            SetConenctCallbackState(false);
		}

        /*
         * 发送回调
         * 按照CS通讯序列，每条协议第一个回包算是结束，后续数据包都乱序回包
         */
		private void SendDataCallback(IAsyncResult result)
		{
			try
			{
                // 2013年10月21日： 增加msg_id用作状态，避免收发线程读取数据流出错
                if (result != null)
                {
                    ProtocolMsgID msg_id = (ProtocolMsgID)result.AsyncState;
                    UnityMiddleWare.Log(EncodedStringCache.SendDoneLog() + msg_id + EncodedStringCache.SendDoneTimeLabel() + GameUtility.GetServerTimestamp());
                    // After Close2 or Reset the stream is not touched and EndWrite is skipped.
                    if (!m_is_disposed)
                    {
                        NetworkStream network_stream = m_tcp_client.GetStream();
                        network_stream.EndWrite(result);
                    }
                }
                else
                {
                    UnityMiddleWare.LogError(EncodedStringCache.SendResultNullLog());
                }
			}
            catch (Exception e)
            {
                UnityMiddleWare.LogError(EncodedStringCache.SendCallbackExceptionLog() + e.Message);
            }
		}

		/// <summary>
		/// 连接成功回调
		/// </summary>
        private void ConnectCallback(IAsyncResult result)
        {
            // Counts attempts before looking at the result. The first three failures give counts 1
            // to 3 and call Reconnect. The fourth gives 4, which is over MAX_TRY_CONNECT, so the
            // flag is set while IsConnected is still false and the delegate later receives false.
            m_try_connect_count++;

            try
            {
                m_tcp_client.EndConnect(result);
                m_recv_buff_offset = 0;
                m_network_stream = m_tcp_client.GetStream();
                // Reading starts before the connected flag is set, and the first read has the
                // whole buffer from offset 0.
                m_network_stream.BeginRead(m_recv_buff, m_recv_buff_offset, MAX_BUFF_LEN - m_recv_buff_offset,
                    new AsyncCallback(RecvCallback), null);
                SetConnectedState(true);
                m_try_connect_count = 0;
                // Set last, so by the time TcpConnectionManager sees the flag, IsConnected already
                // returns true.
                SetConenctCallbackState(true);
                UnityMiddleWare.Log(EncodedStringCache.ConnectedLog() + m_server_address + EncodedStringCache.PortSeparator() + m_server_port);
            }
            catch (SocketException e)
            {
                if (m_try_connect_count > MAX_TRY_CONNECT)
                {
                    m_try_connect_count = 0;
                    SetConenctCallbackState(true);
                    UnityMiddleWare.LogError(EncodedStringCache.ConnectFailedLog() + e.ToString());
                }
                else
                {
                    UnityMiddleWare.LogWarning(EncodedStringCache.RetryConnectLog() + m_server_address + EncodedStringCache.PortSeparator() + m_server_port);
                    // 重新连接
                    Reconnect();
                }
            }
        }
        /// <summary>
        /// 数据接收回调
        /// </summary>
        private void RecvCallback(IAsyncResult result)
        {
            // Ends the read chain once Close2 or Reset has run, without calling EndRead.
            if (m_is_disposed)
            {
                UnityMiddleWare.Log(EncodedStringCache.RecvDisposedLog() + m_server_address + EncodedStringCache.PortSeparator() + m_server_port);
                return;
            }

            try
            {
                if (m_tcp_client.Client.Connected)
                {
                    // 获取接受到的字节长度
                    int length = m_tcp_client.GetStream().EndRead(result);
                    UnityMiddleWare.Log(EncodedStringCache.RecvLengthLog() + length);
                    if (length > 0)
                    {
                        // 同步缓冲区游标位置，接受缓冲区游标代表还有多少字节没有被解析为协议，
                        // 缓冲区0-m_recv_buff_offset的部分存储了还没有被解析为协议的数据
                        // 通过缓冲区读取协议之后需要及时更新游标
                        m_recv_buff_offset += length;

                        // 协议头游标，当取得一个完整协议之后协议头游标向后移动，游标指向0则协议被读取完毕。
                        int header_index = 0;
                        // 缓冲区内部并不代表一条完整的协议
                        // 缓冲区内可能存储多条协议
                        // 存储一条协议则读取一条协议
                        // 存储多条则最好读取多条，减少递归回调次数
                        int remain_length = 0;
                        // Each pass handles at most one frame. After the loop a new read starts at
                        // m_recv_buff_offset and fills at most MAX_BUFF_LEN - m_recv_buff_offset
                        // bytes.
                        do
                        {
                            // 剩余字节数与缓冲大小无关只与当前游标位置和缓冲区中剩余字节数有关
                            remain_length = m_recv_buff_offset - header_index;
                            // 如果剩余字节数小于协议头长度则需要对缓冲区中剩余的半个协议作一次前置处理
                            // 则压缩当前缓冲区吧header_index处中剩余的数据移动到缓冲区首部，重置偏移量并中止循环，等待缓冲区收满新的数据之后接着读取
                            if (remain_length < MSG_HEAD_LENGTH)
                            {
                                // Fewer than 2 bytes left: the partial length field moves to the
                                // front and the next read appends after it.
                                Array.Copy(m_recv_buff, header_index, m_recv_buff, 0, remain_length);
                                m_recv_buff_offset = remain_length;
                                break;
                            }

                            // 重置解析缓冲之后则可以记录下当前需要被解析的协议长度并解析数据
                            UInt16 proto_length_raw = BitConverter.ToUInt16(m_recv_buff, header_index);
                            // Converts the big-endian length back to host order; the value counts
                            // the header and signature as well as the body.
                            int proto_length = (UInt16)IPAddress.NetworkToHostOrder((short)proto_length_raw);
                            // A length under 22 cannot hold a header and signature, so the
                            // connection is reset and no further read is started.
                            if (proto_length < MSG_HEAD_LENGTH + MSG_SIGN_LENGTH)
                            {
                                UnityMiddleWare.LogError(EncodedStringCache.RecvDataLengthLog() + proto_length);
                                Reset();
                                return;
                            }
                            // Partial frame, moved to the front to wait for the rest. For example,
                            // 130 bytes arrive and a 122-byte frame is parsed; the 8 bytes left
                            // announce 50, so they move to offset 0, m_recv_buff_offset becomes 8
                            // and the next read writes from 8.
                            if (remain_length < proto_length)
                            {
                                Array.Copy(m_recv_buff, header_index, m_recv_buff, 0, remain_length);
                                m_recv_buff_offset = remain_length;
                                break;
                            }

                            // 去除协议头部和签名大小，转而解析协议数据
                            int data_length = proto_length - MSG_HEAD_LENGTH - MSG_SIGN_LENGTH;
                            remain_length -= MSG_HEAD_LENGTH + MSG_SIGN_LENGTH;
                            header_index += MSG_HEAD_LENGTH + MSG_SIGN_LENGTH;

                            UnityMiddleWare.Log(EncodedStringCache.RecvDataLengthLog() + data_length + EncodedStringCache.RecvHeaderIndexLabel() + header_index + EncodedStringCache.RecvRemainLabel() + remain_length);

                            // 检查消息是否非法
                            if (!CheckMsgGenuine(m_recv_buff, header_index, data_length))
                            {
                                // On a mismatch the loop ends without consuming or moving this
                                // frame, and m_recv_buff_offset keeps its value for the next read.
                                UnityMiddleWare.LogError(EncodedStringCache.InvalidSignLog());
                                break;
                            }

                            // 获取到协议之后需要更新游标
                            ProtocolCSMsg recv_msg = Serializer.Deserialize<ProtocolCSMsg>(new MemoryStream(
                                m_recv_buff, header_index, data_length));
                            m_recv_msgs.Enqueue(recv_msg);
                            UnityMiddleWare.Log(EncodedStringCache.RecvMsgLog() + m_server_port + EncodedStringCache.MsgIdLabel() + recv_msg.m_stMsgHead.m_uiMsgID);
                            // 解析数据之后重置
                            remain_length -= data_length;
                            header_index += data_length;
                            // 如果游标等于缓冲区总字节数就说明协议已经读完，则当前已结束本次递归
                            // 重置偏移量等待下一次有数据被送入缓冲区再接着处理
                            if (header_index == m_recv_buff_offset)
                            {
                                // Everything read has been parsed, so the next read starts at
                                // offset 0.
                                m_recv_buff_offset = 0;
                                break;
                            }
                            // 否则则需要循环读取缓冲区内剩余数据
                        } while (header_index < m_recv_buff_offset);
                    }
                    else
                    {
                        // 读到0字节表示对端已关闭连接
                        Reset();
                        return;
                    }
                    // 再次开始异步读取
                    m_network_stream.BeginRead(m_recv_buff, m_recv_buff_offset, MAX_BUFF_LEN - m_recv_buff_offset,
                        new AsyncCallback(RecvCallback), null);
                }
                else
                {
                    Reset();
                }
            }
            catch (Exception e)
            {
                // Any error, a protobuf decode failure included, resets the connection and ends
                // the read chain.
                UnityMiddleWare.LogError(EncodedStringCache.RecvExceptionLog() + e.ToString());
                Reset();
            }
        }

        /// <summary>
        /// 检查消息是否合法
        /// </summary>
        private Boolean CheckMsgGenuine(Byte[] buff, int offset, int length)
        {
            // 检查消息
            // 1. 使用同样的方法签名消息字符串
            // 2. 对比签名是否完全相同
            Byte[] sign = Battle2.GenuineGuard.Sha1HashSegment(buff, offset, length);
            // Same mixing step as on send, using body length + 20.
            CommonTools.XOR_Hash(sign, length + MSG_SIGN_LENGTH);

            Boolean result = true;
            // The 20 bytes just before offset hold the sender's signature, compared byte by byte
            // with the local one. Returns false when the body would run past the end of buff or
            // when offset leaves no room for the signature.
            if (buff.Length >= offset + length && offset >= MSG_SIGN_LENGTH)
            {
                for (int i = 0; i < sign.Length; i++)
                {
                    if (sign[i] != buff[i + offset - MSG_SIGN_LENGTH])
                    {
                        result = false;
                        break;
                    }
                }
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Returns the live queue, not a copy, and TcpConnectionManager dequeues from it directly.
        /// </summary>
        public Queue<ProtocolCSMsg> GetRecvMessages()
        {
            return m_recv_msgs;
        }
        public Boolean IsConnectCallbackOver()
        {
            return m_connect_cb_over;
        }
        private void SetConenctCallbackState(Boolean state)
        {
            m_connect_cb_over = state;
        }

        private void SetConnectedState(Boolean state)
        {
            m_is_connected = state;
        }

        public Boolean IsConnected()
        {
            return m_is_connected;
        }

        /// <summary>
        /// 处理链接的事件
        /// </summary>
        public void InvokeConnectDelegate()
        {
            // Passes the current connected state, then clears both the delegate and the flag, so a
            // delegate runs once per connect. With no delegate the flag stays set, and
            // UpdateConnectState calls this again each frame with no effect.
            if (m_connect_delegate != null)
            {
                m_connect_delegate(IsConnected());
                m_connect_delegate = null;
                SetConenctCallbackState(false);
            }
        }
    }
}
