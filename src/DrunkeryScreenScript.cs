/*
 * Hosts the recruit page as a screen. On creation it caches the page, wires the close button and
 * asks the root UI manager to destroy every screen except the main UI. Each enable activates the
 * recruit page. Each disable passes all hero icon names, minus the player's current profile icon
 * name, to KeepOnlyResources. Closing is ignored while the page holds its recruit lock.
 */
using UnityEngine;
using GameConfig;
using GameProtocol;
using System.Collections.Generic;
using Battle2;
using Traps;

/// <summary>
/// 酒馆主界面
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
public class DrunkeryScreenScript : BaseUI
{
	public enum PAGE_TYPE
	{
		RECRUIT = 0,
		HERO = 1,
	}


	private RecruitPageBehaviour mRecruitPage;

	private void Awake()
	{
		mRecruitPage = transform.FindChild("RecruitPage").GetComponent<RecruitPageBehaviour>();
        UIEventListener.Get(transform.FindChild("CloseBtn").gameObject).onClick = OnCloseScreen;
		RootUIManager.Instance.DestroyAllScreenButMainUI();
	}

	protected override void LogicOnEnable()
	{
		OpenCurrentSelectPage();
		EndLogic();
	}

	protected override void LogicOnDisable()
	{
		List<string> iconname = QMConfigCenter.Instance.HeroConfigManager.GetAllHeroIconNames();

		int mIconIndex = GameContext.GetInstance().GetMainActor().GetProfileIconPicId();
		string currentname = QMConfigCenter.Instance.ProfileIconMgr.GetIconName(mIconIndex);

		// Stepping i back after RemoveAt keeps the element that shifts into slot i from being
		// skipped, so every copy of the matching name is removed.
		for (int i = 0; i < iconname.Count; i++)
		{
			if (iconname[i] == currentname)
			{
				iconname.RemoveAt(i);
                i--;
			}
		}

		ResourceManager.Instance().KeepOnlyResources(iconname);
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
	}
	protected override void EndLogic()
	{
		base.EndLogic();
	}

	private void OpenCurrentSelectPage()
	{
		mRecruitPage.gameObject.SetActive(true);
	}

	private void OnRecruitPageClick()
	{
	}

    public void SetSourceScreen(SCREEN_TYPE type)
    {
        mSourceType = type;
    }

    private void OnCloseScreen(GameObject go)
    {
        // IsRecrit is false while a recruit request or its success screen is pending, so the click
        // is dropped until the lock is released.
        if (!mRecruitPage.IsRecrit)
            return;
        if (mSourceType == SCREEN_TYPE.UNDEFINED)
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.MAIN_SCREEN, SCREEN_TYPE.MAIN_UI);
        }
        else
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.MAIN_SCREEN, mSourceType);
        }

    }
	public void PokerSoulRespone(List<stSoul> souls)
	{
	}

	public void RecuitHeroRespone()
	{
	}



}
