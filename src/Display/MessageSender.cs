/*
 * Base for classes that build protocol messages and send them over a connection held by
 * TcpConnectionManager. SendRequest is for requests that expect a reply: it opens the loading mask
 * and records the request, so TcpConnectionManager can close the mask when the reply id arrives or
 * raise a timeout. The message it returns must still be filled in and passed to SendMessage or
 * SendMessageWithCallback.
 */
using System;
using GameConfig;
using GameProtocol;
using GameProtocol.CS;
using Strings;

namespace Display
{
    public abstract class MessageSender
    {
        protected MessageSender()
        {
        }


        /// <summary>
        /// 创建发往CS服务器的协议包，记录发送时间并显示Loading界面
        /// </summary>
        protected static ProtocolCSMsg SendRequest(ProtocolMsgID msg_id, ProtocolMsgID respone_id)
        {
            // Only builds and records the message; nothing is sent until a SendMessage call.
            PopLoadingMask.Open();
            var msg = CreateMsg(msg_id);
            TcpConnectionManager.GetInstance().RecordMsgTime(msg_id, respone_id);
            return msg;
        }

        /// <summary>
        /// 创建发往CS服务器的协议包
        /// </summary>
        protected static ProtocolCSMsg CreateMsg(ProtocolMsgID msg_id)
        {
            // The head carries the message id and the user id from GameContext, and the body is
            // left empty for the caller to fill.
            var pcsm = new ProtocolCSMsg();
            pcsm.m_stMsgHead = new CSMsgHead();
            pcsm.m_stMsgHead.m_uiMsgID = msg_id;
            pcsm.m_stMsgHead.m_uin = Battle2.GameContext.GetInstance().GetUin();
            pcsm.m_stMsgBody = new CSMsgBody();
            return pcsm;
        }


        private static TcpClientWrapper GetTcpClient(Level server_type)
        {
            return TcpConnectionManager.GetInstance().GetTcpClient(server_type);
        }

        /// <summary>
        /// A server with no client is only logged. A client that is not connected, or a send that
        /// throws, is treated as a network timeout.
        /// </summary>
        protected static void SendMessage(ProtocolCSMsg proto_msg, Level server_type)
        {
            TcpClientWrapper client = GetTcpClient(server_type);
            if (client != null)
            {
                if (client.IsConnected())
                {
                    NetStatus.ERROR error = client.Send(proto_msg);
                    // NO_ERROR is 0, so any other code counts as a failure, and only
                    // SEND_EXCEPTION leads to the timeout screen.
                    if (error != 0)
                    {
                        UnityMiddleWare.LogError(EncodedStringCache.SendErrorLog() + error);
                        if (error == NetStatus.ERROR.SEND_EXCEPTION)
                        {
                            TcpConnectionManager.GetInstance().HandleNetTimeout();
                        }
                    }
                }
                else
                {
                    UnityMiddleWare.LogError(EncodedStringCache.NotConnectedLog() + server_type);
                    TcpConnectionManager.GetInstance().HandleNetTimeout();
                }
            }
            else
            {
                UnityMiddleWare.LogError(EncodedStringCache.NoClientLog() + server_type);
            }
        }

        /// <summary>
        /// Same as SendMessage, but callBack takes the place of the wrapper's own write-completion
        /// callback and receives the IAsyncResult whose AsyncState is the message id.
        /// </summary>
        protected static void SendMessageWithCallback(ProtocolCSMsg proto_msg, Level server_type, AsyncCallback callBack)
        {
            TcpClientWrapper client = GetTcpClient(server_type);
            if (client != null)
            {
                if (client.IsConnected())
                {
                    NetStatus.ERROR error = client.SendWithCallback(proto_msg, callBack);
                    if (error != 0)
                    {
                        UnityMiddleWare.LogError(EncodedStringCache.SendErrorLog() + error);
                        if (error == NetStatus.ERROR.SEND_EXCEPTION)
                        {
                            TcpConnectionManager.GetInstance().HandleNetTimeout();
                        }
                    }
                }
                else
                {
                    UnityMiddleWare.LogError(EncodedStringCache.NotConnectedLog() + server_type);
                    TcpConnectionManager.GetInstance().HandleNetTimeout();
                }
            }
            else
            {
                UnityMiddleWare.LogError(EncodedStringCache.NoClientLog() + server_type);
            }
        }
    }
}
