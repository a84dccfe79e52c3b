/*
 * Holds one hero team's lineup: equipment by equip slot type and inscription items by posy slot,
 * both resolved from bag slot ids through the owning PlayerData. Equipment is kept twice: a
 * working map that callers can change freely, and a saved map that mirrors what is stored on the
 * server. Saving an item through SetEquipment updates fight indexes and pulls the item out of the
 * other teams. It then copies the saved map over the working one and tells the team's hero its
 * attributes changed. Suit bonuses are counted from the saved map only.
 */
using System;
using System.Collections.Generic;
using GameConfig;
using IntroBehaviours;

namespace Traps
{
    /**
     * 玩家英雄小队阵容
     */
    public class FightEquipment
    {
        /** 玩家英雄组队信息标识  */
        private FIGHT_EQUIP_INDEX mFightIndex;
        /** 玩家引用 */
        private PlayerData mSelfPlayer;

        /** 玩家英雄小队装备信息    */
        private Dictionary<GameProtocol.enHeroEquipType, EquipmentBase> m_equipment_list          = new Dictionary<GameProtocol.enHeroEquipType, EquipmentBase>();
        /** 玩家英雄小队装备信息（保存给服务器的信息）    */
        private Dictionary<GameProtocol.enHeroEquipType, EquipmentBase> m_equipSaveAtService_List = new Dictionary<GameProtocol.enHeroEquipType, EquipmentBase>();
        /** 玩家英雄小队印符信息    */
        private Dictionary<QM_POSY_INDEX_IN_HERO_TEAM, InscriptionItem> mPosiesInfo  = new Dictionary<QM_POSY_INDEX_IN_HERO_TEAM, InscriptionItem>();

        /**
         * 构造方法，只含有英雄的组队信息（暂时不含有装备与印符）
         * @param team_info 英雄组队信息
         * @param player_ref 英雄所属玩家的引用
         */
        public FightEquipment(FIGHT_EQUIP_INDEX team_info, PlayerData player_ref) {
            mFightIndex = team_info;
            mSelfPlayer = player_ref;
        }

        /**
         * 构造方法，按照英雄组队信息和装备信息填充阵容数据
         * @param team_info 英雄组队信息
         * @param equip_info 小队装备数据
         * @param player_ref 英雄所属玩家的引用
         */
        public FightEquipment(FIGHT_EQUIP_INDEX team_info, PlayerData player_ref, List<int> equip_info) {
            mFightIndex = team_info;
            mSelfPlayer = player_ref;

            this.InitEquipmentList(equip_info);
        }

        /** 按照英雄组队信息和装备信息填充阵容数据 */
        public void ReloadEquipment(List<int> equip_info) {
            this.InitEquipmentList(equip_info);
        }

        /** 获取阵容对应的索引 */
        public FIGHT_EQUIP_INDEX FightIndex() {
            return mFightIndex;
        }

        /** 获取阵容所属玩家的引用 */
        public PlayerData SelfPlayer() {
            return mSelfPlayer;
        }

        /** 初始化装备列表 
         * @param [list_equip] 为-1表示存过这个栏位的装备为空，为大于0的值表示存过这个栏位的装备为warehouseCurrentIndex
         */
        private void InitEquipmentList(List<int> list_equip) {
            // Both maps are rebuilt from scratch, so a reload drops every earlier entry.
            m_equipment_list.Clear();
            m_equipSaveAtService_List.Clear();

            if (list_equip == null) {             // 不再限制英雄必有装备服务器给我们带回来
                return;
            }

            for (int ix = 0; ix < list_equip.Count; ix++) {
                // The list index is the equip slot type and each value a bag slot id; negative
                // values leave the slot without a key. For [5, -1, 12], slot type 0 gets the item
                // at bag slot 5, type 1 has no entry and type 2 gets slot 12.
                if (list_equip[ix] >= 0) {
                    // A bag item that is not an EquipmentBase becomes a null entry under that key
                    // rather than being skipped.
                    EquipmentBase equip = mSelfPlayer.GetItemBySlotId(list_equip[ix]) as EquipmentBase;
                    m_equipment_list.Add((GameProtocol.enHeroEquipType)ix, equip);
                    m_equipSaveAtService_List.Add((GameProtocol.enHeroEquipType)ix, equip);
                }
            }
        }

