/*
 * Draws one hero entry in a selection list. Its button sends a request that places the hero into
 * either a fight-formation slot or a helper slot. The Init overload used picks the mode: the
 * FIGHT_EQUIP_INDEX overload sets fight mode, and the int-index overload sets helper mode. Both
 * overloads feed the private Init, which reads player data from GameContext to label the button. A
 * click checks the choice against the current fight and helper lists and, on a conflict, pops a
 * notice and stops. Otherwise it sends the new full list and switches to the SETFIGHTLIST screen.
 */
using System.Collections.Generic;
using System.Reflection;
using Display;
using Battle2;
using Traps;
using Game.Requests;
using ProgressRequests;
using App.Smithy;
using Strings;
using GameConfig;
using UnityEngine;

[Obfuscation(Exclude=true)]
public class HeroFightSelectItem : MonoBehaviour
{
	private Transform mTran;

	private Hero mSoldier;

	private FIGHT_EQUIP_INDEX mFightIndex = FIGHT_EQUIP_INDEX.UNKNOWN;

	private int mFriendsIndex;

	private bool mIsViewBlood;

	/// <summary>
	/// Chooses which send path the button uses: true for fight slots, false for helper slots. It is
	/// set by whichever Init overload ran last.
	/// </summary>
	private bool mIsFight = true;

	private void Awake()
	{
		mTran = base.transform;
		Transform transform = mTran.FindChild(EncodedStringCache.GetPathFightingBtn());
		UIEventListener.Get(transform.gameObject).onClick = OnFightBtnClick;
	}

	public void Init(Hero soldier, FIGHT_EQUIP_INDEX fightIndex, bool isViewBlood)
	{
		mSoldier = soldier;
		mIsViewBlood = isViewBlood;
		mFightIndex = fightIndex;
		mIsFight = true;
		Init();
	}

	public void Init(Hero soldier, int friendsIndex)
	{
		mSoldier = soldier;
		mFriendsIndex = friendsIndex;
		mIsFight = false;
		Init();
	}

