/*
 * Abstract base for bag items: it keeps bag slot, item id, count, item type, get time, name and
 * the raw server ItemInfo, and leaves stacking, value, use, trade, category and quality rules to
 * subclasses.
 */
using GameProtocol;
using GameConfig;

namespace Traps
{
    public abstract class ItemBase
    {
        /// <summary>
        /// 获取物品名称
        /// </summary>
        public virtual string ItemName()
        {
            return mName;
        }


        /** 子类需要重写该方法来转换普通物品的特殊物品数据格式 */
        public virtual void LoadItemInfo(GameProtocol.ItemInfo info) {
            // Refreshes id, count, type and raw info, but keeps the bag slot and get time set at
            // construction.
            itemInfo = info;
            mItemId     = info.iItemID;
            m_item_count = info.iItemNum;
            itemType   = info.eType;
        }

        /** 按照背包栏位和背包回来的物品数据构造物品 */
        public ItemBase(int slotId, GameProtocol.ItemInfo info) {
            itemInfo = info;
            m_slot_id    = slotId;
            mItemId     = info.iItemID;
            m_item_count = info.iItemNum;
            itemType   = info.eType;
            // The get time is narrowed to int.
            m_get_time   = (int)info.iGetTime;
        }

        /// <summary>
        /// An item built from an id alone keeps slot -1, count 0, get time 0 and no ItemInfo.
        /// </summary>
        public ItemBase(int itemId) {
            mItemId = itemId;
        }

        /// <summary>
        /// 判断该物品是否位于玩家背包中
        /// </summary>
        /// <returns>真则位于背包中，假则不在背包中</returns>
        public bool HasSlot() {
            // -1 marks an item outside the bag; because SlotId is virtual, a subclass override
            // changes what this returns.
            return this.SlotId() != -1;
        }

        protected virtual void SetName(string name) {
            mName = name;
        }

        private int m_slot_id            = -1;
        private int m_item_count = 0;
        private int m_get_time = 0;
        protected GameProtocol.enItemType itemType;
        protected GameProtocol.ItemInfo itemInfo = null;
        private int mItemId = -1;
        private string mName;

        /// <summary>
        /// 获取物品所在的背包栏位
        /// </summary>
        /// <returns>背包栏位</returns>
        public virtual int SlotId() {
            return m_slot_id;
        }

        /// <summary>
        /// 获取物品Id
        /// </summary>
        /// <returns>物品Id</returns>
        public virtual int ItemId() {
            return mItemId;
        }


        public void SetItemCount(int count) {
            m_item_count = count;
        }

        /// <summary>
        /// 获取物品的数量
        /// </summary>
        /// <returns>物品的数量</returns>
        public int ItemCount() {
            return m_item_count;
        }

        /// <summary>
        /// 获取物品的物品类型
        /// </summary>
        /// <returns>物品的物品类型</returns>
        public GameProtocol.enItemType ItemType() {
            return itemType;
        }

        public abstract int GetMaxStack();

        public abstract bool IsStackable();
        
        public abstract int GetBaseValue();
        
        public abstract bool IsUsable();

        public abstract bool IsTradable();

        public abstract enResourceType GetResourceType();

        /// <summary>
        /// 获取物品获得时间
        /// </summary>
        /// <returns>物品获得时间</returns>
        public int ObtainedTime() {
            return m_get_time;
        }

        public abstract int GetCategory();

        /// <summary>
        /// 获取物品的品质
        /// </summary>
        /// <returns>物品的品质</returns>
        public abstract ITEM_QUALITY GetQuality();
    }
}
