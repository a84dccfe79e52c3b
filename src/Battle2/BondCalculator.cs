/*
 * Works out whether a hero's bonds are active and builds colored, localized text describing them.
 * A hero bond needs the hero itself to be fighting and every related hero config id to be among
 * the fight and friend heroes. An equipment bond needs every related item id to be among the items
 * saved in the hero's lineup equipment. The Build methods apply the same checks per listed member
 * to pick colors, then append bonus lines formatted by GetAttributeAddValueStr.
 */
using System;
using System.Collections.Generic;
using GameConfig;
using Display;
using IntroBehaviours;
using Traps;

namespace Battle2
{
	public class BondCalculator
	{
		/// <summary>
		/// Adds one per bond that passes the equipment check: soldier bonds add nothing, and both
		/// equipment and between-soldier bonds go through GetEquipBondActiveCount, so the fight and
		/// friend lists are not consulted here.
		/// </summary>
		public static int CountActiveBonds(Hero hero, List<int> fightHeroes, List<int> friendHeroes)
		{
			int count = 0;
			List<BondConfig> bonds = QMConfigCenter.Instance.BondConfigManager.GetBondConfigListByHeroId(hero.ConfigId());
			for (int i = 0; i < bonds.Count; i++)
			{
				BondConfig bond = bonds[i];
				switch (bond.Type)
				{
				case BondConfig.BondType.BT_Soldier:
					break;
				case BondConfig.BondType.BT_Equip:
					count += GetEquipBondActiveCount(bond, hero);
					break;
				case BondConfig.BondType.BT_Between_Soldier:
					count += GetEquipBondActiveCount(bond, hero);
					break;
				}
			}
			return count;
		}

		public static LocalizedText2 BuildHeroBondText(BondConfig bond, Hero hero, List<int> fightHeroes, List<int> friendHeroes)
		{
			// Collects config ids, not uids, of the fight and friend heroes that the player data
			// resolves; uids that resolve to null are skipped.
			List<int> teamConfigIds = new List<int>();
			for (int i = 0; i < fightHeroes.Count; i++)
			{
				int uid = fightHeroes[i];
				Hero member = GameContext.DataPools().MgrPlayer().GetHero(uid);
				if (member != null)
				{
					teamConfigIds.Add(member.ConfigId());
				}
			}
			for (int i = 0; i < friendHeroes.Count; i++)
			{
				int uid = friendHeroes[i];
				Hero friend = GameContext.DataPools().MgrPlayer().GetHero(uid);
				if (friend != null)
				{
					teamConfigIds.Add(friend.ConfigId());
				}
			}
			LocalizedText2 heroNames = new LocalizedText2();
			bool allActive = true;
			for (int i = 0; i < bond.RelateList.Count; i++)
			{
				int heroId = bond.RelateList[i];
				HeroConfig heroConfig = QMConfigCenter.Instance.HeroConfigManager.GetHeroConfig(heroId);
				ColorTag color = ColorTag.Tone1;
				// A related hero counts only if this hero has a uid other than -1, is in the fight
				// list and the related config id is on the team; if this hero is not fighting,
				// every name gets the inactive tone.
				if (hero.Uid() != -1 && fightHeroes.Contains(hero.Uid()) && teamConfigIds.Contains(heroId))
				{
					color = ColorTag.Tone23;
				}
				else
				{
					allActive = false;
					color = ColorTag.Tone17;
				}
				heroNames += new LocalizedText2(heroConfig.SoldierNameID, color);
				// Puts the 15157 text before the last name and 、 between the others; e.g. names A,
				// B, C give A、B, then the 15157 text, then C, and a single name gets no joiner.
				if (i == bond.RelateList.Count - 2)
				{
					heroNames += new LocalizedText2(15157, ColorTag.Tone1);
				}
				else if (i != bond.RelateList.Count - 1)
				{
					heroNames += new LocalizedText2("、", ColorTag.Tone1);
				}
			}
			// The bond name takes the active tone only when every listed hero matched; both
			// branches overwrite the Tone16 default.
			ColorTag nameColor = ColorTag.Tone16;
			if (allActive)
			{
				nameColor = ColorTag.Tone23;
			}
			else
			{
				nameColor = ColorTag.Tone17;
			}
			LocalizedText2 text = new LocalizedText2(bond.BondNameId, nameColor) + new LocalizedText2("：") + new LocalizedText2(13421) + heroNames + new LocalizedText2(13422) + new LocalizedText2("\n");
			int index = 0;
			// Each bonus is followed by a newline except the last, which gets a space; the
			// dictionary's enumeration order sets the line order.
			foreach (KeyValuePair<AttributeType, float> attribute in bond.AttributeAddList)
			{
				text += GetAttributeAddValueStr(attribute.Key, attribute.Value, hero);
				if (index == bond.AttributeAddList.Count - 1)
				{
					text += new LocalizedText2(" ");
				}
				else
				{
					text += new LocalizedText2("\n");
				}
				index++;
			}
			return text;
		}

