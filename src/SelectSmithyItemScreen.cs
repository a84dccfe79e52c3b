using System.Reflection;
using UnityEngine;

[Obfuscation(Exclude = true)]
public class SelectSmithyItemScreen : PopRegisteredInScreenType
{
	private const string TAG_NAME = "TagBtn";

	/// <summary>
	/// Holds the most recently awakened instance, so other code can reach this screen statically;
	/// it is set in Awake and never cleared here.
	/// </summary>
	public static SelectSmithyItemScreen Instance;

	/// <summary>
	/// Optional callback run by ConfirmBtnClick before the screen switch; the close button skips
	/// it, so only confirming triggers it.
	/// </summary>
	public SelectSmithyItemScreen.VoidDelegate DoWhenConfirmBtnClick;

	/// <summary>
	/// Each tab has a Selected and an Unselected child; exactly one of the pair is meant to be
	/// active, and only the Unselected child receives clicks.
	/// </summary>
	private Transform mHeroTagBtn_Unselected;

	private Transform mHeroTagBtn_Selected;

	private Transform mEquipTagBtn_Unselected;

	private Transform mEquipTagBtn_Selected;

	private Transform mAccTagBtn_Unselected;

	private Transform mAccTagBtn_Selected;

	private Transform mHeroChipUnSelected;

	private Transform mHeroChipSelected;

	private Transform mEquipChipSelected;

	private Transform mEquioChipUnSelected;

	/// <summary>
	/// The five tab roots are assigned in the Inspector and must be set before Awake runs, because
	/// Awake looks up their children directly.
	/// </summary>
	public Transform mTagBtn1;

	public Transform mTagBtn2;

	public Transform mTagBtn3;

	public Transform mTagBtn4;

	public Transform mTagBtn5;

	private GameObject mConfirmBtn;

	private Transform mCloseBtn;

	private Transform mFrontMask;

	private SmithyItemsManager mSmithyItemsManager;

	[HideInInspector]
	public SelectSmithyItemScreen.TagType mCurrentTag;

	/// <summary>
	/// Tab whose Selected visual is currently shown; ControlBtnByType reads it to know which pair
	/// to switch back to Unselected.
	/// </summary>
	public SelectSmithyItemScreen.TagType mOldTag;

