/*
 * Models one jewelry item: it loads level, refine stage and other equip details from a server
 * ItemInfo, or starts blank from an item id, then rebuilds its attribute tables from the jewelry
 * config. Loading, reset and each refine-stage change run the recompute in HasSlot. HasSlot clears
 * and refills two current tables (percent and integer) and two base tables in place, so references
 * handed out by the getters see the new values. A refine-stage change also notifies the hero in
 * the jewel's fight slot and any AttributeChanged listeners. Two helpers work from the player's
 * bag and resources: one predicts the levels gained by feeding special jewels, the other checks
 * whether refine costs can be paid.
 */
using System.Collections.Generic;
using GameConfig;
using IntroBehaviours;

namespace Buffs
{
    /**
     * 玩家饰品类信息
     */
    public class JewelryItem2 : EquipmentBase
    {
        /** 装备配置数据 */                                                                                                                                                          
        private JewelryConfig m_config;

        /// <summary>
        /// 饰品提炼等级，范围0-3，为了和服务器对应，可能的值为0-3
        /// </summary>
        private int mRefineStage;

        /** 装备占位类型属性表 key是SOLDIER_ATTRIBUTE_TYPE，value是百分值   */
        private Dictionary<SOLDIER_ATTRIBUTE_TYPE, float> m_percent_attribute_list         = new Dictionary<SOLDIER_ATTRIBUTE_TYPE, float>();
        /** 装备占位类型属性表 key是SOLDIER_ATTRIBUTE_TYPE，value是实际值   */
        private Dictionary<SOLDIER_ATTRIBUTE_TYPE, int> m_int_attribute_list                = new Dictionary<SOLDIER_ATTRIBUTE_TYPE, int>();

        /// <summary>
        /// Base percent table: config initial values plus level growth only; strengthen-unlock and
        /// refine bonuses go only into m_percent_attribute_list.
        /// </summary>
        private Dictionary<SOLDIER_ATTRIBUTE_TYPE, float> m_base_percent_attribute_list     = new Dictionary<SOLDIER_ATTRIBUTE_TYPE, float>();
        /// <summary>
        /// Base integer table, filled the same way as the base percent table: initial values plus
        /// level growth, without unlock or refine bonuses.
        /// </summary>
        private Dictionary<SOLDIER_ATTRIBUTE_TYPE, int> m_base_int_attribute_list            = new Dictionary<SOLDIER_ATTRIBUTE_TYPE, int>();

        /**
         * 构造方法
         * @assignMark 在装备背包里的唯一标识*/
        public JewelryItem2(int assignMark, GameProtocol.ItemInfo info)
            : base(assignMark, info) {

            this.SetKind(EquipType.JEWELRY);
            // Config comes from the base class; only a JewelryConfig is kept, otherwise an error
            // is logged and m_config is left null.
            if (Config is JewelryConfig) {
                m_config = (JewelryConfig)Config;
            } else {
                UnityMiddleWare.LogError(Strings.EncodedStringCache.BBk() + ((Traps.ItemBase)this).ItemId());
            }

            // Level is assigned before SetItemCount because that call recomputes the attributes
            // from Level straight away.
            Level = info.stDetail.stEquipDetail.stEquipStrengthen.iLevel;
            // This class's SetItemCount stores the refine stage, recomputes the tables and sends
            // change notices.
            this.SetItemCount(info.stDetail.stEquipDetail.iRefineStage);
            this.SetExp(info.stDetail.stEquipDetail.stEquipStrengthen.iExp);
            // The base class's SetItemCount, not the override above, receives the strengthen
            // iCostGoldAmt.
            base.SetItemCount(info.stDetail.stEquipDetail.stEquipStrengthen.iCostGoldAmt);
            this.SetFightIndex(info.stDetail.stEquipDetail.iEquipFormIdx);
            // A final recompute after exp, gold amount and fight index are set, so the tables
            // reflect the whole loaded state.
            this.HasSlot();
        }

