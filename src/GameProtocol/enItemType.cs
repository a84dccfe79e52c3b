namespace GameProtocol
{
	/// <summary>
	/// Item kinds carried in an item's eType. The callers name the same kind in several ways, so the
	/// names of one kind share its value.
	/// </summary>
	public enum enItemType
	{
		EN_ITEM_TYPE_INVALID = 0,
		INVALID = 0,
		EQUIP = 1,
		EQUIP_ARMOR = 1,
		ItemType_EQUIP = 1,
		ITEM_TYPE_JEWELRY = 1,
		PROP = 2,
		ITEM_NORMAL = 2,
		ITEM_PROP = 2,
		CITEM_TYPE_PROP = 2,
		Prop = 2,
		prop = 2,
		enProp = 2,
		POSY = 3,
		ITEM_MEDAL = 3,
		ItemObject_Bag = 4,
	}
}
