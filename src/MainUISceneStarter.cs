/*
 * Starts the main UI scene when its object wakes. It makes sure two per-player PlayerPrefs
 * integers exist, hides the loading object, sets up the UI roots and the main scene, ends the
 * login phase, and reports the main UI as loaded. It then plays background music and marks the
 * game as being in the main scene, a flag that OnDisable clears.
 */
using UnityEngine;
using System.Reflection;
using Battle2;

[Obfuscation(Exclude = true)]

public class MainUISceneStarter : MonoBehaviour {

	//public
	public Camera MainUICamera;
	public Camera PopUICamera;
	public GameObject mMainSceneLoading;
		
	void Awake()
	{
		StartGame();
		PlayBGM();

        global::A.GameRuntime.SetInMainScene(true);
	}

	void PlayBGM()
	{
		BgmPlayer.Instance.Play(25);
	}

	void StartGame()
	{
		// Each key is the player id plus a suffix, and an existing value is kept rather than reset
		// to 0.
		if (!PlayerPrefs.HasKey(GameContext.GetInstance().GetSelfPlayerData().GetPlayerId() + Strings.EncodedStringCache.ia()))
		{
			PlayerPrefs.SetInt(GameContext.GetInstance().GetSelfPlayerData().GetPlayerId() + Strings.EncodedStringCache.ia(), 0);
		}
		if (!PlayerPrefs.HasKey(GameContext.GetInstance().GetSelfPlayerData().GetPlayerId() + Strings.EncodedStringCache.iB()))
		{
			PlayerPrefs.SetInt(GameContext.GetInstance().GetSelfPlayerData().GetPlayerId() + Strings.EncodedStringCache.iB(), 0);
		}

        mMainSceneLoading.SetActive(false);
		RootUIManager.Instance.ScreenRootInject();
        global::App.Smithy.MainSceneManager.GetInstance().InitializeScene(null);
		global::Activities.FeatureSwitches.GetInstance().EndLogin();
        RootUIManager.Instance.LoadMainUIFinish(); 
	}

	void OnDisable()
	{
		global::A.GameRuntime.SetInMainScene(false);
	}
}
