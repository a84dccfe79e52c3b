namespace Activities
{
	/// <summary>
	/// Reasons for spending gold that AnalyticsManager.SetGoldConsume reports; only the members the callers use.
	/// </summary>
	public enum AnalyticsCategory
	{
		A,
		a,
		B,
		b,
		C,
		c,
		D,
		d,
		JewelryStrengthen,
		TeamTalent,
		HeroDegree,
		HeroUpToOrange,
		EquipStrengthen,
		Jewelry
	}
}
