/*
 * Lets a player without a role choose a name, using the same local checks as the nickname change
 * screen except the same-as-current-name check. Problems are written into the mWarning label
 * instead of a popup notice. A valid name is sent with the account user name as a create-role
 * request, and the click lock is held until the reply. On success, OnCreateRole stores the
 * returned player id and token, LoginGameServer reconnects, and OnGameServerConnected sends the
 * login request. The login response callback, OnZoneLoginSuccess, ends the intro. Callbacks are
 * registered in Awake, and the object destroys itself on the next scene load.
 */
using System;
using System.Reflection;
using GameProtocol;
using UnityEngine;
using A;
using App.Smithy;
using Display;
using Battle2;
using Activities;
using Game.Requests;
using Strings;

/// <summary>
/// First-login naming screen: creating the role, then reconnecting to the game server.
/// </summary>
[Obfuscation(Exclude = true)]
public class NameNickNameScreen : MonoBehaviour
{
        public UnityEngine.GameObject mConfirmBtn;
        public UnityEngine.GameObject mRandomBtn;
        public UnityEngine.GameObject mInput;
        public UnityEngine.GameObject mInputDemo;
        public QMUILabelExtend mWarning;
        /// <summary>
        /// Set only by ShowTips, to a fixed prompt text.
        /// </summary>
        public QMUILabelExtend mPlease;

