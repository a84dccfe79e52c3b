/*
 * Holds one bag's slots along with its capacity and purchase count; BagManager keeps the
 * containers and calls RefreshItem whenever an item changes. An item whose count exceeds its stack
 * size (GetBaseValue) is spread over several BagSlot entries, so fullness is measured in slots.
 * For the posy bag, GetSortedItems builds a copy that leaves out posies mounted on fight equipment
 * and orders it by each slot's SortTag. The two lookup methods search that copy.
 */
using System;
using System.Collections.Generic;
using Battle2;
using GameConfig;
using GameProtocol;
using IntroBehaviours;

namespace Traps
{
  public class BagContainer
  {
    /// <summary>
    /// A new container starts with no slots.
    /// </summary>
    public BagContainer(QMBagType type, int capacity, int buyTimes)
    {
      m_type = type;
      m_capacity = capacity;
      m_buyTimes = buyTimes;
    }

    public QMBagType Type() { return m_type; }

    void Type(QMBagType value) { m_type = value; }

    public int Capacity() { return m_capacity; }

    public int GetCapacity() { return m_capacity; }

    public void Capacity(int capacity) { m_capacity = capacity; }

    public int BuyTimes() { return m_buyTimes; }

    public void BuyTimes(int buyTimes) { m_buyTimes = buyTimes; }

    public List<BagSlot> Items() { return m_Items; }

    /// <summary>
    /// Private; it appends to the existing slots rather than replacing them.
    /// </summary>
    void Items(List<BagSlot> value) { m_Items.AddRange(value); }

