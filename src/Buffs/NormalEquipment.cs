/*
 * Models one ordinary equipment piece. It resolves a NormalEquipConfig, then fills strengthen
 * level, gold and exp spent, a saturation value, the worn slot and a refine level, either from a
 * server ItemInfo or from defaults, and calls HasSlot to rebuild its attribute table and fight
 * power. HasSlot adds level growth and refine bonuses, keeps only positive stats and scores them
 * with fight power weights. Setters for level and refine level rerun HasSlot, then notify the hero
 * wearing the piece and any AttributeChanged listeners. The remaining methods work out how many
 * levels the player's gold covers, and whether every refine cost can be paid from bag items and
 * resources.
 */
using UnityEngine;
using System.Collections.Generic;
using GameConfig;
using IntroBehaviours;
using Traps;
using Battle2;

namespace Buffs
{
    /// <summary>
    /// 武将普通装备
    /// </summary>
    public class NormalEquipment : EquipmentBase
    {
        /// <summary>
        /// Keyed by attribute type, and each value is a TupleClass&lt;int&gt;. HasSlot clears and
        /// refills it, so it holds only the stats whose computed total is above zero.
        /// </summary>
        private Dictionary<SOLDIER_ATTRIBUTE_TYPE, object> m_attribute_list = new Dictionary<SOLDIER_ATTRIBUTE_TYPE, object>();
        /// <summary>
        /// Set from the base Config only when that is a NormalEquipConfig; HasSlot and most getters
        /// read it directly.
        /// </summary>
        private NormalEquipConfig m_config;
        /// <summary>
        /// Refine level, exposed through ObtainedTime. It is written by this class's
        /// SetItemCount(int), not by the base SetItemCount, which stores gold spent.
        /// </summary>
        private int mRefineLevel;

        /// <summary>
        /// Builds the piece from a server item; the base constructor has already loaded Config by
        /// the item's id. The unqualified SetFightIndex below stores saturation in this class,
        /// while base.SetFightIndex stores the worn slot index. Level is assigned directly, so no
        /// hero or listener is notified during construction.
        /// </summary>
        public NormalEquipment(int instance, GameProtocol.ItemInfo item) : base(instance, item)
		{
            SetKind(EquipType.EQUIP);
			if (Config is NormalEquipConfig)
			{
				m_config = Config as NormalEquipConfig;
			}
			else
			{
				UnityMiddleWare.LogError(LocalTextManager.Instance.GetLocalText(GameConst.MESSAGE_ID_EQUIPMENT_CONFIG_TYPE_NOT_MATCH) + ItemId());
			}
			//读当前等级
			Level = item.stDetail.stEquipDetail.stEquipStrengthen.iLevel;
			//消费金币
			base.SetItemCount(item.stDetail.stEquipDetail.stEquipStrengthen.iCostGoldAmt);
			//消费经验
			SetExp(item.stDetail.stEquipDetail.stEquipStrengthen.iExp);
			//当前饱和度
			SetFightIndex(item.stDetail.stEquipDetail.iSaturation);
            //当前佩戴
            base.SetFightIndex(item.stDetail.stEquipDetail.iEquipFormIdx);

			// The refine level is stored here without a recompute, so the single HasSlot call
			// below sees level, sub type and refine level together.
			mRefineLevel = item.stDetail.stEquipDetail.iRefineLevel;

			HasSlot();
		}

        /// <summary>
        /// Builds an unowned piece from a config id alone: level 1, refine level 0 and fight index
        /// -1, which means not worn.
        /// </summary>
        public NormalEquipment(int id) : base(id)
		{
            SetKind(EquipType.EQUIP);
			itemType = GameProtocol.enItemType.ItemType_EQUIP;
			if (Config is NormalEquipConfig)
			{
				m_config = Config as NormalEquipConfig;
			}
			else
			{
				UnityMiddleWare.LogError(LocalTextManager.Instance.GetLocalText(GameConst.MESSAGE_ID_EQUIPMENT_CONFIG_TYPE_NOT_MATCH) + id);
			}
		
			Level = 1;

			//当前佩戴
			base.SetFightIndex(-1);

			HasSlot();
		}

