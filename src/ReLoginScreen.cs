/*
 * Shows the disconnect panel after the game connection breaks, then either reconnects in place or
 * tears the session down. Show picks a message by break reason. Init then stops any running fight,
 * battle story, loading and audio, and arms the panel click. A click tries an in-place relogin
 * only for a TIMEOUT while GameContext still allows reconnecting. That path connects the
 * Level.High link, sends the relogin request and waits for the data and finish callbacks
 * registered in OnEnable. Any failure along the way ends in BackLoginScene, which releases
 * resources and connections and calls GameUtility.LoadScene.
 */
using System.Collections;
using System.Reflection;
using Activities;
using App.Smithy;
using Battle2;
using Display;
using Game.Requests;
using GameProtocol;
using GameRequests;
using Traps;
using UnityEngine;

[Obfuscation(Exclude = true)]
public class ReloginScreen : BaseLogin
{
    /// <summary>
    /// Lets repeated account-server connections send only one auth request until Init resets the
    /// flag.
    /// </summary>
    private bool m_has_relogin;
    private QMUILabelExtend m_msg_label;
    /// <summary>
    /// Stored by Show and read by ReloadLogin to choose between reconnecting and leaving.
    /// </summary>
    private NetStatus.BREAK_REASON m_break_reason;

    private void Awake()
    {
        transform.FindChild("ReloginPanel/RegisterLabel").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15001));
        this.m_msg_label = transform.FindChild("ReloginPanel/MsgLabel").GetComponent<QMUILabelExtend>();
    }

    protected override void OnEnable()
    {
        RootUIManager.Instance.EndPopLoading();
        base.OnEnable();
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.RELOGIN_BASE_DATA, new ProtocolHandlerBase.ProtocolDelegate(this.ReloginDataSuccess));
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.RELOGIN_ROLE_DATA, new ProtocolHandlerBase.ProtocolDelegate(this.ReloginDataSuccess));
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.RELOGIN_BAG_DATA, new ProtocolHandlerBase.ProtocolDelegate(this.ReloginDataSuccess));
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.RELOGIN_FINISH, new ProtocolHandlerBase.ProtocolDelegate(this.ReloginSuccess));
    }

    /// <summary>
    /// A LOGOUT_REQUEST returns before the panel is shown. TIMEOUT and any unlisted reason share
    /// the default text id.
    /// </summary>
    public void Show(NetStatus.BREAK_REASON break_reason)
    {
        RootUIManager.Instance.EndPopLoading();
        this.m_break_reason = break_reason;
        if (this.m_break_reason == NetStatus.BREAK_REASON.LOGOUT_REQUEST)
        {
            return;
        }
        int textId = 13274;
        switch (break_reason)
        {
            case NetStatus.BREAK_REASON.GM_KICKOFF:
                textId = 13276;
                break;
            case NetStatus.BREAK_REASON.LOGIN_ELSEWHERE:
                textId = 13277;
                break;
            case NetStatus.BREAK_REASON.SERVER_KICKOFF:
                textId = 13273;
                break;
            case NetStatus.BREAK_REASON.TIMEOUT:
                textId = 13274;
                break;
            default:
                textId = 13274;
                break;
        }
        base.gameObject.SetActive(true);
        this.m_msg_label.SetText(textId);
        this.Init();
    }

    /// <summary>
    /// An unfinished PVE fight is unpaused, its speed-up released, its sound silenced and its skill
    /// effects stopped. A running battle story is force-ended, and resource loading and feature
    /// switches are cleared. BGM volume drops to 0 here, and OnDisable sets it back to 1.
    /// </summary>
    private void Init()
    {
        if (FightController.GetInstance().IsPveStarting() && !FightController.GetInstance().IsFightEnded())
        {
            if (FightController.GetInstance().IsPaused())
            {
                FightController.GetInstance().ResumeFight();
            }
            FightController.GetInstance().ReleaseSpeedUp();
            FightController.GetInstance().SilenceAll();
            if (CastSkillEffect.Instance != null)
            {
                CastSkillEffect.Instance.ForceStopAllEffect();
            }
        }
        if (BattleStoryManager.Instance.IsDoingStory)
        {
            BattleStoryManager.Instance.ForceEndStory();
        }
        ResourceManager.Instance().StopAllLoading();
        FeatureSwitches.GetInstance().Clear();
        base.transform.FindChild("ReloginPanel").gameObject.SetActive(true);
        UIEventListener.Get(base.transform.FindChild("ReloginPanel").gameObject).onClick = new UIEventListener.VoidDelegate(this.ClickRelogin);
        this.m_has_relogin = false;
        base.StartCoroutine(this.ActiveNPC());
        AudioController.Instance.ChangeBgmVolume(0f);
        AudioPlayer.Instance.StopPlay();
    }

    /// <summary>
    /// Turns the NPC root off and, after 0.3 seconds, on again, so its objects go through
    /// deactivation and activation again.
    /// </summary>
    private IEnumerator ActiveNPC()
    {
        base.transform.FindChild("CustomUICamera/ReloginNPCCamera/ReloginNPCRoot").gameObject.SetActive(false);
        yield return new WaitForSeconds(0.3f);
        base.transform.FindChild("CustomUICamera/ReloginNPCCamera/ReloginNPCRoot").gameObject.SetActive(true);
        yield break;
    }

    private void ClickRelogin(GameObject go)
    {
        RootUIManager.Instance.LoadMainUINeedOpen = SCREEN_TYPE.NONE;
        this.ReloadLogin();
    }

    /// <summary>
    /// Only a TIMEOUT break with reconnect still allowed tries an in-place relogin. Every other
    /// case goes to BackLoginScene.
    /// </summary>
    private void ReloadLogin()
    {
        if (BgmPlayer.Instance != null)
        {
            BgmPlayer.Instance.Pause();
        }
        if (this.m_break_reason == NetStatus.BREAK_REASON.TIMEOUT)
        {
            if (GameContext.GetInstance().IsAllowReconnect())
            {
                this.TryRelogin();
            }
            else
            {
                this.BackLoginScene();
            }
        }
        else
        {
            this.BackLoginScene();
        }
    }

    /// <summary>
    /// Re-enables reconnect and clears the account-login flag. The resource pool, loaded resources
    /// and all TCP connections are released before the scene load. A PVE fight still in progress
    /// has its monster state cleared and is disposed after the load call.
    /// </summary>
    public void BackLoginScene()
    {
        GameContext.GetInstance().SetReconnectEnabled(true);
        BaseLogin.mHasLoginAccountServer = false;
        ResourcePool.Instance.Clear();
        ResourceManager.Instance().ClearAllResources();
        TcpConnectionManager.GetInstance().ShutdownAll();
        GameUtility.LoadScene(string.Empty);
        if (FightController.GetInstance().IsPveStarting() && !FightController.GetInstance().IsFightEnded())
        {
            MonsterWaveManager.GetInstance().ClearMonsterState();
            FightController.GetInstance().Dispose2();
        }
        base.StartCoroutine(this.EndRelogin());
    }

    /// <summary>
    /// Hides the panel and shows the pop loading for 0.5 seconds. It then deactivates this screen
    /// and destroys any BattleTipsCanvas object.
    /// </summary>
    private IEnumerator EndRelogin()
    {
        base.transform.FindChild("ReloginPanel").gameObject.SetActive(false);
        RootUIManager.Instance.ShowPopLoading();
        yield return new WaitForSeconds(0.5f);
        RootUIManager.Instance.EndPopLoading();
        base.gameObject.SetActive(false);
        GameObject root = GameObject.Find("BattleTipsCanvas");
        if (root != null)
        {
            GameObject.DestroyImmediate(root);
        }
        yield break;
    }

    protected override void OnAccountServerConnected(bool is_connected)
    {
        if (is_connected)
        {
            // Sends the auth request with the stored credentials at most once per Init.
            if (!this.m_has_relogin)
            {
                this.m_has_relogin = true;
                enAccountType default_ACCOUNT_TYPE = DEFAULT_ACCOUNT_TYPE;
                AuthAccountRequest.SendAuthAccount(GameContext.GetInstance().GetLocalAccount(), GameContext.GetInstance().GetPassword(), GameContext.GetInstance().GetAccountId(), GameContext.GetInstance().GetRegServerId(), GameContext.GetInstance().GetChannelId(), default_ACCOUNT_TYPE, GameContext.GetInstance().GetRegWorldType());
            }
        }
        else
        {
            UnityMiddleWare.LogError("there is no server to connect with");
        }
    }

    /// <summary>
    /// Removes the four relogin handlers added in OnEnable and restores the BGM volume that Init
    /// set to 0.
    /// </summary>
    protected override void OnDisable()
    {
        base.OnDisable();
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.RELOGIN_BASE_DATA, new ProtocolHandlerBase.ProtocolDelegate(this.ReloginDataSuccess));
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.RELOGIN_ROLE_DATA, new ProtocolHandlerBase.ProtocolDelegate(this.ReloginDataSuccess));
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.RELOGIN_BAG_DATA, new ProtocolHandlerBase.ProtocolDelegate(this.ReloginDataSuccess));
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.RELOGIN_FINISH, new ProtocolHandlerBase.ProtocolDelegate(this.ReloginSuccess));
        AudioController.Instance.ChangeBgmVolume(1f);
    }

    /// <summary>
    /// If the connection request cannot be made, a notice pops and the screen falls back to
    /// BackLoginScene.
    /// </summary>
    private void TryRelogin()
    {
        bool flag = TcpConnectionManager.GetInstance().RequestConnect(Level.High, new TcpClientWrapper.ConnectDelegate(this.OnGameServerConnected));
        if (!flag)
        {
            NoticeManager.Instance.PopNotice(string.Empty, 13274, ColorTag.Tone32, NoticeStyle.DefaultParam);
            this.BackLoginScene();
        }
    }

    /// <summary>
    /// Clears the allow-reconnect flag before sending the relogin request. ReloadLogin reads that
    /// flag, so a later timeout leaves through BackLoginScene unless the flag is set again.
    /// </summary>
    private void OnGameServerConnected(bool is_success)
    {
        if (is_success)
        {
            GameContext.GetInstance().SetAllowReconnect(false);
            ReloginRequest.Send();
        }
        else
        {
            UnityMiddleWare.LogError("relogin fail: " + is_success);
            this.BackLoginScene();
        }
    }

    /// <summary>
    /// Shared by the base, role and bag data replies. Any nonzero result abandons the relogin.
    /// </summary>
    protected virtual void ReloginDataSuccess(int result, object obj)
    {
        if (result != 0)
        {
            this.BackLoginScene();
        }
    }

    /// <summary>
    /// On success the finish handler is removed at once. If reconnect is allowed and the current
    /// level is not IntoCity, resources are cleared and MainScene is reloaded. Otherwise the panel
    /// hides, and EndLogin runs if the game has not started.
    /// </summary>
    protected virtual void ReloginSuccess(int result, object obj)
    {
        if (result == 0)
        {
            HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.RELOGIN_FINISH, new ProtocolHandlerBase.ProtocolDelegate(this.ReloginSuccess));
            if (GameContext.GetInstance().IsAllowReconnect() && Application.loadedLevelName != "IntoCity")
            {
                ResourcePool.Instance.Clear();
                ResourceManager.Instance().ClearAllResources();
                base.StartCoroutine(this.ReloginMainUIScreen());
            }
            else
            {
                base.gameObject.SetActive(false);
                if (!FeatureSwitches.GetInstance().IsGameStarted())
                {
                    FeatureSwitches.GetInstance().EndLogin();
                }
            }
        }
        else
        {
            this.BackLoginScene();
        }
    }

    /// <summary>
    /// Loads MainScene, covers the switch with the pop loading for 0.5 seconds, then hides this
    /// screen.
    /// </summary>
    private IEnumerator ReloginMainUIScreen()
    {
        GameUtility.LoadSceneAndUnload("MainScene");
        RootUIManager.Instance.ShowPopLoading();
        yield return new WaitForSeconds(0.5f);
        RootUIManager.Instance.EndPopLoading();
        base.gameObject.SetActive(false);
        yield break;
    }
}
