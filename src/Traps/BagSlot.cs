/*
 * Represents one stack of an item in a bag: the item and how many of its units this slot holds.
 * Posy slots also get a string SortTag at construction, which the posy bag's sorted view uses for
 * ordering.
 */
using System;
using GameConfig;
using IntroBehaviours;
using Strings;
namespace Traps
{
  public class BagSlot
  {
    public BagSlot(ItemBase item, int count)
    {
      this.Item(item);
      this.Count(count);
      // Runs after Count is set because the tag embeds the count.
      if (this.Item().ItemType() == GameProtocol.enItemType.POSY)
      {
        GeneratePosyBagItemSortTag();
      }
    }

    /// <summary>
    /// Joins three numbers formatted with the same format string. The first is 999999 minus SlotId,
    /// so larger SlotIds give smaller numbers; the second is this slot's count; the third is the
    /// sort id from the item's ItemCount(). Only InscriptionItem slots get a tag, and a later
    /// change to Count does not rebuild it.
    /// </summary>
    void GeneratePosyBagItemSortTag()
    {
      if (this.Item() is InscriptionItem)
      {
        InscriptionItem posyComposeData = (InscriptionItem)this.Item();
        string iIDTag = (999999 - posyComposeData.SlotId()).ToString(EncodedStringCache.xl());
        string countTag = Count().ToString(EncodedStringCache.xl());
        string iSortIdTag = posyComposeData.ItemCount().iSortid.ToString(EncodedStringCache.xl());
        SortTag = iIDTag + countTag + iSortIdTag;
      }
    }

    public ItemBase Item()
    {
      return m_item;
    }

    public ItemBase GetItemAsset() { return Item(); }

    public ItemBase GetData() { return Item(); }

    public ItemBase GetItem() { return Item(); }

    public ItemBase Data() { return Item(); }

    public void Item(ItemBase value)
    {
      m_item = value;
    }

    public int Count()
    {
      return m_count;
    }

    public void Count(int count)
    {
      m_count = count;
    }

    ItemBase m_item;
    int m_count;

    public string SortTag = string.Empty;  //用于铭文排序的Tag
  }
}
