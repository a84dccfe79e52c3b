/*
 * Drives login scene startup. Awake finds the child screens and resets shared managers. Update
 * waits until resources, app config, SDK and localized text are all ready, then opens the login
 * screen and, after two seconds, starts the version check. The update result either shows update
 * UI or goes on to config loading. mNeddUpdate makes config loading start once a download or
 * update ends. Config loading ends in GameInitCoroutine, which registers network handlers, plays
 * music and opens the login screen.
 */
using UnityEngine;
using SmoothMoves;
using System.Collections.Generic;
using System.Collections;
using Display;
using Game.Requests;
using Activities;
using A;
using Battle2;
using Traps;
using GameRequests;
using Strings;

/// <summary>
/// Login场景控制脚本
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
public class LoginRootUI : MonoBehaviour {
	#region constant
	/// <summary>
	/// Wait length of LoadCoroutine.
	/// </summary>
	private const float duration = 1.0f;

	public const string LeftResourceName = "fengmian_left";
	public const string RightResourceName = "fengmian_right";
	#endregion
	
	#region member
	private GameObject m_login_screen;
	private GameObject m_update_screen_gameobject;
	private UpdateScreen m_update_screen;
	private GameObject m_flower_rain;
	private List<BoneAnimation> mAniList = new List<BoneAnimation>();
    /// <summary>
    /// Set for app and resource updates. VersionUpdateProcess clears it the first time it sees a
    /// finished download, so config loading starts only once.
    /// </summary>
    bool mNeddUpdate = false;
    /// <summary>
    /// Keeps the ready check in Update from firing OnLoadFinshed more than once.
    /// </summary>
    bool mIsInit = false;
	#endregion

	#region function
    void Awake() {
        m_login_screen = transform.Find("LoginScreen").gameObject;
        m_update_screen_gameobject = transform.Find("UpdateScreen").gameObject;
        m_update_screen = m_update_screen_gameobject.GetComponent<UpdateScreen>();
        m_flower_rain = transform.Find("FlowerRain").gameObject;
        mNeddUpdate = false;
        mIsInit = false;
        mAniList.Clear();

        Init();
        LocalizedText.GetInstance().StartLoading();
    }

    void Init() {
        QMConfigCenter.Instance.Reset();
        ResourceManager.Instance().Reinitialize();
        // Config center and resources are reset on every entry. Middleware, app config, splash and
        // SDK setup run only while GameContext is not yet initialized.
        if (!GameContext.GetInstance().IsInited()) {
            UnityMiddleWare.Init();
            ApplicationConfigLoader.Initialize();
            EndSplash();
            InitAllSDK();
        }
    }

    void Update() {
        // All four loaders must report ready in the same frame.
        if (ResourceManager.Instance().IsInitOver()
            && ApplicationConfigLoader.IsLoaded() && !mIsInit
            && ThirdTool_Base.SDK_INIT_OVER
            && LocalizedText.GetInstance().IsLoaded) {
            mIsInit = true;
            OnLoadFinshed(null);
            AnalyticsManager.Instance().RefreshChannel();
        }
    }
	
	/// <summary>
	/// Parents a loaded resource under AnchorCenter, plays its bone animation and adds it to
	/// mAniList. The login flow later stops and replays everything in that list.
	/// </summary>
	private void CreateResourceObj(string rName,Vector3 sca, Vector3 pos) {
		object resource = ResourceManager.Instance().GetResource(rName);
		if(resource == null)
			return;

		GameObject tGameObj = resource as GameObject;
		if(tGameObj != null) {
			tGameObj.SetActive(true);
			BoneAnimation ba = UnityMiddleWare.GetComponentInChildren<BoneAnimation>(tGameObj, true);
			if(ba != null) {
				ba.InitBoneAnimation();
			}

			Transform anchorLeft = m_login_screen.transform.FindChild("AnchorCenter");
			tGameObj.transform.parent = anchorLeft;
			tGameObj.transform.localRotation = Quaternion.identity;
			tGameObj.transform.localScale = sca;
			tGameObj.transform.localPosition = pos;
			ba.Play(PlayMode.StopAll);
			mAniList.Add(ba);
		}
	}
    #endregion

