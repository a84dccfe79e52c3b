/*
 * Decides whether the player holds enough of every resource that a cost list asks for. Each item's
 * type is mapped to an economy resource type and compared with a count from the player data. Gold
 * and soul stones are read directly, heroes are counted by config id, equipment comes from a bag
 * scan for unused items, and food counts spare copies of the given hero. The first shortfall
 * returns false.
 */
using System.Collections.Generic;
using GameConfig;
using Traps;
using Buffs;

namespace Battle2
{
	public class ConsumeChecker
	{
		/// <summary>
		/// An empty list returns true; items whose types fall outside the seven cases are not
		/// checked and never block.
		/// </summary>
		public static bool CanAffordConsume(Hero hero, List<ConsumeItem> consumeItems)
		{
			for (int i = 0; i < consumeItems.Count; i++)
			{
				ConsumeItem item = consumeItems[i];
				switch (ConfigTypeConverter.ConvertResourceType(item.iType))
				{
				case ECONOMY_RESOURCE_TYPE.GOLD:
					if (GameContext.DataPools().MgrPlayer().GetGold() < item.iCount)
					{
						return false;
					}
					break;
				case ECONOMY_RESOURCE_TYPE.ASSIST_SOUL:
					if (GameContext.DataPools().MgrPlayer().GetResourceCount(ECONOMY_RESOURCE_TYPE.ASSIST_SOUL) < item.iCount)
					{
						return false;
					}
					break;
				case ECONOMY_RESOURCE_TYPE.SUPREME_SOUL_STONE:
					if (GameContext.DataPools().MgrPlayer().GetResourceCount(ECONOMY_RESOURCE_TYPE.SUPREME_SOUL_STONE) < item.iCount)
					{
						return false;
					}
					break;
				case ECONOMY_RESOURCE_TYPE.HIGH_SOUL_STONE:
					if (GameContext.DataPools().MgrPlayer().GetResourceCount(ECONOMY_RESOURCE_TYPE.HIGH_SOUL_STONE) < item.iCount)
					{
						return false;
					}
					break;
				case ECONOMY_RESOURCE_TYPE.SOLDIER:
				{
					int heroCount = GameContext.DataPools().MgrPlayer().CountHeroByConfigId(item.iId);
					if (heroCount < item.iCount)
					{
						return false;
					}
					break;
				}
				case ECONOMY_RESOURCE_TYPE.EQUIP:
				{
					int equipCount = GetConsumeEquipCount(item.iId);
					if (equipCount < item.iCount)
					{
						return false;
					}
					break;
				}
				case ECONOMY_RESOURCE_TYPE.FOOD:
				{
					// Food counts spare copies of this hero's own config, not of item.iId.
					int foodCount = GetConsumeHeroCount(hero);
					if (foodCount < item.iCount)
					{
						return false;
					}
					break;
				}
				}
			}
			return true;
		}

		/// <summary>
		/// Only unequipped items (FightIndex -1) at level 0 with the matching id count; normal
		/// equipment must also be unrefined, and jewelry must have an ItemCount of 0. Any other
		/// config type gives 0.
		/// </summary>
		private static int GetConsumeEquipCount(int equipId)
		{
			EquipConfig equipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(equipId);
			int count = 0;
			if (equipConfig is NormalEquipConfig)
			{
				BagContainer bag = GameContext.DataPools().MgrPlayer().GetBagManager().GetBag(QMBagType.NORMAL_EQUIP);
				for (int i = 0; i < bag.Items().Count; i++)
				{
					NormalEquipment equip = bag.Items()[i].Item() as NormalEquipment;
					if (((IntroBehaviours.EquipmentBase)equip).FightIndex == -1 && ((IntroBehaviours.EquipmentBase)equip).GetLevel() == 0 && !equip.IsRefined() && equip.ItemId() == equipId)
					{
						count++;
					}
				}
			}
			else if (equipConfig is JewelryConfig)
			{
				BagContainer bag = GameContext.DataPools().MgrPlayer().GetBagManager().GetBag(QMBagType.JEWELRY);
				for (int i = 0; i < bag.Items().Count; i++)
				{
					JewelryItem2 jewelry = bag.Items()[i].Item() as JewelryItem2;
					if (((IntroBehaviours.EquipmentBase)jewelry).FightIndex == -1 && ((IntroBehaviours.EquipmentBase)jewelry).GetLevel() == 0 && jewelry.ItemCount() == 0 && jewelry.ItemId() == equipId)
					{
						count++;
					}
				}
			}
			return count;
		}

		private static int GetConsumeHeroCount(Hero soldier)
		{
			// A copy qualifies when it is not the hero itself, has degree stage 0 and train level
			// 1, and has a star at most its config's base star; copies in the fight lineup are
			// then removed.
			List<Hero> sameHeroes = GameContext.DataPools().MgrPlayer().GetHeroesByConfigId(soldier.ConfigId());
			List<int> candidateUids = new List<int>();
			for (int i = 0; i < sameHeroes.Count; i++)
			{
				Hero candidate = sameHeroes[i];
				if (candidate != null && candidate.Uid() != soldier.Uid() && candidate.DegreeStage() == 0 && candidate.TrainLevel() == 1 && candidate.Star() <= candidate.Config().BaseStar)
				{
					candidateUids.Add(candidate.Uid());
				}
			}
			for (int i = 0; i < GameContext.DataPools().MgrPlayer().FightHeroUids().Count; i++)
			{
				int uid = GameContext.DataPools().MgrPlayer().FightHeroUids()[i];
				if (candidateUids.Contains(uid))
				{
					candidateUids.Remove(uid);
				}
			}
			for (int i = 0; i < GameContext.DataPools().MgrPlayer().FightHeroUids().Count; i++)
			{
				int uid = GameContext.DataPools().MgrPlayer().FightHeroUids()[i];
				if (candidateUids.Contains(uid))
				{
					candidateUids.Remove(uid);
				}
			}
			// E.g. four other copies, one upgraded and one fighting, leave 2.
			return candidateUids.Count;
		}
	}
}
