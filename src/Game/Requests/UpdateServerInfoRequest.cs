using GameProtocol.CS;
using GameProtocol;
using System;
using Display;
using Battle2;
using Strings;
using ServerInfo = GameProtocol.ServerInfo;
namespace Game.Requests
{
    public class UpdateServerInfoRequest : MessageSender
    {
        /// <summary>
        /// Sends the current world ID with isHaveRole set to 1, but only while the Low-level server
        /// is connected. The outcome is recorded in PlayerPrefsStore under one key: -1 once a send
        /// was issued, or the current world ID when the connection was down.
        /// </summary>
        public static void SendUpdateServerInfo() {
			if(TcpConnectionManager.GetInstance().IsServerConnected(Level.Low))
			{
				ProtocolCSMsg msg = CreateMsg(ProtocolMsgID.MSGID_REGAUTH_UPDATESERVERINFO_REQUEST);
				RegAuth_UpdateServerInfo_Request request = new RegAuth_UpdateServerInfo_Request();
				request.stServerInfo=new ServerInfo();
				request.stServerInfo.isHaveRole=1;
                request.stServerInfo.iWorld = (int)GameContext.GetInstance().GetWorldId();
				msg.m_stMsgBody.m_stRegAuth_UpdateServerInfo_Request = request;
				// SendCallback is registered to close the Low connection once the send completes.
				SendMessageWithCallback(msg,Level.Low, new AsyncCallback(SendCallback));
			
				// Written right after the asynchronous send is issued, not after it completes, so
				// -1 does not mean that the server received the update.
				PlayerPrefsStore.SetInt(EncodedStringCache.ank(), -1);	
			}
			else
			{
				PlayerPrefsStore.SetInt(EncodedStringCache.ank(), (int)GameContext.GetInstance().GetWorldId());
			}
		}
		
		/// <summary>
		/// Closes the Low-level connection without looking at the result, so it runs the same
		/// whether the send succeeded or not.
		/// </summary>
		private static void SendCallback(IAsyncResult result)
		{
			TcpConnectionManager.GetInstance().CloseConnect(Level.Low);
		}
    }
}