        /** 初始化装备列表 */
        private void InitEquipmentList(List<EquipmentBase> list_equip) {
            // Keys come from each item's own ItemCount slot type. Nulls are skipped, and when two
            // items share a slot type the first one is kept.
            m_equipment_list.Clear();
            m_equipSaveAtService_List.Clear();

            if (list_equip == null) {             // 不再限制英雄必有装备服务器给我们带回来
                return;
            }

            for (int ix = 0; ix < list_equip.Count; ix++) {
                if (list_equip[ix] != null) {
                    EquipmentBase equip = list_equip[ix];
                    if (!m_equipment_list.ContainsKey(equip.ItemCount)) {
                        m_equipment_list.Add(equip.ItemCount, equip);
                    }
                    if (!m_equipSaveAtService_List.ContainsKey(equip.ItemCount)) {
                        m_equipSaveAtService_List.Add(equip.ItemCount, equip);
                    }
                }
            }
        }

        /** 获取本阵容的套装信息，key是套装Id，value是SuitEquipType枚举的数量 */
        public Dictionary<int, SuitConfig.SuitAttributeType> BuildSuitBonuses()
        {
            //先统计有关这个阵容的套装的件数
            Dictionary<int, int> local_counter_map = new Dictionary<int,int>();
            // Counts suit ids over the saved map only, so unsaved working changes do not affect
            // bonuses; SlotId is read as the suit id and 0 means no suit.
            foreach (EquipmentBase value in m_equipSaveAtService_List.Values)
            {
                if (value != null)
                {
                    int suitId = value.SlotId();
                    if (suitId != 0)
                    {
                        if (local_counter_map.ContainsKey(suitId))
                        {
                            local_counter_map[suitId] = local_counter_map[suitId] + 1;
                        }
                        else
                        {
                            local_counter_map.Add(suitId, 1);
                        }
                    }
                }
            }

            //只有当这个套装数量达到 2个时，返回
            Dictionary<int, SuitConfig.SuitAttributeType> result_counter = new Dictionary<int,SuitConfig.SuitAttributeType>();
            foreach (KeyValuePair<int, int> kvp in local_counter_map)
            {
                // Only suits with at least two pieces are returned, with the piece count cast into
                // SuitAttributeType. Three items of suit 7 and one of suit 9 give {7: 3}.
                if (kvp.Value >= 2)
                {
                    result_counter.Add(kvp.Key, (SuitConfig.SuitAttributeType)kvp.Value);
                }
            }

            return result_counter;
        }

        /** 按照装备位获取装备信息 */
        public EquipmentBase GetEquipped(GameProtocol.enHeroEquipType equip_type) {
            // Reads the working map, which may hold changes not yet saved.
            if (m_equipment_list.ContainsKey(equip_type)) {
                return m_equipment_list[equip_type];
            }
            return null;
        }

        /** 获取装备列表 */
        public Dictionary<GameProtocol.enHeroEquipType, EquipmentBase> SavedEquipments() {
            // Returns the saved map field itself, so callers see and affect later changes.
            return m_equipSaveAtService_List;
        }

        /** 按照装备位获取装备信息（直接保存给服务器的信息） */
        public EquipmentBase GetSavedEquip(GameProtocol.enHeroEquipType equip_type) {
            if (m_equipSaveAtService_List.ContainsKey(equip_type)) {
                return m_equipSaveAtService_List[equip_type];
            }
            return null;
        }

