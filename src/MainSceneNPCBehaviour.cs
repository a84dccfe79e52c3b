/*
 * Routes touches on a scene NPC's collider to the scrolling scene script and, on click, opens the
 * screen assigned to the NPC. Once LocateOver finds the child collider, its drag and press events
 * are forwarded to MainSceneManager's root script, and click is wired only for visible items.
 * Events whose real time is not later than OnEnable's are dropped. A click opens the screen only
 * when the main screen is open, enabled and done animating and the camera is not locked. The
 * camera stays locked while the opening coroutine runs.
 */
using System.Collections;
using System.Reflection;
using UnityEngine;
using Strings;
using Activities;
using Display;
using Traps;
using App.Smithy;

[Obfuscation(Exclude = true)]
public class MainSceneNPCBehaviour : MainSceneBaseBehaviour
{
	private Collider mCollider = null;
	/// <summary>
	/// Real time of the last enable. Drag, press forwarding and click are ignored until real time
	/// has advanced past it.
	/// </summary>
	private float mEnableTime = 0;
	// Use this for initialization
	void Start()
	{
		if (mIsLocateOverStart)
		{
			LocateOver();
		}
	}

	/// <summary>
	/// Raises the enable event.
	/// </summary>
	protected override void OnEnable()
	{
		base.OnEnable();
		mEnableTime = TimeScale.RealtimeSinceStartup();
		// Only locked items play their animation on enable.
		if (boneAnimation != null && mItem.IsLocked)
		{
			boneAnimation.Play();
		}
	}
	
	/// <summary>
	/// Raises the disable event.
	/// </summary>
	protected override void OnDisable()
	{
		base.OnDisable();
		// Disabling stops any running OpenScreenCorotaine, which may hold the camera lock, so the
		// lock is released here.
		MainSceneManager.GetInstance().SetCameraLocked(false);
	}

    protected override void LocateOver()
    {
        base.LocateOver();

        mCollider = transform.GetComponentInChildren<Collider>();
        if (mCollider != null)
        {
            // Assignment replaces any earlier handler, so repeated LocateOver calls do not stack
            // handlers.
            UIEventListener.Get(mCollider.gameObject).onDrag = OnDragv;
            UIEventListener.Get(mCollider.gameObject).onPress = OnPressv;
            // Invisible items still scroll the scene but cannot be clicked.
            if (mItem.IsVisible)
            {
                UIEventListener.Get(mCollider.gameObject).onClick = OnClickv;
            }
        }
    }

    /// <summary>
    /// load over callback
    /// </summary>
    /// <param name="names"></param>
    protected override void OnLoadFinish(System.Collections.Generic.List<string> names)
    {
        base.OnLoadFinish(names);
    }
	
	/// <summary>
	/// On drag event listener
	/// </summary>
	/// <param name="go"></param>
	/// <param name="delta"></param>
	protected void OnDragv(GameObject go, Vector2 delta)
	{
		if ((TimeScale.RealtimeSinceStartup() - mEnableTime) <= 0)
		{
			return;
		}

		if (MainSceneManager.GetInstance().GetRootScript() != null)
		{
			MainSceneManager.GetInstance().GetRootScript().Drag(delta);
		}
	}
	
	/// <summary>
	/// On press event listener
	/// </summary>
	/// <param name="go"></param>
	/// <param name="isPress"></param>
	protected virtual void OnPressv(GameObject go, bool isPress)
	{
		if (isPress)
		{
			// A press highlights the building only for items that map to a screen. Release always
			// clears the highlight, even within the enable instant.
			if (mItem.ScreenType != SCREEN_TYPE.eUnknown)
			{
				MainSceneManager.GetInstance().ShowBuildingBackFor(true, gameObject);
			}
		}
		else
		{
			MainSceneManager.GetInstance().ShowBuildingBackFor(false, null);
		}
		
		if ((TimeScale.RealtimeSinceStartup() - mEnableTime) <= 0)
		{
			return;
		}
		
		if (MainSceneManager.GetInstance().GetRootScript() != null)
		{
			// Forwarding both edges lets the scene script stop momentum on press and spring back
			// on release.
			MainSceneManager.GetInstance().GetRootScript().Press(isPress);
		}
	}
	
	/// <summary>
	/// On click event listener
	/// </summary>
	/// <param name="go"></param>
	protected override void OnClickv(GameObject go)
	{
		if (mItem.ScreenType != SCREEN_TYPE.eUnknown)
		{
			if ((TimeScale.RealtimeSinceStartup() - mEnableTime) <= 0)
			{
				return;
			}
			
			// These checks keep a click from opening a screen while the main screen is still
			// appearing or another open holds the camera lock.
			if (RootUIManager.Instance.GetIsPageOpen(SCREEN_TYPE.eMainScreen)
                && RootUIManager.Instance.GetIsPageEnableOver(SCREEN_TYPE.eMainScreen)
                && RootUIManager.Instance.GetIsPageAnimationOver(SCREEN_TYPE.eMainScreen)
				&& !MainSceneManager.GetInstance().IsCameraLocked())
			{
                StartCoroutine(OpenScreenCorotaine());
				AudioPlayer.Instance.PlayAudio(1);
			}
		}
	}

    /// <summary>
    /// 打开对应界面
    /// </summary>
    /// <returns></returns>
    private IEnumerator OpenScreenCorotaine()
    {
        MainSceneManager.GetInstance().SetCameraLocked(true);
        // A short delay comes before the switch; the camera stays locked until the switch and mail
        // setup have run.
        yield return new WaitForSeconds(0.01f);
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.eUnknown,mItem.ScreenType);
        // The mail screen gets Init after the switch, but only if its page object is active.
        if (mItem.ScreenType == SCREEN_TYPE.eMail)
        {
            GameObject go = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.eMail);
            if (go != null && go.activeInHierarchy)
            {
                MailScreen ms = go.GetComponent<MailScreen>();
                if (ms != null)
                {
                    ms.Init();
                }
            }
        }
        MainSceneManager.GetInstance().SetCameraLocked(false);
    }
}
