namespace Activities
{
	/// <summary>
	/// Reason kinds that AnalyticsManager keeps for its reports; only the members the callers use.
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