		/// <summary>
		/// Reloads an existing piece from a fresh server item. SetLevel runs HasSlot and the
		/// notifications with the old refine level, then SetItemCount stores the new refine level
		/// and runs them again, so one reload can notify the hero and listeners twice.
		/// </summary>
		public override void LoadItemInfo(GameProtocol.ItemInfo item)
		{
			base.LoadItemInfo(item);

			// The lookup key comes from the overridden ItemId(), which reads the AssignMark of the
			// config held before this reload.
			EquipConfig newConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(ItemId());

			if (newConfig is NormalEquipConfig)
			{
				m_config = newConfig as NormalEquipConfig;
			}
			else
			{
				UnityMiddleWare.LogError(LocalTextManager.Instance.GetLocalText(GameConst.MESSAGE_ID_EQUIPMENT_CONFIG_TYPE_NOT_MATCH) + ItemId());
			}

			SetLevel(item.stDetail.stEquipDetail.stEquipStrengthen.iLevel);
			//消费金币
			base.SetItemCount(item.stDetail.stEquipDetail.stEquipStrengthen.iCostGoldAmt);
			//消费经验
			SetExp(item.stDetail.stEquipDetail.stEquipStrengthen.iExp);
			//当前饱和度
			SetFightIndex(item.stDetail.stEquipDetail.iSaturation);
			//当前佩戴
			base.SetFightIndex(item.stDetail.stEquipDetail.iEquipFormIdx);
			// This is this class's SetItemCount, which stores the refine level; the base call
			// above stores gold spent.
			SetItemCount(item.stDetail.stEquipDetail.iRefineLevel);

			HasSlot();
		}


		/// <summary>
		/// 初始化显示属性列表
		/// </summary>
		protected override void HasSlot()
        {
            m_attribute_list.Clear();

            // Level is clamped to the strengthen cap first; the clamp writes Level directly,
            // without notifications.
            if (Level > QMConfigCenter.Instance.EquipStrengthenConfigManager.MAX_EQUIP_LEVEL)
                Level = QMConfigCenter.Instance.EquipStrengthenConfigManager.MAX_EQUIP_LEVEL;


            // Linear growth, where level 1 gives the Init value. Example: InitAttack 100,
            // GrowAttack 10 and Level 5 give 100 + 10 * 4 = 140.
            int attack = m_config.InitAttack + m_config.GrowAttack * (Level - 1);
            int hp = m_config.InitHp + m_config.GrowHp * (Level - 1);
            int phy_def = m_config.InitPhyDefense + m_config.GrowPhyDefense * (Level - 1);
            int mag_def = m_config.InitMagicDefense + m_config.GrowMagicDefense * (Level - 1);
			
			//军令卡动态属性初始化
			int Hit = 0;
			int Dodge = 0;
			int CritHit = 0;
			int CritDefence = 0;

			// 武将进阶属性
			QMEquipmentRefineConfig refineConfig = QMConfigCenter.Instance.EquipRefineConfigManager.GetEquipRefineConfig(GetQuality(), GetExp(), ObtainedTime);
			if (refineConfig != null)
			{
				attack += refineConfig.iAttack;
				hp += refineConfig.iHp;
				phy_def += refineConfig.iPhysiczalviNiase;
				mag_def += refineConfig.iMagicDefense;
				Hit += refineConfig.iHit;
				Dodge += refineConfig.iDodge;
				CritHit += refineConfig.iCrit;
				CritDefence += refineConfig.iCritDefense;
			}

			// Only stats above zero are stored, so GetAttribute returns null for a stat that sums
			// to zero or less. Each key is added once after the Clear above, so Add never meets a
			// duplicate.
			if (attack > 0)
                 m_attribute_list.Add(SOLDIER_ATTRIBUTE_TYPE.SOLDIER_ATTACK, new TupleClass<int>(attack));

            if (hp > 0)
                m_attribute_list.Add(SOLDIER_ATTRIBUTE_TYPE.SOLDIER_HP, new TupleClass<int>(hp));

            if (phy_def > 0)
                m_attribute_list.Add(SOLDIER_ATTRIBUTE_TYPE.SOLDIER_DAMAGE_REDUCE, new TupleClass<int>(phy_def));

            if (mag_def > 0)
                m_attribute_list.Add(SOLDIER_ATTRIBUTE_TYPE.SOLDIER_MAGIC_REDUCE, new TupleClass<int>(mag_def));


			if (Hit > 0)
				m_attribute_list.Add(SOLDIER_ATTRIBUTE_TYPE.SOLDIER_HIT, new TupleClass<int>(Hit));

			if (Dodge > 0)
				m_attribute_list.Add(SOLDIER_ATTRIBUTE_TYPE.SOLDIER_DODGE, new TupleClass<int>(Dodge));

			if (CritHit > 0)
				m_attribute_list.Add(SOLDIER_ATTRIBUTE_TYPE.SOLDIER_LUCK_HIT, new TupleClass<int>(CritHit));

			if (CritDefence > 0)
				m_attribute_list.Add(SOLDIER_ATTRIBUTE_TYPE.SOLDIER_LUCK_HIT_DEFENCE, new TupleClass<int>(CritDefence));

            // Fight power is the weighted sum of all eight stats times fFactor, truncated to int.
            // Example: attack 140 with weight 2 and hp 1000 with weight 0.1, the rest 0, and
            // fFactor 0.5 give (280 + 100) * 0.5 = 190. Without a config the stored fight power
            // keeps its earlier value.
            QMFightPowerConfig powerconfig = QMConfigCenter.Instance.FightPowerConfigManager.GetFightPowerConfig();

			// This local float shadows the fightPower field, which only SetFightPower writes.
			float fightPower = 0f;
			if (powerconfig != null)
			{

                fightPower += attack * powerconfig.fAttackFac;
                fightPower += phy_def * powerconfig.fPhyDeffenceFac;
                fightPower += mag_def * powerconfig.fMagicDeffenceFac;
                fightPower += hp * powerconfig.fHpFac;
                fightPower += Hit * powerconfig.fHitFac;
                fightPower += Dodge * powerconfig.fDodgeFac;
                fightPower += CritHit * powerconfig.fLuckHitFac;
                fightPower += CritDefence * powerconfig.fLuckDefenseFac;

                fightPower = fightPower * powerconfig.fFactor ;
				
				
                //速度暂时没有列入
				SetFightPower((int)fightPower);
			}

			//刷新上阵武将信息
			if (!base.IsEquipped && ((ItemBase)this).HasSlot())
			{
 				// Reached when the base reports the piece not worn (fight index -1) and ItemBase's
 				// HasSlot check passes; the main player's equip list is then rebuilt from the bag.
 				GameContext.Instance().mainPlayer.UpdateEquipListFromBag();
			}
		}