        /// <summary>
        /// Set back to true by OnEnable, Reset and a failed create result. A successful create
        /// leaves it false while the login steps run.
        /// </summary>
        private bool mCanClick = true;
        /// <summary>
        /// Registration happens once per object lifetime, so the callbacks stay in place while the
        /// screen is disabled.
        /// </summary>
        private void Awake()
        {
                UIEventListener.Get(mConfirmBtn).onClick = ConfirmBtnClick;
                UIEventListener.Get(mRandomBtn).onClick = RandomBtnClick;
                // Existing handlers for these IDs are removed first so the callbacks below are the
                // only ones registered.
                HandlerRegistry.GetInstance().TriggerHandler(ProtocolMsgID.Zone_CreateUser_Request);
                HandlerRegistry.GetInstance().TriggerHandler(ProtocolMsgID.Zone_ZoneLogin_Response);
                HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.Zone_CreateUser_Request, OnCreateRole);
                HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.Zone_ZoneLogin_Response, OnZoneLoginSuccess);
        }

        private void OnEnable()
        {
                // An analytics message is sent on every show, and OnApplicationQuit sends a
                // matching one with a title.
                AnalyticsManager.Instance().ShowMessage(EncodedStringCache.GetString1636());
                // Clicks are unlocked again on each show, in case a previous create attempt left
                // them locked.
                mCanClick = true;
                // This only runs ShowTips, which puts the default prompt back into mWarning and
                // replaces any warning still shown.
                DoWhenAnimaFinish();
        }

        private void OnApplicationQuit()
        {
                AnalyticsManager.Instance().ShowMessageWithTitle(EncodedStringCache.GetString1636(), EncodedStringCache.GetString1637());
        }

        private void Reset()
        {
                mCanClick = true;
                UnityEngine.GameObject go = UnityMiddleWare.InstantiateGameObject(mInputDemo);
                go.SetActive(true);
                go.name = mInput.name;
                go.transform.parent = mInput.transform.parent;
                go.transform.localScale = mInput.transform.localScale;
                go.transform.localPosition = mInput.transform.localPosition;
                UnityEngine.Object.Destroy(mInput);
                mInput = go;
        }

        /// <summary>
        /// Unlike the change screen, there is no cost step; a name that passes the filter is sent
        /// at once.
        /// </summary>
        private void ConfirmBtnClick(UnityEngine.GameObject go)
        {
                string str = mInput.GetComponent<UIInput>().text;
                str = str.Trim();
                if (mCanClick)
                {
                        if (!string.IsNullOrEmpty(str))
                        {
                                if (!CheckIllegalCharacter(str))
                                {
                                        int len = CommonTools.GetStringBytesLength(str);
                                        if (len >= 3)
                                        {
                                                if (NameFilter.IsIllegal(str))
                                                {
                                                        mWarning.SetText(17407);
                                                        // Each warning is hidden again after 3 seconds.
                                                        Invoke(NAMENICKNAMESCREEN_KEY.HIDE_TIP, 3);
                                                }
                                                else
                                                {
                                                        // Locked until the create response; only a failed
                                                        // response unlocks it.
                                                        mCanClick = false;
                                                        // The account's user name is sent together with the
                                                        // chosen role name.
                                                        CreateRoleRequest.SendCreateRole(GameContext.Instance().UserName(), str);
                                                }
                                        }
                                        else
                                        {
                                                mWarning.SetText(LocalizedText2.GetTextById(202196));
                                                Invoke(NAMENICKNAMESCREEN_KEY.HIDE_TIP, 3);
                                        }
                                }
                                else
                                {
                                        mWarning.SetText(135950);
                                        Invoke(NAMENICKNAMESCREEN_KEY.HIDE_TIP, 3);
                                }
                        }
                        else
                        {
                                mWarning.SetText(13593);
                                Invoke(NAMENICKNAMESCREEN_KEY.HIDE_TIP, 3);
                        }
                }
        }
        /// <summary>
        /// Returns true when forbidden characters are present, so ConfirmBtnClick negates it.
        /// </summary>
        private bool CheckIllegalCharacter(string str)
        {
                return GameUtility.ContainsForbiddenChars(str);
        }

        /// <summary>
        /// Draws until a non-empty name passes the filter and overwrites any typed text. The result
        /// is checked again on confirm.
        /// </summary>
        private void RandomBtnClick(UnityEngine.GameObject go)
        {
                if (mCanClick)
                {
                        string str = null;
                        while (string.IsNullOrEmpty(str) || NameFilter.IsIllegal(str))
                        {
                                str = QMConfigCenter.Instance.RandomNickNameMgr.GetRandomNickName();
                        }

                        mInput.GetComponent<UIInput>().text = str;
                }
        }


        private void DoWhenAnimaFinish()
        {
                ShowTips();
        }

        private void ShowTips()
        {
                mWarning.SetText(new LocalizedText2(202198));
                mPlease.SetText(new LocalizedText2(202199));
        }

        /// <summary>
        /// The message id used for this callback is the create-user one registered in Awake.
        /// </summary>
        protected void OnCreateRole(int result, object obj)
        {
                if (result == (int)XErrorCode.SUCCESS)
                {
                        NameValueRecord response = (NameValueRecord)obj;
                        // The id and token are stored before LoginGameServer runs, so they are
                        // already set when SendLoginServer is called after connecting.
                        GameContext.GetLoginData().SetPlayerUin(response.Id());
                        GameContext.GetLoginData().SetAccountToken(response.Label());
                        AnalyticsManager.Instance().ShowTextMessage(EncodedStringCache.GetString1636());
                        LoginGameServer();


                }
                else
                {
                        mCanClick = true;
                        // The numeric result is appended to the logged failure text.
                        UnityMiddleWare.LogError(LoginhandlerConstString.registerNickNameFail + result);
                        // The result code is shown directly as the warning text id.
                        mWarning.SetText(result);
                }

        }
        /// <summary>
        /// 链接游戏服务器
        /// </summary>
        protected void LoginGameServer()
        {
                // The current connection is closed before requesting a new one for the game
                // server.
                TcpConnectionManager.GetInstance().CloseConnect(Level.Medium);
                // A false return means the connect request itself was not started, so
                // OnGameServerConnected may never be called for it.
                bool is_connected = TcpConnectionManager.GetInstance().RequestConnect(Level.High, OnGameServerConnected);

                // A failed request shows the no-server notice here; a connection that fails later
                // reports through OnGameServerConnected.
                if (false == is_connected)
                {
                        ShowNoServerTips();
                }
        }
        /// <summary>
        /// 游戏服务器已经连接上了
        /// </summary>
        protected void OnGameServerConnected(bool is_success)
        {
                // On success, only the login request is sent here. Its reply arrives through the
                // login response callback registered in Awake.
                if (is_success)
                {
                        LoginServerRequest.SendLoginServer();
                }
                else
                {
                        // The boolean, always false on this branch, is appended to the log text.
                        UnityMiddleWare.LogError(LoginhandlerConstString.connectToGameServerFail + is_success);
                        ShowNoServerTips();
                }
        }



        private void OnLevelWasLoaded(int level)
        {
                // This screen is destroyed on any scene load, so its callbacks do not carry over
                // into the game.
                UnityEngine.Object.Destroy(this.gameObject);
        }

        /// <summary>
        /// The result code is not checked. The intro manager is used only when an instance exists.
        /// </summary>
        protected void OnZoneLoginSuccess(int result, object obj)
        {
                if (GameIntroManager.Instance != null)
                {
                        GameIntroManager.Instance.AllFrontGameIntroOver();
                }
        }
        private void ShowNoServerTips()
        {
                // Shared by both connection failure paths, the rejected request and the failed
                // callback.
                NoticeManager.Instance.PopNotice(EncodedStringCache.GetString39(), 13274, ColorTag.Tone32, NoticeStyle.DefaultParam);
        }

}
