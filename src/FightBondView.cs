/*
 * At battle start, finds the hero bonds active in the current formation and plays an animation
 * showing the heroes' icons and each bond's name, then hides itself. SetBondView drives the work:
 * GetSpecialHeroBondActive returns the bond name ids, and an empty list just deactivates the view.
 * Otherwise, icons for the heroes in slots 0 to 3 are made from a template and filled by
 * FillSoldierIcon. They are parked off screen, and the BondAnimation coroutine brings them in,
 * shows the bond names one after another, and fades them out. Awake must run first because it
 * caches the bond-word child.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Battle2;
using Display;
using Strings;
using Traps;

[System.Reflection.Obfuscation(Exclude = true)]
public class FightBondView : MonoBehaviour 
{
	/// <summary>
	/// A bond must relate at least this many entries to be shown.
	/// </summary>
	const int MIN_BOND_RELATE_COUNT = 2;

	private Transform mTran;
	private Transform mBondWord;

	void Awake () 
	{
		mTran = transform;

		mBondWord = mTran.FindChild (EncodedStringCache.GetBondWordPath ());

		// The bond-word child stays hidden until the animation shows a bond name.
		mBondWord.gameObject.SetActive (false);
	}

	public void SetBondView() 
	{
		List<int> bondList = GetSpecialHeroBondActive ();
		if (bondList.Count > 0) 
		{
			gameObject.SetActive (true);
			
			// 填充兵将数据
			int activeSoldierLength = 4;
			List<Hero> BondSoldierList = new List<Hero>();
			// Only slots 0 to 3 are read, and empty slots are skipped, so icon i always belongs to
			// hero i of the list.
			for (int i = 0; i < activeSoldierLength; i++) 
			{
				FormationSlot pos = (FormationSlot)i;
				Hero soldier = GameContext.GetInstance ().GetBattleData ().GetSoldierAtPos (GameContext.GetInstance ().GetActiveFormation (), pos);
				if (soldier != null) 
				{
					BondSoldierList.Add (soldier);
				}
			}

			// 初始化绊上所有英雄的图标
			List<GameObject> soldierIconList = GameUtility.GetOrCreateChildObjects(mTran.FindChild(EncodedStringCache.GetIconTemplatePath()), BondSoldierList.Count);
			for (int i = 0; i < soldierIconList.Count; i++) 
			{
				GameObject go = soldierIconList[i];
				// Icons are parked at x -1000 until the animation moves them into place.
				go.transform.localPosition = new Vector3(-1000, 0, 0);
				FillSoldierIcon(go, BondSoldierList[i]);
			}

			// The background is 50 units wide per hero, so 3 heroes give a width of 150.
			mTran.FindChild (EncodedStringCache.GetIconBackgroundPath()).localScale = new Vector3 (50 * BondSoldierList.Count, 42, 1);

			mTran.FindChild (EncodedStringCache.GetLightPath()).localPosition = new Vector3 (-1000, 0, 1);

			// 播放动画
			StartCoroutine(BondAnimation(mTran.FindChild(EncodedStringCache.GetLightPath()).gameObject, soldierIconList, bondList));

		} 
		else 
		{
			gameObject.SetActive (false);
		}
	}
		

	IEnumerator BondAnimation(GameObject light, List<GameObject> iconList, List<int> labelList)
	{
		light.transform.localPosition = new Vector3 (-1000, 0, 1);
		light.SetActive (true);

		// 播放英雄图标的动画
		for (int i = 0; i < iconList.Count; i++) 
		{
			// Icons are placed in reverse order starting at -415 and stepping 80 to the right;
			// with 3 icons, the last hero's icon sits at -415 and the first hero's at -255.
			GameObject go = iconList [iconList.Count - 1 - i];
			go.transform.localPosition = new Vector3 (-415 + 80 * i, 0, 0);
			go.transform.localScale = new Vector3 (1.2f, 1.2f, 1);
			// Alpha is set to 1 instantly so a fade from an earlier run does not leave the icon
			// invisible.
			TweenAlpha.Begin (go, 0f, 1);
			// The scale tween shrinks each icon from 2 to 1 with a bounce, and the 0.3-second wait
			// below staggers the icons.
			TweenScale tp = UnityMiddleWare.AddOnlyComponent<TweenScale>(go);
			tp.from = new Vector3 (2, 2, 1);
			tp.to = Vector3.one;
			tp.duration = 0.5f;
			tp.method = UITweener.Method.BounceIn;
			tp.Play (true);
			yield return new WaitForSeconds (0.3f);
		}

		yield return new WaitForSeconds (0.7f);

		// 播放绊系统的动画
		light.transform.localPosition = new Vector3 (0, 0, 1);
		yield return new WaitForSeconds (0.2f);
		// Each bond name shows for about a second: it rises 50 units, starts fading after 0.8
		// seconds, and is hidden 0.2 seconds later.
		for(int i=0;i<labelList.Count;i++)
		{
			mBondWord.gameObject.SetActive(true);
			TweenAlpha.Begin (mBondWord.gameObject, 0f, 1);

			QMUILabelExtend label = mBondWord.FindChild (EncodedStringCache.GetLabelPath()).GetComponent<QMUILabelExtend> ();

			// The label is built from five localized pieces, with the bond's name id in the
			// middle.
			label.SetText(
				new LocalizedText2(13420, ColorTag.Tone9) 
				+ new LocalizedText2(EncodedStringCache.GetBondPrefix(), ColorTag.Tone23)
				+ new LocalizedText2(labelList[i], ColorTag.Tone23)
				+ new LocalizedText2(EncodedStringCache.GetBondSuffix(), ColorTag.Tone23) 
				+ new LocalizedText2(202142, ColorTag.Tone9)
				);

			mBondWord.localPosition = new Vector3 (-305, 130, 0);
			TweenPosition.Begin (mBondWord.gameObject, 1, new Vector3 (-305, 180, 0));
			yield return new WaitForSeconds(0.8f);

			TweenAlpha.Begin (mBondWord.gameObject, 0.2f, 0);
			yield return new WaitForSeconds(0.2f);

			mBondWord.gameObject.SetActive(false);
		}

		light.transform.localPosition = new Vector3 (0, 0, 1);
		light.SetActive (false);
		yield return new WaitForSeconds (0.2f);

		// 隐藏英雄图标的动画
		for (int i = 0; i < iconList.Count; i++) 
		{
			GameObject go = iconList [iconList.Count - 1 - i];

			TweenAlpha.Begin (go, 0.2f, 0);
			yield return new WaitForSeconds (0.2f);
		}

		// The whole view is hidden once the last icon has faded.
		gameObject.SetActive (false);
	}


	private void FillSoldierIcon(GameObject go, Hero soldier)
	{
		UISprite back =  go.transform.FindChild (EncodedStringCache.GetBackSpriteName()).GetComponent<UISprite> ();
		// 展示图标背景
		GameConfig.QMHeroUnlockConfig heroConfig =  QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(soldier.ConfigId());
		// The icon background comes from the hero's quality in its unlock config.
		HERO_QUALITY_TYPE heroQualityType = ConfigTypeConverter.ConvertHeroQuality(heroConfig.iHero_quality);
		QMNGUITools.SetHeroBackByQuality (back, heroQualityType);

		// 展示图标
		QMUITextureLoader iconLoader = go.transform.FindChild (EncodedStringCache.GetIconLoaderName()).GetComponent<QMUITextureLoader> ();
		string iconName = soldier.Config().IconName;
		// The icon texture is requested by the name stored in the hero's config.
		iconLoader.StartLoad (ResourceType.TextureDetail, iconName, ResourceType.TextureDetail, EncodedStringCache.GetIconLoadTag());
	}


	private List<int> GetSpecialHeroBondActive() 
	{
		// 获取阵容汇总被激活的绊的nameId
		List<int> heroBondNameIdList = new List<int> ();

		// 获取全部战斗兵将信息
		List<Hero> battarySoldierList = GameContext.GetInstance().GetBattleData().GetAllSoldiers(GameContext.GetInstance().GetActiveFormation());
		// The list of all soldier ids in the battle data is passed unchanged to every bond check.
		List<int> noCheckSoldierIdList = GameContext.GetInstance().GetBattleData().GetAllSoldierIds();

		List<int> heroBondList = new List<int> ();
		QMBondConfigManager bondManager = QMConfigCenter.Instance.BondConfigManager;

		// 根据阵容获取对应绊信息
		for (int i = 0; i < battarySoldierList.Count; i++) 
		{
			Hero soldier = battarySoldierList[i];
			List<BondConfig> heroBondConfigList = bondManager.GetBondConfigListByHeroId(soldier.ConfigId());

			for (int j = 0; j < heroBondConfigList.Count; j++) 
			{
				BondConfig bondConfig = heroBondConfigList [j];

				// 符合2个英雄以上的羁绊并且满足阵容条件
				if (bondConfig.Type == BondConfig.BondType.HERO_BOND && bondConfig.RelateList.Count >= MIN_BOND_RELATE_COUNT) 
				{
					bool bondActivce = BondCalculator.IsHeroBondActive (bondConfig, soldier, noCheckSoldierIdList, heroBondList);
					// A name id is added only once, so two heroes sharing one bond show it a
					// single time.
					if (bondActivce && !heroBondNameIdList.Contains (bondConfig.BondNameId)) 
					{
						heroBondNameIdList.Add (bondConfig.BondNameId);
					}
				}
			}
			
		}

		return heroBondNameIdList;
	}

}