    /// <summary>
    /// Bags other than the posy bag get the live slot list, so changes to the returned list change
    /// the bag. The posy bag gets fresh BagSlot copies, which share the ItemBase objects, with
    /// mounted posies deducted by SlotId.
    /// </summary>
    public List<BagSlot> GetSortedItems()
    {
        if (m_type != QMBagType.POSY_BAG)
        {
            return m_Items;
        }
        List<BagSlot> itemList = new List<BagSlot>();
        //加入副本
        for (int i = 0; i < m_Items.Count; i++)
        {
            var tempInfo = m_Items[i];
            var newInfo = new BagSlot(tempInfo.Item(), tempInfo.Count());
            itemList.Add(newInfo);
        }
        //去掉装备上的铭文
        var equipPosyIDToItemCount = new Dictionary<int, int>();
        FIGHT_EQUIP_INDEX[] enumArray = Enum.GetValues(typeof(FIGHT_EQUIP_INDEX)) as FIGHT_EQUIP_INDEX[];
        foreach (var item in enumArray)
        {
            FightEquipment model = GameContext.GetInstance().GetSelfPlayerData().GetFightEquipment(item);
            if (model == null)
            {
                continue;
            }
            List<InscriptionItem> posyList = model.SortedPosies();
            for (int i = 0; i < posyList.Count; i++)
            {
                if (equipPosyIDToItemCount.ContainsKey(posyList[i].SlotId()))
                {
                    equipPosyIDToItemCount[posyList[i].SlotId()]++;
                }
                else
                {
                    equipPosyIDToItemCount.Add(posyList[i].SlotId(), 1);
                }
            }
        }
        // Sorted by descending count, so the backwards walk below meets the smallest slots first.
        itemList.Sort(
            delegate (BagSlot left, BagSlot right)
            {
                if (left == null && right != null)
                {
                    return 1;
                }
                else if (left != null && right == null)
                {
                    return -1;
                }
                else if (left == null && right == null)
                {
                    return 0;
                }
                else
                {
                    if (left.Count() < right.Count())
                    {
                        return 1;
                    }
                    else if (left.Count() > right.Count())
                    {
                        return -1;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
        );
        //去掉装备上的铭文数量
        for (int i = itemList.Count - 1; i >= 0; i--)
        {
            ItemBase posy = itemList[i].Item();
            if (equipPosyIDToItemCount.ContainsKey(posy.SlotId()))
            {
                // When this slot covers the remaining mounted count, its count is reduced by that
                // amount and the SlotId entry is removed. Otherwise the mounted count is lowered
                // by this slot's count and the slot itself is left as it is. Example: a slot of 5
                // with 2 mounted is left with 3.
                if (itemList[i].Count() >= equipPosyIDToItemCount[posy.SlotId()])
                {
                    itemList[i].Count(itemList[i].Count() - equipPosyIDToItemCount[posy.SlotId()]);
                    equipPosyIDToItemCount.Remove(posy.SlotId());
                }
                else
                {
                    equipPosyIDToItemCount[posy.SlotId()] -= itemList[i].Count();
                }
                // Slots that the deduction brings to zero are dropped from the view.
                if (itemList[i].Count() <= 0)
                {
                    itemList.RemoveAt(i);
                }
            }
        }
        //重排列表
        itemList.Sort(
            delegate (BagSlot left, BagSlot right)
            {
                if (left == null && right != null)
                {
                    return 1;
                }
                else if (left != null && right == null)
                {
                    return -1;
                }
                else if (left == null && right == null)
                {
                    return 0;
                }
                else
                {
                    // SortTag was built in the BagSlot constructor from the count at copy time and
                    // is not rebuilt after the deduction. The string.Compare used here is
                    // culture-sensitive.
                    return string.Compare(left.SortTag, right.SortTag);
                }
            }
        );
        return itemList;
    }

    /// <summary>
    /// Drops every slot that holds this item's SlotId, then, if the player still owns the item,
    /// splits its ItemCount into stacks of GetBaseValue with the remainder in the last slot.
    /// Example: 250 with stack 99 gives 99, 99, 52, and 198 gives 99, 99. A stack size of 0 gives
    /// one slot with the whole count, and a count of 0 gives no slot.
    /// </summary>
    public void RefreshItem(ItemBase item)
    {
      for (int i = this.Items().Count - 1; i >= 0; --i)
      {
        // The loop walks backwards so that removals do not shift the indices still to be visited.
        if (this.Items()[i].Item().SlotId() == item.SlotId())
          this.Items().RemoveAt(i);
      }

      if (GameContext.GetInstance().GetSelfPlayerData().GetItems().ContainsKey(item.SlotId()))
      {
        int maxSlotCount = 0;
        if (item.GetBaseValue() != 0)
          maxSlotCount = item.ItemCount() % item.GetBaseValue() != 0 ? item.ItemCount() / item.GetBaseValue() + 1 : item.ItemCount() / item.GetBaseValue();
        else
          maxSlotCount = 1;

        for (int i = 0; i < maxSlotCount; i++)
        {
          BagSlot itemInfo = null;
          if (i != maxSlotCount - 1)
          {
            itemInfo = new BagSlot(item, item.GetBaseValue());

          }
          else
          {
            itemInfo = new BagSlot(item, item.ItemCount() - item.GetBaseValue() * i);

          }

          this.Items().Add(itemInfo);
        }
      }
    }

    /// <summary>
    /// Sums the slot counts of each matching slot. If an item spans several slots, each slot adds
    /// only its own share.
    /// </summary>
    public int CountByType(int itemId)
    {
      int count = 0;
      for (int i = 0; i < m_Items.Count; i++)
      {
        if (m_Items[i].Item().ItemId() == itemId)
        {
          count += m_Items[i].Count();
        }

      }

      return count;
    }

    /// <summary>
    /// Searches the posy view from GetSortedItems, which is rebuilt on each access, so slots used
    /// up entirely by mounted posies are not found. Returns the first match or null; the matched
    /// item must be an InscriptionItem or the cast throws InvalidCastException.
    /// </summary>
    public InscriptionItem FindItemById(int slotId)
    {
      InscriptionItem result = null;
      for (int i = 0; i < this.GetSortedItems().Count; i++)
      {
        if (slotId == this.GetSortedItems()[i].Item().SlotId())
        {
          result = (InscriptionItem)this.GetSortedItems()[i].Item();
          break;
        }
      }
      return result;
    }

    /// <summary>
    /// Same search keyed by ItemId; returns the first match in sorted order, or null.
    /// </summary>
    public InscriptionItem FindItemByType(int itemId)
    {
      InscriptionItem result = null;
      for (int i = 0; i < this.GetSortedItems().Count; i++)
      {
        if (itemId == this.GetSortedItems()[i].Item().ItemId())
        {
          result = (InscriptionItem)this.GetSortedItems()[i].Item();
          break;
        }
      }
      return result;
    }

    QMBagType m_type;
    int m_capacity;
    int m_buyTimes;
    List<BagSlot> m_Items = new List<BagSlot>();

  }


}