        /// <summary>
        /// Without save, only the working map changes and no fight index or hero is touched. With
        /// save, the item saved in the slot before is released (fight index -1), and the new one
        /// takes this team's index and is removed from the other teams. The working map is then
        /// replaced by the saved map, which drops unsaved edits in other slots. A null equip with
        /// save empties the slot.
        /// </summary>
        public void SetEquipment(GameProtocol.enHeroEquipType equip_type, EquipmentBase equip, bool save, bool extra) {
            // The hero is looked up once before any change and is notified only on save.
            Hero hero = mSelfPlayer.GetFightHero(mFightIndex);

            if (m_equipment_list.ContainsKey(equip_type)) {
                m_equipment_list[equip_type] = equip;
            }
            else {
                m_equipment_list.Add(equip_type, equip);
            }

            if (save) {
                if (m_equipSaveAtService_List.ContainsKey(equip_type)) {
                    EquipmentBase eq = m_equipSaveAtService_List[equip_type];
                    if (eq != null) {
                        eq.SetFightIndex(-1);
                    }
                    m_equipSaveAtService_List.Remove(equip_type);
                }
                if (equip != null) {
                    equip.SetFightIndex((int)this.FightIndex());
                    // Takes the same item out of the other teams' maps before it is added here.
                    RemoveOtherFightInfoSampleEquip(equip);
                    m_equipSaveAtService_List.Add(equip_type, equip);
                }

                this.SyncEquipmentFromSaved();

                if (hero != null) {
                    hero.NotifyAttributeChanged();
                }
            }
        }

        /**
         * 在其他组中有同一种装备存在时，去掉其他组中的装备
         * 策划已经确定一种装备不能同时被外出多个小队装备
         */
        private void RemoveOtherFightInfoSampleEquip(EquipmentBase equip) {
            if (mSelfPlayer != null) {
                // Walks the FIGHT_EQUIP_INDEX values except UNKNOWN and this team's own index;
                // teams the player does not return are skipped.
                Array values = Enum.GetValues(typeof(FIGHT_EQUIP_INDEX));
                for (int i = 0; i < values.Length; i++) {
                    FIGHT_EQUIP_INDEX index = (FIGHT_EQUIP_INDEX)values.GetValue(i);
                    if (index != FIGHT_EQUIP_INDEX.UNKNOWN && index != mFightIndex) {
                        FightEquipment home_fight = mSelfPlayer.GetFightEquipment(index);
                        if (home_fight != null) {
                            home_fight.RemoveEquipment(equip);
                        }
                    }
                }
            }
        }

        /** 按照装备信息去掉保存在阵容的装备 */
        public void RemoveEquipment(EquipmentBase equip) {
            if (equip != null) {
                // An entry is removed only when the item under the same slot type has the same
                // SlotId as the given one, so a different item in that slot stays.
                if (m_equipment_list.ContainsKey(equip.ItemCount) && m_equipment_list[equip.ItemCount] != null && ((ItemBase)m_equipment_list[equip.ItemCount]).SlotId() == ((ItemBase)equip).SlotId()) {
                    m_equipment_list.Remove(equip.ItemCount);
                }
                // Only removal from the saved map notifies that team's hero; the removed item's
                // fight index is left unchanged here.
                if (m_equipSaveAtService_List.ContainsKey(equip.ItemCount) && m_equipSaveAtService_List[equip.ItemCount] != null && ((ItemBase)m_equipSaveAtService_List[equip.ItemCount]).SlotId() == ((ItemBase)equip).SlotId()) {
                    m_equipSaveAtService_List.Remove(equip.ItemCount);
                    Hero p_character = mSelfPlayer.GetFightHero(mFightIndex);
                    if (p_character != null) {
                        p_character.NotifyAttributeChanged();
                    }
                }
            }
        }

        /** 更新服务器保存的装备数据到 m_equipment_list */
        public void SyncEquipmentFromSaved() {
            // Overwrites the working map with the saved entries; the item objects themselves are
            // shared between both maps.
            m_equipment_list.Clear();
            foreach (KeyValuePair<GameProtocol.enHeroEquipType, EquipmentBase> kvp in m_equipSaveAtService_List) {
                m_equipment_list.Add(kvp.Key, kvp.Value);
            }
        }