	private void Awake()
	{
		SelectSmithyItemScreen.Instance = this;
		// Confirm button, back button and the items manager are looked up under this panel child,
		// while the front mask sits directly under the screen root.
		Transform transform = base.transform.FindChild(Strings.EncodedStringCache.GetPanelName());
		Transform tabs = transform.FindChild(Strings.EncodedStringCache.GetTabName());
		this.mHeroTagBtn_Selected = this.mTagBtn1.FindChild(Strings.EncodedStringCache.GetSelectedName());
		this.mHeroTagBtn_Unselected = this.mTagBtn1.FindChild(Strings.EncodedStringCache.GetUnselectedName());
		this.mEquipTagBtn_Selected = this.mTagBtn3.FindChild(Strings.EncodedStringCache.GetSelectedName());
		this.mEquipTagBtn_Unselected = this.mTagBtn3.FindChild(Strings.EncodedStringCache.GetUnselectedName());
		this.mAccTagBtn_Selected = this.mTagBtn5.FindChild(Strings.EncodedStringCache.GetSelectedName());
		this.mAccTagBtn_Unselected = this.mTagBtn5.FindChild(Strings.EncodedStringCache.GetUnselectedName());
		this.mHeroChipUnSelected = this.mTagBtn2.FindChild(Strings.EncodedStringCache.GetUnselectedName());
		this.mHeroChipSelected = this.mTagBtn2.FindChild(Strings.EncodedStringCache.GetSelectedName());
		this.mEquipChipSelected = this.mTagBtn4.FindChild(Strings.EncodedStringCache.GetSelectedName());
		this.mEquioChipUnSelected = this.mTagBtn4.FindChild(Strings.EncodedStringCache.GetUnselectedName());
		// Both children of each tab get the same localized label, so the text stays the same when
		// the tab toggles between its two states.
		this.mHeroTagBtn_Selected.FindChild(Strings.EncodedStringCache.GetTextName()).GetComponent<QMUILabelExtend>().SetText(new Display.LocalizedText2(15086, Display.ColorTag.Tone1));
		this.mHeroTagBtn_Unselected.FindChild(Strings.EncodedStringCache.GetTextName()).GetComponent<QMUILabelExtend>().SetText(new Display.LocalizedText2(15086, Display.ColorTag.Tone1));
		this.mHeroChipSelected.FindChild(Strings.EncodedStringCache.GetTextName()).GetComponent<QMUILabelExtend>().SetText(new Display.LocalizedText2(202205, Display.ColorTag.Tone1));
		this.mHeroChipUnSelected.FindChild(Strings.EncodedStringCache.GetTextName()).GetComponent<QMUILabelExtend>().SetText(new Display.LocalizedText2(202205, Display.ColorTag.Tone1));
		this.mEquipTagBtn_Selected.FindChild(Strings.EncodedStringCache.GetTextName()).GetComponent<QMUILabelExtend>().SetText(new Display.LocalizedText2(15087, Display.ColorTag.Tone1));
		this.mEquipTagBtn_Unselected.FindChild(Strings.EncodedStringCache.GetTextName()).GetComponent<QMUILabelExtend>().SetText(new Display.LocalizedText2(15087, Display.ColorTag.Tone1));
		this.mEquipChipSelected.FindChild(Strings.EncodedStringCache.GetTextName()).GetComponent<QMUILabelExtend>().SetText(new Display.LocalizedText2(202204, Display.ColorTag.Tone1));
		this.mEquioChipUnSelected.FindChild(Strings.EncodedStringCache.GetTextName()).GetComponent<QMUILabelExtend>().SetText(new Display.LocalizedText2(202204, Display.ColorTag.Tone1));
		this.mAccTagBtn_Selected.FindChild(Strings.EncodedStringCache.GetTextName()).GetComponent<QMUILabelExtend>().SetText(new Display.LocalizedText2(10012, Display.ColorTag.Tone1));
		this.mAccTagBtn_Unselected.FindChild(Strings.EncodedStringCache.GetTextName()).GetComponent<QMUILabelExtend>().SetText(new Display.LocalizedText2(10012, Display.ColorTag.Tone1));
		this.mConfirmBtn = transform.FindChild(Strings.EncodedStringCache.GetConfirmButtonName()).gameObject;
		this.mCloseBtn = transform.FindChild(Strings.EncodedStringCache.GetBackButtonName());
		this.mFrontMask = base.transform.FindChild(Strings.EncodedStringCache.GetFrontMaskName());
		this.mSmithyItemsManager = transform.FindChild(Strings.EncodedStringCache.GetItemsManagerName()).GetComponent<SmithyItemsManager>();
		// Listeners go only on the Unselected children, so a tab that is already selected has no
		// active clickable child and cannot be re-entered by a click.
		UIEventListener.Get(this.mHeroTagBtn_Unselected.gameObject).onClick = new UIEventListener.VoidDelegate(this.HeroTagBtnClick);
		UIEventListener.Get(this.mEquipTagBtn_Unselected.gameObject).onClick = new UIEventListener.VoidDelegate(this.EquipTagBtnClick);
		UIEventListener.Get(this.mAccTagBtn_Unselected.gameObject).onClick = new UIEventListener.VoidDelegate(this.AccTagBtnClick);
		UIEventListener.Get(this.mHeroChipUnSelected.gameObject).onClick = new UIEventListener.VoidDelegate(this.HeroChipBtnClick);
		UIEventListener.Get(this.mEquioChipUnSelected.gameObject).onClick = new UIEventListener.VoidDelegate(this.EquipChipBtnClick);
		UIEventListener.Get(this.mConfirmBtn).onClick = new UIEventListener.VoidDelegate(this.ConfirmBtnClick);
		UIEventListener.Get(this.mCloseBtn.gameObject).onClick = new UIEventListener.VoidDelegate(this.CloseBtnClick);
	}

	protected override void LogicOnEnable()
	{
		base.LogicOnEnable();
		base.EndLogic();
	}