		/// <summary>
		/// Uses the same team lookup and per-entry rule as BuildHeroBondText but returns only the
		/// result; an empty RelateList gives true.
		/// </summary>
		public static bool IsHeroBondActive(BondConfig bond, Hero hero, List<int> fightHeroes, List<int> friendHeroes)
		{
			List<int> teamConfigIds = new List<int>();
			for (int i = 0; i < fightHeroes.Count; i++)
			{
				int uid = fightHeroes[i];
				Hero member = GameContext.DataPools().MgrPlayer().GetHero(uid);
				if (member != null)
				{
					teamConfigIds.Add(member.ConfigId());
				}
			}
			for (int i = 0; i < friendHeroes.Count; i++)
			{
				int uid = friendHeroes[i];
				Hero friend = GameContext.DataPools().MgrPlayer().GetHero(uid);
				if (friend != null)
				{
					teamConfigIds.Add(friend.ConfigId());
				}
			}
			// Stays true only if no related id fails; the loop keeps going after a failure, but
			// nothing sets the flag back to true.
			bool active = true;
			for (int i = 0; i < bond.RelateList.Count; i++)
			{
				int heroId = bond.RelateList[i];
				if (hero.Uid() != -1 && fightHeroes.Contains(hero.Uid()) && teamConfigIds.Contains(heroId))
				{
					continue;
				}
				active = false;
			}
			return active;
		}

		public static LocalizedText2 BuildBondStatus(BondConfig bond, Hero hero, List<int> fightHeroes, List<int> friendHeroes)
		{
			bool active = IsHeroBondActive(bond, hero, fightHeroes, friendHeroes);
			ColorTag color = ColorTag.Tone16;
			if (active)
			{
				color = ColorTag.Tone23;
			}
			else
			{
				color = ColorTag.Tone17;
			}
			return new LocalizedText2(bond.BondNameId, color);
		}

		public static LocalizedText2 BuildEquipBondStatus(BondConfig bond, Hero hero)
		{
			bool active = IsEquipBondActive(bond, hero);
			ColorTag color = ColorTag.Tone20;
			if (active)
			{
				color = ColorTag.Tone23;
			}
			else
			{
				color = ColorTag.Tone17;
			}
			return new LocalizedText2(bond.BondNameId, color);
		}

		/// <summary>
		/// Reads equipment from the current player data's lineup; if the hero is in no lineup or
		/// the lineup has no equipment, nothing is collected and any bond with related ids is
		/// inactive.
		/// </summary>
		public static bool IsEquipBondActive(BondConfig bond, Hero hero)
		{
			List<int> equippedIds = new List<int>();
			// Passed by ref so that IsInLineUp can supply the lineup slot used below.
			FIGHT_EQUIP_INDEX fightIndex = FIGHT_EQUIP_INDEX.FIRST;
			if (GameContext.DataPools().MgrPlayer().IsInLineUp(hero, ref fightIndex))
			{
				FightEquipment fightEquipment = GameContext.DataPools().MgrPlayer().GetFightEquipment(fightIndex);
				if (fightEquipment != null)
				{
					// Walks every value of the equipment type enum so each slot is checked once;
					// empty slots are skipped.
					Array equipTypes = Enum.GetValues(typeof(GameProtocol.enHeroEquipType));
					for (int i = 0; i < equipTypes.Length; i++)
					{
						GameProtocol.enHeroEquipType equipType = (GameProtocol.enHeroEquipType)equipTypes.GetValue(i);
						EquipmentBase equip = fightEquipment.GetSavedEquip(equipType);
						if (equip != null)
						{
							equippedIds.Add(equip.ItemId());
						}
					}
				}
			}
			bool active = true;
			for (int i = 0; i < bond.RelateList.Count; i++)
			{
				int equipId = bond.RelateList[i];
				if (equippedIds.Contains(equipId))
				{
					continue;
				}
				active = false;
			}
			return active;
		}

		/// <summary>
		/// Returns 1 when the equipment bond is active and 0 otherwise.
		/// </summary>
		private static int GetEquipBondActiveCount(BondConfig bc, Hero mSoldier)
		{
			int count = 0;
			bool active = IsEquipBondActive(bc, mSoldier);
			if (active)
			{
				count++;
			}
			return count;
		}

