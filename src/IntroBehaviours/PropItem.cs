/*
 * Wraps an inventory item whose properties come from a prop config row looked up by item id. Both
 * constructors and LoadItemInfo fetch that row into m_config, and every accessor reads one field
 * from it, so the accessors reflect whichever row was fetched last. The display name is set from
 * the row's Icon field when the item is constructed.
 */
using UnityEngine;
using GameProtocol;
using GameConfig;
using System;
using Traps;

namespace IntroBehaviours
{
    public class PropItem : ItemBase
    {
        /// <summary>
        /// Cached config row that every accessor below reads; it is replaced whenever LoadItemInfo
        /// runs.
        /// </summary>
        PropConfig m_config;       

        public PropItem(int inst_id, ItemInfo item_info)
            : base(inst_id, item_info)
        {
            //道具表ID

            m_config = QMConfigCenter.Instance.PropConfigManager.GetPropConfig( base.ItemId() );


            SetName( m_config.Icon );
        }

        public PropItem(int id)
            : base(id)
        {

            // Of the two constructors, only this one sets itemType here.
            itemType = enItemType.Prop;
            m_config = QMConfigCenter.Instance.PropConfigManager.GetPropConfig( id );

            SetName( m_config.Icon );
        }

        public override void LoadItemInfo(ItemInfo item_info)
        {
            // The base reload has to run first so that the config lookup on the next line uses the
            // id as reloaded by the base class.
            base.LoadItemInfo(item_info);
            m_config = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(base.ItemId());
        }

        public override int GetMaxStack()
        {
            return m_config.NameId;
        }
        public PROP_TYPE HasSlot()
        {
            return m_config.Type;
        }

        public override ITEM_QUALITY GetQuality()
        {
            return m_config.Quality;
        }

        public override bool IsStackable()
        {
            return m_config.IsStack;
        }

        public override int GetBaseValue()
        {
            return m_config.StackCount;
        }

        public override bool IsUsable()
        {
            return m_config.IsOnly;
        }
        /// <summary>
        /// 是否可以使用
        /// </summary>
        /// <returns></returns>
        public bool SlotId()
        {
            return m_config.IsCanUse;
        }
        /// <summary>
        /// 使用等级限制
        /// </summary>
        /// <returns></returns>
        public int ItemId()
        {
            return m_config.UseLevel;
        }
        /// <summary>
        /// 描述信息
        /// </summary>
        /// <returns></returns>
        public int ItemCount()
        {
            return m_config.DescribeId;
        }
        /// <summary>
        /// 使用功能
        /// </summary>
        /// <returns></returns>
        public QMFuncType ItemType()
        {
            return m_config.UseType;
        }
        /// <summary>
        /// 使用参数(代表是什么物品 银币id、生命ID、怪物队列ID、功能ID)
        /// </summary>
        /// <returns></returns>
        public int ObtainedTime()
        {
            return m_config.UseParam;
        }
        /// <summary>
        /// 使用获得数量
        /// </summary>
        public int UseCount()
        {
            return m_config.UseCount;
        }
        /// <summary>
        /// 是否可以出售
        /// </summary>
        public override bool IsTradable()
        {
            return m_config.IsSell;
        }
        /// <summary>
        /// 出售需要货币类型
        /// </summary>
        public override enResourceType GetResourceType()
        {
            return m_config.MoneyType;
        }
        /// <summary>
        /// 出售价格
        /// </summary>
        public override int GetCategory()
        {
            return m_config.SalePrice;
        }
        /// <summary>
        /// 每天最多使用次数
        /// </summary>
        public int DailyUseLimit()
        {
            return m_config.DailyUseLimit;
        }

    }
}
