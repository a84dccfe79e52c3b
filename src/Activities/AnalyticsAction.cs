namespace Activities
{
	/// <summary>
	/// Reason kinds that AnalyticsManager keeps for its reports; only the members the callers use.
	/// </summary>
	public enum AnalyticsAction
	{
		a,
		B,
		b,
		C,
		c,
		D,
		d,
		E,
		e,
		JewelryStrengthen,
		RecruitHero,
		HeroDegree,
		HeroUpToOrange,
		Equip
	}
}