        /**
         * 构造方法
         * @assignMark 物品唯一标识*/
        public JewelryItem2(int assignMark)
            : base(assignMark) {

            this.SetKind(EquipType.JEWELRY);
            // This constructor sets the item type to EQUIP itself, since no ItemInfo supplies it.
            itemType = GameProtocol.enItemType.EQUIP;
            if (Config is JewelryConfig) {
                m_config = (JewelryConfig)Config;
            }
            else {
                UnityMiddleWare.LogError(Strings.EncodedStringCache.BBk() + assignMark);
            }

            // A blank jewel starts outside any fight slot (-1), at level 1, with refine stage 0,
            // exp 0 and a base count of 0.
            this.SetFightIndex(-1);
            Level = 1;
            this.SetItemCount(0);
            this.SetExp(0);
            base.SetItemCount(0);
            this.HasSlot();
        }

        /**
         * 重新载入物品数据
         */
        public override void LoadItemInfo(GameProtocol.ItemInfo info) {
            // Base loading runs first; the steps after it repeat the info-based constructor,
            // including its ordering of Level before the refine stage.
            base.LoadItemInfo(info);

            this.SetKind(EquipType.JEWELRY);
            if (Config is JewelryConfig) {
                m_config = (JewelryConfig)Config;
            }
            else {
                UnityMiddleWare.LogError(Strings.EncodedStringCache.BBL() + ((Traps.ItemBase)this).ItemId());
            }

            Level = info.stDetail.stEquipDetail.stEquipStrengthen.iLevel;
            this.SetItemCount(info.stDetail.stEquipDetail.iRefineStage);
            this.SetExp(info.stDetail.stEquipDetail.stEquipStrengthen.iExp);
            base.SetItemCount(info.stDetail.stEquipDetail.stEquipStrengthen.iCostGoldAmt);
            this.SetFightIndex(info.stDetail.stEquipDetail.iEquipFormIdx);
            this.HasSlot();
        }