		public static LocalizedText2 BuildEquipBondText(BondConfig bond, Hero hero)
		{
			// Starts from a newly constructed PlayerData and switches to the hero's owner when
			// there is one, unlike IsEquipBondActive, which always reads the current player's
			// data.
			global::Traps.PlayerData owner = new global::Traps.PlayerData();
			List<int> equippedIds = new List<int>();
			FIGHT_EQUIP_INDEX fightIndex = FIGHT_EQUIP_INDEX.FIRST;
			if (hero.Owner() != null)
			{
				owner = hero.Owner();
			}
			if (owner.IsInLineUp(hero, ref fightIndex))
			{
				FightEquipment fightEquipment = owner.GetFightEquipment(fightIndex);
				if (fightEquipment != null)
				{
					Array equipTypes = Enum.GetValues(typeof(GameProtocol.enHeroEquipType));
					for (int i = 0; i < equipTypes.Length; i++)
					{
						GameProtocol.enHeroEquipType equipType = (GameProtocol.enHeroEquipType)equipTypes.GetValue(i);
						EquipmentBase equip = fightEquipment.GetSavedEquip(equipType);
						if (equip != null)
						{
							equippedIds.Add(equip.ItemId());
						}
					}
				}
			}
			LocalizedText2 equipNames = new LocalizedText2();
			// The item list opens with the 15087 text and a full-width colon before the item
			// names.
			equipNames += new LocalizedText2(15087, ColorTag.Tone1);
			equipNames += new LocalizedText2("：");
			bool allActive = true;
			for (int i = 0; i < bond.RelateList.Count; i++)
			{
				int equipId = bond.RelateList[i];
				EquipConfig equipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(equipId);
				ColorTag color = ColorTag.Tone1;
				if (equippedIds.Contains(equipId))
				{
					color = ColorTag.Tone23;
				}
				else
				{
					allActive = false;
					color = ColorTag.Tone17;
				}
				equipNames += new LocalizedText2(equipConfig.Name, color);
				if (i == bond.RelateList.Count - 2)
				{
					equipNames += new LocalizedText2(15157, ColorTag.Tone1);
				}
				else if (i != bond.RelateList.Count - 1)
				{
					equipNames += new LocalizedText2("、", ColorTag.Tone1);
				}
			}
			ColorTag nameColor = ColorTag.Tone20;
			if (allActive)
			{
				nameColor = ColorTag.Tone23;
			}
			else
			{
				nameColor = ColorTag.Tone17;
			}
			// Unlike the hero version, a separator follows the name list and the bonuses stay on
			// one line, joined by 、 with a full-width comma after the last.
			LocalizedText2 text = new LocalizedText2(bond.BondNameId, nameColor) + new LocalizedText2("：") + equipNames + new LocalizedText2("、");
			int index = 0;
			foreach (KeyValuePair<AttributeType, float> attribute in bond.AttributeAddList)
			{
				text += GetAttributeAddValueStr(attribute.Key, attribute.Value, hero);
				if (index == bond.AttributeAddList.Count - 1)
				{
					text += new LocalizedText2("，");
				}
				else
				{
					text += new LocalizedText2("、");
				}
				index++;
			}
			return text;
		}

		/// <summary>
		/// Chooses a label for the attribute, then appends the value as a percentage; e.g. ATK 0.25
		/// on a magic hero gives the 11003 text followed by +25%. Types outside these four cases
		/// get the percentage with no label.
		/// </summary>
		private static LocalizedText2 GetAttributeAddValueStr(AttributeType type, float value, Hero mSoldier)
		{
			LocalizedText2 text = new LocalizedText2();
			switch (type)
			{
			case AttributeType.ATK:
				// The attack label depends on the hero's output type: magic and distance have
				// their own texts, and any other type uses 11002.
				if (mSoldier.SoldierAttribute().OutputType() == SOLDIER_OUTPUT_TYPE.MAGIC)
				{
					text += new LocalizedText2(11003, ColorTag.Tone1);
				}
				else if (mSoldier.SoldierAttribute().OutputType() == SOLDIER_OUTPUT_TYPE.DISTANCE)
				{
					text += new LocalizedText2(11016, ColorTag.Tone1);
				}
				else
				{
					text += new LocalizedText2(11002, ColorTag.Tone1);
				}
				break;
			case AttributeType.DEF:
				text += new LocalizedText2(11001, ColorTag.Tone1);
				// Defense is the only case that appends two texts in a row.
				text += new LocalizedText2(202005, ColorTag.Tone1);
				break;
			case AttributeType.COART:
				text += new LocalizedText2(11005, ColorTag.Tone1);
				break;
			case AttributeType.HIT:
				text += new LocalizedText2(11004, ColorTag.Tone1);
				break;
			}
			text += new LocalizedText2("+" + (value * 100f).ToString() + "%", ColorTag.Tone1);
			return text;
		}
	}
}