        /// <summary>
        /// 获取指定类型的属性值
        /// </summary>
        /// <param name="type">属性类型</param>
        /// <returns>属性值 嗯 返回值是类型不知道是什么好像是oject吧</returns>
        public object GetAttribute(SOLDIER_ATTRIBUTE_TYPE type)
        {
            // Returns the stored TupleClass<int> for the type, or null when HasSlot did not store
            // it.
            if (m_attribute_list.ContainsKey(type))
                return m_attribute_list[type];
            else
                return null;
        }

        /// <summary>
        /// 获取属性值列表 嗯 就是所属性enttrySet啦
        /// </summary>
        /// <returns></returns>
        public Dictionary<SOLDIER_ATTRIBUTE_TYPE, object> ItemCount()
        {
            // Returns the field itself, the same dictionary that HasSlot clears and refills.
            return m_attribute_list;
        }

        /// <summary>
        /// Headline stat: attack for weapon-slot pieces (the base ItemCount returns the config
        /// EquipPos), HP for any other slot, and 0 when that stat was not stored.
        /// </summary>
        public float ItemType()
        {
            Dictionary<SOLDIER_ATTRIBUTE_TYPE, object> list = ItemCount();
            if (base.ItemCount == GameProtocol.enHeroEquipType.HERO_EQUIP_WEAPON)
            {
                if (list.ContainsKey(SOLDIER_ATTRIBUTE_TYPE.SOLDIER_ATTACK))
                    return ((TupleClass<int>)list[SOLDIER_ATTRIBUTE_TYPE.SOLDIER_ATTACK]).Value1;
                else
                    return 0f;
            }
            else
            {
                if (list.ContainsKey(SOLDIER_ATTRIBUTE_TYPE.SOLDIER_HP))
                    return ((TupleClass<int>)list[SOLDIER_ATTRIBUTE_TYPE.SOLDIER_HP]).Value1;
                else
                    return 0f;
            }
        }

