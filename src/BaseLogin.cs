/*
 * Drives the client login sequence as a Unity component, moving from an account server to a role
 * server that lists roles and then to a game server login. Each of the three servers uses its own
 * TcpConnectionManager level: Low, Medium and High. OnEnable binds six protocol responses to
 * handler methods. The steps are chained through connect callbacks and those responses, so control
 * flows from ConnectRoleServer through OnRoleServerConnected, OnRoleServerLogin, LoginGameServer
 * and OnGameServerConnected to OnZoneLoginSuccess. Several steps are empty virtual hooks for
 * subclasses, and later steps rely on the update screen and team panel that Awake looks up.
 */
using UnityEngine;
using GameProtocol;
using System;
using System.Collections.Generic;
using System.Reflection;
using A;
using App.Smithy;
using Traps;
using IntroBehaviours;
using Activities;
using Display;
using ServerInfo = Display.ServerInfo;
using Battle2;
using Game.Requests;

[Obfuscation(Exclude = true)]
public class BaseLogin : MonoBehaviour
{
    /// <summary>
    /// Static fields, so one copy is shared by every instance and subclass and outlives any single
    /// login screen object.
    /// </summary>
    static public bool mHasLoginAccountServer = false;
    static public List<ServerInfo> m_server_list = new List<ServerInfo>();
    static public int mDefaultWorldID = 0;
    static public int mServerCount = 0;

    /// <summary>
    /// Always the role account type; OnEnable stores it in the player manager and OnRegisterSuccess
    /// sends it with the auth request.
    /// </summary>
    public GameProtocol.enAccountType DEFAULT_ACCOUNT_TYPE
    {
        get
        {
            return enAccountType.enAccountType_AccountRole;
        }
    }

    protected GameObject m_update_screen;
    protected Transform m_team_trans;

    /// <summary>
    /// ChangeFrame is looked up as a sibling under the parent and TeamPanel as a child; reading
    /// .gameObject on a null Find result throws, so ChangeFrame must exist.
    /// </summary>
    protected virtual void Awake()
    {
        m_update_screen = transform.parent.Find("ChangeFrame").gameObject;
        m_team_trans = transform.Find("TeamPanel");
    }

    protected virtual void OnEnable()
    {
        // Runs TriggerHandler for the same six message IDs before SetProtocolCallback adds the
        // handlers, so every enable goes through both steps in that order.
        ClearProtocolCallback();
        SetProtocolCallback();

        GameContext.GetPlayerManager().SetAccoutType(DEFAULT_ACCOUNT_TYPE);
    }

    protected virtual void OnDisable()
    {
    }