        /** 计算出各项属性值 */
        protected override void HasSlot() {
            // Level is clamped to the configured maximum before it feeds the growth formula, and
            // the clamped value is written back to Level.
            if (Level > QMConfigCenter.Instance.JewelryExperienceConfigManager.MAX_LEVEL)
            {
                Level = QMConfigCenter.Instance.JewelryExperienceConfigManager.MAX_LEVEL;
            }

            // The four dictionaries are emptied and refilled, never replaced. The first Adds
            // cannot hit duplicate keys because their sources are dictionaries themselves.
            m_percent_attribute_list.Clear();
            m_int_attribute_list.Clear();
            m_base_int_attribute_list.Clear();
            m_base_percent_attribute_list.Clear();
            Dictionary<SOLDIER_ATTRIBUTE_TYPE, float> init_percent_att_list = m_config.GetInitPercentAttributeList();
            foreach (KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, float> kvp in init_percent_att_list)
            {
                m_percent_attribute_list.Add(kvp.Key, kvp.Value);
                m_base_percent_attribute_list.Add(kvp.Key, kvp.Value);
            }

            Dictionary<SOLDIER_ATTRIBUTE_TYPE, int> init_att_list = m_config.GetInitIntAttributeList();
            foreach (KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, int> kvp in init_att_list)
            {
                m_int_attribute_list.Add(kvp.Key, kvp.Value);
                m_base_int_attribute_list.Add(kvp.Key, kvp.Value);
            }

            //计算强化等级
            if (m_config.IsCanStrengthen)
            {
                //计算成长
                if (m_config.GrowAttibuteIsPercent)
                {
                    if (m_percent_attribute_list.ContainsKey(m_config.GrowAttributeType))
                    {
                        // Percent growth is stored in thousandths and scaled by level - 1. A
                        // GrowAttributeValue of 50 at level 3 adds 50 / 1000 * 2 = 0.1, and level
                        // 1 adds nothing.
                        m_percent_attribute_list[m_config.GrowAttributeType] = m_percent_attribute_list[m_config.GrowAttributeType] + m_config.GrowAttributeValue * 1.0f / 1000f * (Level - 1);
                    }
                    else
                    {
                        m_percent_attribute_list.Add(m_config.GrowAttributeType,m_config.GrowAttributeValue * 1.0f / 1000f * (Level - 1));
                    }

                    // The same growth is mirrored into the base table, so base values include
                    // level growth.
                    if (m_base_percent_attribute_list.ContainsKey(m_config.GrowAttributeType))
                    {
                        m_base_percent_attribute_list[m_config.GrowAttributeType] = m_base_percent_attribute_list[m_config.GrowAttributeType] + m_config.GrowAttributeValue * 1.0f / 1000f * (Level - 1);
                    }
                    else
                    {
                        m_base_percent_attribute_list.Add(m_config.GrowAttributeType, m_config.GrowAttributeValue * 1.0f / 1000f * (Level - 1));
                    }
                }
                else
                {
                    if (m_int_attribute_list.ContainsKey(m_config.GrowAttributeType))
                    {
                        // Flat growth uses level - 1, like percent growth: a value of 15 at level 4
                        // adds 45, so level 1 gets no step.
                        m_int_attribute_list[m_config.GrowAttributeType] = m_int_attribute_list[m_config.GrowAttributeType] + m_config.GrowAttributeValue * (Level - 1);
                    }
                    else
                    {
                        m_int_attribute_list.Add(m_config.GrowAttributeType, m_config.GrowAttributeValue * (Level - 1));
                    }

                    if (m_base_int_attribute_list.ContainsKey(m_config.GrowAttributeType))
                    {
                        m_base_int_attribute_list[m_config.GrowAttributeType] = m_base_int_attribute_list[m_config.GrowAttributeType] + m_config.GrowAttributeValue * (Level - 1);
                    }
                    else
                    {
                        m_base_int_attribute_list.Add(m_config.GrowAttributeType, m_config.GrowAttributeValue * (Level - 1));
                    }
                }

                //计算解锁属性加成
                List<JewelryConfig.StrengthenUnlockAttConfig> unlock_att_config = m_config.GetStrengthenUnlockAttribute(Level);
                // Unlock bonuses for the current level go only into the current tables. Percent
                // entries are scaled by 1/1000 (an AValue of 20 becomes 0.02), and integer entries
                // are added as they are.
                for (int i = 0; i < unlock_att_config.Count; i++)
                {
                    JewelryConfig.StrengthenUnlockAttConfig tmpConfig = unlock_att_config[i];
                    if (tmpConfig.IsPercent)
                    {
                        if (m_percent_attribute_list.ContainsKey(tmpConfig.AType))
                        {
                            m_percent_attribute_list[tmpConfig.AType] = m_percent_attribute_list[tmpConfig.AType] + tmpConfig.AValue * 1.0f / 1000f;
                        }
                        else
                        {
                            m_percent_attribute_list.Add(tmpConfig.AType,tmpConfig.AValue * 1.0f / 1000f);
                        }
                    }
                    else
                    {
                        if (m_int_attribute_list.ContainsKey(tmpConfig.AType))
                        {
                            m_int_attribute_list[tmpConfig.AType] = m_int_attribute_list[tmpConfig.AType] + tmpConfig.AValue;
                        }
                        else
                        {
                            m_int_attribute_list.Add(tmpConfig.AType, tmpConfig.AValue );
                        }
                    }
                }
            }

            //计算提炼加成
            if (m_config.IsCanRefine)
            {
                // The refine bonus is looked up by refine stage, quality and the slot type read
                // from base.ItemCount; a null config adds nothing.
                JewelryRefineConfig refine_config = QMConfigCenter.Instance.JewelryRefineConfigManager.GetJewelryRefineConfig(this.ItemCount(), this.GetQuality(), base.ItemCount);
                if (refine_config != null)
                {
                    // Refine percent and integer values are added to the current tables as given,
                    // without the 1/1000 scaling used for growth and unlock bonuses.
                    Dictionary<SOLDIER_ATTRIBUTE_TYPE, float> add_percent_att_list = refine_config.GetAddPercentAttributeList();
                    foreach (KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, float> kvp in add_percent_att_list)
                    {
                        if (m_percent_attribute_list.ContainsKey(kvp.Key))
                        {
                            m_percent_attribute_list[kvp.Key] = m_percent_attribute_list[kvp.Key] + kvp.Value;
                        }
                        else
                        {
                            m_percent_attribute_list.Add(kvp.Key,kvp.Value);
                        }
                    }

                    Dictionary<SOLDIER_ATTRIBUTE_TYPE, int> add_att_list = refine_config.GetAddIntAttributeList();
                    foreach (KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, int> kvp in add_att_list)
                    {
                        if (m_int_attribute_list.ContainsKey(kvp.Key))
                        {
                            m_int_attribute_list[kvp.Key] = m_int_attribute_list[kvp.Key] + kvp.Value;
                        }
                        else
                        {
                            m_int_attribute_list.Add(kvp.Key, kvp.Value);
                        }
                    }
                }
            }

            // When the jewel is not equipped and ItemBase.HasSlot reports a bag slot, the player's
            // equipment list is refreshed from the bag after the recompute.
            if (!base.IsEquipped && ((Traps.ItemBase)this).HasSlot()) {
                Battle2.GameContext.GetInstance().GetSelfPlayerData().UpdateEquipListFromBag();
            }
        }