    #region 加载完成 打开LoginUI
    void OnLoadFinshed(List<string> list_resource_names) {
		m_login_screen.SetActive(true);
		StartCoroutine(AnimationCoroutine());
	}

	IEnumerator AnimationCoroutine() {
		// The login screen shows for two seconds. The animations are then stopped before the
		// update screen and version check start.
		yield return new WaitForSeconds(2.0f);

		for(int i = 0; i < mAniList.Count; i ++) {
			mAniList[i].Stop();
		}

		m_update_screen_gameobject.SetActive(true);
		m_update_screen.StartVersionCheck();
		//检查包和资源的更新，需要显示更新界面
		ResourceUpdater.GetInstance().StartUpdate(VersionUpdateProcess, VersionUpdateRespone);
	}

	void VersionUpdateProcess(bool over, float has_download_size, float need_download_size) {
        // Downloads of 5.0 or more, in ResourceUpdater's size units, report to
        // VersionUpdateScreen. Smaller ones report to the update screen.
        if (need_download_size >= 5.0f) {
            VersionUpdateScreen.Instance.UpdateProgree(has_download_size, over);
        } else {
            m_update_screen.ShowLoadProcess(over, has_download_size, need_download_size);
        }

		// Once a needed download is over, the flag is cleared and persistent resources are
		// reloaded if either the version or contents file is cached. Config loading then starts.
		if(mNeddUpdate && over) {
			mNeddUpdate = false;
			ResourceUpdater.GetInstance().ResetState();
            if (ResourceUpdater.GetInstance().IsCached(ResourceManager.Instance().GetResourcePath(ResourceType.ResourceRelationData, LOGIN_HANDLER_CONFIG.VersionFileName))
                || ResourceUpdater.GetInstance().IsCached(ResourceManager.Instance().GetResourcePath(ResourceType.ResourceRelationData, LOGIN_HANDLER_CONFIG.ContentsFileName))) {
                ResourceManager.Instance().ReloadPersistentResources();
            }
            InitConfig();
		}
	}

	void VersionUpdateRespone(ResourceUpdater.UPDATE_TYPE update_type) {
		switch(update_type) {
		// No update is needed: the update screen is hidden, the same cache check and reload run,
		// and the flow goes on.
		case ResourceUpdater.UPDATE_TYPE.NO_NEED:
			m_update_screen_gameobject.SetActive(false);
			mNeddUpdate = false;
			ResourceUpdater.GetInstance().ResetState();
            if (ResourceUpdater.GetInstance().IsCached(ResourceManager.Instance().GetResourcePath(ResourceType.ResourceRelationData, LOGIN_HANDLER_CONFIG.VersionFileName))
                || ResourceUpdater.GetInstance().IsCached(ResourceManager.Instance().GetResourcePath(ResourceType.ResourceRelationData, LOGIN_HANDLER_CONFIG.ContentsFileName))) {
                ResourceManager.Instance().ReloadPersistentResources();
            }

			NoNeedVersionUpdate();
			break;
		case ResourceUpdater.UPDATE_TYPE.APP_FORCE:
			m_update_screen_gameobject.SendMessage("ForceUpdateApp");
			mNeddUpdate = true;
			break;
		case ResourceUpdater.UPDATE_TYPE.APP_NOT_FORCE:
			m_update_screen_gameobject.SendMessage("OptionalUpdateApp");
			mNeddUpdate = true;
			break;
		case ResourceUpdater.UPDATE_TYPE.RESOURCE:
			m_update_screen.ShowUpdateWindow(ResourceUpdater.GetInstance().GetUpdateSize());
			mNeddUpdate = true;
			break;
		// A network error leaves mNeddUpdate unchanged and only shows the error.
		case ResourceUpdater.UPDATE_TYPE.NET_ERROR:
			m_update_screen_gameobject.SendMessage("ShowNetError");
			break;
		default:
			UnityMiddleWare.LogError("检查版本与更新发生错误！错误类型编号：" + update_type);
			break;
		}
	}