        /// <summary>
        /// Refine level, read by IsRefined, CanRefine and HasSlot.
        /// </summary>
        public int ObtainedTime
        {
            get { return mRefineLevel; }
        }

        /// <summary>
        /// Sets the refine level and, like SetLevel, recomputes stats, tells the hero in the worn
        /// slot (fight index not -1) and fires AttributeChanged.
        /// </summary>
        public void SetItemCount(int value)
        {
                mRefineLevel = value;
                HasSlot();

                if (base.FightIndex != -1)
                {
                    Hero hero = GameContext.Instance().mainPlayer.GetFightHero((FIGHT_EQUIP_INDEX)base.FightIndex);
                    if (hero != null)
                    {
                        hero.NotifyAttributeChanged();
                    }

                }

                if (AttributeChanged != null)
                {
                    AttributeChanged();
                }
        }
        /// <summary>
        /// Returns the NormalEquipConfig. The base FightIndex property is reached here through
        /// base. or a cast to EquipmentBase.
        /// </summary>
        public NormalEquipConfig FightIndex()
        {
            return m_config;
        }

        /// <summary>
        /// Saturation value, written by this class's SetFightIndex.
        /// </summary>
        private int saturation_value;

        /// <summary>
        /// 饱和度
        /// </summary>
        public int IsEquipped
        {
            // Returns saturation and hides the base bool IsEquipped, so worn state has to be read
            // through base.IsEquipped.
            get { return saturation_value; }
        }

        public void SetFightIndex(int value)
        {
            saturation_value = value;
        }

        /// <summary>
        /// Returned by this class's GetLevel(); the strengthen level comes from base.GetLevel().
        /// </summary>
        private string forge_master_id;

		/// <summary>
        /// 锻造大师Id
        /// </summary>
		public string GetLevel()
        { 
			return forge_master_id;
		}

        private void SetForgeMasterId(string value)
        {
            forge_master_id = value;
        }

        public override int SlotId()
        {
            return m_config.SuitId;
        }

        /// <summary>
        /// 带该模型ID的武将将会使用该配置
        /// </summary>
        public int GetKind()
        {
            return m_config.ShowId;
        }

        /// <summary>
        /// Returns the config SubType and hides the base GetExp, which returns exp spent. The
        /// refine and strengthen lookups in this class pass this value.
        /// </summary>
        public GameConfig.QMEquipmentSubType GetExp()
        {
            return m_config.SubType;
        }

        /// <summary>
        /// Item id is the config AssignMark; GetConsumeEquipCount compares spare pieces against it.
        /// </summary>
        public override int ItemId()
        {
            return m_config.AssignMark;
        }

        /// <summary>
        /// 获取当前于玩家饱和度相同的情况下,可以升级的最大等级
        /// </summary>
        /// <returns></returns>
        public int GetAffordableLevels()
        {
            // The cap is the smaller of the strengthen maximum and twice the player level.
            int max_equip_level = QMConfigCenter.Instance.EquipStrengthenConfigManager.MAX_EQUIP_LEVEL;

            if (max_equip_level >= GameContext.Instance().mainPlayer.GetLevel() * 2)
            {
                max_equip_level = GameContext.Instance().mainPlayer.GetLevel() * 2;
            }

            if (base.GetLevel() >= max_equip_level)
                return 0;

            //玩家总消费
            int player_total_cost = 0;

            // Adds up the cost of each step from the current level to the cap, and stops at the
            // first step that pushes the total over the player's gold. Example: level 3, cap 8 and
            // step costs 100, 200, 300 with 350 gold: the totals 100 and 300 fit but 600 does not,
            // giving 5 - 3 = 2 levels. A level with no config costs nothing.
            for (int i = base.GetLevel(); i < max_equip_level; i++)
            {
                EquipStrengthenConfig config = QMConfigCenter.Instance.EquipStrengthenConfigManager.GetStrengthenConfig(i);
                if(config != null)
                {
                    //取武器godbox的强化config 超出玩家饱和度则为闭区间最大值
                    player_total_cost += config.GetConsumeValue(GetQuality(), GetExp());
                    if (player_total_cost > GameContext.Instance().mainPlayer.GetGold())
                        return i - base.GetLevel();
                }
            }

            // Every step up to the cap is affordable.
            return max_equip_level - base.GetLevel();
        }