	/// <summary>
	/// Entry point for callers: lays out the tabs for the operation type, then selects the
	/// requested tab as if it were clicked, which also shows the item list.
	/// </summary>
	public void EnterThisTag(SelectSmithyItemScreen.TagType targetTag, SmithyScreen.OperationType types)
	{
		this.ControlLocation(types);
		SmithyScreen.OperationType currentOperationType = SmithyScreen.CurrentOperationType;
		this.mFrontMask.gameObject.SetActive(false);
		// Resetting to UNKNOW makes the first ControlBtnByType call inside the click handler a
		// no-op, since no previous tab is tracked; LogicOnDisable has already put the last tab
		// back to Unselected.
		this.mOldTag = SelectSmithyItemScreen.TagType.UNKNOW;
		// A targetTag of UNKNOW matches no case, so no tab is selected and the items manager is
		// not shown.
		switch (targetTag)
		{
		case SelectSmithyItemScreen.TagType.HERO:
			this.HeroTagBtnClick(null);
			break;
		case SelectSmithyItemScreen.TagType.EQUIP:
			this.EquipTagBtnClick(null);
			break;
		case SelectSmithyItemScreen.TagType.ACC:
			this.AccTagBtnClick(null);
			break;
		case SelectSmithyItemScreen.TagType.HERO_CHIP:
			this.HeroChipBtnClick(null);
			break;
		case SelectSmithyItemScreen.TagType.EQUIP_CHIP:
			this.EquipChipBtnClick(null);
			break;
		}
	}

	/// <summary>
	/// Shared pattern for all five tab handlers: record the new tab, turn on its Selected child,
	/// let ControlBtnByType revert the previous tab (still named by mOldTag), then store the new
	/// tab in mOldTag and refresh the items.
	/// </summary>
	private void HeroTagBtnClick(GameObject go)
	{
		this.mCurrentTag = SelectSmithyItemScreen.TagType.HERO;
		this.mHeroTagBtn_Selected.gameObject.SetActive(true);
		this.mHeroTagBtn_Unselected.gameObject.SetActive(false);
		// Must run before mOldTag is reassigned; otherwise it would revert the tab that was just
		// selected instead of the previous one.
		this.ControlBtnByType();
		this.mOldTag = SelectSmithyItemScreen.TagType.HERO;
		// Show is called after mCurrentTag is set, so the items manager can read the new tab
		// through the static Instance if it needs to.
		this.mSmithyItemsManager.Show();
	}

	private void EquipTagBtnClick(GameObject go)
	{
		this.mCurrentTag = SelectSmithyItemScreen.TagType.EQUIP;
		this.mEquipTagBtn_Selected.gameObject.SetActive(true);
		this.mEquipTagBtn_Unselected.gameObject.SetActive(false);
		this.ControlBtnByType();
		this.mOldTag = SelectSmithyItemScreen.TagType.EQUIP;
		this.mSmithyItemsManager.Show();
	}

	private void AccTagBtnClick(GameObject go)
	{
		this.mCurrentTag = SelectSmithyItemScreen.TagType.ACC;
		this.mAccTagBtn_Selected.gameObject.SetActive(true);
		this.mAccTagBtn_Unselected.gameObject.SetActive(false);
		this.ControlBtnByType();
		this.mOldTag = SelectSmithyItemScreen.TagType.ACC;
		this.mSmithyItemsManager.Show();
	}

	private void HeroChipBtnClick(GameObject go)
	{
		this.mCurrentTag = SelectSmithyItemScreen.TagType.HERO_CHIP;
		this.mHeroChipSelected.gameObject.SetActive(true);
		this.mHeroChipUnSelected.gameObject.SetActive(false);
		this.ControlBtnByType();
		this.mOldTag = SelectSmithyItemScreen.TagType.HERO_CHIP;
		this.mSmithyItemsManager.Show();
	}

	private void EquipChipBtnClick(GameObject go)
	{
		this.mCurrentTag = SelectSmithyItemScreen.TagType.EQUIP_CHIP;
		this.mEquioChipUnSelected.gameObject.SetActive(false);
		this.mEquipChipSelected.gameObject.SetActive(true);
		this.ControlBtnByType();
		this.mOldTag = SelectSmithyItemScreen.TagType.EQUIP_CHIP;
		this.mSmithyItemsManager.Show();
	}

