namespace Activities
{
	/// <summary>
	/// Reasons for using up items that AnalyticsManager.SetItemConsume reports; only the members the callers use.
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
