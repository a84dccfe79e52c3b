/*
 * Runs a login test against the login servers of the checked groups in an XML file, using the
 * account entered in an IMGUI form. Each login server is connected and authenticated in turn.
 * After a group's last one, the group's game server list is fetched, and the game servers are
 * taken through a role server connect, role listing or creation, zone login, a fight request and a
 * treasure-search request. Steps chain through mCurrenType and Handle, and each request arms a
 * CHECK_TIME timeout that reports -100. The group, server and game server indexes are the shared
 * cursor, and failures are appended to a report file.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using System;
using System.Xml;
using System.IO;
using GameProtocol;
using System.Reflection;
using Display;
using ServerInfo = Display.ServerInfo;
using Battle2;
using Game.Requests;
using ProgressRequests;
using GameRequests;
using Strings;


[System.Reflection.Obfuscation(Exclude = true)]
public class TestServerConnect : MonoBehaviour
{
    /// <summary>
    /// Holds the groups whose check attribute is 1, in file order; mServerGroupIndex and
    /// mServerIndex point into this list.
    /// </summary>
    List<TestServerGroup> mServerGroupList = new List<TestServerGroup>();
    
    //会话存活时间
    float mSessionExistTime;

    /// <summary>
    /// Number of seconds each Check* coroutine waits before it calls its matching handler with
    /// -100.
    /// </summary>
    const int CHECK_TIME = 5;

    /// <summary>
    /// Copy of the game servers fetched for the current group, walked by mGameServerIndex. A
    /// relogin keeps it unchanged, so the walk resumes where it stopped.
    /// </summary>
    List<ServerInfo> mGameServerList;

    string mAccount = string.Empty;

    string mPassWord = string.Empty;

    /// <summary>
    /// Status text that OnGUI draws under the form every frame; each step overwrites it.
    /// </summary>
    string mPrompt = string.Empty;

    const int ACCOUNT_RELOGIN_COUNT = 50;

    static TestServerConnect mInstance = null;

    /// <summary>
    /// Created lazily. The first access makes a new GameObject and adds this component to it,
    /// because a MonoBehaviour can only be created through AddComponent.
    /// </summary>
    public static TestServerConnect Instance
    {
        get
        {
            if (mInstance == null)
            {
                GameObject obj = new GameObject(EncodedStringCache.GetString1926());
                mInstance = obj.AddComponent<TestServerConnect>();
            }
            return mInstance;
        }
    }

    /// <summary>
    /// The step that Handle dispatches next. ConnectSuccess also reads it to pick which request to
    /// send once a connection opens, and which recovery path to take when the connection fails.
    /// </summary>
    public enum HandType
    {
        ACCOUNT,
        ZONELOGIN,
        FIHGT,
        SearcheTreasure
    }

    HandType mCurrenType;

    /// <summary>
    /// Set when HandleGameServerIndex or OnSearcheTreasureSuccess reruns the account login only to
    /// renew a session older than 60 seconds. OnServerListSuccess then keeps mGameServerList and
    /// mGameServerIndex instead of restarting at the first game server.
    /// </summary>
    bool mIsReloginAccount;

    #region TestServerGroupInfo
    /// <summary>
    /// One group from the XML: its login servers, plus the game server range passed to
    /// FetchServerListRequest after its last server logs in.
    /// </summary>
    public class TestServerGroup
    {
        public string Name;

        public bool IsCheck;

        public int StartGameServer;

        public int EndGameServer;

        public List<TestServer> ServerList = new List<TestServer>();

        public TestServerGroup(string name)
        {
            Name = name;
        }
    }

    /// <summary>
    /// Address of one login server inside a group.
    /// </summary>
    public struct TestServer
    {
        public string IP;

        public int Port;

        public TestServer(string ip, int port)
        {
            IP = ip;
            Port = port;
        }
    }
    #endregion

    /// <summary>
    /// Cursor into mServerGroupList; only AddServerIndex advances it.
    /// </summary>
    int mServerGroupIndex;

    /// <summary>
    /// Cursor into the current group's ServerList. AddServerIndex resets it to 0 when it moves to
    /// the next group.
    /// </summary>
    int mServerIndex;

    /// <summary>
    /// Cursor into mGameServerList. It is reset to 0 only when OnServerListSuccess copies in a
    /// fresh list.
    /// </summary>
    int mGameServerIndex;

    /// <summary>
    /// Says which game server connection the pending connect is for: Level.Medium is the role
    /// server registered in ZoneLogin, and Level.High is the zone server. ConnectSuccess branches
    /// on it.
    /// </summary>
    Level mConnectServerType = Level.Medium;



    /// <summary>
    /// Must run before the button is pressed: it empties the report file, loads the groups and
    /// registers the handlers that receive each response and trigger the next step. Without it the
    /// group list stays empty, and the button only shows the no-servers prompt.
    /// </summary>
    public void Init()
    {
        WriteTrim();
        UnityApplicationListener.Instance.Init();
        ReadServerListByXML();
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.ACCOUNT_LOGIN_S2C, new ProtocolHandlerBase.ProtocolDelegate(AccountLoginSuccess));
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.ZONE_LOGIN_S2C, new ProtocolHandlerBase.ProtocolDelegate(ZoneLoginSuccess));
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.FIGHT_S2C, new ProtocolHandlerBase.ProtocolDelegate(FightSuccess));
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.LIST_ROLE_S2C, new ProtocolHandlerBase.ProtocolDelegate(ListRoleSuccess));
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.CREATE_ROLE_S2C, new ProtocolHandlerBase.ProtocolDelegate(CreateRoleSuccess));
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.GET_SERVER_LIST_S2C, new ProtocolHandlerBase.ProtocolDelegate(OnServerListSuccess));
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.SEARCHTREASURE_S2C, new ProtocolHandlerBase.ProtocolDelegate(OnSearcheTreasureSuccess));
    }

    /// <summary>
    /// Immediate-mode form drawn every frame. The text fields write straight back into mAccount and
    /// mPassWord, so whatever is typed is what ConnectSuccess sends with the auth request.
    /// </summary>
    private void OnGUI()
    {
        GUI.Label(new Rect(250, 150, 50, 30), EncodedStringCache.GetString1927());
        mAccount = GUI.TextField(new Rect(300, 150, 150, 30), mAccount);
        GUI.Label(new Rect(250, 250, 50, 30), EncodedStringCache.GetString1928());
        mPassWord = GUI.TextField(new Rect(300, 250, 150, 30), mPassWord);

        GUI.Label(new Rect(250, 295, 600, 30), mPrompt);

        if (GUI.Button(new Rect(320, 330, 100, 50), EncodedStringCache.GetString1929()))
        {
            // An empty account never starts a run, but the password may be empty.
            if (!string.IsNullOrEmpty(mAccount))
            {
                StartTestServerList();
            }
            else
            {
                mPrompt = EncodedStringCache.GetString1930();
            }
        }
    }

    /// <summary>
    /// Handles the account login response, or -100 from CheckAccoutLogin. StopAllCoroutines runs
    /// first so the pending timeout cannot report a second result for the same login.
    /// </summary>
    void AccountLoginSuccess(int result, object obj)
    {
        StopAllCoroutines();
        if (result == 0)
        {
            mPrompt = EncodedStringCache.GetString1931();

            // Starts the session clock that is later compared against 60 seconds to decide when to
            // log in again.
            mSessionExistTime = Time.realtimeSinceStartup;

            ServerGroup accountResult = (ServerGroup)obj;
            GameContext.GetLoginData().SetAccountUid(accountResult.GroupId());
            GameContext.GetLoginData().SetAccountToken(accountResult.GroupName());
            TestServerGroup testServerGroup = mServerGroupList[mServerGroupIndex];
            // Only the group's last login server goes on to the game servers; earlier ones just
            // prove the login works and the run moves on. Example: a group with servers 0, 1 and 2
            // logs into 0 and 1 and advances each time, and only after 2 does it fetch the game
            // server list.
            if (mServerIndex == (testServerGroup.ServerList.Count - 1))
            {
                // The timeout is armed before the request is sent, so a lost response still yields
                // -100 in OnServerListSuccess.
                StartCoroutine(CheckGetServerList());
                FetchServerListRequest.SendFetchServerList(testServerGroup.StartGameServer, testServerGroup.EndGameServer);
                UnityEngine.Debug.LogError(EncodedStringCache.GetString1932() + testServerGroup.StartGameServer + EncodedStringCache.GetString1933() + testServerGroup.EndGameServer);
            }
            else
            {
                // AddServerIndex returns false once every group is done, which ends the run with
                // no further step.
                if (AddServerIndex())
                {
                    mCurrenType = HandType.ACCOUNT;
                    Handle();
                }
            }
        }
        else if (result == -100)
        {
            // -100 means CheckAccoutLogin fired with no response within CHECK_TIME seconds; the
            // server is reported and the next one tried.
            mPrompt = EncodedStringCache.GetString1934();
            Write(EncodedStringCache.GetString1935() + mServerGroupList[mServerGroupIndex].Name + EncodedStringCache.GetString1936() + mServerGroupList[mServerGroupIndex].ServerList[mServerIndex].IP + EncodedStringCache.GetString1937() + mServerGroupList[mServerGroupIndex].ServerList[mServerIndex].Port + EncodedStringCache.GetString1938());
            if (AddServerIndex())
            {
                mCurrenType = HandType.ACCOUNT;
                Handle();
            }
        }
        else
        {
            mPrompt = EncodedStringCache.GetString1939() + result;

            string error = result.ToString();
            // This one code gets its own fixed text in the report; every other code is written as
            // its number.
            if (result == 134221830)
            {
                error = EncodedStringCache.GetString1940();
            }

            Write(EncodedStringCache.GetString1935() + mServerGroupList[mServerGroupIndex].Name + EncodedStringCache.GetString1936() + mServerGroupList[mServerGroupIndex].ServerList[mServerIndex].IP + EncodedStringCache.GetString1937() + mServerGroupList[mServerGroupIndex].ServerList[mServerIndex].Port + EncodedStringCache.GetString1941() + error);
            if (AddServerIndex())
            {
                mCurrenType = HandType.ACCOUNT;
                Handle();
            }
        }

    }

    /// <summary>
    /// Receives the game server list for the group's StartGameServer to EndGameServer range, or
    /// -100 from CheckGetServerList.
    /// </summary>
    void OnServerListSuccess(int result, object obj)
    {
        StopAllCoroutines();
        if (result == 0)
        {
            List<ServerInfo> serverList = obj as List<ServerInfo>;
            TestServerGroup testServerGroup = mServerGroupList[mServerGroupIndex];
            UnityEngine.Debug.LogError(EncodedStringCache.GetString1932() + serverList.Count);
            if (serverList != null && serverList.Count != 0)
            {
                // On a relogin the list and mGameServerIndex are kept, so the zone login resumes
                // at the index already advanced before the relogin.
                if (!mIsReloginAccount)
                {
                    mGameServerList = new List<ServerInfo>();
                    for (int i = 0; i < serverList.Count; i++)
                    {
                        mGameServerList.Add(serverList[i]);
                    }
                    mGameServerIndex = 0;
                }

                if (mGameServerList.Count > 0)
                {
                    mCurrenType = HandType.ZONELOGIN;
                    Handle();
                    mIsReloginAccount = false;
                }
                else
                {
                    // Only reachable on a relogin whose kept list is empty, because a freshly
                    // copied list always has at least one entry here.
                    Write(EncodedStringCache.GetString1942() + mServerGroupList[mServerGroupIndex].Name + EncodedStringCache.GetString1936() + mServerGroupList[mServerGroupIndex].ServerList[mServerIndex].IP + EncodedStringCache.GetString1937() + mServerGroupList[mServerGroupIndex].ServerList[mServerIndex].Port);
                    if (AddServerIndex())
                    {
                        mCurrenType = HandType.ACCOUNT;
                        Handle();
                    }
                }
            }
            else
            {
                Write(EncodedStringCache.GetString1943() + mServerGroupList[mServerGroupIndex].Name + EncodedStringCache.GetString1936() + mServerGroupList[mServerGroupIndex].ServerList[mServerIndex].IP + EncodedStringCache.GetString1937() + mServerGroupList[mServerGroupIndex].ServerList[mServerIndex].Port + EncodedStringCache.GetString1944());
                mIsReloginAccount = false;
                if (AddServerIndex())
                {
                    mCurrenType = HandType.ACCOUNT;
                    Handle();
                }
            }
        }
        else
        {
            // -100 means CheckGetServerList timed out. Both branches report and move on to the
            // next login server, and differ only in the message tail.
            if (result == -100)
            {
                Write(EncodedStringCache.GetString1943() + mServerGroupList[mServerGroupIndex].Name + EncodedStringCache.GetString1936() + mServerGroupList[mServerGroupIndex].ServerList[mServerIndex].IP + EncodedStringCache.GetString1937() + mServerGroupList[mServerGroupIndex].ServerList[mServerIndex].Port + EncodedStringCache.GetString1945());
            }
            else
            {
                Write(EncodedStringCache.GetString1943() + mServerGroupList[mServerGroupIndex].Name + EncodedStringCache.GetString1936() + mServerGroupList[mServerGroupIndex].ServerList[mServerIndex].IP + EncodedStringCache.GetString1937() + mServerGroupList[mServerGroupIndex].ServerList[mServerIndex].Port + EncodedStringCache.GetString1944());
            }

            mIsReloginAccount = false;
            if (AddServerIndex())
            {
                mCurrenType = HandType.ACCOUNT;
                Handle();
            }
        }
    }

    /// <summary>
    /// Role server response, or -100 from CheckListRoleSend. When Flag is true, the uin is taken
    /// from SecondCounter and the zone server is connected. Otherwise a create-role request is sent
    /// first. Failures skip this game server.
    /// </summary>
    void ListRoleSuccess(int result, object obj)
    {
        UnityEngine.Debug.LogError(EncodedStringCache.GetString1946() + result);
        StopAllCoroutines();
        if (result == 0)
        {
            StateRecord listResult = (StateRecord)obj;
            if (listResult.Flag())
            {
                GameContext.GetLoginData().SetPlayerUin(listResult.SecondCounter());
                mPrompt = EncodedStringCache.GetString1947();
                TcpConnectionManager.GetInstance().CloseEveryConnect();
                // Set before RequestConnect so that ConnectSuccess, still under
                // HandType.ZONELOGIN, takes the zone-login branch instead of listing roles again.
                mConnectServerType = Level.High;
                TcpConnectionManager.GetInstance().RequestConnect(Level.High, new TcpClientWrapper.ConnectDelegate(ConnectSuccess));
            }
            else
            {
                mPrompt = EncodedStringCache.GetString1948();
                // RoundToInt(100) is always 100, so the role name is the account, a fixed string,
                // 100, another fixed string and the game server's ShowId.
                CreateRoleRequest.SendCreateRole(mAccount, mAccount + EncodedStringCache.GetString1949() + UnityEngine.Mathf.RoundToInt(100) + EncodedStringCache.GetString1278() + mGameServerList[mGameServerIndex].ShowId());
                // Arms the create-role timeout in place of any pending coroutine.
                StopAllCoroutines();
                StartCoroutine(CheckCreateRoleSend());
            }
        }
        else 
            {
            if (result == -100)
            {
                mPrompt = EncodedStringCache.GetString1950();
            }
            else
            {
                mPrompt = EncodedStringCache.GetString1951() + result;
            }

            Write(EncodedStringCache.GetString1952() + mServerGroupList[mServerGroupIndex].Name + EncodedStringCache.GetString1936() + mServerGroupList[mServerGroupIndex].ServerList[mServerIndex].IP + EncodedStringCache.GetString1937() + mServerGroupList[mServerGroupIndex].ServerList[mServerIndex].Port + EncodedStringCache.GetString1953() + mGameServerList[mGameServerIndex].ServerName() + EncodedStringCache.GetString1954() + mGameServerList[mGameServerIndex].ShowId() + EncodedStringCache.GetString1955() + (result == -100 ? EncodedStringCache.GetString1945() : EncodedStringCache.GetString1941() + result));

            // A failure here drops the rest of this game server's steps and moves on through
            // HandleGameServerIndex.
            HandleGameServerIndex();
        }
    }

    /// <summary>
    /// Response to the create-role request, or -100 from CheckCreateRoleSend. On success it stores
    /// the new uin and token, then connects to the zone server exactly as ListRoleSuccess does for
    /// a found role.
    /// </summary>
    void CreateRoleSuccess(int result, object obj)
    {
        StopAllCoroutines();
        if (result == 0)
        {
            NameValueRecord createResult = (NameValueRecord)obj;
            GameContext.GetLoginData().SetPlayerUin(createResult.Id());
            GameContext.GetLoginData().SetAccountToken(createResult.Label());
            mPrompt = EncodedStringCache.GetString1947();
            TcpConnectionManager.GetInstance().CloseEveryConnect();
            mConnectServerType = Level.High;
            TcpConnectionManager.GetInstance().RequestConnect(Level.High, new TcpClientWrapper.ConnectDelegate(ConnectSuccess));
        }
        else
        {
            if (result == -100)
            {
                mPrompt = EncodedStringCache.GetString1956();
            }
            else
            {
                mPrompt = EncodedStringCache.GetString1957() + result;
            }

            Write(EncodedStringCache.GetString1958() + mServerGroupList[mServerGroupIndex].Name + EncodedStringCache.GetString1936() + mServerGroupList[mServerGroupIndex].ServerList[mServerIndex].IP + EncodedStringCache.GetString1937() + mServerGroupList[mServerGroupIndex].ServerList[mServerIndex].Port + EncodedStringCache.GetString1953() + mGameServerList[mGameServerIndex].ServerName() + EncodedStringCache.GetString1954() + mGameServerList[mGameServerIndex].ShowId() + EncodedStringCache.GetString1955() + (result == -100 ? EncodedStringCache.GetString1945() : EncodedStringCache.GetString1941() + result));

            HandleGameServerIndex();
        }
    }

    /// <summary>
    /// Zone server response, or -100 from CheckZoneLogin. Success moves on to the fight request;
    /// any failure reports the game server and moves on to the next one.
    /// </summary>
    void ZoneLoginSuccess(int result, object obj)
    {
        StopAllCoroutines();
        if (result == 0)
        {
            mPrompt = EncodedStringCache.GetString1959();
            mCurrenType = HandType.FIHGT;
            Handle();
        }
        else if (result == -100)
        {
            mPrompt = EncodedStringCache.GetString1960();
            Write(EncodedStringCache.GetString1935() + mServerGroupList[mServerGroupIndex].Name + EncodedStringCache.GetString1936() + mServerGroupList[mServerGroupIndex].ServerList[mServerIndex].IP + EncodedStringCache.GetString1937() + mServerGroupList[mServerGroupIndex].ServerList[mServerIndex].Port + EncodedStringCache.GetString1953() + mGameServerList[mGameServerIndex].ServerName() + EncodedStringCache.GetString1954() + mGameServerList[mGameServerIndex].ShowId() + EncodedStringCache.GetString1961());
            HandleGameServerIndex();
        }
        else
        {
            string mErrorInfo = EncodedStringCache.GetString1962();
            // This one code gets its own message in the report; other codes use a common message.
            if (result == 83890181)
            {
                mErrorInfo = EncodedStringCache.GetString1963();
            }

            mPrompt = EncodedStringCache.GetString1964() + result;

            Write(EncodedStringCache.GetString1935() + mServerGroupList[mServerGroupIndex].Name + EncodedStringCache.GetString1936() + mServerGroupList[mServerGroupIndex].ServerList[mServerIndex].IP + EncodedStringCache.GetString1937() + mServerGroupList[mServerGroupIndex].ServerList[mServerIndex].Port + EncodedStringCache.GetString1953() + mGameServerList[mGameServerIndex].ServerName() + EncodedStringCache.GetString1954() + mGameServerList[mGameServerIndex].ShowId() + EncodedStringCache.GetString1965() + mErrorInfo + EncodedStringCache.GetString1966());
            HandleGameServerIndex();
        }
    }

    /// <summary>
    /// Decides what follows a finished or failed game server. At the last index it moves to the
    /// next login server. Otherwise, if this is not the first game server and the session is at
    /// least 60 seconds old, it logs the account in again with mIsReloginAccount set. Failing both,
    /// it zone-logs into the next game server. Example: with 5 game servers, index 2 and a
    /// 70-second-old session, the index becomes 3 and the account login reruns before server 3.
    /// </summary>
    void HandleGameServerIndex()
    {
        // Count - 1 is the last index. With an empty list it is -1, so any index takes this
        // branch.
        if (mGameServerIndex >= mGameServerList.Count - 1)
        {
            if (AddServerIndex())
            {
                mCurrenType = HandType.ACCOUNT;
                Handle();
            }
        } else if (mGameServerIndex != 0 && (Time.realtimeSinceStartup - mSessionExistTime >= 60f))
        {
            // The session clock is restarted and the index advanced before the relogin, so
            // OnServerListSuccess resumes at the next game server instead of repeating this one.
            mSessionExistTime = Time.realtimeSinceStartup;
            mIsReloginAccount = true;
            mGameServerIndex++;
            mCurrenType = HandType.ACCOUNT;
            Handle();
            return;
        }
        else
        {
            //继续登录下一个区
            mGameServerIndex++;
            mCurrenType = HandType.ZONELOGIN;
            Handle();
        }
    }

    /// <summary>
    /// Response to the fight request, or -100 from CheckFightSend. Whatever the result, the run
    /// goes on to the treasure search on the same game server.
    /// </summary>
    void FightSuccess(int result, object obj)
    {
        StopAllCoroutines();
        if (result == 0)
        {
            mPrompt = EncodedStringCache.GetString1967();
        }
        else if (result == -100)
        {
            mPrompt = EncodedStringCache.GetString1968();
            Write(EncodedStringCache.GetString1969() + mServerGroupList[mServerGroupIndex].Name + EncodedStringCache.GetString1936() + mServerGroupList[mServerGroupIndex].ServerList[mServerIndex].IP + EncodedStringCache.GetString1937() + mServerGroupList[mServerGroupIndex].ServerList[mServerIndex].Port + EncodedStringCache.GetString1953() + mGameServerList[mGameServerIndex].ServerName() + EncodedStringCache.GetString1954() + mGameServerList[mGameServerIndex].ShowId() + EncodedStringCache.GetString1961());
        }
        else
        {
            mPrompt = EncodedStringCache.GetString1970() + result;
            Write(EncodedStringCache.GetString1969() + mServerGroupList[mServerGroupIndex].Name + EncodedStringCache.GetString1936() + mServerGroupList[mServerGroupIndex].ServerList[mServerIndex].IP + EncodedStringCache.GetString1937() + mServerGroupList[mServerGroupIndex].ServerList[mServerIndex].Port + EncodedStringCache.GetString1953() + mGameServerList[mGameServerIndex].ServerName() + EncodedStringCache.GetString1954() + mGameServerList[mGameServerIndex].ShowId() + EncodedStringCache.GetString1971() + result);
        }


        mCurrenType = HandType.SearcheTreasure;
        Handle();
    }

    /// <summary>
    /// Last step for a game server. Only -100 is written to the report; other non-zero codes leave
    /// the prompt and report unchanged. It then makes the same three-way choice as
    /// HandleGameServerIndex: next login server, relogin, or next game server.
    /// </summary>
    void OnSearcheTreasureSuccess(int result, object obj)
    {
        StopAllCoroutines();
        if (result == 0)
        {
            mPrompt = EncodedStringCache.GetString1972();
        }
        else if (result == -100)
        {
            mPrompt = EncodedStringCache.GetString1973();
            Write(EncodedStringCache.GetString1974() + mServerGroupList[mServerGroupIndex].Name + EncodedStringCache.GetString1936() + mServerGroupList[mServerGroupIndex].ServerList[mServerIndex].IP + EncodedStringCache.GetString1937() + mServerGroupList[mServerGroupIndex].ServerList[mServerIndex].Port + EncodedStringCache.GetString1953() + mGameServerList[mGameServerIndex].ServerName() + EncodedStringCache.GetString1954() + mGameServerList[mGameServerIndex].ShowId() + EncodedStringCache.GetString1961());
        }

        if (mGameServerIndex >= mGameServerList.Count - 1)
        {
            if (AddServerIndex())
            {
                mCurrenType = HandType.ACCOUNT;
                Handle();
            }
        }
        else if (mGameServerIndex != 0 && (Time.realtimeSinceStartup - mSessionExistTime >= 60f))
        {
            mGameServerIndex++;
            mSessionExistTime = Time.realtimeSinceStartup;
            mIsReloginAccount = true;
            mCurrenType = HandType.ACCOUNT;
            Handle();
        }
        else
        {
            mGameServerIndex++;
            mCurrenType = HandType.ZONELOGIN;
            Handle();
        }
    }

    /// <summary>
    /// Moves the cursor to the next login server, crossing into the next group when the current one
    /// is exhausted. It returns false, after writing the completion message, when the last server
    /// of the last group is passed. Callers start another account login only on true. Example: with
    /// groups of 2 and 1 servers, (0,1) becomes (1,0) and returns true, while (1,0) returns false.
    /// </summary>
    bool AddServerIndex()
    {
        if (mServerIndex >= mServerGroupList[mServerGroupIndex].ServerList.Count - 1)
        {
            if (mServerGroupIndex < mServerGroupList.Count - 1)
            {
                mServerGroupIndex++;
                mServerIndex = 0;
            }
            else
            {
                mPrompt = EncodedStringCache.GetString1975();
                Write(EncodedStringCache.GetString1975());
                UnityMiddleWare.LogError(EncodedStringCache.GetString1976());
                return false;
            }
        }
        else
        {
            mServerIndex++;
        }
        return true;
    }

    /// <summary>
    /// Streams the XML and handles group and server elements by name. A server element attaches to
    /// the most recent group element, and one that comes before any group is ignored. Groups whose
    /// check attribute is not 1 are still built and receive their servers, but are never added.
    /// int.Parse throws on a missing or non-numeric attribute, which aborts the load.
    /// </summary>
    void ReadServerListByXML()
    {
        // Cleared first, so reloading replaces the groups instead of appending to them.
        mServerGroupList.Clear();
        string mFilePath = Application.dataPath + EncodedStringCache.GetString1977();
        using (XmlReader mFileRead = XmlReader.Create(mFilePath))
        {
            TestServerGroup mServerGroup = null;
            while (mFileRead.Read())
            {
                if (mFileRead.NodeType == XmlNodeType.Element)
                {
                    string read = mFileRead.Name;
                    if (read == EncodedStringCache.GetString1978())
                    {
                        string name = mFileRead[EncodedStringCache.GetString247()];
                        mServerGroup = new TestServerGroup(name);
                        bool isCheck = int.Parse(mFileRead[EncodedStringCache.GetString1979()]) == 1 ? true : false;
                        mServerGroup.IsCheck = isCheck;
                        mServerGroup.StartGameServer = int.Parse(mFileRead[EncodedStringCache.GetString1980()]);
                        mServerGroup.EndGameServer = int.Parse(mFileRead[EncodedStringCache.GetString1981()]);
                        if (isCheck)
                        {
                            // The group is added before its servers are read; the same object
                            // keeps filling as later server elements arrive.
                            mServerGroupList.Add(mServerGroup);
                        }

                        mServerGroup.ServerList.Clear();
                    }
                    else if (read == EncodedStringCache.GetString1982() && mServerGroup != null)
                    {
                        string ip = mFileRead[EncodedStringCache.GetString1983()];
                        int port = int.Parse(mFileRead[EncodedStringCache.GetString1984()]);
                        TestServer testServer = new TestServer(ip, port);
                        mServerGroup.ServerList.Add(testServer);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Each button press restarts from the first server of the first group.
    /// </summary>
    void StartTestServerList()
    {
        if (mServerGroupList.Count > 0)
        {
            mServerGroupIndex = 0;
            mServerIndex = 0;
            mCurrenType = HandType.ACCOUNT;
            Handle();
        }
        else
        {
            mPrompt = EncodedStringCache.GetString1985();
            UnityMiddleWare.LogError(EncodedStringCache.GetString1986());
        }
    }

    /// <summary>
    /// Single entry point for every step: HandleContinue runs the step one frame later, so it never
    /// runs inside the callback that asked for it. A StopAllCoroutines issued before that frame
    /// cancels it, which is why handlers stop coroutines before calling Handle.
    /// </summary>
    void Handle()
    {
        StartCoroutine(HandleContinue());
    }

    IEnumerator HandleContinue()
    {
        // Waits one frame before reading mCurrenType, so the value set last before the frame ends
        // is the one dispatched.
        yield return 0;
        switch (mCurrenType)
        {
            case HandType.ACCOUNT:
                AccountLogin();
                break;
            case HandType.ZONELOGIN:
                ZoneLogin();
                break;
            case HandType.FIHGT:
                FightSend();
                break;
            case HandType.SearcheTreasure:
                SearcheTreasureSend();
                break;
        }
    }
    /// <summary>
    /// Callback for every RequestConnect. On success it sends the request for the current step and
    /// arms its timeout. On failure it reports and skips either the login server (account step) or
    /// the game server (zone step). Role server (Medium) and zone server (High) connects both
    /// arrive under HandType.ZONELOGIN, and mConnectServerType tells them apart.
    /// </summary>
    void ConnectSuccess(bool isConnect)
    {
        if (isConnect)
        {
            if (mCurrenType == HandType.ACCOUNT)
            {
                StopAllCoroutines();
                StartCoroutine(CheckAccoutLogin());
                AuthAccountRequest.SendAuthAccount(String.Empty, String.Empty, mAccount, mPassWord, String.Empty, enAccountType.AT_NORMAL, String.Empty);
                mPrompt = EncodedStringCache.GetString1987();
            }
            else if (mCurrenType == HandType.ZONELOGIN)
            {
                if (mConnectServerType == Level.Medium)
                {
                    // Stores the chosen game server's world id before listing roles on it.
                    GameContext.GetLoginData().SetGwNumber((uint)mGameServerList[mGameServerIndex].WorldId());
                    uint playerUin = GameContext.GetLoginData().GetPlayerUin();
                    string extraInfo = mAccount;

                    ListRolesRequest.SendListRoles(playerUin, extraInfo);
                    StopAllCoroutines();
                    StartCoroutine(CheckListRoleSend());
                }

                else
                {
                    UnityEngine.Debug.LogError(EncodedStringCache.GetString1988() + mGameServerIndex);
                    LoginServerRequest.SendLoginServer();
                    StopAllCoroutines();
                    StartCoroutine(CheckZoneLogin());
                }
            }
        }
        else
        {
            if (mCurrenType == HandType.ACCOUNT)
            {
                TestServer testServer = mServerGroupList[mServerGroupIndex].ServerList[mServerIndex];
                // A login server that cannot be reached is reported and skipped.
                Write(EncodedStringCache.GetString1989() + mServerGroupList[mServerGroupIndex].Name + EncodedStringCache.GetString1936() + mServerGroupList[mServerGroupIndex].ServerList[mServerIndex].IP + EncodedStringCache.GetString1937() + mServerGroupList[mServerGroupIndex].ServerList[mServerIndex].Port + EncodedStringCache.GetString1990());
                if (AddServerIndex())
                {
                    mCurrenType = HandType.ACCOUNT;
                    Handle();
                }

            }
            else if (mCurrenType == HandType.ZONELOGIN)
            {
                string result = String.Empty;
                // The fixed string in the message names which connection failed, the role server
                // or the zone server; both cases then move on to the next game server.
                if (mConnectServerType == Level.Medium)
                {
                    result = EncodedStringCache.GetString1989() + mServerGroupList[mServerGroupIndex].Name + EncodedStringCache.GetString1936() + mServerGroupList[mServerGroupIndex].ServerList[mServerIndex].IP + EncodedStringCache.GetString1937() + mServerGroupList[mServerGroupIndex].ServerList[mServerIndex].Port + EncodedStringCache.GetString1991() + mGameServerList[mGameServerIndex].ServerName() + EncodedStringCache.GetString1954() + mGameServerList[mGameServerIndex].ShowId() + EncodedStringCache.GetString1955();
                    Write(result);
                    mPrompt = result;
                }
                else
                {
                    result = EncodedStringCache.GetString1989() + mServerGroupList[mServerGroupIndex].Name + EncodedStringCache.GetString1936() + mServerGroupList[mServerGroupIndex].ServerList[mServerIndex].IP + EncodedStringCache.GetString1937() + mServerGroupList[mServerGroupIndex].ServerList[mServerIndex].Port + EncodedStringCache.GetString1992() + mGameServerList[mGameServerIndex].ServerName() + EncodedStringCache.GetString1954() + mGameServerList[mGameServerIndex].ShowId() + EncodedStringCache.GetString1955();
                    Write(result);
                    mPrompt = result;
                }
                HandleGameServerIndex();
            }
        }
    }

    //账号登录
    void AccountLogin()
    {
        Debug.Log(EncodedStringCache.GetString1993());
        TestServer testServer = mServerGroupList[mServerGroupIndex].ServerList[mServerIndex];
        // Drops every open connection before registering the current login server as Level.Low and
        // connecting; the result arrives in ConnectSuccess.
        TcpConnectionManager.GetInstance().CloseEveryConnect();
        TcpConnectionManager.GetInstance().RegisterTcpConnect(Level.Low, testServer.IP, testServer.Port);
        TcpConnectionManager.GetInstance().RequestConnect(Level.Low, new TcpClientWrapper.ConnectDelegate(ConnectSuccess));
        mPrompt = EncodedStringCache.GetString1994() + testServer.IP + EncodedStringCache.GetString1937() + testServer.Port;
    }
    /// <summary>
    /// Account-login timeout. ConnectSuccess arms it after sending the auth request, and
    /// AccountLoginSuccess cancels it.
    /// </summary>
    IEnumerator CheckAccoutLogin()
    {
        yield return new WaitForSeconds(CHECK_TIME);
        AccountLoginSuccess(-100, null);
    }

    //区服登录
    void ZoneLogin()
    {
        // Registers both game server endpoints up front, the role server as Medium and the zone
        // server as High, then connects only to the role server. ListRoleSuccess or
        // CreateRoleSuccess requests the High connection later.
        UnityEngine.Debug.LogError(EncodedStringCache.GetString1995());

        TcpConnectionManager.GetInstance().RegisterTcpConnect(Level.Medium,
            mGameServerList[mGameServerIndex].RoleServerIp(),
            mGameServerList[mGameServerIndex].RoleServerPort());
        TcpConnectionManager.GetInstance().RegisterTcpConnect(Level.High,
            mGameServerList[mGameServerIndex].ZoneServerIp(),
            mGameServerList[mGameServerIndex].ZoneServerPort());

        // Reset to Medium so that ConnectSuccess treats this connect as the role server.
        mConnectServerType = Level.Medium;
        TcpConnectionManager.GetInstance().CloseEveryConnect();

        TcpConnectionManager.GetInstance().RequestConnect(Level.Medium, new TcpClientWrapper.ConnectDelegate(ConnectSuccess));
    }
    IEnumerator CheckZoneLogin()
    {
        yield return new WaitForSeconds(CHECK_TIME);
        ZoneLoginSuccess(-100, null);
    }

    /// <summary>
    /// FightSend and SearcheTreasureSend each send their request and replace any running coroutine
    /// with their own timeout.
    /// </summary>
    void FightSend()
    {
        BareRequestTwo.Send();
        StopAllCoroutines();
        StartCoroutine(CheckFightSend());
    }

    void SearcheTreasureSend()
    {
        mPrompt = EncodedStringCache.GetString1996();
        SearchTreasureRequest.Send();
        StopAllCoroutines();
        StartCoroutine(CheckSearcheTreasure());
    }

    /// <summary>
    /// Each Check* coroutine feeds -100 into its handler after CHECK_TIME seconds, so a missing
    /// response takes the same failure path as a -100 result.
    /// </summary>
    IEnumerator CheckFightSend()
    {
        yield return new WaitForSeconds(CHECK_TIME);
        FightSuccess(-100, null);
    }

    IEnumerator CheckListRoleSend()
    {
        yield return new WaitForSeconds(CHECK_TIME);
        ListRoleSuccess(-100, null);
    }

    IEnumerator CheckCreateRoleSend()
    {
        yield return new WaitForSeconds(CHECK_TIME);
        CreateRoleSuccess(-100, null);
    }

    IEnumerator CheckGetServerList()
    {
        yield return new WaitForSeconds(CHECK_TIME);
        OnServerListSuccess(-100, null);
    }

    IEnumerator CheckSearcheTreasure()
    {
        yield return new WaitForSeconds(CHECK_TIME);
        OnSearcheTreasureSuccess(-100, null);
    }

    /// <summary>
    /// Appends one UTF-8 line to the report file under Application.dataPath. The file is opened and
    /// closed on each call, so each line is flushed when the call returns.
    /// </summary>
    void Write(string str)
    {
        string fileName = Application.dataPath + EncodedStringCache.GetString1997();
        using (StreamWriter mFileWrite = new StreamWriter(fileName, true, System.Text.Encoding.UTF8))
        {
            mFileWrite.WriteLine(str);
        }
    }

    /// <summary>
    /// Overwrites the same report file with a single empty line, so every Init starts a fresh
    /// report.
    /// </summary>
    void WriteTrim()
    {
        string fileName = Application.dataPath + EncodedStringCache.GetString1997();
        using (StreamWriter mFileWrite = new StreamWriter(fileName, false, System.Text.Encoding.UTF8))
        {
            mFileWrite.WriteLine(string.Empty);
        }
    }
}