        /**
         * 获取装备被选中的小队编号
         * @return 返回哪个小队
         */
        public override int SlotId() {
            // Returns 0 for every jewel. BuildSuitBonuses in FightEquipment reads SlotId as a suit
            // id and skips 0, so jewels add nothing to suit counts.
            return 0;
        }

        /**
         * 获取饰品的唯一标识
         * @return 饰品的唯一标识
         */
        public override int ItemId() {
            // The id comes from the config's AssignMark, not from the item id stored by ItemBase.
            return m_config.AssignMark;
        }

        /**
         * 获得饰品精炼阶级
         */
        public int ItemCount() {
            // Returns the refine stage stored by SetItemCount; HasSlot and CanRefine use it as the
            // first key of the refine config lookup.
            return mRefineStage;
        }

        /**
         * 设置饰品精炼阶级
         */
        public void SetItemCount(int stage) {
            // The tables are recomputed before any notice goes out, so the fight-slot hero
            // (skipped when FightIndex is -1) and AttributeChanged listeners read the new values.
            mRefineStage = stage;
            this.HasSlot();
            if (base.FightIndex != -1) {
                Traps.Hero new_character = Battle2.GameContext.GetInstance().GetSelfPlayerData().GetFightHero((FIGHT_EQUIP_INDEX)base.FightIndex);
                if (new_character != null) {
                    new_character.NotifyAttributeChanged();
                }
            }
            if (AttributeChanged != null) {
                AttributeChanged();
            }
        }

        /**
         * 是否是特殊饰品
         */
        public bool ItemType() {
            // Hides the base ItemType and returns the config's IsSpecial flag. GetUpgradeExpGain
            // uses it to pick feedable jewels.
            return m_config.IsSpecial;
        }

        /** 返回饰品配置数据 */
        public JewelryConfig ObtainedTime() {
            // Returns the jewelry config itself, which supplies values such as NeedConsumeGold and
            // OfferExperience.
            return m_config;
        }

        /**
         * 获取装备算出的百分比属性列表；
         * @return key是SOLDIER_ATTRIBUTE_TYPE，value是百分值
         */
        public Dictionary<SOLDIER_ATTRIBUTE_TYPE, float> FightIndex() {
            // Returns the live current percent table, with growth, unlock and refine bonuses.
            // Callers see later recomputes, and any edit they make changes this item.
            return m_percent_attribute_list;
        }

        /**
         * 获取整型属性列表；
         * @return key是SOLDIER_ATTRIBUTE_TYPE，value是整型属性
         */
        public Dictionary<SOLDIER_ATTRIBUTE_TYPE, int> IsEquipped() {
            // Returns the live current integer table, with growth, unlock and refine bonuses; it
            // is refilled in place by each recompute.
            return m_int_attribute_list;
        }

        /** 获取未经过强化提炼等加成的装备整型属性列表；
             * @return key是SOLDIER_ATTRIBUTE_TYPE，value是装备整型属性 */
        public Dictionary<SOLDIER_ATTRIBUTE_TYPE, int> GetLevel() {
            // Returns the live base integer table: initial values plus level growth, without
            // unlock or refine bonuses.
            return m_base_int_attribute_list;
        }