	/// <summary>
	/// Runs the caller's callback first, then leaves through the same screen switch as the close
	/// button.
	/// </summary>
	private void ConfirmBtnClick(GameObject go)
	{
		if (this.DoWhenConfirmBtnClick != null)
		{
			this.DoWhenConfirmBtnClick();
		}
		// Both exits switch to the ALCHEMY screen and then open any screen the base class has
		// queued.
		RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.ALCHEMY, SCREEN_TYPE.UNKNOW);
		base.OpenNeedOpenScreen();
	}

	private void CloseBtnClick(GameObject go)
	{
		RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.ALCHEMY, SCREEN_TYPE.UNKNOW);
		base.OpenNeedOpenScreen();
	}

	/// <summary>
	/// Reverts the last selected tab to Unselected, so the next EnterThisTag starts with every tab
	/// showing its unselected state.
	/// </summary>
	protected override void LogicOnDisable()
	{
		this.ControlBtnByType();
		base.LogicOnDisable();
	}

	/// <summary>
	/// Switches only the tab named by mOldTag back to Unselected; UNKNOW leaves every tab
	/// untouched.
	/// </summary>
	private void ControlBtnByType()
	{
		if (this.mOldTag == SelectSmithyItemScreen.TagType.HERO)
		{
			this.mHeroTagBtn_Selected.gameObject.SetActive(false);
			this.mHeroTagBtn_Unselected.gameObject.SetActive(true);
		}
		else if (this.mOldTag == SelectSmithyItemScreen.TagType.EQUIP)
		{
			this.mEquipTagBtn_Selected.gameObject.SetActive(false);
			this.mEquipTagBtn_Unselected.gameObject.SetActive(true);
		}
		else if (this.mOldTag == SelectSmithyItemScreen.TagType.ACC)
		{
			this.mAccTagBtn_Selected.gameObject.SetActive(false);
			this.mAccTagBtn_Unselected.gameObject.SetActive(true);
		}
		else if (this.mOldTag == SelectSmithyItemScreen.TagType.EQUIP_CHIP)
		{
			this.mEquipChipSelected.gameObject.SetActive(false);
			this.mEquioChipUnSelected.gameObject.SetActive(true);
		}
		else if (this.mOldTag == SelectSmithyItemScreen.TagType.HERO_CHIP)
		{
			this.mHeroChipSelected.gameObject.SetActive(false);
			this.mHeroChipUnSelected.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// INJECTION shows all five tabs. RELIVE hides tabs 2 and 4 and slides tabs 3 and 5 left to
	/// close the gaps: tab 3 moves from x = -14 to -173, and tab 5 takes x = -14. Any other
	/// operation type keeps the layout from the previous call.
	/// </summary>
	private void ControlLocation(SmithyScreen.OperationType types)
	{
		if (types == SmithyScreen.OperationType.INJECTION)
		{
			this.mTagBtn2.gameObject.SetActive(true);
			this.mTagBtn4.gameObject.SetActive(true);
			this.mTagBtn3.gameObject.transform.localPosition = new Vector3(-14f, 239f, 0f);
			this.mTagBtn5.gameObject.transform.localPosition = new Vector3(305f, 239f, 0f);
		}
		else if (types == SmithyScreen.OperationType.RELIVE)
		{
			this.mTagBtn2.gameObject.SetActive(false);
			this.mTagBtn4.gameObject.SetActive(false);
			this.mTagBtn3.gameObject.transform.localPosition = new Vector3(-173f, 239f, 0f);
			this.mTagBtn5.gameObject.transform.localPosition = new Vector3(-14f, 239f, 0f);
		}
	}

	/// <summary>
	/// Order matters for the switch in EnterThisTag and the checks in ControlBtnByType only by
	/// name; UNKNOW marks the state where no tab is tracked.
	/// </summary>
	public enum TagType
	{
		HERO,
		EQUIP,
		ACC,
		HERO_CHIP,
		EQUIP_CHIP,
		UNKNOW
	}

	public delegate void VoidDelegate();
}
