/*
 * Drives the login screen and its panels. Awake caches panel and widget references and starts a
 * coroutine that downloads the logo. OnEnable wires the button clicks. The overrides of BaseLogin
 * react to the account-login, registration, activation-code and role-server replies. Registration
 * and activation clicks open the low-level TCP connection first if it is down, then send their
 * request from the connection callback. A successful account login copies the account id, server
 * list, server count and default world into GameContext and the static BaseLogin fields.
 * CancelQueue, OnRoleServerConnected and CheckServerCanConnect later reuse those fields to rebuild
 * or check the server list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using A;
using App.Smithy;
using Battle2;
using Display;
using ServerInfo = Display.ServerInfo;
using Game.Requests;
using GameProtocol;
using Traps;
using UnityEngine;

[Obfuscation(Exclude = true)]
public class LoginScreen : BaseLogin
{
	private Transform m_trans;
	private Transform m_login_panel;
	private Transform m_register_panel;
	private Transform m_active_panel;
	private GameObject m_loading;
	private GameObject m_btn_login;
	private UIInput m_input_account;
	private UIInput m_input_pwd;
	/// <summary>
	/// Points at the warning label of whichever register or active panel was opened last. It stays
	/// null until one of them opens, and ShowWarningMessage does nothing while it is null.
	/// </summary>
	private QMUILabelExtend m_warning_label;
	private QMGeneralConfigManager m_general_config_mgr;
	private Transform m_login_board_trans;
	private GameObject m_start_gameobject;
	private UITexture m_process_texture;
	/// <summary>
	/// Account server host and port are filled by InitServerConfig. ConnectRoleServer writes them
	/// to raw player prefs.
	/// </summary>
	private string m_account_server_host;
	private int m_account_server_port;
	private string m_game_server_host;
	private int m_role_server_port;
	private int m_game_server_port;
	/// <summary>
	/// The activation code last sent by SendAccountActiveMsg. OnActiveCodeBindSuccess stores it
	/// under the account id once the server reports success.
	/// </summary>
	private string m_activeCoding;
	
	
	private float mCurrentLoadRate;
	private bool m_InputIPSelect;
	private float timeGap;
	/// <summary>
	/// Makes ShowLoadStoryResourcesTip look up its label and build its text only on the first call.
	/// </summary>
	private bool mLoadTipInited;
	private QMUILabelExtend mLoadStoryTip_label;
	private string mLoadStoryTip_str;

	
	
	protected override void Awake()
	{
		base.Awake();
		GameRuntime.SetShadowEnabled(true);
		this.m_trans = base.transform;
		
		// m_trans is set just above because the coroutine reads it once the download finishes.
		base.StartCoroutine(LoadLoginLogo());
		
		this.m_login_panel = this.m_trans.Find("LoginPanel");
		this.m_loading = this.m_trans.FindChild("Loading").gameObject;
		this.m_btn_login = this.m_login_panel.FindChild("LoginButton").gameObject;
		this.m_input_account = UnityMiddleWare.GetComponentInChildren<UIInput>(this.m_login_panel.FindChild("Input_Account").gameObject, true);
		this.m_input_pwd = UnityMiddleWare.GetComponentInChildren<UIInput>(this.m_login_panel.FindChild("Input_Pwd").gameObject, true);
		this.m_register_panel = this.m_trans.Find("RegisterPanel");
		this.m_active_panel = this.m_trans.Find("ActivePanel");
		this.m_login_board_trans = this.m_trans.Find("LoginBoard");
		// The path is used as spelled. Update scrolls this texture every frame.
		this.m_process_texture = this.m_trans.FindChild("ProcessBg/LoadingPorcess").GetComponent<UITexture>();
		this.m_start_gameobject = this.m_trans.Find("_UICamera/StartUI/Button").gameObject;
		// The version label shows "Version: " followed by the client channel.
		this.m_trans.Find("Version/VersionLabel").GetComponentInChildren<QMUILabelExtend>().SetText(new LocalizedText2("Version: " + ApplicationConfigLoader.ClientChannel));
	}

	
	/// <summary>
	/// Downloads the logo image from the data root URL and, on success, puts it on Logo/LogoPic at
	/// its pixel size. A failure is only logged. The WWW object is disposed on both paths.
	/// </summary>
	private IEnumerator LoadLoginLogo()
	{
		string url = ResourceManager.Instance().GetDataRootURL() + "420_logo/420_logo.png";
		WWW gameName_www = UnityMiddleWare.OpenURL(url);
		// Yielding the WWW suspends the coroutine until the download has finished or failed.
		yield return gameName_www;
		
		if (string.IsNullOrEmpty(gameName_www.error))
		{
			UITexture logo_texture = this.m_trans.Find("Logo/LogoPic").GetComponent<UITexture>();
			logo_texture.mainTexture = gameName_www.texture;
		
			if (logo_texture != null)
			{
				logo_texture.MakePixelPerfect();
			}
		}
		else
		{
			UnityMiddleWare.LogError("fail to load test pic<" + gameName_www.error + ">: " + url);
		}
		
		gameName_www.Dispose();
		
	}
	
	
	/// <summary>
	/// Click handlers are assigned, not added. Enabling the screen again replaces them instead of
	/// stacking duplicate handlers.
	/// </summary>
	protected override void OnEnable()
	{
		this.EnableLoginBtn();
		UIEventListener.Get(this.m_login_panel.FindChild("RegisterButton").gameObject).onClick = new UIEventListener.VoidDelegate(this.OpenRegisterPanel);
		UIEventListener.Get(this.m_start_gameobject).onClick = new UIEventListener.VoidDelegate(this.OpenLoginPanel);
		UIEventListener.Get(this.m_register_panel.Find("RegisterButton").gameObject).onClick = new UIEventListener.VoidDelegate(this.OnRegisterBtnClick);
		UIEventListener.Get(this.m_register_panel.Find("BackButton").gameObject).onClick = new UIEventListener.VoidDelegate(this.OnRegisterBackBtnClick);
		UIEventListener.Get(this.m_active_panel.Find("ActiveButton").gameObject).onClick = new UIEventListener.VoidDelegate(this.OnActiveBthClick);
	}

	
	/// <summary>
	/// Also hides the login board that ServerBoardShow makes visible.
	/// </summary>
	protected override void OnDisable()
	{
		base.OnDisable();
		HandlerRegistry.GetInstance().TriggerHandler(ProtocolMsgID.SERVER_BOARD_NOTIFY);
		if (this.m_login_board_trans != null)
		{
			this.m_login_board_trans.gameObject.SetActive(false);
		}
	}

	
	/// <summary>
	/// Adds the server-board notice handler on top of the base class callbacks. InitServerConfig
	/// calls this after the network is set up.
	/// </summary>
	protected override void SetProtocolCallback()
	{
		base.SetProtocolCallback();
		HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.SERVER_BOARD_NOTIFY, new ProtocolHandlerBase.ProtocolDelegate(this.ServerBoardShow));
	}

	
	protected override void ClearProtocolCallback()
	{
		base.ClearProtocolCallback();
		HandlerRegistry.GetInstance().TriggerHandler(ProtocolMsgID.SERVER_BOARD_NOTIFY);
	}
	
	
	private void EnableLoginBtn()
	{
		UIEventListener.Get(this.m_btn_login).onClick = new UIEventListener.VoidDelegate(this.OnLoginBtnClick);
	}
	
	
	private void DisableLoginBtn()
	{
	}
	
	
	/// <summary>
	/// Callback for the server-board notice. It ignores the result and payload and only shows the
	/// login board.
	/// </summary>
	protected void ServerBoardShow(int result, object res)
	{
		if (this.m_login_board_trans != null)
		{
			this.m_login_board_trans.gameObject.SetActive(true);
		}
	}
	
	
	/// <summary>
	/// Hides the loading overlay. If a server list was already received, it rebuilds the list panel
	/// from the cached static values.
	/// </summary>
	private void CancelQueue()
	{
		if (this.m_loading != null)
		{
			this.m_loading.SetActive(false);
		}
		if (BaseLogin.m_server_list != null)
		{
			this.ShowServerList(BaseLogin.mServerCount, BaseLogin.m_server_list, BaseLogin.mDefaultWorldID);
		}
	}


	/// <summary>
	/// Only the NORMAL default account type toggles the panel. With any other type the call changes
	/// nothing, though a missing panel is still logged.
	/// </summary>
	protected override void ShowLoginPanel(bool show)
	{
		if (this.m_login_panel != null)
		{
			if (DEFAULT_ACCOUNT_TYPE == enAccountType.NORMAL)
			{
				this.m_login_panel.gameObject.SetActive(show);
			}
		}
		else
		{
			UnityMiddleWare.LogError("Login panel is null");
		}
	}
	
	
	/// <summary>
	/// Swaps the login panel for the register panel. It retargets m_warning_label to the register
	/// panel's label and clears it so an old warning does not remain.
	/// </summary>
	private void OpenRegisterPanel(GameObject go)
	{
		this.ShowLoginPanel(false);
		this.m_register_panel.gameObject.SetActive(true);
		this.m_warning_label = this.m_register_panel.Find("WarningLabel").GetComponent<QMUILabelExtend>();
		this.m_warning_label.SetText(string.Empty);
	}
	
	
	/// <summary>
	/// Shows the activation panel and makes its label the target of later warnings, cleared first.
	/// </summary>
	private void OpenActivePanel()
	{
		this.m_active_panel.gameObject.SetActive(true);
		this.m_warning_label = this.m_active_panel.Find("WarningLabel").GetComponent<QMUILabelExtend>();
		this.m_warning_label.SetText(string.Empty);
	}
	
	
	private void ShowWarningMessage(string msg)
	{
		if (this.m_warning_label != null)
		{
			this.m_warning_label.SetText(new LocalizedText2(msg));
		}
	}
	
	
	/// <summary>
	/// Resolves the text id to its localized string, then shows it like a plain message.
	/// </summary>
	private void ShowWarningMessage(int text_id)
	{
		string msg = LocalizedText2.GetTextById(text_id);
		this.ShowWarningMessage(msg);
	}
	
	
	/// <summary>
	/// Handles the account-login reply. On result 0 the payload is read as a ServerGroup: its
	/// values go into GameContext and the static BaseLogin fields, and the server list is shown.
	/// Any other result reopens the login panel and reacts by code.
	/// </summary>
	protected override void OnAccountLoginSuccess(int result, object obj)
	{
		base.OnAccountLoginSuccess(result, obj);
		
		if (result == 0)
		{
			QMGeneralConfigManager.OnAccountLogin(GameContext.GetInstance().GetLocalAccount());
			ServerGroup middleLoginParam = (ServerGroup)obj;
			GameContext.GetInstance().SetAccountId(middleLoginParam.GroupId());
			GameContext.GetInstance().GetGameData().SetAccountId(middleLoginParam.GroupId());
			GameContext.GetInstance().SetActivateState(middleLoginParam.GroupName());
			// Only a recommended group sets the account-login flag. OpenLoginPanel and
			// ConnectRoleServer check that flag before any role-server connection.
			if (middleLoginParam.IsRecommended())
			{
				BaseLogin.mHasLoginAccountServer = true;
			}
			BaseLogin.m_server_list = middleLoginParam.Servers();
			BaseLogin.mServerCount = middleLoginParam.SortOrder();

            // A stored SPECIFIC_SERVER_ID of zero or more overrides the group's default world, and
            // a negative value falls back to GroupType. For example, a stored 12 makes world 12
            // the default.
            int result_new = PlayerPrefsStore.GetInt("SPECIFIC_SERVER_ID"); 
            
           
            if (result_new >= 0)
            {
                BaseLogin.mDefaultWorldID = result_new; 
            }
            else { 
                BaseLogin.mDefaultWorldID = middleLoginParam.GroupType();
            }

			// With no login panel the screen only sets NeedAuthCode. OpenLoginScreen checks that
			// flag and goes straight to platform login.
			if (this.m_login_panel != null)
			{
				if (middleLoginParam.IsRecommended())
				{
				}
				else
				{
					if (this.m_register_panel != null)
					{
						this.m_register_panel.gameObject.SetActive(false);
					}
					this.OpenActivePanel();
				}
				this.ShowLoginPanel(false);
				this.ShowServerList(BaseLogin.mServerCount, BaseLogin.m_server_list, BaseLogin.mDefaultWorldID);
				this.ShowUserCenter();
				this.m_start_gameobject.SetActive(true);
				
				//随机选择开机英雄动画 
				int randomValue = UnityEngine.Random.Range(0, 100);

				if (randomValue >= 50 && randomValue < 100) {
					LoadHeroAnimation.heroAniName = "Action_stand1";
				}
				else { 
					LoadHeroAnimation.heroAniName = "Load_Lebin_Action_stand1";
				}
				
				// Stores a randomly chosen loading tip in the static RandomTips.loadTipstring.
				RandomTips.loadTipstring = QMConfigCenter.Instance.LoadingSceneTipsConfigMgr.GetRandomTip();
			}
			else
			{
				GameRuntime.NeedAuthCode = true;
			}
		}
		else
		{
			this.ShowLoginPanel(true);
			// Result codes are matched as raw numbers. One offers Relogin from a message box, one
			// uses the code itself as the warning text id, and any other is only logged.
			switch (result)
			{
			case 134221831:
				MessageBox.ShowMessage(83890576, new MessageBox.OKDelegate(this.Relogin));
				break;
			case 134221830:
				this.ShowWarningMessage(134221830);
				break;
			default:
				UnityMiddleWare.LogError("login account server fail with result: " + result);
				break;
			}
		}
	}
	
	
	private void ShowUserCenter()
	{
	}
	
	
	private void OnUserCenterClick(GameObject go)
	{
		GameRuntime.ShowUserCenter();
	}
	
	
	/// <summary>
	/// Initializes the ServerList panel with the count, servers and lastWorldID. It re-shows the
	/// start button, whose click goes to OpenLoginPanel.
	/// </summary>
	private void ShowServerList(int serverCount, List<ServerInfo> server_list, int lastWorldID)
	{
		GameServerListPanel component = this.m_trans.FindChild("ServerList").GetComponent<GameServerListPanel>();
		component.Init(serverCount, server_list, lastWorldID);
		this.m_start_gameobject.SetActive(true);
	}

	
	/// <summary>
	/// On success the activation code is saved in player prefs under the account id. If the
	/// account-login flag is set, the role-server connection then begins. A failure shows a warning
	/// through m_warning_label or is logged.
	/// </summary>
	protected override void OnActiveCodeBindSuccess(int result, object obj)
	{
		if (result == 0)
		{
			PlayerPrefsStore.SetString(GameContext.GetInstance().GetAccountId(), this.m_activeCoding);
			if (BaseLogin.mHasLoginAccountServer)
			{
				this.SetNetwork();
				this.ConnectRoleServer();
			}
		}
		else
		{
			switch (result)
			{
			case 4:
				this.ShowWarningMessage("Internal Error.");
				break;
			case 5:
				this.ShowWarningMessage(5003856);
				break;
			default:
				UnityMiddleWare.LogError("bing active code fail result: " + result);
				break;
			}
		}
	}
	
	
	/// <summary>
	/// Always saves the account server host and port to raw player prefs first. The role server is
	/// contacted only when the account-login flag is set, otherwise the method returns false. A
	/// successful connect hides the server list and the start button.
	/// </summary>
	protected override bool ConnectRoleServer()
	{
		PlayerPrefsStore.SetRawString("PreAccountServerUrl", this.m_account_server_host);
		PlayerPrefsStore.SetRawInt("PreAccountServerPort", this.m_account_server_port);
		
		if (BaseLogin.mHasLoginAccountServer)
		{
			bool result = base.ConnectRoleServer();
			if (result)
			{
				this.m_trans.FindChild("ServerList").GetComponent<GameServerListPanel>().Hide();
				this.m_start_gameobject.SetActive(false);
			}
			return result;
		}
		return false;
	}
	
	
	/// <summary>
	/// Fills the login inputs from saved prefs and reads the general config. It then picks the
	/// account server address and sets up the connection and callbacks. It goes straight to
	/// platform login when GameRuntime.NeedAuthCode is set.
	/// </summary>
	private void OpenLoginScreen()
	{
		this.m_start_gameobject.GetComponentInChildren<QMUILabelExtend>().SetText(15617);

		this.m_input_account.text = PlayerPrefsStore.GetRawString("LastAccount");
		this.m_input_pwd.text = PlayerPrefsStore.GetRawString("Password");

		// Must be set before InitServerConfig, which falls back to this manager for the address.
		this.m_general_config_mgr = QMConfigCenter.Instance.GeneralConfigManager;
		
		this.InitServerConfig();

		this.m_start_gameobject.SetActive(true);
		
		bool bOpen = QMConfigCenter.Instance.GeneralConfigManager.IsFunctionOpen(FUNC_TYPE.LOGIN_SERVER);
		
		if (GameRuntime.NeedAuthCode)
		{
			this.OnPlatformLogin();
		}
	}
	
	/// <summary>
	/// Uses SessionToken and ConfigRevision as host and port when the application config is valid,
	/// otherwise the general config's account server address. It then resets the TCP connections
	/// and registers callbacks, in that order.
	/// </summary>
	private void InitServerConfig()
	{
		if (ApplicationConfigLoader.IsConfigValid())
		{
			this.m_account_server_host = ApplicationConfigLoader.SessionToken;
			this.m_account_server_port = ApplicationConfigLoader.ConfigRevision;
		}
		else
		{
			this.m_account_server_host = this.m_general_config_mgr.AccoutServerIP;
			this.m_account_server_port = this.m_general_config_mgr.AccoutServerPort;
		}
		
		this.InitNetwork();
		this.SetProtocolCallback();
	}
	
	
	/// <summary>
	/// Drops every existing connection, then registers the account server as the Level.Low
	/// connection. The login, register and activation handlers check that connection.
	/// </summary>
	private void InitNetwork()
	{
		TcpConnectionManager.GetInstance().ResetAll();
		TcpConnectionManager.GetInstance().RegisterTcpConnect(Level.Low, this.m_account_server_host, this.m_account_server_port);
	}
	
	
	protected override void OnServerListGot(int result, object obj)
	{
		base.OnServerListGot(result, obj);
	}
	
	
	/// <summary>
	/// Start-button handler, also reached from the register Back button with a null argument.
	/// Without an account login it opens the platform account login. Otherwise the version check
	/// and the server check must both pass before the role server is contacted. A version failure
	/// shows a message whose OK forces the app to exit.
	/// </summary>
	private void OpenLoginPanel(GameObject go)
	{
		if (!BaseLogin.mHasLoginAccountServer)
		{
			ChargeReporter.ShowPlatformAccountLogin();
		}
		else if (this.CheckVersion())
		{
			if (this.CheckServerCanConnect())
			{
				this.SetNetwork();
				this.ConnectRoleServer();
			}
		}
		else
		{
			MessageBox.ShowMessage(13278, new MessageBox.OKDelegate(UnityMiddleWare.ForceExit));
		}
	}
	
	
	/// <summary>
	/// Accepts only the update types NO_NEED, APP_NOT_FORCE and RESOURCE. Any other type blocks
	/// entry.
	/// </summary>
	private bool CheckVersion()
	{
		return ResourceUpdater.GetInstance().GetUpdateType() == ResourceUpdater.UPDATE_TYPE.NO_NEED || ResourceUpdater.GetInstance().GetUpdateType() == ResourceUpdater.UPDATE_TYPE.APP_NOT_FORCE || ResourceUpdater.GetInstance().GetUpdateType() == ResourceUpdater.UPDATE_TYPE.RESOURCE;
	}
	

	/// <summary>
	/// An empty list pops a notice and blocks entry. Otherwise the entry whose WorldId matches the
	/// current world is checked: ServerState 3 shows its description and blocks entry. A world id
	/// not found in the list passes.
	/// </summary>
	private bool CheckServerCanConnect()
	{
		List<ServerInfo> worldInfoList = BaseLogin.m_server_list;
		if (worldInfoList.Count <= 0)
		{
			NoticeManager.Instance.PopNotice(string.Empty, 13275, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
			return false;
		}
		for (int i = 0; i < worldInfoList.Count; i++)
		{
			if (worldInfoList[i].WorldId() == (int)GameContext.GetInstance().GetWorldId() && worldInfoList[i].ServerState == 3)
			{
				MessageBox.ShowMessage(worldInfoList[i].Description, null);
				return false;
			}
		}
		return true;
	}
	
	
	/// <summary>
	/// A failed role-server connection shows the server list again so another attempt can be made.
	/// </summary>
	protected override void OnRoleServerConnected(bool is_success)
	{
		base.OnRoleServerConnected(is_success);
		if (!is_success)
		{
			this.ShowServerList(BaseLogin.mServerCount, BaseLogin.m_server_list, BaseLogin.mDefaultWorldID);
		}
	}
	
	
	/// <summary>
	/// The loading overlay shown here is what Update watches before it shows the story resource
	/// tip.
	/// </summary>
	protected override void LoginGameServer()
	{
		base.LoginGameServer();
		if (this.m_loading != null)
		{
			this.m_loading.SetActive(true);
		}
	}
	
	
	/// <summary>
	/// Returns to the start-button state, with the server list hidden and the loading overlay off.
	/// </summary>
	protected override void Relogin()
	{
		base.Relogin();
		this.m_trans.FindChild("ServerList").GetComponent<GameServerListPanel>().Hide();
		this.m_start_gameobject.SetActive(true);
		if (this.m_loading != null)
		{
			this.m_loading.SetActive(false);
		}
	}
	
	
	private void OnRegisterBackBtnClick(GameObject go)
	{
		this.m_register_panel.gameObject.SetActive(false);
		this.OpenLoginPanel(null);
	}
	
	
	/// <summary>
	/// Sends at once if the Level.Low connection is up. Otherwise it requests a connection with
	/// SendRegisterMsg as callback, and shows the no-internet tip if the request cannot be made.
	/// </summary>
	private void OnRegisterBtnClick(GameObject go)
	{
		this.ShowWarningMessage(string.Empty);
		if (TcpConnectionManager.GetInstance().IsServerConnected(Level.Low))
		{
			this.SendRegisterMsg(true);
		}
		else
		{
			bool result = TcpConnectionManager.GetInstance().RequestConnect(Level.Low, new TcpClientWrapper.ConnectDelegate(this.SendRegisterMsg));
			if (!result)
			{
				this.ShowNoInternetTips();
			}
		}
	}
	
	
	/// <summary>
	/// Checks the form in order: account name through CheckAccount, password equal to its
	/// confirmation, then a non-empty password. The first failed check writes its tip to the
	/// register label and nothing is sent. For example, two empty passwords match but fail the
	/// emptiness check. When all checks pass, the account and password go into GameContext before
	/// the request is sent.
	/// </summary>
	private void SendRegisterMsg(bool is_connected)
	{
		if (is_connected)
		{
			string tips = LocalizedText2.GetTextById(200363);
			string tips2 = LocalizedText2.GetTextById(200364);
			string tips3 = LocalizedText2.GetTextById(200365);
			QMUILabelExtend component = this.m_register_panel.Find("WarningLabel").GetComponent<QMUILabelExtend>();
			UIInput componentInChildren = this.m_register_panel.Find("Input_Account").gameObject.GetComponentInChildren<UIInput>();
			string text = componentInChildren.text;
			if (this.CheckAccount(text))
			{
				UIInput passwordInput = this.m_register_panel.Find("Input_Pwd").gameObject.GetComponentInChildren<UIInput>();
				UIInput confirmInput = this.m_register_panel.Find("Input_PwdConfirm").gameObject.GetComponentInChildren<UIInput>();
				string password = passwordInput.text;
				string confirmPassword = confirmInput.text;
				if (password == confirmPassword)
				{
					if (!string.IsNullOrEmpty(password))
					{
						component.SetText(new LocalizedText2());
						GameContext.GetInstance().SetLocalAccount(text);
						GameContext.GetInstance().SetPassword(password);
						enAccountType default_ACCOUNT_TYPE = DEFAULT_ACCOUNT_TYPE;
						RegAccountRequest.SendRegAccount(enAddAccountType.NORMAL, text, password, default_ACCOUNT_TYPE);
					}
					else
					{
						component.SetText(new LocalizedText2(tips2));
					}
				}
				else
				{
					component.SetText(new LocalizedText2(tips3));
				}
			}
			else
			{
				component.SetText(new LocalizedText2(tips));
			}
		}
		else
		{
			UnityMiddleWare.LogError("there is no server to connect with");
			this.ShowNoServerTips();
		}
	}

	
	/// <summary>
	/// Result 0 hides the login and register panels. Codes 1 and 2 map to warning texts, and any
	/// other code opens a message box and is logged. The base handler runs last in every case.
	/// </summary>
	protected override void OnRegisterSuccess(int result, object obj)
	{
		if (result != 0)
		{
			switch (result)
			{
			case 1:
				this.ShowWarningMessage(5001249);
				break;
			case 2:
				this.ShowWarningMessage(200365);
				break;
			default:
				MessageBox.ShowMessage("RegisterFail: " + result, null);
				UnityMiddleWare.LogError("RegisterFail: " + result);
				break;
			}
		}
		else
		{
			this.ShowLoginPanel(false);
			this.m_register_panel.gameObject.SetActive(false);
		}
		base.OnRegisterSuccess(result, obj);
	}
	
	
	/// <summary>
	/// Hides the login panel and clears any warning before platform login starts.
	/// </summary>
	private void OnLoginBtnClick(GameObject go)
	{
		this.ShowLoginPanel(false);
		this.ShowWarningMessage(string.Empty);
		if (!TcpConnectionManager.GetInstance().IsServerConnected(Level.Low))
		{
			this.DisableLoginBtn();
		}
		this.OnPlatformLogin();
	}

	
	/// <summary>
	/// Runs when the account server connection attempt ends, and hides the update screen first. For
	/// NORMAL accounts the typed name is checked. A valid name stores the account and password in
	/// GameContext, and an invalid one reopens the login panel and returns before any request.
	/// </summary>
	protected override void OnAccountServerConnected(bool is_connected)
	{
		if (this.m_update_screen != null)
		{
			this.m_update_screen.SetActive(false);
		}
		
		if (is_connected)
		{
			if (this.m_input_account != null && DEFAULT_ACCOUNT_TYPE == enAccountType.NORMAL)
			{
				string text = this.m_input_account.text;
				if (this.CheckAccount(text))
				{
					this.DisableLoginBtn();
					string password = this.m_input_pwd.text;
					GameContext.GetInstance().SetLocalAccount(text);
					GameContext.GetInstance().SetPassword(password);
				}
				else
				{
					this.ShowLoginPanel(true);
					this.ShowWarningMessage(5001249);
					UnityMiddleWare.LogError("Account name illegal: " + text);
					return;
				}
			}
			// The auth request uses whatever GameContext holds. For other account types those
			// values are sent as they are.
			enAccountType default_ACCOUNT_TYPE = DEFAULT_ACCOUNT_TYPE;
			AuthAccountRequest.SendAuthAccount(GameContext.GetInstance().GetRegServerId(), GameContext.GetInstance().GetAccountId(), GameContext.GetInstance().GetLocalAccount(), GameContext.GetInstance().GetPassword(), GameContext.GetInstance().GetChannelId(), default_ACCOUNT_TYPE, GameContext.GetInstance().GetRegWorldType());
			if (this.m_start_gameobject != null)
			{
				this.m_start_gameobject.SetActive(false);
			}
		}
		else
		{
			this.ShowLoginPanel(true);
			// A failed connection restores the login panel and its click handler so the player can
			// try again.
			this.EnableLoginBtn();
			UnityMiddleWare.LogError("there is no server to connect with");
			this.ShowNoServerTips();
		}
	}

	
	/// <summary>
	/// Same connect-then-send pattern as OnRegisterBtnClick, with SendAccountActiveMsg as the
	/// callback.
	/// </summary>
	private void OnActiveBthClick(GameObject go)
	{
		this.ShowWarningMessage(string.Empty);
		if (TcpConnectionManager.GetInstance().IsServerConnected(Level.Low))
		{
			this.SendAccountActiveMsg(true);
		}
		else
		{
			bool result = TcpConnectionManager.GetInstance().RequestConnect(Level.Low, new TcpClientWrapper.ConnectDelegate(this.SendAccountActiveMsg));
			if (!result)
			{
				this.ShowNoInternetTips();
			}
		}
	}
	
	
	private void SendAccountActiveMsg(bool is_connected)
	{
		if (is_connected)
		{
			string accountID = GameContext.GetInstance().GetAccountId();
			string text = this.m_active_panel.Find("Input_ActiveCode").GetComponentInChildren<UIInput>().text;
			// Kept so OnActiveCodeBindSuccess can save the code once the server confirms it.
			this.m_activeCoding = text;
			BindActiveCodeRequest.SendBindActiveCode(accountID, text);
		}
		else
		{
			UnityMiddleWare.LogError("there is no server to connect with");
			this.ShowNoServerTips();
		}
	}
	

	/// <summary>
	/// Shifts the progress texture's uvRect.x left by 0.003 each frame. The value is never wrapped,
	/// so after 1000 frames it is 3.0 below where it started.
	/// </summary>
	private void Update()
	{
		if (this.m_process_texture != null)
		{
			float num = this.m_process_texture.uvRect.x;
			num -= 0.003f;
			Rect uvRect = this.m_process_texture.uvRect;
			uvRect.x = num;
			this.m_process_texture.uvRect = uvRect;
		}
		
		// While the loading overlay is active and the login type is 1, the story resource tip is
		// refreshed every frame.
		if (this.m_loading.activeInHierarchy && GameContext.GetInstance().GetLoginType() == 1)
		{
			this.ShowLoadStoryResourcesTip();
		}
	}
	
	
	/// <summary>
	/// The first call finds the label, shows it and builds the text, with #audio# replaced by 30M.
	/// Later calls only set the cached text again.
	/// </summary>
	private void ShowLoadStoryResourcesTip()
	{
		if (!this.mLoadTipInited)
		{
			this.mLoadStoryTip_label = this.m_loading.transform.FindChild("LoadStoryResourcesTip").GetComponent<QMUILabelExtend>();
			this.mLoadStoryTip_label.gameObject.SetActive(true);

			this.mLoadStoryTip_str = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13804);
			this.mLoadStoryTip_str = this.mLoadStoryTip_str.Replace("#audio#", "30M");
			
			this.mLoadTipInited = true;
		}
		
		this.mLoadStoryTip_label.SetText(this.mLoadStoryTip_str);
	}

	
	protected override void OnZoneLoginSuccess(int result, object obj)
	{
		base.OnZoneLoginSuccess(result, obj);
		this.FinishLogin();
	}
	
	
	/// <summary>
	/// Sets the load rate to 0.95 once zone login has succeeded.
	/// </summary>
	private void FinishLogin()
	{
		this.mCurrentLoadRate = 0.95f;
	}
	

	
	/// <summary>
	/// Clears the account-login flag so the next start click goes back to platform account login.
	/// It then shows the start button and hides the loading overlay and story tip.
	/// </summary>
	public void LogoutGame()
	{
		BaseLogin.mHasLoginAccountServer = false;

		this.m_start_gameobject.SetActive(true);
		
		if (this.m_loading != null)
		{
			this.m_loading.SetActive(false);
		}
		
		if (this.mLoadStoryTip_label != null)
		{
			this.mLoadStoryTip_label.gameObject.SetActive(false);
		}
	}
}