        /** 获取未经过强化提炼等加成的装备百分比属性列表；
             * @return key是SOLDIER_ATTRIBUTE_TYPE，value是装备百分比型属性 */
        public Dictionary<SOLDIER_ATTRIBUTE_TYPE, float> GetKind() {
            // Returns the live base percent table: initial values plus level growth, without
            // unlock or refine bonuses.
            return m_base_percent_attribute_list;
        }

        /** 获取饰品未加成的攻击百分比属性 */
        public float GetExp()
        {
            // Reads the base table. The near attack percent is used when the slot type is JEWEL_2,
            // the far attack percent for any other slot, and a missing key gives 0.
            Dictionary<SOLDIER_ATTRIBUTE_TYPE, float> tmpatt = GetKind();
            if (base.ItemCount == GameProtocol.enHeroEquipType.JEWEL_2)
            {
                if ( tmpatt.ContainsKey(SOLDIER_ATTRIBUTE_TYPE.ATTACK_POWER_NEAR))
                {
                    return tmpatt[SOLDIER_ATTRIBUTE_TYPE.ATTACK_POWER_NEAR];
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                if (tmpatt.ContainsKey(SOLDIER_ATTRIBUTE_TYPE.ATTACK_POWER_FAR))
                {
                    return tmpatt[SOLDIER_ATTRIBUTE_TYPE.ATTACK_POWER_FAR];
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// 清空饰品的强化经验和等级
        /// </summary>
        public void Reset()
        {
            // Level drops to 1 before the stage is reset, because SetItemCount recomputes at once
            // and would otherwise use the old level.
            Level = 1;
            this.SetItemCount(0);
            this.SetExp(0);
            base.SetItemCount(0);
            // A second recompute after exp and the base count are cleared.
            this.HasSlot();
        }

        /** 获取饰品预测吞噬后提升的等级数
         *  @ps 因为消耗顺生对飞升经验更为有效,一旦吞噬的饰品中包含被顺生,立即退出叠加,保证该方法的正确性
         */
        public int GetUpgradeExpGain()
        {
            // At or above the maximum level no gain is possible, so the bag is not scanned.
            if (base.GetLevel() >= QMConfigCenter.Instance.JewelryExperienceConfigManager.MAX_LEVEL)
            {
                return 0;
            }

            int GoldCostOfPredict = 0;
            int ExpOfPredict = 0;

            Traps.BagContainer bag_item_list = Battle2.GameContext.GetInstance().GetSelfPlayerData().GetBagManager().GetBag( GameConfig.QMBagType.JEWELRY_BAG);
            for ( int i = 0; i < bag_item_list.Items().Count; ++i )
            {
                Traps.BagSlot item = bag_item_list.Items()[i] ;
                // Candidates are jewels in the jewelry bag that sit outside any fight slot, are
                // flagged special, and whose base ItemCount() matches this jewel's.
                JewelryItem2 jewelry = item.Item() as JewelryItem2;
                if ( jewelry != null && ((EquipmentBase)jewelry).FightIndex==-1 && jewelry.ItemType() && base.ItemCount() == ((EquipmentBase)jewelry).ItemCount())
                {
                    // 消耗顺生对飞升经验更为有效,一旦吞噬的饰品中包含被顺生,立即退出叠加
                    GoldCostOfPredict += jewelry.ObtainedTime().NeedConsumeGold;
                    // The running gold total must stay strictly below the player's gold. The first
                    // jewel that reaches it is taken back out and the scan stops. With 1000 gold
                    // and costs of 400 each, two jewels are counted (800), and the third (1200)
                    // ends the loop.
                    if (GoldCostOfPredict < Battle2.GameContext.GetInstance().GetSelfPlayerData().GetGold())
                    {
                        ExpOfPredict += jewelry.ObtainedTime().OfferExperience;
                        // Each counted jewel gives its config OfferExperience plus the experience
                        // it already holds.
                        ExpOfPredict += ((EquipmentBase)jewelry).GetExp();
                    }
                    else
                    {
                        GoldCostOfPredict -= jewelry.ObtainedTime().NeedConsumeGold;
                        break;
                    }
                }
            }

            int next_level = base.GetLevel();
            // next_level starts at the current level and is updated by reference to the level
            // reached with the current plus predicted experience.
            int LevelOfPredict = QMConfigCenter.Instance.JewelryExperienceConfigManager.GetJewelryExpAndLevelByExp(ref next_level, base.GetExp() + ExpOfPredict) ;
            // The result is the number of levels gained; level 5 rising to 8 gives 3.
            int LevelPromotedDelta = next_level - base.GetLevel() ;
            return LevelPromotedDelta ;
        }

        /**
         * 是否可以提炼
         */
        public bool CanRefine() {
            // Special or sellable jewels are refused before any stage or cost check.
            if (m_config.IsSpecial || m_config.IsSell) {
                return false;
            }

            //已经是最高阶了，不能再提炼了．
            if (this.ItemCount() >= QMConfigCenter.Instance.JewelryRefineConfigManager.MAX_JEWELRY_REFINE_STAGE) {
                return false;
            }

            // Starts true and is cleared by any unmet cost. The checks do not stop early, and a
            // missing refine config leaves the result true.
            bool result = true;
            JewelryRefineConfig refine_config = QMConfigCenter.Instance.JewelryRefineConfigManager.GetJewelryRefineConfig(this.ItemCount(), this.GetQuality(), base.ItemCount);
            if (refine_config != null) {
                //消耗的自已的数量
                if (refine_config.ConsumeThisCount > 0)
                {
                    // One is subtracted so the jewel being refined is not counted as its own
                    // material. Needing 2 with 3 copies owned gives 2, which passes.
                    int cur_num = Battle2.GameContext.GetInstance().GetSelfPlayerData().CountItemById(((Traps.ItemBase)this).ItemId()) - 1;
                    if (cur_num < refine_config.ConsumeThisCount)
                    {
                        result = false;
                    }
                }

                List<JewelryRefineConsumeItem> list = refine_config.ComsumeItems;
                for (int ix = 0; ix < list.Count; ix++)
                {
                    JewelryRefineConsumeItem consume = list[ix];
                    // Each cost is matched by resource type. Bind diamond, bind gold, primary
                    // corps and jewelry are checked, while gold, diamond and any other type pass
                    // without a check.
                    ECONOMY_RESOURCE_TYPE type = ConfigTypeConverter.ConvertResourceType(consume.iType);
                    switch (type)
                    {
                        case ECONOMY_RESOURCE_TYPE.RESOURCE_BIND_DIAMOND:
                            if (Battle2.GameContext.GetInstance().GetSelfPlayerData().GetResourceCount(ECONOMY_RESOURCE_TYPE.RESOURCE_BIND_DIAMOND) < consume.iCount)
                            {
                                result = false;
                            }
                            break;

                        case ECONOMY_RESOURCE_TYPE.RESOURCE_BIND_GOLD:

                            if (Battle2.GameContext.GetInstance().GetSelfPlayerData().GetGold() < consume.iCount)
                            {
                                result = false;
                            }
                            break;

                        case ECONOMY_RESOURCE_TYPE.RESOURCE_GOLD:
                        case ECONOMY_RESOURCE_TYPE.RESOURCE_DIAMOND:
                            break;

                        case ECONOMY_RESOURCE_TYPE.RESOURCE_PRIMARY_CORPS:
                            // Item-type costs are counted by the cost entry's iID, not by this
                            // jewel's id.
                            if (Battle2.GameContext.GetInstance().GetSelfPlayerData().CountItemById(consume.iID) < consume.iCount)
                            {
                                result = false;
                            }
                            break;

                        case ECONOMY_RESOURCE_TYPE.RESOURCE_JEWELRY:

                            if (Battle2.GameContext.GetInstance().GetSelfPlayerData().CountItemById(consume.iID) < consume.iCount)
                            {
                                result = false;
                            }
                            break;
                    }
                }
            }

            return result;
        }
    }
}