        /// <summary>
        /// 检测是否达到当前装备最低进阶品质
        /// </summary>
        /// <returns></returns>
        public bool CanRefine()
        {
            // Fails at the first unmet gate: the quality is not refinable, the refine level is at
            // its maximum, there is no next refine row, or the strengthen level is below that
            // row's iLevelLimit.
            bool isReach = QMConfigCenter.Instance.EquipResolveConfigManager.GetEquipIsCanRefine(GetQuality());
            if (!isReach)
                return false;

			int maxRefine = QMConfigCenter.Instance.EquipRefineConfigManager.GetMaxRefineLevel(GetQuality(), GetExp());
			if (ObtainedTime >= maxRefine)
			{
				return false;
			}

			QMEquipmentRefineConfig nextRefineConfig = QMConfigCenter.Instance.EquipRefineConfigManager.GetEquipRefineConfig(GetQuality(), GetExp(), ObtainedTime + 1);
			if(nextRefineConfig != null && base.GetLevel() >= nextRefineConfig.iLevelLimit) 
			{
				//查询材料
				int goldEquipNeed = nextRefineConfig.iConsumeGoldCount;
				// Requirement list of (resource type, id, count). The next row's prop goes in
				// first when its id is above zero.
				List<TupleClass<ECONOMY_RESOURCE_TYPE, int, int>> itemList = new List<TupleClass<ECONOMY_RESOURCE_TYPE, int, int>>();
				if(nextRefineConfig.iConsume_prop_id > 0)
				{
					itemList.Add(new TupleClass<ECONOMY_RESOURCE_TYPE, int, int>(ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_ITEM, nextRefineConfig.iConsume_prop_id, nextRefineConfig.iConsume_prop_count));
				}
				QMEquipRefineConsumeConfig consumeConfig = QMConfigCenter.Instance.EquipRefineConsumeConfigManager.GetEquipRefineConsumeConfig(ItemId(), ObtainedTime + 1);
				if(consumeConfig != null)
				{
					// Merges the consume rows into the list. Gold adds to goldEquipNeed; any other
					// type adds to an entry with the same type and id or starts a new one.
					// Example: a prop 7 x2 plus a consumed ITEM 7 x3 leave one entry 7 x5.
					for(int i = 0; i < consumeConfig.iConsumeCount; i++)
					{
						//raw_data
						GameConfig.ConsumeItem raw_data = consumeConfig.astConsumeItemList[i];
						ECONOMY_RESOURCE_TYPE type = ConfigTypeConverter.ConvertResourceType(raw_data.iType);
						if (type != ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_GOLD)
						{
							bool isExist = false;
							for(int j = 0; j < itemList.Count; j++)
							{
								if (itemList[j].Value1 == type && itemList[j].Value2 == raw_data.iId)
								{
									itemList[j].Value3+= raw_data.iCount;
									isExist = true;
									break;
								}
							}
							if (!isExist)
							{
								itemList.Add(new TupleClass<ECONOMY_RESOURCE_TYPE, int, int>(type, raw_data.iId, raw_data.iCount));
							}
						}
						else
						{
							goldEquipNeed += raw_data.iCount;
						}
					}
				}
				
				// One gold entry is always appended, holding the row gold plus any consumed gold;
				// when it is zero it passes.
				itemList.Add(new TupleClass<ECONOMY_RESOURCE_TYPE, int, int>(ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_GOLD, 0, goldEquipNeed));

				// Every entry must be covered, and the first shortfall returns false.
				for(int i = 0; i < itemList.Count; i++)
				{
					if (!CheckConvertCondition(itemList[i]))
					{
						return false;
					}
				}

				return true;
			}

			return false;
        }


