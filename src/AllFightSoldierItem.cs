/*
 * Shows one hero card in a fight-team list and passes clicks on to its owning SetFightListScreen.
 * Awake caches the card's child objects and hooks the card click. Init(Hero, SetFightListScreen)
 * must then be called. It stores the hero and the screen, asks the screen whether the hero is
 * selected, draws the card and sets the selection marker. A click forwards the hero to the screen,
 * and the parameterless OnFightClick re-reads the selection from the screen so the marker can be
 * redrawn.
 */
using System.Reflection;
using Display;
using Traps;
using Strings;
using GameConfig;
using UnityEngine;

[Obfuscation(Exclude=true)]
public class AllFightSoldierItem : MonoBehaviour
{
	protected Transform mTran;

	protected Hero mSoldier;

	private SetFightListScreen mSetFightTeamScreen;

	protected bool mIsSelect;

	private GameObject mSelectObj;

	private void Awake()
	{
		mTran = base.transform;
		mSelectObj = mTran.FindChild(EncodedStringCache.GetPathSelect()).gameObject;
		UIEventListener.Get(mTran.FindChild(EncodedStringCache.GetPathCard()).gameObject).onClick = OnFightClick;
	}

	public void Init(Hero soldier, SetFightListScreen sfts)
	{
		mSetFightTeamScreen = sfts;
		mSoldier = soldier;
		// The screen owns the selection state. This item keeps only a copy, which does not change
		// until OnFightClick() is called again.
		mIsSelect = mSetFightTeamScreen.IsSelect(mSoldier);
		Init();
		SetSelectView();
	}

	private void SetSelectView()
	{
		// A null hero never shows the marker, even if the screen reports it as selected.
		if (mIsSelect && mSoldier != null)
		{
			mSelectObj.SetActive(true);
		}
		else
		{
			mSelectObj.SetActive(false);
		}
	}

	/// <summary>
	/// Virtual, so a subclass can draw the card differently. With a null hero it shows the
	/// empty-slot child and sets the back sprite by name instead of by quality.
	/// </summary>
	protected virtual void Init()
	{
		Transform transform = mTran.FindChild(EncodedStringCache.GetPathCard());
		UISprite component = transform.FindChild(EncodedStringCache.GetPathCardBack()).GetComponent<UISprite>();
		Transform characterInfo = transform.FindChild(EncodedStringCache.GetPathCharacterInfo());
		Transform emptyInfo = transform.FindChild(EncodedStringCache.GetPathNullCharacterInfo());
		if (mSoldier != null)
		{
			characterInfo.gameObject.SetActive(true);
			emptyInfo.gameObject.SetActive(false);
			int iHero_quality = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(mSoldier.ConfigId()).iHero_quality;
			QMNGUITools.SetHeroBackByQuality(component, ConfigTypeConverter.ConvertHeroQuality(iHero_quality));
			string iconName = mSoldier.Config().IconName;
			characterInfo.FindChild(EncodedStringCache.GetPathCharacterIcon()).GetComponent<QMUITextureLoader>().StartLoad(ResourceType.TextureDetail, iconName, ResourceType.TextureDetail, EncodedStringCache.GetBackupCharacterIcon());
			characterInfo.FindChild(EncodedStringCache.GetPathCharacterLevel()).GetComponent<UISpriteNumberGroup>().Text = mSoldier.Level().ToString();
			Transform reinforcedInfo = characterInfo.FindChild(EncodedStringCache.GetPathReinforcedInfo());
			// Stage 0 hides the reinforced badge. Any other stage shows GetReinforcedPrefix
			// followed by the number; for example, stage 3 gives the prefix and then "3".
			if (mSoldier.DegreeStage() == 0)
			{
				reinforcedInfo.gameObject.SetActive(false);
			}
			else
			{
				reinforcedInfo.gameObject.SetActive(true);
				reinforcedInfo.FindChild(EncodedStringCache.GetPathLabel()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(EncodedStringCache.GetReinforcedPrefix() + mSoldier.DegreeStage(), ColorTag.Tone23));
			}
			characterInfo.FindChild(EncodedStringCache.GetPathStarInfo()).GetComponent<QMShowStarLevel>().ShowStarsByAmount(mSoldier.Star());
			characterInfo.FindChild(EncodedStringCache.GetPathCharacterCamp()).GetComponent<HeroDegreeSign>().Init(mSoldier.DegreeStage());
		}
		else
		{
			characterInfo.gameObject.SetActive(false);
			emptyInfo.gameObject.SetActive(true);
			component.spriteName = EncodedStringCache.GetHeroQualityPurple();
		}
	}

	protected virtual void OnFightClick(GameObject go)
	{
		// Empty slots ignore clicks, so the screen never receives a null hero from this item.
		if (mSoldier != null)
		{
			mSetFightTeamScreen.OnAllTeamItemClick(mSoldier);
		}
	}

	public void OnFightClick()
	{
		mIsSelect = mSetFightTeamScreen.IsSelect(mSoldier);
		SetSelectView();
	}
}