	private void Init()
	{
		UISprite component = mTran.FindChild(EncodedStringCache.GetPathHeroQualityBack()).GetComponent<UISprite>();
		int iHero_quality = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(mSoldier.ConfigId()).iHero_quality;
		QMNGUITools.SetHeroBackByQuality(component, ConfigTypeConverter.ConvertHeroQuality(iHero_quality));
		string iconName = mSoldier.Config().IconName;
		mTran.FindChild(EncodedStringCache.GetPathHeroIcon()).GetComponent<QMUITextureLoader>().StartLoad(ResourceType.TextureDetail, iconName, ResourceType.TextureDetail, EncodedStringCache.GetBackupCharacterIcon());
		mTran.FindChild(EncodedStringCache.GetPathHeroStar()).GetComponent<QMShowStarLevel>().ShowStarsByAmount(mSoldier.Star());
		mTran.FindChild(EncodedStringCache.GetPathRegimentObj()).GetComponent<UISpriteNumberGroup>().Text = mSoldier.Level().ToString();
		if (mSoldier.DegreeStage() == 0)
		{
			mTran.FindChild(EncodedStringCache.GetPathReinforce()).gameObject.SetActive(false);
		}
		else
		{
			mTran.FindChild(EncodedStringCache.GetPathReinforce()).gameObject.SetActive(true);
			mTran.FindChild(EncodedStringCache.GetPathReinforceLabel()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(EncodedStringCache.GetReinforcedPrefix() + mSoldier.DegreeStage(), ColorTag.Tone23));
		}
		mTran.FindChild(EncodedStringCache.GetPathCamp()).GetComponent<HeroDegreeSign>().Init(mSoldier.DegreeStage());
		ColorTag colorByHeroQuality = QMNGUITools.GetFontColorByHeroQuality(ConfigTypeConverter.ConvertHeroQuality(iHero_quality));
		LocalizedText2 content2 = new LocalizedText2(mSoldier.Config().SoldierNameID, colorByHeroQuality);
		mTran.FindChild(EncodedStringCache.GetHeroName()).GetComponent<QMUILabelExtend>().SetText(content2);
		mTran.FindChild(EncodedStringCache.GetHeroName()).GetComponent<QMUILabelExtend>().effectColor = QMNGUITools.GetHeroQualityEffectColor(ConfigTypeConverter.ConvertHeroQuality(iHero_quality));
		Transform transform = mTran.FindChild(EncodedStringCache.GetPathFightingBtn());
		List<int> list = GameContext.GetInstance().GetPlayerData().GetFriendIds();
		// In helper mode, when the chosen helper slot already holds this hero, the button shows
		// text 13731 on the red sprite; SendFriendChange then clears that slot on click. Otherwise
		// the button shows 13732 on the green sprite.
		if (!mIsFight && list[mFriendsIndex] != -1 && list[mFriendsIndex] == mSoldier.Uid())
		{
			transform.FindChild(EncodedStringCache.GetPathLabel()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13731, ColorTag.Tone1));
			transform.FindChild(EncodedStringCache.GetPathLabel()).GetComponent<QMUILabelExtend>().effectColor = new Color32(103, 18, 17, byte.MaxValue);
			transform.FindChild(EncodedStringCache.GetPathFightingSprite()).GetComponent<UISprite>().spriteName = EncodedStringCache.GetButtonRed();
		}
		else
		{
			transform.FindChild(EncodedStringCache.GetPathLabel()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13732, ColorTag.Tone1));
			transform.FindChild(EncodedStringCache.GetPathLabel()).GetComponent<QMUILabelExtend>().effectColor = new Color32(23, 72, 43, byte.MaxValue);
			transform.FindChild(EncodedStringCache.GetPathFightingSprite()).GetComponent<UISprite>().spriteName = EncodedStringCache.GetButtonGreen();
		}
		// With blood view on, the slider shows AttackBonusRate, and the mask covers heroes whose
		// rate is zero or less.
		if (mIsViewBlood)
		{
			mTran.FindChild(EncodedStringCache.GetPathBlood()).gameObject.SetActive(true);
			mTran.FindChild(EncodedStringCache.GetPathBlood()).GetComponent<UISlider>().sliderValue = mSoldier.AttackBonusRate();
			if (mSoldier.AttackBonusRate() <= 0f)
			{
				mTran.FindChild(EncodedStringCache.GetPathMask()).gameObject.SetActive(true);
			}
			else
			{
				mTran.FindChild(EncodedStringCache.GetPathMask()).gameObject.SetActive(false);
			}
		}
		else
		{
			mTran.FindChild(EncodedStringCache.GetPathBlood()).gameObject.SetActive(false);
			mTran.FindChild(EncodedStringCache.GetPathMask()).gameObject.SetActive(false);
		}
	}

	private void OnFightBtnClick(GameObject go)
	{
		if (mIsFight)
		{
			SendFightChange();
		}
		else
		{
			SendFriendChange();
		}
	}

	private void SendFightChange()
	{
		// An unset slot index sends nothing and stays on this screen.
		if (mFightIndex == FIGHT_EQUIP_INDEX.UNKNOWN)
		{
			return;
		}
		List<int> list = new List<int>();
		list.AddRange(GameContext.GetInstance().GetPlayerData().GetFightIds());
		int num = (int)mFightIndex;
		// Slot num itself is skipped, so putting a hero into the slot that already holds it, or
		// replacing that slot's hero, is allowed. A hero with the same config, or a formation
		// clash in either direction, in any other slot stops with notice 13272.
		for (int i = 0; i < list.Count; i++)
		{
			if (list[i] == -1)
			{
				continue;
			}
			Hero soldier = GameContext.GetInstance().GetPlayerData().GetHero(list[i]);
			if (soldier != null && i != num && soldier.ConfigId() == mSoldier.ConfigId())
			{
				NoticeManager.Instance.PopNotice(EncodedStringCache.GetExclude(), 13272, ColorTag.Tone6, NoticeStyle.DefaultParam);
				return;
			}
			if (soldier != null && i != num && (mSoldier.Config().CheckFightFormationClash(soldier.ConfigId()) || soldier.Config().CheckFightFormationClash(mSoldier.ConfigId())))
			{
				NoticeManager.Instance.PopNotice(EncodedStringCache.GetExclude(), 13272, ColorTag.Tone6, NoticeStyle.DefaultParam);
				return;
			}
		}
		// An index past the end of the list appends the hero instead of replacing an entry.
		if (num < list.Count)
		{
			list[num] = mSoldier.Uid();
		}
		else
		{
			list.Add(mSoldier.Uid());
		}
		// Pads the list to 10 entries with -1 for empty slots. For example, 5 ids with slot 2
		// replaced get five -1 entries appended.
		if (list.Count < 10)
		{
			for (int j = list.Count; j < 10; j++)
			{
				list.Add(-1);
			}
		}
		SetFightFormRequest.SendSetFightForm(GameContext.GetInstance().GetPlayerData().GetFightListByType(FIGHT_LIST_TYPE.NORMAL), list);
		RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SETFIGHTLIST, SCREEN_TYPE.OTHERTHIRDSCRENN);
	}

	private void SendFriendChange()
	{
		List<int> friendIds = GameContext.GetInstance().GetPlayerData().GetFriendIds();
		List<int> list = new List<int>();
		list.AddRange(friendIds);
		// Picking the hero already in this helper slot clears the slot instead of filling it.
		if (!mIsFight && friendIds[mFriendsIndex] != -1 && friendIds[mFriendsIndex] == mSoldier.Uid())
		{
			list[mFriendsIndex] = -1;
		}
		else
		{
			List<int> fightIds = GameContext.GetInstance().GetPlayerData().GetFightIds();
			int num = (int)mFightIndex;
			// This fight-list check rejects only a hero with the same config; it does not apply
			// the formation clash test used for fight slots.
			for (int i = 0; i < fightIds.Count; i++)
			{
				if (fightIds[i] == -1)
				{
					continue;
				}
				Hero soldier = GameContext.GetInstance().GetPlayerData().GetHero(fightIds[i]);
				if (soldier != null && i != num && soldier.ConfigId() == mSoldier.ConfigId())
				{
					NoticeManager.Instance.PopNotice(EncodedStringCache.GetExclude(), 13272, ColorTag.Tone6, NoticeStyle.DefaultParam);
					return;
				}
			}
			List<int> helperIds = GameContext.GetInstance().GetPlayerData().GetFriendIds();
			// Every helper slot is checked, including this one. Any current helper with the same
			// config, including this hero sitting in another slot, is refused with text 202185.
			for (int j = 0; j < helperIds.Count; j++)
			{
				int id = helperIds[j];
				if (id != -1)
				{
					Hero helper = GameContext.GetInstance().GetPlayerData().GetHero(id);
					if (helper != null && helper.ConfigId() == mSoldier.ConfigId())
					{
						NoticeManager.Instance.PopNotice(EncodedStringCache.GetExclude(), LocalizedText2.GetTextById(202185), ColorTag.Tone6, NoticeStyle.DefaultParam);
						return;
					}
				}
			}
			list[mFriendsIndex] = mSoldier.Uid();
		}
		// The whole helper list is sent, not just the changed entry.
		LittleBuddySetRequest.Send(list);
		RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SETFIGHTLIST, SCREEN_TYPE.OTHERTHIRDSCRENN);
	}
}
