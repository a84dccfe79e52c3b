/*
 * Tears down a finished battle and moves on to the next scene. A coroutine refreshes each fighting
 * hero's attributes one frame at a time, then clears monster, script, attack-position, controller
 * and resource state and unloads assets. After a further 0.25-second wait it picks the target
 * scene and leaves the battle context.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Display;
using Traps;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class BackMainUIScene 
	: MonoBehaviour
{
	void Start ()
	{
		StartCoroutine(StartLoadingScreen());
		RootUIManager.Instance.HideGameGuide();
	}

	protected IEnumerator StartLoadingScreen ()
	{
		List<Hero> solderList = Battle2.GameContext.GetInstance().GetSelfPlayerData().GetFightHeroes(Battle2.GameContext.GetInstance().GetSelfFightListType());
		for (int i = 0; i < solderList.Count; ++i)
		{
			Hero soldier = solderList[i];
			soldier.NotifyAttributeChanged();
			
			// Yields one end-of-frame per hero, so the attribute notifications are spread across
			// frames instead of all running in a single frame.
			yield return new WaitForEndOfFrame();
		}
		
		MonsterWaveManager.GetInstance().ClearMonsterState();
		
		RootUIManager.Instance.ScreenRootInject();
		
		Battle2.LuaRuntime.GetInstance().RestoreInitialStack();
		Battle2.AttackPositionManager.GetInstance().ClearEntries();
		Battle2.FightController.GetInstance().Dispose2();
		ResourcePool.Instance.Clear();
		ResourceManager.Instance().ClearAllResources();

		// Unloading and collection run only after every pool and manager above has been cleared,
		// so assets that only those held can be released.
		Resources.UnloadUnusedAssets();
		System.GC.Collect();

		yield return null;
		BackMainUI(null);
	}


	private void BackMainUI ( GameObject go )
	{
		StartCoroutine(LoadOver());
	}
	
	protected IEnumerator LoadOver ()
	{
		yield return new WaitForSeconds(0.25f);
		LoadOverEvent();
		Battle2.GameContext.GetInstance().LeaveBattle();
	}
	
	protected void LoadOverEvent()
	{
		Battle2.ElementType gamemode = Battle2.GameContext.GetInstance().CurrentGameMode();
		SCREEN_TYPE openType = RootUIManager.Instance.LoadMainUINeedOpen;
		// The first scene is loaded only in Footer mode, outside PvP, and when the pending main-UI
		// screen is none of the four listed types. Every other combination loads the second scene.
		if (gamemode == Battle2.ElementType.Footer && openType != SCREEN_TYPE.ACTIVITY
				&& openType != SCREEN_TYPE.ACT_BIG
				&& openType != SCREEN_TYPE.SELTENOR_MAIN
				&& openType != SCREEN_TYPE.CAHNNEL
				&& !Battle2.GameContext.GetInstance().IsPvpMode())
		{
			GameUtility.LoadSceneAndUnload(Strings.EncodedStringCache.Ob());
		}
		else
		{
			GameUtility.LoadSceneAndUnload(Strings.EncodedStringCache.nL());
		}
	}
}
