/// <summary>
/// Names and keys that ComponentName's callers read. The original text is not in the repository: each member
/// holds a stable key made from its own name.
/// </summary>
public static class ComponentName
{
	/// <summary>
	/// These are const fields, so each value is copied into calling code when it is compiled, and a
	/// changed string reaches only code that is rebuilt.
	/// </summary>
	public const string ActiveBg = "ActiveBg";
	/// <summary>
	/// For each stat (AttackSpeed, Attack, Defense, HP, Speed) there is a TextLabel name and a
	/// ValueLabel name. The two differ only in the Text or Value part.
	/// </summary>
	public const string AttackSpeedTextLabel = "AttackSpeedTextLabel";
	public const string AttackSpeedValueLabel = "AttackSpeedValueLabel";
	/// <summary>
	/// AttackTextLabel and AttackSpeedTextLabel are distinct whole strings. A lookup by one never
	/// matches the other, even though one starts with the other's prefix.
	/// </summary>
	public const string AttackTextLabel = "AttackTextLabel";
	public const string AttackValueLabel = "AttackValueLabel";
	public const string AttributeInfo = "AttributeInfo";
	public const string Blood = "Blood";
	public const string CanActiveBg = "CanActiveBg";
	public const string Dead = "Dead";
	public const string DefenseTextLabel = "DefenseTextLabel";
	public const string DefenseValueLabel = "DefenseValueLabel";
	/// <summary>
	/// Effct1 and Effct2 must be looked up exactly as spelled here; any other spelling finds
	/// nothing.
	/// </summary>
	public const string Effct1 = "Effct1";
	public const string Effct2 = "Effct2";
	public const string GoldConsumeLabel = "GoldConsumeLabel";
	public const string HPTextLabel = "HPTextLabel";
	public const string HPValueLabel = "HPValueLabel";
	public const string Icon = "Icon";
	public const string IconLine = "IconLine";
	public const string Item = "Item";
	public const string ItemTrans = "ItemTrans";
	public const string JButton = "JButton";
	public const string Line2 = "Line2";
	public const string MiningSign = "MiningSign";
	public const string NameLabel = "NameLabel";
	public const string NeedResource = "NeedResource";
	/// <summary>
	/// The entries that start with Next are separate keys from the names they sit beside
	/// (NextResource and NeedResource, NextNameValue and TalentNameValue).
	/// </summary>
	public const string NextAttributeValue = "NextAttributeValue";
	public const string NextNameValue = "NextNameValue";
	public const string NextResource = "NextResource";
	public const string NextResourceLabel = "NextResourceLabel";
	public const string NextTeamTalentNameInfo = "NextTeamTalentNameInfo";
	public const string PanelClip = "PanelClip";
	public const string ResourceLabel = "ResourceLabel";
	public const string RightLine = "RightLine";
	public const string RightTwoLine = "RightTwoLine";
	public const string SpeedTextLabel = "SpeedTextLabel";
	public const string SpeedValueLabel = "SpeedValueLabel";
	/// <summary>
	/// Sprite is only a string key here and has nothing to do with any type of that name.
	/// </summary>
	public const string Sprite = "Sprite";
	public const string StarConsumeLabel = "StarConsumeLabel";
	public const string TalentNameValue = "TalentNameValue";
	public const string TeamNameInfo = "TeamNameInfo";
	public const string Title = "Title";
	public const string VanguardTipsButton = "VanguardTipsButton";
}