	/*
	* 无需更新表示
	* 1.无需更新资源更新包
	* 2.无需更新客户端
	*/
	void NoNeedVersionUpdate() {
        // An uninitialized context loads all config. Otherwise config loading is skipped and the
        // flow goes straight to the finish step.
        if (!GameContext.GetInstance().IsInited()) {
            InitConfig();
        } else {
            ConfigInitFinish();
        }
	}
    #endregion

    #region 初始化 不走version表 不走ab 自已加载config和lua配置
    void EndSplash() {
        GameObject unitySplash = GameObject.Find("UnitySplash");
        if (unitySplash != null) {
            unitySplash.SendMessage("LoginLoadSuccess");
        }
    }

    void InitAllSDK() {
        GameRuntime.InitWithoutGame();
        GameRuntime.InitWithGame();
    }


    void InitConfig() {
        ShowConfigLoadProcessBar();
        StartCoroutine(InitConfigCoroutine());
    }

    void ShowConfigLoadProcessBar() {
        m_update_screen.EndVersionCheck();
        m_update_screen_gameobject.SetActive(true);
        m_update_screen_gameobject.transform.Find("InfomationLoginScreen").gameObject.SetActive(true);
    }

    IEnumerator InitConfigCoroutine() {
        // A zero wait still yields, so config loading starts on a later frame, after the progress
        // bar is shown.
        yield return new WaitForSeconds(0f);
        QMConfigCenter.Instance.Init(ConfigInitFinish, ConfigInitProcess, GetResourceURL);
    }

    void ConfigInitProcess(int index, int total) {
        m_update_screen_gameobject.SendMessage("ConfigLoading", index.ToString() + "/" + total.ToString());
    }

    void ConfigInitFinish() {
        // InitOver is set before the screen message and game init.
        QMConfigCenter.Instance.InitOver = true;
        m_update_screen_gameobject.SendMessage("UpdateConfigLoadProcessFinish");
        GameInitCoroutine();
    }

    void GameInitCoroutine() {
        GameInit();
        PlayBGM();
        m_flower_rain.SetActive(true);
        // Replays the animations that AnimationCoroutine stopped.
        for (int i = 0; i < mAniList.Count; i++) {
            mAniList[i].Play(PlayMode.StopAll);
        }

        m_login_screen.SendMessage("OpenLoginScreen");
        m_update_screen_gameobject.SetActive(false);

    }

    void CreateFont() {
        GameObject obj = GameObject.Find(GameConst.LoginSceneName + GameConst.LoginSceneUIName);
        if (obj != null) {
            obj.GetComponent<CreateFontTexture>().CreateFont();
        }
    }

    string GetResourceURL(string file_name) {
        return ResourceManager.Instance().GetFullResourcePath(ResourceType.StreamingAssets, file_name);
    }

    void PlayBGM() {
        BgmPlayer.Instance.Play(24);
    }

    //初始化回收网络 用于离线状态监听
    void InitNetworkDriver() {
        UnityApplicationListener.Instance.Init();
    }
    #endregion

    #region 协议注册 网络初始化
    void GameInit() {
        GameContext.GetInstance().ResetGameState();
        GameContext.GetInstance().RegisterNetworkHandlers();
        InitNetworkDriver();
    }
    #endregion

    #region OnEnable OnDisable
    void OnEnable() {
        StartCoroutine(LoadCoroutine());
	}

    /// <summary>
    /// Clears the animation list, builds the font on the login UI object and drops the resource
    /// load callback.
    /// </summary>
    void OnDisable()
    {
		mAniList.Clear();
        CreateFont(); 
        ResourceManager.Instance().RemoveLoadFinishCallback(OnLoadFinshed);
	}
    #endregion
    IEnumerator LoadCoroutine()
    {
        // Only waits duration and does nothing afterward.
        yield return new WaitForSeconds(duration);
    }
}
