/*
 * Handlers for two kinds of server-list reply, account registration and account login. Each one
 * registers for a single message ID and reads the matching body field. A non-zero result is
 * logged, and the result code is always passed to listeners through Notify along with a payload.
 * The login handler also fills a ServerGroup, copies its server list and the default world ID into
 * BaseLogin, and starts UinAuthRequest with the returned uin.
 */
using Display;
using Game.Requests;
using GameProtocol;
using GameProtocol.CS;
using Strings;
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using ServerInfo = Display.ServerInfo;

[Obfuscation(Exclude=true)]
public class ServerListProtocolHandler : ProtocolHandlerBase
{
    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        RegAuth_ServerList_Response m_stRegAuth_ServerList_Response = msg.m_stMsgBody.m_stRegAuth_ServerList_Response;
        int iResult = m_stRegAuth_ServerList_Response.iResult;
        // The list starts out empty, so when iResult is non-zero the listeners receive an empty
        // list rather than null.
        List<RegAuth_ServerInfo> list = new List<RegAuth_ServerInfo>();
        if (iResult == 0)
        {
            list = m_stRegAuth_ServerList_Response.stServerList;
        }
        else
        {
            // A failure is logged but is still reported to listeners, together with the empty
            // list.
            UnityMiddleWare.LogError("login error ===>" + iResult);
        }
        base.Notify(iResult, list);
    }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_REGAUTH_SERVERLIST_RESPONSE, this);
    }
}

[Obfuscation(Exclude=true)]
public class ServerListByIndexProtocolHandler : ProtocolHandlerBase
{
    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        RegAuth_FetchServerList_Response m_stRegAuth_FetchServerList_Response = msg.m_stMsgBody.m_stRegAuth_FetchServerList_Response;
        int iResult = m_stRegAuth_FetchServerList_Response.iResult;
        // ServerInfo here refers to the Display type through the using alias. Listeners therefore
        // get converted entries, unlike the plain server-list handler, which passes the protocol
        // list as it arrives.
        List<ServerInfo> list = new List<ServerInfo>();
        if (iResult == 0)
        {
            // The loop wraps each raw entry in its own ServerInfo and keeps the response order. An
            // empty server list gives an empty payload.
            for (int i = 0; i < m_stRegAuth_FetchServerList_Response.stServerList.Count; i++)
            {
                RegAuth_ServerInfo m_stServerInfo = m_stRegAuth_FetchServerList_Response.stServerList[i];
                ServerInfo item = new ServerInfo(m_stServerInfo);
                list.Add(item);
            }
        }
        else
        {
            UnityMiddleWare.LogError("login error ===>" + iResult);
        }
        base.Notify(iResult, list);
    }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_REGAUTH_FETCHSERVERLIST_RESPONSE, this);
    }
}

[Obfuscation(Exclude=true)]
public class AccountRegProtocolHandler : ProtocolHandlerBase
{
    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        // Registration carries no payload, so listeners get only the result code.
        if (msg.m_stMsgBody.m_stRegAuth_RegAccount_Response.iResult != 0)
        {
            UnityMiddleWare.LogError("login error ===>" + msg.m_stMsgBody.m_stRegAuth_RegAccount_Response.iResult);
        }
        base.Notify(msg.m_stMsgBody.m_stRegAuth_RegAccount_Response.iResult, null);
    }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_REGAUTH_REGACCOUNT_RESPONSE, this);
    }
}

[Obfuscation(Exclude=true)]
public class AccountLoginProtocolHandler : ProtocolHandlerBase
{
    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        // This stays null on failure, so listeners receive null as the payload whenever iResult is
        // non-zero.
        ServerGroup serverGroup = null;
        RegAuth_AuthAccount_Response m_stRegAuth_AuthAccount_Response = msg.m_stMsgBody.m_stRegAuth_AuthAccount_Response;
        int iResult = m_stRegAuth_AuthAccount_Response.iResult;
        if (iResult == 0)
        {
            uint uin = m_stRegAuth_AuthAccount_Response.uin;
            int iLastWorldID = m_stRegAuth_AuthAccount_Response.iLastWorldID;
            string strSessionKey = m_stRegAuth_AuthAccount_Response.strSessionKey;
            bool bIsBindKey = m_stRegAuth_AuthAccount_Response.bIsBindKey;
            int iServerNum = m_stRegAuth_AuthAccount_Response.iServerNum;
            UnityMiddleWare.Log(string.Concat(new object[] { "user id:  ", uin, "   defaultWorldID: ", iLastWorldID, "  Is bind key : ", bIsBindKey }));
            List<ServerInfo> list = new List<ServerInfo>();
            List<RegAuth_ServerInfo> stServerList = m_stRegAuth_AuthAccount_Response.stServerList;
            for (int i = 0; i < stServerList.Count; i++)
            {
                RegAuth_ServerInfo m_stServerInfo = stServerList[i];
                ServerInfo item = new ServerInfo(m_stServerInfo);
                list.Add(item);
            }
            // The response fields are stored in the group through its setters, in this order: uin,
            // last world ID, session key, bind flag, server count, and the converted server list.
            serverGroup = new ServerGroup();
            serverGroup.GroupId(uin);
            serverGroup.GroupType(iLastWorldID);
            serverGroup.GroupName(strSessionKey);
            serverGroup.IsRecommended(bIsBindKey);
            serverGroup.SortOrder(iServerNum);
            serverGroup.Servers(list);
            // BaseLogin keeps the server list as read back from the group, so it stays available
            // after this handler returns.
            BaseLogin.m_server_list = serverGroup.Servers();
            int savedAccountValue = PlayerPrefsStore.GetInt(EncodedStringCache.ank());
            if (savedAccountValue >= 0)
            {
                BaseLogin.mDefaultWorldID = m_stRegAuth_AuthAccount_Response.iLastWorldID;
            }
            else
            {
                BaseLogin.mDefaultWorldID = m_stRegAuth_AuthAccount_Response.iLastWorldID;
            }
            UnityMiddleWare.Log("server count : " + list.Count);
            // The uin request starts before listeners are notified below. Because it runs as a
            // coroutine, its reply arrives later.
            UinAuthRequest.Send(uin);
        }
        else
        {
            UnityMiddleWare.LogError(EncodedStringCache.avo() + iResult);
        }
        // Notify runs on both paths and passes the raw result code.
        base.Notify(iResult, serverGroup);
    }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_REGAUTH_AUTHACCOUNT_RESPONSE, this);
    }
}
