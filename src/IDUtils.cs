/// <summary>
/// Names and keys that IDUtils's callers read. The original text is not in the repository: each member
/// holds a stable key made from its own name.
/// </summary>
public static class IDUtils
{
	/// <summary>
	/// These are const strings, so their values are copied into every caller at compile time; a
	/// changed value reaches a caller only when that caller is rebuilt.
	/// </summary>
	public const string ArmorWhiteBack = "ArmorWhiteBack";
	/// <summary>
	/// The key is the spelling as it stands, so a lookup using a differently spelled word will not
	/// match it.
	/// </summary>
	public const string AttrbuteList = "AttrbuteList";
	public const string Detail_RefineBtn = "Detail_RefineBtn";
	public const string Detail_StrengthenBtn = "Detail_StrengthenBtn";
	public const string ExchangeBtn = "ExchangeBtn";
	public const string JewelryExchangePanel = "JewelryExchangePanel";
	public const string JewelryWhiteBack = "JewelryWhiteBack";
	public const string Jewelry_AddBagBtn = "Jewelry_AddBagBtn";
	public const string Jewelry_CountText = "Jewelry_CountText";
	public const string Jewelry_SellBtn = "Jewelry_SellBtn";
	public const string Jewelry_SortBtn = "Jewelry_SortBtn";
	/// <summary>
	/// LABEL, LABEL_1 and Label are three distinct keys, since both the identifiers and the strings
	/// differ by case or suffix under ordinal comparison.
	/// </summary>
	public const string LABEL = "LABEL";
	public const string LABEL_1 = "LABEL_1";
	public const string Label = "Label";
	public const string Name_Area = "Name_Area";
	/// <summary>
	/// The keys with this shared NormalEquipItem_ prefix are separate constants; renaming one does
	/// not change the others.
	/// </summary>
	public const string NormalEquipItem_EquipBindText = "NormalEquipItem_EquipBindText";
	public const string NormalEquipItem_EquipCountText = "NormalEquipItem_EquipCountText";
	public const string NormalEquipItem_EquipIcon = "NormalEquipItem_EquipIcon";
	public const string NormalEquipItem_EquipIconImage = "NormalEquipItem_EquipIconImage";
	public const string NormalEquipItem_EquipIntroduceText = "NormalEquipItem_EquipIntroduceText";
	public const string NormalEquipItem_EquipLvText = "NormalEquipItem_EquipLvText";
	public const string NormalEquipItem_EquipNameText = "NormalEquipItem_EquipNameText";
	public const string NormalEquipItem_EquipQualityImage = "NormalEquipItem_EquipQualityImage";
	public const string NormalEquipItem_EquipTimeText = "NormalEquipItem_EquipTimeText";
	public const string NormalEquipItem_EquipTypeIcon = "NormalEquipItem_EquipTypeIcon";
	public const string NormalEquipItem_EquipWearPerson = "NormalEquipItem_EquipWearPerson";
	public const string NormalEquipItem_IntroduceContent = "NormalEquipItem_IntroduceContent";
	public const string NormalEquipItem_RefineRedpoints = "NormalEquipItem_RefineRedpoints";
	public const string NormalEquipItem_StrengthRedpoints = "NormalEquipItem_StrengthRedpoints";
	public const string NormalEquipItem_VarietyText = "NormalEquipItem_VarietyText";
	public const string PILLORIGIN = "PILLORIGIN";
	public const string Panel = "Panel";
	/// <summary>
	/// The four WhiteBack keys for armor, jewelry, ring and weapon are independent values with no
	/// shared prefix to derive them from.
	/// </summary>
	public const string RingWhiteBack = "RingWhiteBack";
	public const string ShiftItem = "ShiftItem";
	public const string Table = "Table";
	public const string TypeBG = "TypeBG";
	public const string Value_Area = "Value_Area";
	public const string WeaponWhiteBack = "WeaponWhiteBack";
}
