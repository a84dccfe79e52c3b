/*
 * Shows a tip board whose picture, labels and button target depend on the board type read from
 * LoginBoardManager on each enable. For the three known types the picture is preloaded through
 * ResourceManager, and EndLogic runs from the load callback; for any other type EndLogic runs at
 * once. The overridden EndLogic fills the widgets and, 0.15 seconds later, moves the view to the
 * origin. LogicOnDisable moves the view back to (3000, 3000), so each opening shows it only after
 * that delay.
 */
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Activities;
using Strings;
using Traps;
using UnityEngine;

[Obfuscation(Exclude = true)]
public class PopGameTipBoardScreen : BaseUI
{
	private void Awake()
	{
		this.mText = base.transform.FindChild(EncodedStringCache.aIT());
		this.mTexture = base.transform.FindChild(EncodedStringCache.aIt());
		this.mBack = base.transform.FindChild(EncodedStringCache.aIU());
		// Resolves the same child as mText through the same lookup.
		this.mtext = base.transform.FindChild(EncodedStringCache.aIT());
		this.mSelectedLabel = base.transform.FindChild(EncodedStringCache.aIu());
		this.mView = base.transform.FindChild(EncodedStringCache.aIV());
		this.mSelectedBtn = base.transform.FindChild(EncodedStringCache.aIv());
		UIEventListener.Get(this.mSelectedBtn.gameObject).onClick = new UIEventListener.VoidDelegate(this.mSelectedClick);
		UIEventListener.Get(this.mBack.gameObject).onClick = new UIEventListener.VoidDelegate(this.mCloseClick);
	}

	protected override void LogicOnEnable()
	{
		List<ResourceEntry> list = new List<ResourceEntry>();
		this.my_current_type = LoginBoardManager.Instance().GetBoardType();
		if (this.my_current_type == QM_GAME_BOARD_TYPE.QM_GAME_BOARD_TYPE_WAN_ER_BAO)
		{
			ResourceEntry item = new ResourceEntry(ResourceType.TextureOther, EncodedStringCache.aIW());
			list.Add(item);
		}
		else if (this.my_current_type == QM_GAME_BOARD_TYPE.QM_GAME_BOARD_TYPE_DAILY_ACTIVE)
		{
			ResourceEntry item = new ResourceEntry(ResourceType.TextureOther, EncodedStringCache.aIw());
			list.Add(item);
		}
		else if (this.my_current_type == QM_GAME_BOARD_TYPE.QM_GAME_BOARD_TYPE_SHI_LIAN)
		{
			ResourceEntry item = new ResourceEntry(ResourceType.TextureOther, EncodedStringCache.aIX());
			list.Add(item);
		}
		// When no type matched, no load starts and EndLogic runs at once, so ControlCurrentType
		// then sets only the mtext label.
		if (list.Count > 0)
		{
			ResourceManager.Instance().LoadResources(list, new ResourceManager.LoadFinishDelegate(this.LoadAllIconOver));
		}
		else
		{
			this.EndLogic();
		}
	}

	private void ControlCurrentType()
	{
		if (this.my_current_type == QM_GAME_BOARD_TYPE.QM_GAME_BOARD_TYPE_WAN_ER_BAO)
		{
			this.mTexture.GetComponent<QMUITextureLoader>().StartLoad(ResourceType.TextureOther, EncodedStringCache.aIW());
			this.mSelectedLabel.GetComponent<QMUILabelExtend>().SetText(28001);
		}
		else if (this.my_current_type == QM_GAME_BOARD_TYPE.QM_GAME_BOARD_TYPE_DAILY_ACTIVE)
		{
			this.mTexture.GetComponent<QMUITextureLoader>().StartLoad(ResourceType.TextureOther, EncodedStringCache.aIw());
			// 280001 + 10 gives text id 280011 for both DAILY_ACTIVE and SHI_LIAN, while
			// WAN_ER_BAO uses 28001. The mtext label below gets 280012 for every type.
			this.mSelectedLabel.GetComponent<QMUILabelExtend>().SetText(280001 + 10);
		}
		else if (this.my_current_type == QM_GAME_BOARD_TYPE.QM_GAME_BOARD_TYPE_SHI_LIAN)
		{
			this.mTexture.GetComponent<QMUITextureLoader>().StartLoad(ResourceType.TextureOther, EncodedStringCache.aIX());
			this.mSelectedLabel.GetComponent<QMUILabelExtend>().SetText(280001 + 10);
		}
		this.mtext.GetComponent<QMUILabelExtend>().SetText(280001 + 11);
	}

	protected override void LogicOnDisable()
	{
		// Parks the view at (3000, 3000), away from its shown position, until StartTime moves it
		// back on the next opening.
		this.mView.transform.localPosition = new Vector3(3000f, 3000f, 0f);
	}

	protected override void EndLogic()
	{
		this.ControlCurrentType();
		// The coroutine belongs to this MonoBehaviour, so deactivating the object before the delay
		// ends stops it before it can move the view.
		base.StartCoroutine(this.StartTime());
		base.EndLogic();
	}

	private IEnumerator StartTime()
	{
		yield return new WaitForSeconds(0.15f);
		this.mView.transform.localPosition = new Vector3(0f, 0f, 0f);
		yield break;
	}

	private void LoadAllIconOver(List<string> names)
	{
		this.EndLogic();
	}

	private void mSelectedClick(GameObject go)
	{
		// WAN_ER_BAO and SHI_LIAN both lead to SCREEN_BUY_POINT; any other type, including the
		// default NONE, does nothing.
		if (this.my_current_type == QM_GAME_BOARD_TYPE.QM_GAME_BOARD_TYPE_WAN_ER_BAO)
		{
			RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_TIP, SCREEN_TYPE.SCREEN_BUY_POINT);
		}
		else if (this.my_current_type == QM_GAME_BOARD_TYPE.QM_GAME_BOARD_TYPE_DAILY_ACTIVE)
		{
			RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_TIP, SCREEN_TYPE.SCREEN_ACTIVITY);
			// The activity page object is looked up after the switch is requested, and then it is
			// told to open DailyActivityType_DAILY_9.
			GameObject gameObject = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_ACTIVITY);
			gameObject.GetComponent<ActivityScreen>().OpenTargetScreen(DailyActivityType.DailyActivityType_DAILY_9);
		}
		else if (this.my_current_type == QM_GAME_BOARD_TYPE.QM_GAME_BOARD_TYPE_SHI_LIAN)
		{
			RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_TIP, SCREEN_TYPE.SCREEN_BUY_POINT);
		}
	}

	private void mCloseClick(GameObject go)
	{
		RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_TIP, SCREEN_TYPE.SCREEN_NONE);
	}

	private Transform mText;

	private Transform mTexture;

	private Transform mSelectedBtn;

	private Transform mBack;

	private Transform mtext;

	private Transform mSelectedLabel;

	private Transform mView;

	/// <summary>
	/// Starts as NONE and is overwritten from LoginBoardManager on every enable.
	/// </summary>
	private QM_GAME_BOARD_TYPE my_current_type = QM_GAME_BOARD_TYPE.QM_GAME_BOARD_TYPE_NONE;
}