    /// <summary>
    /// Maps each response ID to its handler: registration, account login, server list, activity
    /// code bind, role server login and zone login.
    /// </summary>
    protected virtual void SetProtocolCallback()
    {
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.Account_RegMoble_Res, OnRegisterSuccess);
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.Account_LoginMobleAccount_Res, OnAccountLoginSuccess);
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.Account_AccountSVRLIST_Res, OnServerListGot);
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.Account_BindActivityCode_Res, OnActiveCodeBindSuccess);
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.RM_LOGIN_SCS, OnRoleServerLogin);
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.Zone_LoginServer_Response, OnZoneLoginSuccess);
    }

    protected virtual void ClearProtocolCallback()
    {
        HandlerRegistry.GetInstance().TriggerHandler(GameProtocol.ProtocolMsgID.Account_RegMoble_Res);
        HandlerRegistry.GetInstance().TriggerHandler(GameProtocol.ProtocolMsgID.Account_LoginMobleAccount_Res);
        HandlerRegistry.GetInstance().TriggerHandler(GameProtocol.ProtocolMsgID.Account_AccountSVRLIST_Res);
        HandlerRegistry.GetInstance().TriggerHandler(GameProtocol.ProtocolMsgID.Account_BindActivityCode_Res);
        HandlerRegistry.GetInstance().TriggerHandler(GameProtocol.ProtocolMsgID.RM_LOGIN_SCS);
        HandlerRegistry.GetInstance().TriggerHandler(GameProtocol.ProtocolMsgID.Zone_LoginServer_Response);
    }

    protected void OnPlatformLogin()
    {
        // Connecting starts only once the config center reports InitOver; that path sets
        // hasCreateDisposeWaitNode to false, and the other path only sets it to true.
        if (QMConfigCenter.Instance.InitOver)
        {
            // Despite the variable name, this is the UpdatePanel child; it is hidden while the
            // update screen shows the account list.
            Transform teamPanel = transform.FindChild("UpdatePanel");
            if (teamPanel != null)
                teamPanel.gameObject.SetActive(false);

            m_update_screen.SetActive(true);
            m_update_screen.SendMessage("ConnectAccountList");

            // An existing Low-level connection skips the connect request, and the callback is
            // called directly with true.
            if (TcpConnectionManager.GetInstance().IsServerConnected(Level.Low))
            {
                OnAccountServerConnected(true);
            }
            else
            {
                bool result = TcpConnectionManager.GetInstance().RequestConnect(Level.Low, OnAccountServerConnected);
                // A false result means no attempt was started; UpdatePanel is shown again and the
                // update screen hidden only if UpdatePanel exists, while the no-internet notice
                // appears either way.
                if (!result)
                {
                    if (teamPanel != null)
                    {
                        teamPanel.gameObject.SetActive(true);

                        m_update_screen.SetActive(false);
                    }

                    ShowNoInternetTips();
                }
            }

            GameRuntime.hasCreateDisposeWaitNode = false;
        }
        else
            GameRuntime.hasCreateDisposeWaitNode = true;
    }

    /// <summary>
    /// Empty hooks for the account server steps; subclasses supply the behaviour.
    /// </summary>
    protected virtual void OnAccountServerConnected(bool is_connected) 
    { 
    }

    protected virtual void OnServerListGot(int result, object obj) { }

    /// <summary>
    /// A zero result reads the stored name, both passwords, email, MAC address and serial ID from
    /// the player manager and sends an auth request with the default account type; any other result
    /// is only logged.
    /// </summary>
    protected virtual void OnRegisterSuccess(int result, object obj)
    {
        if (result == 0)
        {
            string user_name = GameContext.GetPlayerManager().GetUserName();
            string user_pwd = GameContext.GetPlayerManager().GetUserPassword();
            string user_new_pwd = GameContext.GetPlayerManager().GetUserNewPassword();
            string user_email = GameContext.GetPlayerManager().GetUserEmail();
            GameProtocol.enAccountType account_type = DEFAULT_ACCOUNT_TYPE;

            AuthAccountRequest.SendAuthAccount(GameContext.GetPlayerManager().GetUserMacAdd(), user_name, user_pwd, user_new_pwd, user_email, account_type, GameContext.GetPlayerManager().GetMobleSerialID());
        }
        else
        {
            UnityMiddleWare.LogError("注册失败 "+ result);
        }
    }

    //协议回调
    protected virtual void OnZoneLoginSuccess(int result, object obj)
    {
        // A zero result needs no handling here.
        if (0 == result)
        {
        }
        else
        {
            GameProtocol.Zone_LoginServer_Response msg = obj as Zone_LoginServer_Response;
            GameProtocol.ACCOUNTSTATU AccountStatu = msg.stAccountStatu;
            switch (result)
            {
                    //被封停
                case 83890577:
                        // Turns iEndTime into a date through ParseTicksToDateTime, joins year,
                        // month and day with localized separators, and inserts that into the text
                        // for the result ID. The message is shown with no callback, so closing it
                        // does not return to the login panel.
                        int EndTime = AccountStatu.iEndTime;
                        System.DateTime dt = GameUtility.ParseTicksToDateTime(EndTime.ToString());
                        string time = dt.Year + LocalizedText2.GetTextById(200354) + dt.Month + LocalizedText2.GetTextById(17336) + dt.Day + LocalizedText2.GetTextById(17337);
                        string errorInfo = TextFormatter.FormatParams(LocalizedText2.GetTextById(result), new object[] { time });
                        MessageBox.ShowMessage(errorInfo, null);
                    break;
                // Both listed codes and the default branch behave alike, showing the message for
                // the result ID with Relogin as the callback.
                case 83890576:
                case 83890578:
                    MessageBox.ShowMessage(result, Relogin);
                    break;
                default:
                    MessageBox.ShowMessage(result, Relogin);
                    break;
            }
        }
    }

    // The preferences keep a hash of the password, never the password itself.
    private static string HashPassword(string password)
    {
        // A null password becomes an empty string before hashing; the 32-byte SHA-256 digest
        // always Base64-encodes to 44 characters.
        return Convert.ToBase64String(System.Security.Cryptography.SHA256.Create().ComputeHash(System.Text.Encoding.UTF8.GetBytes(password ?? string.Empty)));
    }

    /// <summary>
    /// Opens the Medium-level connection to the role server; true only means the request was
    /// started, and OnRoleServerConnected gets the outcome.
    /// </summary>
    protected virtual bool ConnectRoleServer()
    {
        PlayerPrefsStore.SetRawString("IDS_I24_2103", HashPassword(GameContext.GetPlayerManager().GetUserPassword()));
        PlayerPrefsStore.SetRawString("IDS_I24_2103", HashPassword(GameContext.GetPlayerManager().GetUserNewPassword()));
        bool isConnectSuccess = TcpConnectionManager.GetInstance().RequestConnect(Level.Medium, OnRoleServerConnected);
        if (isConnectSuccess == true)
        {
            return true;
        }

        ShowNoInternetTips();

        return false;
    }

    /// <summary>
    /// On success, sends the account ID and stored password to list roles and passes the account
    /// and server IDs to analytics; the reply arrives in OnRoleServerLogin. On failure, it logs and
    /// shows the server message with Relogin.
    /// </summary>
    protected virtual void OnRoleServerConnected(bool is_success)
    {
        if (is_success)
        {
            uint account_id = GameContext.GetPlayerManager().GetAccountID();
            string passport = GameContext.GetPlayerManager().GetUserPassword();
            ListRolesRequest.SendListRoles(account_id, passport);

            AnalyticsManager.Instance().SetAccountInfo(GameContext.GetPlayerManager().GetAccountID().ToString(), GameContext.GetPlayerManager().GetServerID());
        }
        else
        {
            UnityMiddleWare.LogError("连接角色服务器失败 "+ is_success);

            ShowNoServerTips();
        }
    }

    protected virtual void OnAccountLoginSuccess(int result, object obj) { }

    protected virtual void OnActiveCodeBindSuccess(int result, object obj) { }

    protected virtual void OnRoleServerLogin(int result, object obj)
    {
        if (result == 0)
        {
            StateRecord msg = (StateRecord)obj;
            // Flag() true means an existing role, whose ID is taken from SecondCounter before
            // login continues on the game server; otherwise the player is marked as a new role and
            // the intro is loaded.
            if (msg.Flag())
            {
                GameContext.GetPlayerManager().SetRoleID(msg.SecondCounter());

                LoginGameServer();
            }
            else
            {
                GameContext.GetPlayerManager().SetIsNewRole(1);

                m_update_screen.SetActive(true);
                m_update_screen.SendMessage("LoadingGameIntro");
                SmoothMoves.BoneAnimation[] bones = m_team_trans.GetComponentsInChildren<SmoothMoves.BoneAnimation>();
                // Each bone animation is stopped, played with StopAll and stopped again, and then
                // the team panel's sibling RolePanel is hidden.
                for (int i = 0; i < bones.Length; i++)
                {
                    bones[i].Stop();
                    bones[i].Play(PlayMode.StopAll);
                    bones[i].Stop();
                }
                m_team_trans.parent.FindChild("RolePanel").gameObject.SetActive(false);
                LoadingIntroResource.Instance.StartLoad();
            }
        }
        else
        {
            UnityMiddleWare.LogError("角色登录角色服务器失败 " + result);
            // Only this error code offers Relogin; every other nonzero result shows its message
            // with ForceQuit, which exits the application.
            if (result == 33558533)
                MessageBox.ShowMessage(result, Relogin);
            else
                MessageBox.ShowMessage(result, ForceQuit);
        }
    }

    /// <summary>
    /// ShowLoginPanel is empty in this class, so Relogin has a visible effect only when a subclass
    /// overrides it.
    /// </summary>
    protected virtual void Relogin()
    {
        ShowLoginPanel(true);
    }

    /// <summary>
    /// 显示登陆选择面板
    /// </summary>
    protected virtual void ShowLoginPanel(bool show)
    {
    }

    private void ForceQuit()
    {
        UnityMiddleWare.ForceExit();
    }

    /// <summary>
    /// On success, sends the login-server request, which is answered through OnZoneLoginSuccess; on
    /// failure, it logs and shows the server message.
    /// </summary>
    protected virtual void OnGameServerConnected(bool is_success)
    {
        if (is_success)
        {
            LoginServerRequest.SendLoginServer();
        }
        else
        {
            UnityMiddleWare.LogError("连接游戏服务器失败 " + is_success);

            ShowNoServerTips();
        }
    }

    /// <summary>
    /// The Medium role-server connection is closed before the High game-server connection is
    /// requested.
    /// </summary>
    protected virtual void LoginGameServer()
    {
        TcpConnectionManager.GetInstance().CloseConnect(Level.Medium);
        bool isConnectSuccess = TcpConnectionManager.GetInstance().RequestConnect(Level.High, OnGameServerConnected);

        if (isConnectSuccess == false)
        {
            ShowNoInternetTips();
        }
    }

    /// <summary>
    /// Registers a host and port for the Medium, High and Max levels from the player manager;
    /// Medium and High are the levels that ConnectRoleServer and LoginGameServer connect to.
    /// </summary>
    public void SetNetwork()
    {
        TcpConnectionManager.GetInstance().RegisterTcpConnect(Level.Medium, GameContext.GetPlayerManager().GetRoleServerIP(), GameContext.GetPlayerManager().GetRoleServerPort());
        TcpConnectionManager.GetInstance().RegisterTcpConnect(Level.High, GameContext.GetPlayerManager().GetGameServerIP(), GameContext.GetPlayerManager().GetGameServerPort());
        TcpConnectionManager.GetInstance().RegisterTcpConnect(Level.Max, GameContext.GetPlayerManager().GetAllServerIP(), GameContext.GetPlayerManager().GetAllServerPort());
    }

    /// <summary>
    /// Accepts 6 to 18 characters drawn from word characters (letters, digits, underscore), '.' and
    /// '|', rejecting all-digit strings: "abc123" passes, "123456" fails as all digits, "abc" fails
    /// on length, and null or empty fails at once.
    /// </summary>
    protected bool CheckAccount(string accout)
    {
        bool res = false;
        if (!String.IsNullOrEmpty(accout))
        {
            int size = accout.Length;
            if (size < 6 || size > 18)
            {
                res = false;
            }
            else
            {
                bool isAlphanumber = System.Text.RegularExpressions.Regex.IsMatch(accout, @"^[\w|.]*$");   //字母和数字      
                bool isNumber = System.Text.RegularExpressions.Regex.IsMatch(accout, @"^[0-9]*$");//数字
                if (isAlphanumber && !isNumber)
                {
                    res = true;
                }
            }
        }
        return res;
    }

    protected void ShowNoInternetTips()
    {
        // Used when a connect request cannot be started; ShowNoServerTips is used instead when a
        // started connection reports failure, and it offers Relogin.
        NoticeManager.Instance.PopNotice("IDS_I1_150", 13274, ColorTag.Tone32, NoticeStyle.DefaultParam); 
    }
  
    protected void ShowNoServerTips()
    {
        //提示服务器无法连接
         MessageBox.ShowMessage(13273, Relogin);
    }
}