        /** 按照印符组队信息填充印符小队数据 */
        public void ReloadPosies(List<int> posy_list) {
            this.InitPosyList(posy_list);
        }

        /** 初始化印符列表 */
        private void InitPosyList(List<int> posy_list) {
            // Same layout as the equipment list: the index is the posy slot and the value a bag
            // slot id. Negatives are skipped, and lookups that are not InscriptionItem are stored
            // as null.
            mPosiesInfo.Clear();

            if (posy_list == null) {
                return;
            }

            for (int ix = 0; ix < posy_list.Count; ix++) {
                if (posy_list[ix] >= 0) {
                    InscriptionItem posy = mSelfPlayer.GetItemBySlotId(posy_list[ix]) as InscriptionItem;
                    mPosiesInfo.Add((QM_POSY_INDEX_IN_HERO_TEAM)ix, posy);
                }
            }
        }

        /**  按照印符类型获取印符信息 */
        public InscriptionItem GetPosy(QM_POSY_INDEX_IN_HERO_TEAM posy_index) {
            InscriptionItem posy = null;
            if (mPosiesInfo.ContainsKey(posy_index)) {
                posy = mPosiesInfo[posy_index];
            }
            return posy;
        }

        /**  排序之后返回一个Posy列表。 */
        public List<InscriptionItem> SortedPosies()  {
            List<InscriptionItem> posy_list = new List<InscriptionItem>();
            foreach (QM_POSY_INDEX_IN_HERO_TEAM qm_team in mPosiesInfo.Keys) {
                posy_list.Add(mPosiesInfo[qm_team]);
            }

            // Null posies go last, and the others sort by their type config's iSortid in ascending
            // order. If either type config is missing the pair compares equal, and List.Sort does
            // not keep the original order of equal items.
            posy_list.Sort(delegate(InscriptionItem left, InscriptionItem right) {
                    if (left == null && right != null) {
                        return 1;
                    } else if (left != null && right == null) {
                        return -1;
                    } else if (left == null && right == null) {
                        return 0;
                    }

                    QMPosyTypeConfig left_type = QMConfigCenter.Instance.PosyTypeConfigManager.GetConfig(left.ItemCount().iPosytype);
                    QMPosyTypeConfig right_type = QMConfigCenter.Instance.PosyTypeConfigManager.GetConfig(right.ItemCount().iPosytype);

                    if (left_type != null && right_type != null) {
                        if (left_type.iSortid > right_type.iSortid) {
                            return 1;
                        } else if (left_type.iSortid < right_type.iSortid) {
                            return -1;
                        }
                    }

                    return 0;
                });

            return posy_list;
        }

        /** 设置印符之前，已在客户端检查过这个情况，这是方法最终版本。 */
        public void SetPosy(QM_POSY_INDEX_IN_HERO_TEAM posy_index, int slot_id) {
            // A negative slot id clears the posy slot. Otherwise the item is fetched from the
            // GameContext's player, not mSelfPlayer, and the direct cast throws
            // InvalidCastException for a non-inscription item.
            if (slot_id < 0) {
                if (mPosiesInfo.ContainsKey(posy_index)) {
                    mPosiesInfo.Remove(posy_index);
                }
            }
            else {
                InscriptionItem posy = (InscriptionItem)Battle2.GameContext.GetInstance().GetSelfPlayerData().GetItemBySlotId(slot_id);
                if (mPosiesInfo.ContainsKey(posy_index)) {
                    mPosiesInfo[posy_index] = posy;
                }
                else {
                    mPosiesInfo.Add(posy_index, posy);
                }
            }

            // The team's hero is notified after both clearing and setting.
            Hero p_character = mSelfPlayer.GetFightHero(mFightIndex);
            if (p_character != null) {
                p_character.NotifyAttributeChanged();
            }
        }
    }
}
