/*
 * Holds the login, payment and account-switch hooks between game code and a platform SDK in one
 * shared object. Other code assigns the delegate fields, and each Invoke method calls its hook
 * only when one is set, so an unset hook is skipped without error. Three flags record whether the
 * SDK is initialized, whether the server list is being fetched after login, and whether an account
 * change is underway. These flags are plain fields with setters and no checks. ApplyLoginResult
 * copies the login strings into GameContext and then messages a scene object. ReturnToLogin sets
 * the account-change flag before it reloads a scene, so that scene can read the flag.
 */
using UnityEngine;
using Battle2;
using Display;
using Strings;

namespace Activities
{
    public class LoginSdk
    {
        public LoginSdk()
        {
        }

        /// <summary>
        /// Shared instance used by callers. The field is writable and the constructor is public, so
        /// other instances can exist or replace it.
        /// </summary>
        public static LoginSdk Instance = new LoginSdk();
        public InitLogin InitLoginCallback; //PRINERASdk初始化
        public HideIcon HideIconCallback; // 隐藏悬浮球
        public GoTopay GoToPayCallback; // 支付接口
        public System.Action LoginCompletedCallback;//切换帐号
        public System.Action ChangeAccountCallback;//切换账号
        private bool isInitPRINERASdk = false; //是否初始化AYYSDk
        private bool loginSuccessToGetSeverList = false;// 登录成功之后获取服务器列表
        private bool loginToChangeAccount = false; //切换账号

        // 初始化AYYSdk
        public void InvokeInitLogin()
        {
            // The null check avoids a NullReferenceException when no handler has been assigned, so
            // calling before setup does nothing.
            if (InitLoginCallback != null)
                InitLoginCallback();
        }

        public bool IsSdkInitialized()
        {
            return isInitPRINERASdk;
        }

		public void SetSdkInitialized(bool isInit)
		{
			isInitPRINERASdk = isInit;
		}
        // 切换帐号
        public void InvokeLoginCompleted()
        {
            if (LoginCompletedCallback != null)
                LoginCompletedCallback();
        }
        // 隐藏悬浮球回调
        public void InvokeHideIcon(bool isHide)
        {
            if (HideIconCallback != null)
                HideIconCallback(isHide);
        }

        // 登录成功之后是否在获取服务器列表
        public bool IsServerListLoaded()
        {
            return loginSuccessToGetSeverList;
        }
        // 登录成功之后是否在获取服务器列表
        public void SetServerListLoaded(bool myFlag)
        {
            loginSuccessToGetSeverList = myFlag;
        }
        // 登录信息回调
        public void ApplyLoginResult(bool isSuccess, string userId, string token, string phoneNo, string status)
        {
			// Copies the strings into GameContext by position: token goes to ServerAddress,
			// phoneNo to ChannelName, status to UserToken and userId to UserName.
			GameContext.Instance().ServerAddress(token);
			GameContext.Instance().ChannelName(phoneNo);
            GameContext.Instance().UserToken(status);
            GameContext.Instance().UserName(userId);

			// Looks up a GameObject by a cached name. If it exists, SendMessage calls the method
			// named by a second cached string on its components. If the object is absent, nothing
			// is sent.
			var manager = GameObject.Find(EncodedStringCache.GetString41());
			if(manager != null) {
				manager.SendMessage(EncodedStringCache.GetString323());
			}
        }

        // 支付调用接口
        public void InvokePay(string playerId, string goodsId, string goodsName, int count, string unitPrice, string finalPrice, string url)
        {
            if (GoToPayCallback != null)
                GoToPayCallback(playerId, goodsId, goodsName, count, unitPrice, finalPrice, url);
        }

        // 提审提示
        public void ShowExitDialog()
        {
            // The OK button runs UnityMiddleWare.ForceExit, and the cancel button only writes a
            // log line through LogPlatformMessage.
            MessageBox.ShowMessage(1371721, new MessageBox.OKDelegate(UnityMiddleWare.ForceExit), new MessageBox.CancelDelegate(this.LogPlatformMessage), LoadState.Third);
        }

        public void LogPlatformMessage()
        {
            Debug.Log(EncodedStringCache.GetString324());
        }

        public void ReturnToLogin()
        {
            // Both flags change before the scene load, so code in the newly loaded scene sees the
            // cleared login-server flag and the set account-change flag.
            BaseLogin.mHasLoginAccountServer = false;
            SetChangingAccount(true);
            GameUtility.LoadScene(EncodedStringCache.GetString39());
        }

        // 切换帐号
        public bool IsChangingAccount()
        {
            return loginToChangeAccount;
        }
        // 切换帐号
        public void SetChangingAccount(bool myFlag)
        {
            loginToChangeAccount = myFlag;
        }

        // 账号注销
        public void InvokeChangeAccount()
        {
            if (ChangeAccountCallback != null)
                ChangeAccountCallback();
        }

        // 初始化sdk
        public delegate void InitLogin();
        // 支付接口
        public delegate void GoTopay(string playerId, string goodsId, string goodsName, int count, string unitPrice, string finalPrice, string url);
        //隐藏悬浮球
        public delegate void HideIcon(bool isHide);
    }
}