        /// <summary>
        /// 检测转换的所需条件
        /// </summary>
        /// <param name="rewardInfo"></param>
        /// <returns></returns>
        bool CheckConvertCondition(TupleClass<ECONOMY_RESOURCE_TYPE, int, int> rewardInfo)
        {
            // Current holdings per resource type. Item counts come from the bag, GOLD_EQUIP counts
            // spare equipment, and the listed currencies come from player resource values.
            float currentCount = 0;

            switch (rewardInfo.Value1)
            {
                case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_ITEM:
                    currentCount = GameContext.Instance().mainPlayer.CountItemById(rewardInfo.Value2);
                    break;
				case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_GOLD_EQUIP:
					currentCount = GetConsumeEquipCount(rewardInfo.Value2);
					break;
				case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_PROSPERITY:
					currentCount = GameContext.Instance().mainPlayer.GetResourceValue(ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_PROSPERITY);
					break;
                case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_RESERVE_GOLD:
                    currentCount = GameContext.Instance().mainPlayer.GetResourceValue(ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_RESERVE_GOLD);
                    break;
                case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_GOLD:
                    currentCount = GameContext.Instance().mainPlayer.GetResourceValue(ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_GOLD);
                    break;
                case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_DIAMOND:
                    currentCount = GameContext.Instance().mainPlayer.GetResourceValue(ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_DIAMOND);
                    break;
                case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_HARBOR:
                    currentCount = GameContext.Instance().mainPlayer.GetResourceValue(ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_HARBOR);
                    break;
                case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_FREIGHT_MONEY:
                    currentCount = GameContext.Instance().mainPlayer.GetResourceValue(ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_FREIGHT_MONEY);
                    break;
                // Any other type leaves the count at 0, so such an entry passes only when its
                // required count is 0 or less.
                default:
                    break;
            }

            if (currentCount >= rewardInfo.Value3)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Counts spare copies of equipId: in the equipment bag for a normal config, in the jewelry
        /// bag for a jewelry config, otherwise 0. A copy counts when it is not worn, is at level 1
        /// or below and matches the id. Equipment must also be unrefined, and jewelry must have an
        /// ItemCount() of 0.
        /// </summary>
        private int GetConsumeEquipCount(int equipId)
        {
            EquipConfig checkConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(equipId);
            int checkCount = 0;
            if (checkConfig is NormalEquipConfig)
            {
				BagContainer bag = GameContext.Instance().mainPlayer.GetBagManager().GetBag(GameConfig.QMBagType.BAG_TYPE_EQUIP);
                for (int i = 0; i < bag.Items().Count; i++)
                {
                    NormalEquipment currEquip = bag.Items()[i].Item() as NormalEquipment;
                    // The casts to EquipmentBase reach the base FightIndex property and GetLevel,
                    // which same-named members hide in this class.
                    if (((EquipmentBase)currEquip).FightIndex == -1 && ((EquipmentBase)currEquip).GetLevel() <= 1 && !currEquip.IsRefined() && currEquip.ItemId() == equipId)
                    {
                        checkCount++;
                    }
                }
            }else if(checkConfig is JewelryConfig)
            {
				BagContainer bag = GameContext.Instance().mainPlayer.GetBagManager().GetBag(GameConfig.QMBagType.BAG_TYPE_JEWELRY);
                for (int i = 0; i < bag.Items().Count; i++)
                {
                    JewelryItem2 currEquip = bag.Items()[i].Item() as JewelryItem2;
                    if (((EquipmentBase)currEquip).FightIndex == -1 && ((EquipmentBase)currEquip).GetLevel() <= 1 && currEquip.ItemCount() == 0 && currEquip.ItemId() == equipId)
                    {
                        checkCount++;
                    }
                }
            }
            return checkCount;
        }

        /// <summary>
        /// 强化重置
        /// </summary>
        public void Reset()
        {
            // Restores strengthen state: level 1, refine 0, and gold and exp spent 0. The
            // SetFightIndex call clears saturation, not the worn slot. Unlike SetLevel, it does
            // not notify the hero or listeners.
            Level = 1;
            mRefineLevel = 0;
            base.SetItemCount(0);
            SetExp(0);
            SetFightIndex(0);

            HasSlot();
        }
        
		/// <summary>
		/// Last fight power computed by HasSlot.
		/// </summary>
		private int fightPower = 0;

		/// <summary>
		/// battle Power
		/// </summary>
		public int GetFightPower()
		{
			return fightPower;
		}

		private void SetFightPower(int value)
		{
			fightPower = value;
		}

		/// <summary>
		/// 装备是否有过进阶
		/// </summary>
		public bool IsRefined()
		{
			// True once the refine level is above 0; GetConsumeEquipCount skips refined pieces.
			return ObtainedTime > 0;
		}
    }
}
