/*
 * Shows a collection book with three categories (heroes, equipment and jewelry), each split into
 * sub-categories chosen by up to five side tags, and marks which entries the player has unlocked.
 * Awake resolves the UI children and loads the full id lists once. Each enable resets the
 * category, close target and player, then takes the same path as a click on the heroes tab and
 * refreshes the three progress sliders. A tab or side-tag click updates mCurrentType and
 * mTagCurrentType, and DealPictureByTagType then rebuilds the visible list: ids are filtered by
 * sub-category, grouped into one section per quality from highest to lowest, and each section gets
 * a count label and a table of named icons. Icon texture names gathered while building are passed
 * to ResourceManager.KeepOnlyResources on destroy, minus the player's profile icon.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Battle2;
using Display;
using Strings;
using Traps;
using UnityEngine;
using PlayerData = Traps.PlayerData;

/// <summary>
/// Screen state lives in three enum properties plus cached transforms; every rebuild reads
/// mCurrentType and mTagCurrentType, so each handler sets them before calling DealPictureByTagType.
/// </summary>
[Obfuscation(Exclude = true)]
public class HandBookScreen : BaseUI
{
	/// <summary>
	/// Top-level category; it decides which of the three lists is active, which install method
	/// DealPictureByTagType runs and which texture type GetTypeByLoadResourceType returns.
	/// </summary>
	private HandBookScreen.CURRENT_TYPE mCurrentType { get; set; }

	/// <summary>
	/// Selected sub-category; the install methods filter on it, and SetTagLabelTrueOrFalse uses it
	/// to find the side tag whose label was hidden under the marker.
	/// </summary>
	private HandBookScreen.CURRENT_TAG_TYPE mTagCurrentType { get; set; }

	/// <summary>
	/// Chooses the screen the close button switches to; it is reset to UNKNOWN on every enable and
	/// set to DRUNKEYS only by ChangeControNum.
	/// </summary>
	private HandBookScreen.CURRENT_CLOSE_TYPE mCloseType { get; set; }

	/// <summary>
	/// Resolves child transforms by path, labels the three top tabs, caches the hero panel's
	/// starting position and clip range, loads the id lists and wires the click handlers; the lists
	/// are assigned only here, so they stay fixed for the life of this object.
	/// </summary>
	private void Awake()
	{
		this.mCloseBtn = base.transform.FindChild(EncodedStringCache.GetCloseButtonPath());
		UIEventListener.Get(this.mCloseBtn.gameObject).onClick = new UIEventListener.VoidDelegate(this.CloseCurrentScreen);
		this.mTags = base.transform.FindChild(EncodedStringCache.GetTagsPath());
		// The unchecked and checked copies of each top tab get the same text, so the tab reads the
		// same in both states.
		this.mTags.FindChild(EncodedStringCache.GetTag1LabelPath()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15086, ColorTag.DefaultNoticeText));
		this.mTags.FindChild(EncodedStringCache.GetTag1CheckedLabelPath()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15086, ColorTag.DefaultNoticeText));
		this.mTags.FindChild(EncodedStringCache.GetTag2LabelPath()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15087, ColorTag.DefaultNoticeText));
		this.mTags.FindChild(EncodedStringCache.GetTag2CheckedLabelPath()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15087, ColorTag.DefaultNoticeText));
		this.mTags.FindChild(EncodedStringCache.GetTag3LabelPath()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(10012, ColorTag.DefaultNoticeText));
		this.mTags.FindChild(EncodedStringCache.GetTag3CheckedLabelPath()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(10012, ColorTag.DefaultNoticeText));
		this.mHerosBtn = this.mTags.FindChild(EncodedStringCache.GetHeroesButtonPath());
		this.mEquipsBtn = this.mTags.FindChild(EncodedStringCache.GetEquipsButtonPath());
		this.mJewelrysBtn = this.mTags.FindChild(EncodedStringCache.GetJewelrysButtonPath());
		this.mEquipList = base.transform.FindChild(EncodedStringCache.GetEquipListPath());
		this.mHeroList = base.transform.FindChild(EncodedStringCache.GetHeroListPath());
		this.mJewelryList = base.transform.FindChild(EncodedStringCache.GetJewelryListPath());
		this.mSmallTags = base.transform.FindChild(EncodedStringCache.GetSmallTagsPath());
		this.mSelected = this.mSmallTags.FindChild(EncodedStringCache.GetSelectedPath());
		this.mTag1 = this.mSmallTags.FindChild(EncodedStringCache.GetSmallTag1Path());
		this.mTag2 = this.mSmallTags.FindChild(EncodedStringCache.GetSmallTag2Path());
		this.mTag3 = this.mSmallTags.FindChild(EncodedStringCache.GetSmallTag3Path());
		this.mTag4 = this.mSmallTags.FindChild(EncodedStringCache.GetSmallTag4Path());
		this.mTag5 = this.mSmallTags.FindChild(EncodedStringCache.GetSmallTag5Path());
		this.mItem = base.transform.FindChild(EncodedStringCache.GetItemPath());
		this.mIconsItem = base.transform.FindChild(EncodedStringCache.GetIconsItemPath());
		// The hero panel's start position and clip range are captured once and later restored onto
		// all three panels, so the equipment and jewelry panels are reset to the hero panel's
		// values too; mHeroList must be resolved before this line.
		this.mPanelPosition = this.mHeroList.Find(EncodedStringCache.GetHeroPanelPath()).localPosition;
		this.mRanger = this.mHeroList.Find(EncodedStringCache.GetHeroPanelPath()).GetComponent<UIPanel>().clipRange;
		this.mEquipConfigs = QMConfigCenter.Instance.EquipmentConfigManager.GetAllNormalEquipId();
		this.mHeroConfigs = QMConfigCenter.Instance.HeroUnlockManager.GetAllHeroId();
		this.mJewelryListConfigs = QMConfigCenter.Instance.EquipmentConfigManager.GetAllJewelryId();
		this.mHeroSlider = base.transform.FindChild(EncodedStringCache.GetHeroSliderPath()).GetComponent<UISlider>();
		this.mEquipSlider = base.transform.FindChild(EncodedStringCache.GetEquipSliderPath()).GetComponent<UISlider>();
		this.mJewelrySlider = base.transform.FindChild(EncodedStringCache.GetJewelrySliderPath()).GetComponent<UISlider>();
		UIEventListener.Get(this.mHerosBtn.gameObject).onClick = new UIEventListener.VoidDelegate(this.OnTagClick);
		UIEventListener.Get(this.mEquipsBtn.gameObject).onClick = new UIEventListener.VoidDelegate(this.OnTagClick);
		UIEventListener.Get(this.mJewelrysBtn.gameObject).onClick = new UIEventListener.VoidDelegate(this.OnTagClick);
		// Each side tag has its own handler, which combines the tag's slot number with
		// mCurrentType to pick the sub-category.
		UIEventListener.Get(this.mTag1.gameObject).onClick = new UIEventListener.VoidDelegate(this.mTagFirstClick);
		UIEventListener.Get(this.mTag2.gameObject).onClick = new UIEventListener.VoidDelegate(this.mTagSecondClick);
		UIEventListener.Get(this.mTag3.gameObject).onClick = new UIEventListener.VoidDelegate(this.mTagThirdClick);
		UIEventListener.Get(this.mTag4.gameObject).onClick = new UIEventListener.VoidDelegate(this.mTagFourthClick);
		UIEventListener.Get(this.mTag5.gameObject).onClick = new UIEventListener.VoidDelegate(this.mTagFifthClick);
	}

	/// <summary>
	/// Order matters: the tag type is set to TANK before OnTagClick so its SetTagLabelTrueOrFalse
	/// restores tag 1's label, and mSelfPlayer must be set before OnTagClick and
	/// DealWithNumsOfIllustration because both read the player's illustration lists.
	/// </summary>
	protected override void LogicOnEnable()
	{
		this.mCurrentType = HandBookScreen.CURRENT_TYPE.HERO;
		this.mTagCurrentType = HandBookScreen.CURRENT_TAG_TYPE.TANK;
		// Reset on each enable, so a caller that wants the friends screen as close target must
		// call ChangeControNum after the screen is enabled.
		this.mCloseType = HandBookScreen.CURRENT_CLOSE_TYPE.UNKNOWN;
		this.mSelfPlayer = GameContext.GetInstance().GetSelfPlayer();
		// Reuses the tab click path, which reads the tab number from the heroes button's parent
		// name.
		this.OnTagClick(this.mHerosBtn.gameObject);
		this.DealWithNumsOfIllustration();
		this.EndLogic();
	}

	/// <summary>
	/// Hides all three lists and re-shows the labels of side tags 2 to 5 so none stays hidden under
	/// the marker; tag 1's label is left alone because RefreshTagLabelBtn hides it again on the
	/// next enable.
	/// </summary>
	protected override void LogicOnDisable()
	{
		if (this.mHeroList != null)
		{
			this.mHeroList.gameObject.SetActive(false);
		}
		if (this.mEquipList != null)
		{
			this.mEquipList.gameObject.SetActive(false);
		}
		if (this.mJewelryList != null)
		{
			this.mJewelryList.gameObject.SetActive(false);
		}
		if (this.mTag2 != null)
		{
			this.mTag2.Find(EncodedStringCache.GetLabelPath()).gameObject.SetActive(true);
		}
		if (this.mTag3 != null)
		{
			this.mTag3.Find(EncodedStringCache.GetLabelPath()).gameObject.SetActive(true);
		}
		if (this.mTag4 != null)
		{
			this.mTag4.Find(EncodedStringCache.GetLabelPath()).gameObject.SetActive(true);
		}
		if (this.mTag5 != null)
		{
			this.mTag5.Find(EncodedStringCache.GetLabelPath()).gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Drops every occurrence of the player's profile icon name from the collected texture names
	/// and passes the rest to ResourceManager.KeepOnlyResources.
	/// </summary>
	protected override void OnDestroy()
	{
		base.OnDestroy();
		int profileIcon = GameContext.GetInstance().GetSelfPlayer().ProfileIconOrDefault();
		string iconName = QMConfigCenter.Instance.ProfileIconMgr.GetIconName(profileIcon);
		for (int i = 0; i < this.mResourceTextureNameList.Count; i++)
		{
			if (this.mResourceTextureNameList[i] == iconName)
			{
				this.mResourceTextureNameList.RemoveAt(i);
				// Stepping back after RemoveAt rechecks the element that shifted into index i: for
				// [a, p, p, b] with icon p, i=1 removes p, i returns to 1 and removes the second
				// p, leaving [a, b].
				i--;
			}
		}
		ResourceManager.Instance().KeepOnlyResources(this.mResourceTextureNameList);
	}

	protected override void EndLogic()
	{
		base.EndLogic();
	}

	/// <summary>
	/// The tab number comes from the clicked object's parent name with the tag prefix cut off, so a
	/// parent named prefix plus 2 gives 2 and selects equipment. If the remainder is not an integer
	/// the screen is left unchanged. Other integers still refresh the tab highlight, labels and
	/// list but keep the current category.
	/// </summary>
	private void OnTagClick(GameObject go)
	{
		string text = go.gameObject.transform.parent.gameObject.name;
		text = text.Substring(EncodedStringCache.GetTagPrefix().Length);
		int num = 0;
		if (!int.TryParse(text, out num))
		{
			return;
		}
		this.RefreshClickBtn(num);
		// Called while mTagCurrentType still holds the old sub-category, so it re-shows the label
		// of the side tag the marker covered before the switch.
		this.SetTagLabelTrueOrFalse();
		if (num == 1)
		{
			this.mCurrentType = HandBookScreen.CURRENT_TYPE.HERO;
			// Each category starts on its first sub-category, which RefreshTagLabelBtn places
			// under the marker at tag 1.
			this.mTagCurrentType = HandBookScreen.CURRENT_TAG_TYPE.TANK;
			this.mHeroList.gameObject.SetActive(true);
			this.mEquipList.gameObject.SetActive(false);
			this.mJewelryList.gameObject.SetActive(false);
		}
		else if (num == 2)
		{
			this.mCurrentType = HandBookScreen.CURRENT_TYPE.EQUIP;
			this.mTagCurrentType = HandBookScreen.CURRENT_TAG_TYPE.WEAPONS;
			this.mHeroList.gameObject.SetActive(false);
			this.mEquipList.gameObject.SetActive(true);
			this.mJewelryList.gameObject.SetActive(false);
		}
		else if (num == 3)
		{
			this.mCurrentType = HandBookScreen.CURRENT_TYPE.JEWELRY;
			this.mTagCurrentType = HandBookScreen.CURRENT_TAG_TYPE.PENDANT;
			this.mHeroList.gameObject.SetActive(false);
			this.mEquipList.gameObject.SetActive(false);
			this.mJewelryList.gameObject.SetActive(true);
		}
		// Runs after mCurrentType is set because it picks tag texts and visible tags from it; the
		// list is rebuilt last so it reads the final sub-category.
		this.RefreshTagLabelBtn();
		this.DealPictureByTagType();
	}

	/// <summary>
	/// Resets the side tags for the category: the marker returns to the tag 1 height and shows the
	/// first sub-category's text, tag 1's own label is hidden beneath it, and the other tags get
	/// their texts. Heroes use all five tags, equipment four with tag 5 hidden, jewelry two with
	/// tags 3 to 5 hidden.
	/// </summary>
	private void RefreshTagLabelBtn()
	{
		this.mSelected.localPosition = new Vector3(-319.1f, 109.7f, 0f);
		// Tags 3 to 5 are shown again first because an earlier equipment or jewelry view may have
		// hidden them.
		this.mTag3.gameObject.SetActive(true);
		this.mTag4.gameObject.SetActive(true);
		this.mTag5.gameObject.SetActive(true);
		if (this.mCurrentType == HandBookScreen.CURRENT_TYPE.HERO)
		{
			this.mSelected.Find(EncodedStringCache.GetLabelPath()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(22007));
			this.mTag1.Find(EncodedStringCache.GetLabelPath()).gameObject.SetActive(false);
			this.mTag2.Find(EncodedStringCache.GetLabelPath()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(22008));
			this.mTag3.Find(EncodedStringCache.GetLabelPath()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15122));
			this.mTag4.Find(EncodedStringCache.GetLabelPath()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15121));
			this.mTag5.Find(EncodedStringCache.GetLabelPath()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(151221));
		}
		if (this.mCurrentType == HandBookScreen.CURRENT_TYPE.EQUIP)
		{
			this.mSelected.Find(EncodedStringCache.GetLabelPath()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(22001));
			this.mTag1.Find(EncodedStringCache.GetLabelPath()).gameObject.SetActive(false);
			this.mTag2.Find(EncodedStringCache.GetLabelPath()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(22002));
			this.mTag3.Find(EncodedStringCache.GetLabelPath()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(22003));
			this.mTag4.Find(EncodedStringCache.GetLabelPath()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(22004));
			this.mTag5.gameObject.SetActive(false);
		}
		if (this.mCurrentType == HandBookScreen.CURRENT_TYPE.JEWELRY)
		{
			this.mTag3.gameObject.SetActive(false);
			this.mTag4.gameObject.SetActive(false);
			this.mTag5.gameObject.SetActive(false);
			this.mSelected.Find(EncodedStringCache.GetLabelPath()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(22005));
			this.mTag1.Find(EncodedStringCache.GetLabelPath()).gameObject.SetActive(false);
			this.mTag2.Find(EncodedStringCache.GetLabelPath()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(22006));
		}
	}

	/// <summary>
	/// Looks up tab buttons 1 to 3 by prefix plus number and shows the checked state only on the
	/// one equal to index; a button that is not found is skipped, and an index outside 1 to 3
	/// leaves all three unchecked.
	/// </summary>
	private void RefreshClickBtn(int index)
	{
		for (int i = 1; i <= 3; i++)
		{
			Transform transform = base.transform.FindChild(EncodedStringCache.GetTagButtonPrefix() + i);
			if (transform != null)
			{
				if (index == i)
				{
					transform.FindChild(EncodedStringCache.GetCheckedStatePath()).gameObject.SetActive(true);
					transform.FindChild(EncodedStringCache.GetUncheckedStatePath()).gameObject.SetActive(false);
				}
				else
				{
					transform.FindChild(EncodedStringCache.GetCheckedStatePath()).gameObject.SetActive(false);
					transform.FindChild(EncodedStringCache.GetUncheckedStatePath()).gameObject.SetActive(true);
				}
			}
		}
	}

	/// <summary>
	/// UNKNOWN switches to the operation activity screen and DRUNKEYS to the friends screen; these
	/// are the enum's two values.
	/// </summary>
	private void CloseCurrentScreen(GameObject go)
	{
		if (this.mCloseType == HandBookScreen.CURRENT_CLOSE_TYPE.UNKNOWN)
		{
			RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.HANDBOOK, SCREEN_TYPE.OPERATIONACTIVITYSCREEN);
		}
		else if (this.mCloseType == HandBookScreen.CURRENT_CLOSE_TYPE.DRUNKEYS)
		{
			RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.HANDBOOK, SCREEN_TYPE.FRIENDS);
		}
	}

	/// <summary>
	/// The only place that sets DRUNKEYS; it must run after LogicOnEnable, which resets the close
	/// type.
	/// </summary>
	public void ChangeControNum()
	{
		this.mCloseType = HandBookScreen.CURRENT_CLOSE_TYPE.DRUNKEYS;
	}

	/// <summary>
	/// All side-tag handlers follow one pattern: restore the previously selected tag's label, set
	/// the sub-category for the current category and show its text on the marker, move the marker
	/// to this tag's height and hide the tag's own label, then rebuild the list. Marker heights for
	/// tags 1 to 5 are 109.7, 38.7, -35.7, -111.69 and -186.69.
	/// </summary>
	private void mTagFirstClick(GameObject go)
	{
		// Must run before mTagCurrentType changes, since it finds the previous tag from the old
		// value.
		this.SetTagLabelTrueOrFalse();
		if (this.mCurrentType == HandBookScreen.CURRENT_TYPE.HERO)
		{
			this.mSelected.Find(EncodedStringCache.GetLabelPath()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(22007));
			this.mTagCurrentType = HandBookScreen.CURRENT_TAG_TYPE.TANK;
		}
		if (this.mCurrentType == HandBookScreen.CURRENT_TYPE.EQUIP)
		{
			this.mSelected.Find(EncodedStringCache.GetLabelPath()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(22001));
			this.mTagCurrentType = HandBookScreen.CURRENT_TAG_TYPE.WEAPONS;
		}
		if (this.mCurrentType == HandBookScreen.CURRENT_TYPE.JEWELRY)
		{
			this.mTagCurrentType = HandBookScreen.CURRENT_TAG_TYPE.PENDANT;
			this.mSelected.Find(EncodedStringCache.GetLabelPath()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(22005));
		}
		this.mSelected.localPosition = new Vector3(-319.1f, 109.7f, 0f);
		this.mTag1.Find(EncodedStringCache.GetLabelPath()).gameObject.SetActive(false);
		this.DealPictureByTagType();
	}

	/// <summary>
	/// Tag 2 holds the second sub-category of each category: HEAL, BREAST_PLATE or RINGS.
	/// </summary>
	private void mTagSecondClick(GameObject go)
	{
		this.SetTagLabelTrueOrFalse();
		if (this.mCurrentType == HandBookScreen.CURRENT_TYPE.HERO)
		{
			this.mSelected.Find(EncodedStringCache.GetLabelPath()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(22008));
			this.mTagCurrentType = HandBookScreen.CURRENT_TAG_TYPE.HEAL;
		}
		else if (this.mCurrentType == HandBookScreen.CURRENT_TYPE.EQUIP)
		{
			this.mSelected.Find(EncodedStringCache.GetLabelPath()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(22002));
			this.mTagCurrentType = HandBookScreen.CURRENT_TAG_TYPE.BREAST_PLATE;
		}
		if (this.mCurrentType == HandBookScreen.CURRENT_TYPE.JEWELRY)
		{
			this.mTagCurrentType = HandBookScreen.CURRENT_TAG_TYPE.RINGS;
			this.mSelected.Find(EncodedStringCache.GetLabelPath()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(22006));
		}
		this.mSelected.localPosition = new Vector3(-319.1f, 38.7f, 0f);
		this.mTag2.Find(EncodedStringCache.GetLabelPath()).gameObject.SetActive(false);
		this.DealPictureByTagType();
	}

	/// <summary>
	/// Tag 3 maps only for heroes and equipment, the two categories that show it.
	/// </summary>
	private void mTagThirdClick(GameObject go)
	{
		this.SetTagLabelTrueOrFalse();
		if (this.mCurrentType == HandBookScreen.CURRENT_TYPE.HERO)
		{
			this.mSelected.Find(EncodedStringCache.GetLabelPath()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15122));
			this.mTagCurrentType = HandBookScreen.CURRENT_TAG_TYPE.NEAR_FIGHT;
		}
		else if (this.mCurrentType == HandBookScreen.CURRENT_TYPE.EQUIP)
		{
			this.mSelected.Find(EncodedStringCache.GetLabelPath()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(22003));
			this.mTagCurrentType = HandBookScreen.CURRENT_TAG_TYPE.HELMET;
		}
		this.mSelected.localPosition = new Vector3(-319.1f, -35.7f, 0f);
		this.mTag3.Find(EncodedStringCache.GetLabelPath()).gameObject.SetActive(false);
		this.DealPictureByTagType();
	}

	/// <summary>
	/// Tag 4 maps only for heroes and equipment, the two categories that show it.
	/// </summary>
	private void mTagFourthClick(GameObject go)
	{
		this.SetTagLabelTrueOrFalse();
		if (this.mCurrentType == HandBookScreen.CURRENT_TYPE.HERO)
		{
			this.mSelected.Find(EncodedStringCache.GetLabelPath()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15121));
			this.mTagCurrentType = HandBookScreen.CURRENT_TAG_TYPE.FAR_FIGHT;
		}
		else if (this.mCurrentType == HandBookScreen.CURRENT_TYPE.EQUIP)
		{
			this.mSelected.Find(EncodedStringCache.GetLabelPath()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(22004));
			this.mTagCurrentType = HandBookScreen.CURRENT_TAG_TYPE.CLOAK;
		}
		this.mSelected.localPosition = new Vector3(-319.1f, -111.69f, 0f);
		this.mTag4.Find(EncodedStringCache.GetLabelPath()).gameObject.SetActive(false);
		this.DealPictureByTagType();
	}

	/// <summary>
	/// Tag 5 is shown only for heroes, so SPT is the only sub-category mapped here.
	/// </summary>
	private void mTagFifthClick(GameObject go)
	{
		this.SetTagLabelTrueOrFalse();
		if (this.mCurrentType == HandBookScreen.CURRENT_TYPE.HERO)
		{
			this.mSelected.Find(EncodedStringCache.GetLabelPath()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(151221));
			this.mTagCurrentType = HandBookScreen.CURRENT_TAG_TYPE.SPT;
		}
		this.mSelected.localPosition = new Vector3(-319.1f, -186.69f, 0f);
		this.mTag5.Find(EncodedStringCache.GetLabelPath()).gameObject.SetActive(false);
		this.DealPictureByTagType();
	}

	/// <summary>
	/// Undoes the hiding done when a tag is selected. It finds the slot that mTagCurrentType
	/// belongs to (1 for TANK, WEAPONS, PENDANT; 2 for HEAL, BREAST_PLATE, RINGS; 3 for NEAR_FIGHT,
	/// HELMET; 4 for FAR_FIGHT, CLOAK; 5 for SPT), re-shows that slot's label and writes the same
	/// text id the marker used back into it.
	/// </summary>
	private void SetTagLabelTrueOrFalse()
	{
		if (this.mTagCurrentType == HandBookScreen.CURRENT_TAG_TYPE.TANK || this.mTagCurrentType == HandBookScreen.CURRENT_TAG_TYPE.WEAPONS || this.mTagCurrentType == HandBookScreen.CURRENT_TAG_TYPE.PENDANT)
		{
			Transform tagLabel = this.mTag1.Find(EncodedStringCache.GetLabelPath());
			tagLabel.gameObject.SetActive(true);
			if (this.mTagCurrentType == HandBookScreen.CURRENT_TAG_TYPE.TANK)
			{
				tagLabel.GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(22007));
			}
			if (this.mTagCurrentType == HandBookScreen.CURRENT_TAG_TYPE.WEAPONS)
			{
				tagLabel.GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(22001));
			}
			if (this.mTagCurrentType == HandBookScreen.CURRENT_TAG_TYPE.PENDANT)
			{
				tagLabel.GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(22005));
			}
		}
		if (this.mTagCurrentType == HandBookScreen.CURRENT_TAG_TYPE.HEAL || this.mTagCurrentType == HandBookScreen.CURRENT_TAG_TYPE.BREAST_PLATE || this.mTagCurrentType == HandBookScreen.CURRENT_TAG_TYPE.RINGS)
		{
			Transform tagLabel = this.mTag2.Find(EncodedStringCache.GetLabelPath());
			tagLabel.gameObject.SetActive(true);
			if (this.mTagCurrentType == HandBookScreen.CURRENT_TAG_TYPE.HEAL)
			{
				tagLabel.GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(22008));
			}
			if (this.mTagCurrentType == HandBookScreen.CURRENT_TAG_TYPE.BREAST_PLATE)
			{
				tagLabel.GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(22002));
			}
			if (this.mTagCurrentType == HandBookScreen.CURRENT_TAG_TYPE.RINGS)
			{
				tagLabel.GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(22006));
			}
		}
		if (this.mTagCurrentType == HandBookScreen.CURRENT_TAG_TYPE.NEAR_FIGHT || this.mTagCurrentType == HandBookScreen.CURRENT_TAG_TYPE.HELMET)
		{
			Transform tagLabel = this.mTag3.Find(EncodedStringCache.GetLabelPath());
			tagLabel.gameObject.SetActive(true);
			if (this.mTagCurrentType == HandBookScreen.CURRENT_TAG_TYPE.NEAR_FIGHT)
			{
				tagLabel.GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15122));
			}
			if (this.mTagCurrentType == HandBookScreen.CURRENT_TAG_TYPE.HELMET)
			{
				tagLabel.GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(22003));
			}
		}
		if (this.mTagCurrentType == HandBookScreen.CURRENT_TAG_TYPE.FAR_FIGHT || this.mTagCurrentType == HandBookScreen.CURRENT_TAG_TYPE.CLOAK)
		{
			Transform tagLabel = this.mTag4.Find(EncodedStringCache.GetLabelPath());
			tagLabel.gameObject.SetActive(true);
			if (this.mTagCurrentType == HandBookScreen.CURRENT_TAG_TYPE.FAR_FIGHT)
			{
				tagLabel.GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15121));
			}
			if (this.mTagCurrentType == HandBookScreen.CURRENT_TAG_TYPE.CLOAK)
			{
				tagLabel.GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(22004));
			}
		}
		if (this.mTagCurrentType == HandBookScreen.CURRENT_TAG_TYPE.SPT)
		{
			Transform tagLabel = this.mTag5.Find(EncodedStringCache.GetLabelPath());
			tagLabel.gameObject.SetActive(true);
			if (this.mTagCurrentType == HandBookScreen.CURRENT_TAG_TYPE.SPT)
			{
				tagLabel.GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(151221));
			}
		}
	}

	/// <summary>
	/// Fills the active category's list, then resets its scroll panel to the position and clip
	/// range captured in Awake.
	/// </summary>
	private void DealPictureByTagType()
	{
		switch (this.mCurrentType)
		{
		case HandBookScreen.CURRENT_TYPE.HERO:
			this.InstallHeroToPanel();
			// Removing a SpringPanel left from earlier scrolling stops it from animating the panel
			// away from the reset position set just below.
			if (this.mHeroList.Find(EncodedStringCache.GetHeroPanelPath()).GetComponent<SpringPanel>() != null)
			{
				UnityEngine.Object.DestroyImmediate(this.mHeroList.Find(EncodedStringCache.GetHeroPanelPath()).GetComponent<SpringPanel>());
			}
			this.mHeroList.Find(EncodedStringCache.GetHeroPanelPath()).localPosition = this.mPanelPosition;
			this.mHeroList.Find(EncodedStringCache.GetHeroPanelPath()).GetComponent<UIPanel>().clipRange = this.mRanger;
			break;
		case HandBookScreen.CURRENT_TYPE.EQUIP:
			this.InstallEquipToPanel();
			if (this.mEquipList.Find(EncodedStringCache.GetEquipPanelPath()).GetComponent<SpringPanel>() != null)
			{
				UnityEngine.Object.DestroyImmediate(this.mEquipList.Find(EncodedStringCache.GetEquipPanelPath()).GetComponent<SpringPanel>());
			}
			this.mEquipList.Find(EncodedStringCache.GetEquipPanelPath()).localPosition = this.mPanelPosition;
			this.mEquipList.Find(EncodedStringCache.GetEquipPanelPath()).GetComponent<UIPanel>().clipRange = this.mRanger;
			break;
		case HandBookScreen.CURRENT_TYPE.JEWELRY:
			this.InstallJewelryToPanel();
			if (this.mJewelryList.Find(EncodedStringCache.GetJewelryPanelPath()).GetComponent<SpringPanel>() != null)
			{
				UnityEngine.Object.DestroyImmediate(this.mJewelryList.Find(EncodedStringCache.GetJewelryPanelPath()).GetComponent<SpringPanel>());
			}
			this.mJewelryList.Find(EncodedStringCache.GetJewelryPanelPath()).localPosition = this.mPanelPosition;
			this.mJewelryList.Find(EncodedStringCache.GetJewelryPanelPath()).GetComponent<UIPanel>().clipRange = this.mRanger;
			break;
		}
	}

	/// <summary>
	/// Filters mHeroConfigs to heroes whose Race matches the selected sub-category, keeping config
	/// order, then builds one section per quality. mTagCurrentType is fixed during the loop, so
	/// only one branch can match; flag creates that branch's list on the first match and num
	/// records which list was filled. When no hero matches, num stays 0 and the table keeps its
	/// previous content.
	/// </summary>
	private void InstallHeroToPanel()
	{
		List<int> list = new List<int>();
		int num = 0;
		bool flag = true;
		List<int> tankHeroes = null;
		List<int> healHeroes = null;
		List<int> nearFightHeroes = null;
		List<int> farFightHeroes = null;
		List<int> sptHeroes = null;
		foreach (int heroId in this.mHeroConfigs)
		{
			// Each id is looked up to read its Race; the SPT sub-category selects heroes of race
			// SP.
			HeroConfig heroConfig = QMConfigCenter.Instance.HeroConfigManager.GetHeroConfig(heroId);
			if (this.mTagCurrentType == HandBookScreen.CURRENT_TAG_TYPE.TANK && heroConfig.Race == SOLDIER_RACE.TANK)
			{
				if (flag)
				{
					tankHeroes = new List<int>();
					flag = false;
					num = 1;
				}
				tankHeroes.Add(heroId);
			}
			else if (this.mTagCurrentType == HandBookScreen.CURRENT_TAG_TYPE.HEAL && heroConfig.Race == SOLDIER_RACE.HEAL)
			{
				if (flag)
				{
					healHeroes = new List<int>();
					flag = false;
					num = 2;
				}
				healHeroes.Add(heroId);
			}
			else if (this.mTagCurrentType == HandBookScreen.CURRENT_TAG_TYPE.NEAR_FIGHT && heroConfig.Race == SOLDIER_RACE.NEAR_FIGHT)
			{
				if (flag)
				{
					nearFightHeroes = new List<int>();
					flag = false;
					num = 3;
				}
				nearFightHeroes.Add(heroId);
			}
			else if (this.mTagCurrentType == HandBookScreen.CURRENT_TAG_TYPE.FAR_FIGHT && heroConfig.Race == SOLDIER_RACE.FAR_FIGHT)
			{
				if (flag)
				{
					farFightHeroes = new List<int>();
					flag = false;
					num = 4;
				}
				farFightHeroes.Add(heroId);
			}
			else if (this.mTagCurrentType == HandBookScreen.CURRENT_TAG_TYPE.SPT && heroConfig.Race == SOLDIER_RACE.SP)
			{
				if (flag)
				{
					sptHeroes = new List<int>();
					flag = false;
					num = 5;
				}
				sptHeroes.Add(heroId);
			}
		}
		// num selects the one list that was created; its distinct qualities are computed here and
		// consumed by SetItemToHeroList.
		if (num == 1)
		{
			list = this.GetNumberOfStar(tankHeroes);
			this.SetItemToHeroList(this.mHeroList.Find(EncodedStringCache.GetHeroPanelPath()), tankHeroes, list);
		}
		else if (num == 2)
		{
			list = this.GetNumberOfStar(healHeroes);
			this.SetItemToHeroList(this.mHeroList.Find(EncodedStringCache.GetHeroPanelPath()), healHeroes, list);
		}
		else if (num == 3)
		{
			list = this.GetNumberOfStar(nearFightHeroes);
			this.SetItemToHeroList(this.mHeroList.Find(EncodedStringCache.GetHeroPanelPath()), nearFightHeroes, list);
		}
		else if (num == 4)
		{
			list = this.GetNumberOfStar(farFightHeroes);
			this.SetItemToHeroList(this.mHeroList.Find(EncodedStringCache.GetHeroPanelPath()), farFightHeroes, list);
		}
		else if (num == 5)
		{
			list = this.GetNumberOfStar(sptHeroes);
			this.SetItemToHeroList(this.mHeroList.Find(EncodedStringCache.GetHeroPanelPath()), sptHeroes, list);
		}
	}

	/// <summary>
	/// Returns the distinct iHero_quality values of the given heroes in first-seen order, e.g.
	/// qualities 3, 5, 3, 4 give [3, 5, 4]; its length is the number of sections SetItemToHeroList
	/// builds.
	/// </summary>
	private List<int> GetNumberOfStar(List<int> info)
	{
		GameConfig.QMHeroUnlockConfig heroUnlockConf;
		List<int> list = new List<int>();
		foreach (int heroID in info)
		{
			heroUnlockConf = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(heroID);
			if (!list.Contains(heroUnlockConf.iHero_quality))
			{
				list.Add(heroUnlockConf.iHero_quality);
			}
		}
		return list;
	}

	/// <summary>
	/// Returns the largest value and overwrites it with -1 in the caller's list, so successive
	/// calls walk the qualities from highest to lowest: [3, 5, 4] returns 5 and leaves [3, -1, 4],
	/// then 4, then 3. Needs a non-empty list of non-negative values, since -1 marks used entries;
	/// ties go to the first index.
	/// </summary>
	private HERO_QUALITY_TYPE GetMaxNumOfList(ref List<int> infos)
	{
		int num = infos[0];
		int maxIndex = 0;
		for (int i = 0; i < infos.Count; i++)
		{
			if (num < infos[i])
			{
				num = infos[i];
				maxIndex = i;
			}
		}
		infos[maxIndex] = -1;
		return ConfigTypeConverter.ConvertHeroQuality(num);
	}

	/// <summary>
	/// Builds one section per distinct quality, highest first. Existing table children are reused
	/// in order and those beyond StarNums.Count are hidden; a section past the existing children is
	/// cloned from mItem and parented to the table. Each section gets a quality title, an
	/// owned/total count and its hero icons, and the table is laid out once at the end.
	/// </summary>
	private void SetItemToHeroList(Transform HeroPanel, List<int> HeroIdList, List<int> StarNums)
	{
		UITable component = HeroPanel.Find(EncodedStringCache.GetHeroTablePath()).GetComponent<UITable>();
		int childCount = component.transform.childCount;
		if (StarNums.Count < childCount)
		{
			for (int i = StarNums.Count; i < childCount; i++)
			{
				component.transform.GetChild(i).gameObject.SetActive(false);
			}
		}
		int num = 0;
		// StarNums.Count does not shrink when GetMaxNumOfList marks entries with -1, so the loop
		// runs once per distinct quality.
		for (int j = 0; j < StarNums.Count; j++)
		{
			// Takes and marks the next highest quality, so section j holds the j-th highest
			// quality.
			HERO_QUALITY_TYPE max_num_of_list = this.GetMaxNumOfList(ref StarNums);
			GameObject gameObject = null;
			Transform transform = null;
			bool flag = false;
			// num counts reused children, so the first childCount sections reuse existing ones and
			// any further sections are new.
			if (num < childCount && num < StarNums.Count && childCount != 0)
			{
				gameObject = component.transform.GetChild(num).gameObject;
				gameObject.SetActive(true);
				transform = gameObject.transform.Find(EncodedStringCache.GetItemTitlePath());
				num++;
				flag = true;
			}
			else
			{
				// Sections beyond the existing children are cloned from mItem and shown at once.
				gameObject = UnityMiddleWare.InstantiateGameObject(this.mItem.gameObject);
				gameObject.gameObject.SetActive(true);
				transform = gameObject.transform.Find(EncodedStringCache.GetItemTitlePath());
				flag = false;
			}
			this.SetHeroName(max_num_of_list, transform);
			// The count label gets owned heroes of this quality as its first number and all heroes
			// of this quality as its second.
			transform.FindChild(EncodedStringCache.GetCountLabelPath()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(EncodedStringCache.GetCountFormat(), ColorTag.DefaultNoticeText, new object[]
			{
				this.GetHeroNumHaveBystars(HeroIdList, max_num_of_list),
				this.GetHeroNumsByStars(HeroIdList, max_num_of_list)
			}));
			// Only new clones need parenting and a reset of local position and scale; reused
			// children already sit in the table.
			if (gameObject != null && !flag)
			{
				gameObject.transform.parent = component.transform;
				gameObject.transform.localPosition = Vector3.zero;
				gameObject.transform.localScale = Vector3.one;
			}
			this.SetHeroIconToItem(gameObject.transform, HeroIdList, max_num_of_list);
		}
		component.Reposition();
	}

	/// <summary>
	/// Writes the quality's title text with its colour tag and sets the matching effect colour; a
	/// quality not listed here keeps its previous text but still gets its effect colour.
	/// </summary>
	private void SetHeroName(HERO_QUALITY_TYPE type, Transform game_object)
	{
		QMUILabelExtend qmuilabelExtend = null;
		if (game_object != null)
		{
			qmuilabelExtend = game_object.Find(EncodedStringCache.GetTextLabelPath()).GetComponent<QMUILabelExtend>();
		}
		if (type == HERO_QUALITY_TYPE.PURPLE)
		{
			qmuilabelExtend.SetText(new LocalizedText2(220081, ColorTag.Tone28));
		}
		else if (type == HERO_QUALITY_TYPE.GOLD)
		{
			qmuilabelExtend.SetText(new LocalizedText2(220082, ColorTag.Tone23));
		}
		else if (type == HERO_QUALITY_TYPE.BLUE)
		{
			qmuilabelExtend.SetText(new LocalizedText2(220084, ColorTag.Tone3));
		}
		else if (type == HERO_QUALITY_TYPE.RED)
		{
			qmuilabelExtend.SetText(new LocalizedText2(220080, ColorTag.Tone31));
		}
		else if (type == HERO_QUALITY_TYPE.DARK_GOLDEN)
		{
			qmuilabelExtend.SetText(new LocalizedText2(220085, ColorTag.Tone36));
		}
		qmuilabelExtend.effectColor = QMNGUITools.GetHeroQualityEffectColor(type);
	}

	/// <summary>
	/// Counts heroes in the list whose converted quality equals star; this is the second number in
	/// the count label.
	/// </summary>
	private int GetHeroNumsByStars(List<int> m_list, HERO_QUALITY_TYPE star)
	{
		int num = 0;
		foreach (int heroID in m_list)
		{
			GameConfig.QMHeroUnlockConfig heroUnlockConf = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(heroID);
			HERO_QUALITY_TYPE hero_QUALITY_TYPE = ConfigTypeConverter.ConvertHeroQuality(heroUnlockConf.iHero_quality);
			if (hero_QUALITY_TYPE == star)
			{
				num++;
			}
		}
		return num;
	}

	/// <summary>
	/// Fills the icon table of one quality section in three passes: count the heroes of that
	/// quality and hide spare children beyond that count, fill or create one icon per matching
	/// hero, then write name labels in a second walk over the same heroes.
	/// </summary>
	private void SetHeroIconToItem(Transform Item, List<int> m_list, HERO_QUALITY_TYPE star)
	{
		UITable component = Item.Find(EncodedStringCache.GetIconTablePath()).GetComponent<UITable>();
		int childCount = component.transform.childCount;
		int num = 0;
		for (int i = 0; i < m_list.Count; i++)
		{
			GameConfig.QMHeroUnlockConfig heroUnlockConf = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(m_list[i]);
			HERO_QUALITY_TYPE hero_QUALITY_TYPE = ConfigTypeConverter.ConvertHeroQuality(heroUnlockConf.iHero_quality);
			if (star == hero_QUALITY_TYPE)
			{
				num++;
			}
		}
		// Hides children from index num upward; with 6 children and 4 matching heroes, children 4
		// and 5 are hidden.
		if (childCount > num)
		{
			for (int j = num; j < childCount; j++)
			{
				component.transform.GetChild(j).gameObject.SetActive(false);
			}
		}
		int slotIndex = 0;
		for (int k = 0; k < m_list.Count; k++)
		{
			GameConfig.QMHeroUnlockConfig heroUnlockConf = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(m_list[k]);
			HERO_QUALITY_TYPE hero_QUALITY_TYPE = ConfigTypeConverter.ConvertHeroQuality(heroUnlockConf.iHero_quality);
			GameObject gameObject = null;
			bool flag = false;
			if (star == hero_QUALITY_TYPE)
			{
				// Reuses icon slots in order and instantiates only past the existing children.
				// Each hero therefore lands in slot slotIndex, which the name pass below relies
				// on.
				if (childCount == 0 || slotIndex >= childCount || slotIndex >= num)
				{
					gameObject = UnityMiddleWare.InstantiateGameObject(this.mIconsItem.gameObject);
					flag = false;
				}
				else
				{
					gameObject = component.transform.GetChild(slotIndex).gameObject;
					gameObject.SetActive(true);
					slotIndex++;
					flag = true;
				}
				if (gameObject != null && !flag)
				{
					gameObject.transform.parent = component.transform;
					gameObject.transform.localPosition = Vector3.zero;
					gameObject.transform.localScale = Vector3.one;
					gameObject.gameObject.SetActive(true);
				}
				ResourceType typeByLoadResourceType = this.GetTypeByLoadResourceType();
				HERO_QUALITY_TYPE iconQuality = ConfigTypeConverter.ConvertHeroQuality(heroUnlockConf.iHero_quality);
				// Each icon stores the hero id as text in one label and a fixed caption in
				// another.
				gameObject.transform.Find(EncodedStringCache.GetIdLabelPath()).GetComponent<QMUILabelExtend>().SetText(string.Empty + m_list[k]);
				gameObject.transform.Find(EncodedStringCache.GetString337()).GetComponent<QMUILabelExtend>().SetText(EncodedStringCache.GetHeroCaption());
				// Hero icons are scaled to 0.56 and moved 5 units down; SetEquipIconToItem sets
				// its own offset and scale for equipment.
				gameObject.transform.Find(EncodedStringCache.GetIconRootPath()).transform.localScale = new Vector3(0.56f, 0.56f, 0f);
				gameObject.transform.Find(EncodedStringCache.GetIconRootPath()).transform.localPosition = new Vector3(0f, -5f, -3f);
				// The icon name is read from a byte array in the unlock config and recorded once
				// in mResourceTextureNameList for OnDestroy.
				string stringFromByteArr = CommonTools.GetStringFromByteArr(heroUnlockConf.szHero_icon);
				if (!this.mResourceTextureNameList.Contains(stringFromByteArr))
				{
					this.mResourceTextureNameList.Add(stringFromByteArr);
				}
				// Unlocked heroes get a quality background, no mask and StartLoad; locked ones get
				// the locked sprite, the mask and StartLoadGred with the same arguments.
				if (this.IsTrueHaveThisIllustration(m_list[k], false))
				{
					QMNGUITools.SetHeroBackByQuality(gameObject.transform.Find(EncodedStringCache.GetBackgroundPath()).GetComponent<UISprite>(), iconQuality);
					gameObject.transform.Find(EncodedStringCache.GetMaskPath()).gameObject.SetActive(false);
					gameObject.transform.Find(EncodedStringCache.GetIconTexturePath()).GetComponent<QMUITextureLoader>().StartLoad(typeByLoadResourceType, stringFromByteArr, typeByLoadResourceType, EncodedStringCache.GetDefaultIconName());
				}
				else
				{
					gameObject.transform.Find(EncodedStringCache.GetBackgroundPath()).GetComponent<UISprite>().spriteName = EncodedStringCache.GetLockedSpriteName();
					gameObject.transform.Find(EncodedStringCache.GetMaskPath()).gameObject.SetActive(true);
					gameObject.transform.Find(EncodedStringCache.GetIconTexturePath()).GetComponent<QMUITextureLoader>().StartLoadGred(typeByLoadResourceType, stringFromByteArr, typeByLoadResourceType, EncodedStringCache.GetDefaultIconName());
				}
			}
		}
		component.Reposition();
		// The name labels are matched to icons by walking the heroes in the same order and with
		// the same quality filter as the fill pass. Child nameIndex is therefore the icon of the same
		// hero. Changing either loop's order or filter desynchronises names and icons.
		int nameIndex = 0;
		for (int l = 0; l < m_list.Count; l++)
		{
			GameConfig.QMHeroUnlockConfig heroUnlockConf = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(m_list[l]);
			HERO_QUALITY_TYPE hero_QUALITY_TYPE = ConfigTypeConverter.ConvertHeroQuality(heroUnlockConf.iHero_quality);
			if (star == hero_QUALITY_TYPE)
			{
				HeroConfig heroConfig = QMConfigCenter.Instance.HeroConfigManager.GetHeroConfig(m_list[l]);
				QMUILabelExtend nameLabel = component.transform.GetChild(nameIndex).Find(EncodedStringCache.GetIconNameLabelPath()).GetComponent<QMUILabelExtend>();
				LocalizedText2 s;
				if (this.IsTrueHaveThisIllustration(m_list[l], false))
				{
					ColorTag fontColorByHeroQuality = QMNGUITools.GetFontColorByHeroQuality(hero_QUALITY_TYPE);
					s = new LocalizedText2(heroConfig.SoldierNameID, fontColorByHeroQuality);
					nameLabel.effectColor = QMNGUITools.GetHeroQualityEffectColor(hero_QUALITY_TYPE);
				}
				else
				{
					s = new LocalizedText2(heroConfig.SoldierNameID, ColorTag.DefaultNoticeText);
					// Locked heroes get the default text colour and a fixed opaque effect colour
					// instead of the quality colours.
					nameLabel.effectColor = new Color32(57, 41, 27, byte.MaxValue);
				}
				nameLabel.SetText(s);
				nameIndex++;
			}
		}
	}

	/// <summary>
	/// Heroes load as TextureDetail; equipment and jewelry load as TextureAlpha.
	/// </summary>
	private ResourceType GetTypeByLoadResourceType()
	{
		if (this.mCurrentType == HandBookScreen.CURRENT_TYPE.HERO)
		{
			return ResourceType.TextureDetail;
		}
		return ResourceType.TextureAlpha;
	}

	/// <summary>
	/// Counts heroes of the given quality that appear in the player's hero illustrations; the ids
	/// are first copied into a new list and each hero is checked with Contains.
	/// </summary>
	private int GetHeroNumHaveBystars(List<int> m_list, HERO_QUALITY_TYPE star_num)
	{
		int num = 0;
		List<int> list = new List<int>();
		list.AddRange(this.mSelfPlayer.GetHeroIllustrations());
		foreach (int heroID in m_list)
		{
			if (list.Contains(heroID))
			{
				GameConfig.QMHeroUnlockConfig heroUnlockConf = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(heroID);
				HERO_QUALITY_TYPE hero_QUALITY_TYPE = ConfigTypeConverter.ConvertHeroQuality(heroUnlockConf.iHero_quality);
				if (hero_QUALITY_TYPE == star_num)
				{
					num++;
				}
			}
		}
		return num;
	}

	/// <summary>
	/// Linear scan for id in the player's equipment illustrations when IsEquip is true, otherwise
	/// in the hero illustrations; jewelry checks use the equipment list.
	/// </summary>
	private bool IsTrueHaveThisIllustration(int id, bool IsEquip)
	{
		List<int> list = new List<int>();
		if (IsEquip)
		{
			list = this.mSelfPlayer.GetEquipIllustrations();
		}
		else
		{
			list = this.mSelfPlayer.GetHeroIllustrations();
		}
		foreach (int num in list)
		{
			if (num == id)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Follows the same steps as InstallHeroToPanel but filters mEquipConfigs by EquipPos: WEAPONS
	/// takes WEAPON, BREAST_PLATE takes ARMOR, HELMET takes HELM and CLOAK takes GLOAK. num marks
	/// the filled list as 0 for weapons, 1 helms, 2 armours and 3 cloaks.
	/// </summary>
	private void InstallEquipToPanel()
	{
		List<int> list = new List<int>();
		int num = 0;
		bool flag = true;
		List<int> weapons = null;
		List<int> armours = null;
		List<int> helms = null;
		List<int> cloaks = null;
		foreach (int equipId in this.mEquipConfigs)
		{
			EquipConfig equipmentConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(equipId);
			if (this.mTagCurrentType == HandBookScreen.CURRENT_TAG_TYPE.WEAPONS && equipmentConfig.EquipPos == GameProtocol.enHeroEquipType.WEAPON)
			{
				if (flag)
				{
					weapons = new List<int>();
					flag = false;
					num = 0;
				}
				weapons.Add(equipId);
			}
			else if (this.mTagCurrentType == HandBookScreen.CURRENT_TAG_TYPE.HELMET && equipmentConfig.EquipPos == GameProtocol.enHeroEquipType.HELM)
			{
				if (flag)
				{
					helms = new List<int>();
					flag = false;
					num = 1;
				}
				helms.Add(equipId);
			}
			else if (this.mTagCurrentType == HandBookScreen.CURRENT_TAG_TYPE.CLOAK && equipmentConfig.EquipPos == GameProtocol.enHeroEquipType.GLOAK)
			{
				if (flag)
				{
					cloaks = new List<int>();
					flag = false;
					num = 3;
				}
				cloaks.Add(equipId);
			}
			else if (this.mTagCurrentType == HandBookScreen.CURRENT_TAG_TYPE.BREAST_PLATE && equipmentConfig.EquipPos == GameProtocol.enHeroEquipType.ARMOR)
			{
				if (flag)
				{
					armours = new List<int>();
					flag = false;
					num = 2;
				}
				armours.Add(equipId);
			}
		}
		if (num == 0)
		{
			list = this.GetEquipNumberOfStar(weapons);
			this.SetItemToEquipList(this.mEquipList.Find(EncodedStringCache.GetEquipPanelPath()), weapons, list, false);
		}
		else if (num == 1)
		{
			list = this.GetEquipNumberOfStar(helms);
			this.SetItemToEquipList(this.mEquipList.Find(EncodedStringCache.GetEquipPanelPath()), helms, list, false);
		}
		else if (num == 3)
		{
			list = this.GetEquipNumberOfStar(cloaks);
			this.SetItemToEquipList(this.mEquipList.Find(EncodedStringCache.GetEquipPanelPath()), cloaks, list, false);
		}
		else if (num == 2)
		{
			list = this.GetEquipNumberOfStar(armours);
			this.SetItemToEquipList(this.mEquipList.Find(EncodedStringCache.GetEquipPanelPath()), armours, list, false);
		}
	}

	/// <summary>
	/// Distinct Quality values of the given items, as ints in first-seen order; used for both
	/// equipment and jewelry.
	/// </summary>
	private List<int> GetEquipNumberOfStar(List<int> info)
	{
		EquipConfig equipmentConfig;
		List<int> list = new List<int>();
		int num = 0;
		foreach (int equipID in info)
		{
			equipmentConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(equipID);
			num = (int)equipmentConfig.Quality;
			if (!list.Contains(num))
			{
				list.Add(num);
			}
		}
		return list;
	}

	/// <summary>
	/// Same highest-first extraction as GetMaxNumOfList, casting the value back to ITEM_QUALITY:
	/// [2, 4, 3] returns quality 4 and leaves [2, -1, 3].
	/// </summary>
	private ITEM_QUALITY GetMaxEquipType(ref List<int> Equips)
	{
		int num = Equips[0];
		int maxIndex = 0;
		for (int i = 0; i < Equips.Count; i++)
		{
			if (num < Equips[i])
			{
				num = Equips[i];
				maxIndex = i;
			}
		}
		Equips[maxIndex] = -1;
		return (ITEM_QUALITY)num;
	}

	/// <summary>
	/// Equipment and jewelry share this builder; IsJewelry only selects which table path is read
	/// under EquipPanel. Reuse, hiding and highest-first section order match SetItemToHeroList. A
	/// new section is filled before it is parented and activated only afterwards, whereas the hero
	/// builder activates first and parents before filling icons.
	/// </summary>
	private void SetItemToEquipList(Transform EquipPanel, List<int> EquipIdList, List<int> StarNums, bool IsJewelry)
	{
		string name;
		if (IsJewelry)
		{
			name = EncodedStringCache.GetJewelryTablePath();
		}
		else
		{
			name = EncodedStringCache.GetEquipTablePath();
		}
		UITable component = EquipPanel.Find(name).GetComponent<UITable>();
		int childCount = component.transform.childCount;
		if (StarNums.Count < childCount)
		{
			for (int i = StarNums.Count; i < childCount; i++)
			{
				component.transform.GetChild(i).gameObject.SetActive(false);
			}
		}
		int num = 0;
		for (int j = 0; j < StarNums.Count; j++)
		{
			GameObject gameObject = null;
			Transform transform = null;
			bool flag = false;
			ITEM_QUALITY max_num_of_list = this.GetMaxEquipType(ref StarNums);
			if (num < childCount && num < StarNums.Count && childCount != 0)
			{
				gameObject = component.transform.GetChild(num).gameObject;
				gameObject.SetActive(true);
				transform = gameObject.transform.Find(EncodedStringCache.GetItemTitlePath());
				num++;
				flag = true;
			}
			else
			{
				gameObject = UnityMiddleWare.InstantiateGameObject(this.mItem.gameObject);
				transform = gameObject.transform.Find(EncodedStringCache.GetItemTitlePath());
				flag = false;
			}
			this.SetEquipName(max_num_of_list, transform);
			transform.FindChild(EncodedStringCache.GetCountLabelPath()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(EncodedStringCache.GetCountFormat(), ColorTag.DefaultNoticeText, new object[]
			{
				this.GetEquipNumHaveByStars(EquipIdList, max_num_of_list),
				this.GetEquipNumByStars(EquipIdList, max_num_of_list)
			}));
			// Icons are filled on a new clone before it joins the table; SetEquipIconToItem
			// touches only the section's own icon table.
			this.SetEquipIconToItem(gameObject.transform, EquipIdList, max_num_of_list);
			if (gameObject != null && !flag)
			{
				gameObject.transform.parent = component.transform;
				gameObject.transform.localPosition = Vector3.zero;
				gameObject.transform.localScale = Vector3.one;
				gameObject.transform.gameObject.SetActive(true);
			}
		}
		component.Reposition();
	}

	/// <summary>
	/// Same scheme as SetHeroName over ITEM_QUALITY, green included: each quality has its own text
	/// id and colour tag, and the effect colour comes from GetEquipQualityEffectColor.
	/// </summary>
	private void SetEquipName(ITEM_QUALITY type, Transform game_object)
	{
		QMUILabelExtend qmuilabelExtend = null;
		if (game_object != null)
		{
			qmuilabelExtend = game_object.Find(EncodedStringCache.GetTextLabelPath()).GetComponent<QMUILabelExtend>();
		}
		if (type == ITEM_QUALITY.ITEM_BLUE)
		{
			qmuilabelExtend.SetText(new LocalizedText2(220084, ColorTag.Tone3));
		}
		else if (type == ITEM_QUALITY.ITEM_RED)
		{
			qmuilabelExtend.SetText(new LocalizedText2(220080, ColorTag.Tone31));
		}
		else if (type == ITEM_QUALITY.ITEM_GOLD)
		{
			qmuilabelExtend.SetText(new LocalizedText2(220081, ColorTag.Tone28));
		}
		else if (type == ITEM_QUALITY.ITEM_PURPLE)
		{
			qmuilabelExtend.SetText(new LocalizedText2(220082, ColorTag.Tone23));
		}
		else if (type == ITEM_QUALITY.ITEM_GREEN)
		{
			qmuilabelExtend.SetText(new LocalizedText2(220083, ColorTag.DefaultNoticeText));
		}
		else if (type == ITEM_QUALITY.ITEM_DARK_GOLDEN)
		{
			qmuilabelExtend.SetText(new LocalizedText2(220085, ColorTag.Tone36));
		}
		qmuilabelExtend.effectColor = QMNGUITools.GetEquipQualityEffectColor(type);
	}

	/// <summary>
	/// Owned count: items of this quality found in the player's equipment illustrations; the first
	/// number in the count label.
	/// </summary>
	private int GetEquipNumHaveByStars(List<int> m_list, ITEM_QUALITY star_num)
	{
		int num = 0;
		List<int> list = new List<int>();
		list.AddRange(this.mSelfPlayer.GetEquipIllustrations());
		foreach (int equipID in m_list)
		{
			if (list.Contains(equipID))
			{
				EquipConfig equipmentConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(equipID);
				if (equipmentConfig.Quality == star_num)
				{
					num++;
				}
			}
		}
		return num;
	}

	/// <summary>
	/// Total number of items of this quality in the list; the second number in the count label.
	/// </summary>
	private int GetEquipNumByStars(List<int> m_list, ITEM_QUALITY star_num)
	{
		int num = 0;
		foreach (int equipID in m_list)
		{
			EquipConfig equipmentConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(equipID);
			if (equipmentConfig.Quality == star_num)
			{
				num++;
			}
		}
		return num;
	}

	/// <summary>
	/// First the icon slots are sized to exactly the number of items of this quality. Then the
	/// slots are filled in list order, and then the names are set in the same order, so child index
	/// nameIndex matches the item filled at slotIndex.
	/// </summary>
	private void SetEquipIconToItem(Transform Item, List<int> m_list, ITEM_QUALITY star)
	{
		UITable component = Item.Find(EncodedStringCache.GetIconTablePath()).GetComponent<UITable>();
		int childCount = component.transform.childCount;
		int num = 0;
		for (int i = 0; i < m_list.Count; i++)
		{
			EquipConfig equipmentConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(m_list[i]);
			if (star == equipmentConfig.Quality)
			{
				num++;
			}
		}
		// Surplus children from index num onward end up hidden; they stay in the table for later
		// rebuilds.
		if (childCount > num)
		{
			int spareIndex = num;
			component.transform.GetChild(spareIndex).gameObject.SetActive(true);
			while (spareIndex < childCount)
			{
				component.transform.GetChild(spareIndex).gameObject.SetActive(false);
				spareIndex++;
			}
		}
		// When there are fewer children than items, the missing ones are cloned from mIconsItem,
		// so afterwards the table has at least num children.
		if (num > childCount)
		{
			for (int j = childCount; j < num; j++)
			{
				GameObject gameObject = UnityMiddleWare.InstantiateGameObject(this.mIconsItem.gameObject);
				gameObject.transform.parent = component.transform;
				gameObject.transform.localPosition = Vector3.zero;
				gameObject.transform.localScale = Vector3.one;
				gameObject.transform.gameObject.SetActive(true);
			}
		}
		// Re-read after sizing, so the guard in the fill loop holds for each of the num matching
		// items and icon is always assigned.
		childCount = component.transform.childCount;
		// Suit marks on all visible slots are cleared first; the fill loop shows one again only
		// for owned items that belong to a suit.
		for (int k = 0; k < component.transform.childCount; k++)
		{
			Transform child = component.transform.GetChild(k);
			if (child.gameObject.activeSelf)
			{
				Transform transform = child.FindChild(EncodedStringCache.GetSuitMarkPath());
				if (transform != null)
				{
					transform.gameObject.SetActive(false);
				}
			}
		}
		component.Reposition();
		int slotIndex = 0;
		for (int l = 0; l < m_list.Count; l++)
		{
			EquipConfig equipmentConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(m_list[l]);
			GameObject icon = null;
			if (star == equipmentConfig.Quality)
			{
				if (childCount != 0 && slotIndex < childCount && slotIndex < num)
				{
					icon = component.transform.GetChild(slotIndex).gameObject;
					icon.SetActive(true);
					slotIndex++;
				}
				ITEM_QUALITY quality = equipmentConfig.Quality;
				UITexture iconTexture = icon.transform.Find(EncodedStringCache.GetIconTexturePath()).GetComponent<UITexture>();
				icon.transform.Find(EncodedStringCache.GetIdLabelPath()).GetComponent<QMUILabelExtend>().SetText(string.Empty + m_list[l]);
				icon.transform.Find(EncodedStringCache.GetString337()).GetComponent<QMUILabelExtend>().SetText(EncodedStringCache.GetEquipCaption());
				Transform suitMark = icon.transform.FindChild(EncodedStringCache.GetSuitMarkPath());
				if (suitMark != null)
				{
					suitMark.gameObject.SetActive(false);
				}
				// Owned items use the normal shader, a quality background and no mask; items not
				// owned use the gray shader, the locked sprite and the mask.
				if (this.IsTrueHaveThisIllustration(m_list[l], true))
				{
					iconTexture.shader = Shader.Find(EncodedStringCache.GetNormalShaderName());
					QMNGUITools.SetItemQuality(icon.transform.Find(EncodedStringCache.GetBackgroundPath()).GetComponent<UISprite>(), quality);
					icon.transform.Find(EncodedStringCache.GetMaskPath()).gameObject.SetActive(false);
					EquipConfig ownedConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(m_list[l]);
					// The suit mark is shown only for owned NormalEquipConfig items whose SuitId
					// is non-zero.
					if (ownedConfig is NormalEquipConfig && suitMark != null && ((NormalEquipConfig)ownedConfig).SuitId != 0)
					{
						suitMark.gameObject.SetActive(true);
					}
				}
				else
				{
					iconTexture.shader = Shader.Find(EncodedStringCache.GetGrayShaderName());
					icon.transform.Find(EncodedStringCache.GetBackgroundPath()).GetComponent<UISprite>().spriteName = EncodedStringCache.GetLockedSpriteName();
					icon.transform.Find(EncodedStringCache.GetMaskPath()).gameObject.SetActive(true);
				}
				ResourceType type = this.GetTypeByLoadResourceType();
				// The icon root gets no offset and a depth of -3, and the texture loads at scale
				// 0.75; the icon name is recorded once for OnDestroy.
				icon.transform.Find(EncodedStringCache.GetIconRootPath()).transform.localPosition = new Vector3(0f, 0f, -3f);
				if (!this.mResourceTextureNameList.Contains(equipmentConfig.Icon))
				{
					this.mResourceTextureNameList.Add(equipmentConfig.Icon);
				}
				icon.transform.Find(EncodedStringCache.GetIconTexturePath()).GetComponent<QMUITextureLoader>().StartLoad(type, equipmentConfig.Icon, new Vector3(0.75f, 0.75f, 0f));
				// The name label is blanked here and filled by the following pass.
				icon.transform.Find(EncodedStringCache.GetIconNameLabelPath()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(string.Empty));
			}
		}
		int nameIndex = 0;
		for (int m = 0; m < m_list.Count; m++)
		{
			EquipConfig equipmentConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(m_list[m]);
			if (star == equipmentConfig.Quality)
			{
				QMUILabelExtend nameLabel = component.transform.GetChild(nameIndex).Find(EncodedStringCache.GetIconNameLabelPath()).GetComponent<QMUILabelExtend>();
				LocalizedText2 s;
				if (this.IsTrueHaveThisIllustration(m_list[m], true))
				{
					ITEM_QUALITY ownedQuality = equipmentConfig.Quality;
					ColorTag fontColorByQuality = QMNGUITools.GetFontColorByQuality(ownedQuality);
					s = new LocalizedText2(equipmentConfig.Name, fontColorByQuality);
					nameLabel.effectColor = QMNGUITools.GetEquipQualityEffectColor(ownedQuality);
				}
				else
				{
					s = new LocalizedText2(equipmentConfig.Name, ColorTag.DefaultNoticeText);
					// Items not owned get the default text colour and the green effect colour,
					// whatever their own quality.
					nameLabel.effectColor = QMNGUITools.GetEquipQualityEffectColor(ITEM_QUALITY.ITEM_GREEN);
				}
				nameLabel.SetText(s);
				nameIndex++;
			}
		}
	}

	/// <summary>
	/// Filters mJewelryListConfigs by EquipPos, NECK for PENDANT and RING for RINGS, and passes
	/// IsJewelry true so the jewelry table is used. When nothing matches, num stays 0, neither
	/// branch runs and the table keeps its previous content.
	/// </summary>
	private void InstallJewelryToPanel()
	{
		List<int> list = new List<int>();
		int num = 0;
		bool flag = true;
		List<int> necklaces = null;
		List<int> rings = null;
		foreach (int equipId in this.mJewelryListConfigs)
		{
			EquipConfig equipmentConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(equipId);
			if (this.mTagCurrentType == HandBookScreen.CURRENT_TAG_TYPE.PENDANT && equipmentConfig.EquipPos == GameProtocol.enHeroEquipType.NECK)
			{
				if (flag)
				{
					necklaces = new List<int>();
					flag = false;
					num = 4;
				}
				necklaces.Add(equipId);
			}
			else if (this.mTagCurrentType == HandBookScreen.CURRENT_TAG_TYPE.RINGS && equipmentConfig.EquipPos == GameProtocol.enHeroEquipType.RING)
			{
				if (flag)
				{
					rings = new List<int>();
					flag = false;
					num = 5;
				}
				rings.Add(equipId);
			}
		}
		if (num == 4)
		{
			list = this.GetEquipNumberOfStar(necklaces);
			this.SetItemToEquipList(this.mJewelryList.Find(EncodedStringCache.GetJewelryPanelPath()), necklaces, list, true);
		}
		else if (num == 5)
		{
			list = this.GetEquipNumberOfStar(rings);
			this.SetItemToEquipList(this.mJewelryList.Find(EncodedStringCache.GetJewelryPanelPath()), rings, list, true);
		}
	}

	/// <summary>
	/// Fills the three progress sliders with owned over total. Every hero illustration counts
	/// toward heroes. An equipment illustration at NECK or RING counts toward jewelry only when it
	/// is a JewelryConfig that is not IsSpecial, and one at any other position counts toward
	/// equipment.
	/// </summary>
	private void DealWithNumsOfIllustration()
	{
		int heroCount = 0;
		int equipCount = 0;
		int jewelryCount = 0;
		heroCount = this.mSelfPlayer.GetHeroIllustrations().Count;
		foreach (int equipID in this.mSelfPlayer.GetEquipIllustrations())
		{
			EquipConfig equipmentConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(equipID);
			if (equipmentConfig.EquipPos == GameProtocol.enHeroEquipType.NECK || equipmentConfig.EquipPos == GameProtocol.enHeroEquipType.RING)
			{
				// The config is fetched again and cast with as; a NECK or RING config of another
				// type counts toward neither slider.
				JewelryConfig jewelryConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(equipID) as JewelryConfig;
				if (jewelryConfig != null && !jewelryConfig.IsSpecial)
				{
					jewelryCount++;
				}
			}
			else
			{
				equipCount++;
			}
		}
		// The float casts give a fraction, so 12 of 48 heroes sets the slider to 0.25 rather than
		// integer 0; the label shows the same two numbers.
		this.mHeroSlider.sliderValue = (float)heroCount * 1f / (float)this.mHeroConfigs.Count;
		this.mHeroSlider.transform.Find(EncodedStringCache.GetTextLabelPath()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(EncodedStringCache.GetCountFormat(), ColorTag.DefaultNoticeText, new object[]
		{
			heroCount,
			this.mHeroConfigs.Count
		}));
		this.mEquipSlider.sliderValue = (float)equipCount * 1f / (float)this.mEquipConfigs.Count;
		this.mEquipSlider.transform.Find(EncodedStringCache.GetTextLabelPath()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(EncodedStringCache.GetCountFormat(), ColorTag.DefaultNoticeText, new object[]
		{
			equipCount,
			this.mEquipConfigs.Count
		}));
		this.mJewelrySlider.sliderValue = (float)jewelryCount * 1f / (float)this.mJewelryListConfigs.Count;
		this.mJewelrySlider.transform.Find(EncodedStringCache.GetTextLabelPath()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(EncodedStringCache.GetCountFormat(), ColorTag.DefaultNoticeText, new object[]
		{
			jewelryCount,
			this.mJewelryListConfigs.Count
		}));
	}

	private const string ITEM_NAME = "tag";

	private const string TAG_NAME = "tag";

	private Transform mTags;

	private Transform mHerosBtn;

	private Transform mEquipsBtn;

	private Transform mJewelrysBtn;

	private Transform mCloseBtn;

	private Transform mEquipList;

	private Transform mHeroList;

	private Transform mJewelryList;

	/// <summary>
	/// Marker over the selected side tag; its label shows the selected sub-category and it moves to
	/// that tag's height.
	/// </summary>
	private Transform mSelected;

	private Transform mSmallTags;

	private Transform mTag1;

	private Transform mTag2;

	private Transform mTag3;

	private Transform mTag4;

	private Transform mTag5;

	/// <summary>
	/// Template for a quality section, cloned when a table needs more sections than it has
	/// children.
	/// </summary>
	private Transform mItem;

	/// <summary>
	/// Template for one icon slot inside a section, cloned when a section needs more slots.
	/// </summary>
	private Transform mIconsItem;

	/// <summary>
	/// The hero panel's local position and clip range from Awake, restored on every list rebuild.
	/// </summary>
	private Vector3 mPanelPosition = Vector3.zero;

	private Vector4 mRanger = Vector4.zero;

	/// <summary>
	/// Id lists loaded once in Awake; their counts are the slider totals, and the install methods
	/// filter them.
	/// </summary>
	private List<int> mHeroConfigs = new List<int>();

	private List<int> mEquipConfigs = new List<int>();

	private List<int> mJewelryListConfigs = new List<int>();

	/// <summary>
	/// Set on each enable; ownership checks and slider counts read its illustration lists.
	/// </summary>
	private PlayerData mSelfPlayer;

	/// <summary>
	/// Texture names loaded by icons, each at most once; the list grows for the life of the screen
	/// and is used in OnDestroy.
	/// </summary>
	private List<string> mResourceTextureNameList = new List<string>();

	private UISlider mHeroSlider;

	private UISlider mEquipSlider;

	private UISlider mJewelrySlider;

	/// <summary>
	/// Which list is visible; OnTagClick maps tabs 1, 2 and 3 to HERO, EQUIP and JEWELRY.
	/// </summary>
	private enum CURRENT_TYPE
	{
		HERO,
		EQUIP,
		JEWELRY
	}

	/// <summary>
	/// Sub-categories in blocks: the first five belong to heroes, the next four to equipment and
	/// the last two to jewelry, and within each block the order follows side tags 1 upward.
	/// </summary>
	private enum CURRENT_TAG_TYPE
	{
		TANK,
		HEAL,
		NEAR_FIGHT,
		FAR_FIGHT,
		SPT,
		WEAPONS,
		BREAST_PLATE,
		HELMET,
		CLOAK,
		PENDANT,
		RINGS
	}

	/// <summary>
	/// Selects the target of CloseCurrentScreen.
	/// </summary>
	private enum CURRENT_CLOSE_TYPE
	{
		UNKNOWN,
		DRUNKEYS
	}
}
