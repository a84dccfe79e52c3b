namespace Activities
{
	/// <summary>
	/// Reasons for spending diamonds that AnalyticsManager.SetDiamondConsume reports; only the members the callers use.
	/// </summary>
	public enum DiamondConsumeType
	{
		A,
		a,
		B,
		b,
		C,
		c,
		D,
		d,
		E,
		e,
		F,
		f,
		G,
		g,
		H,
		h,
		I,
		i,
		Alchemy,
		RecruitHero,
		MallBuy,
		WorldBossClearCD,
		SmithyRelive,
		ConquestTowerBuyDare,
		RefreshTailorStuff,
		ConquestTowerMopUp,
		Chat,
		BuyCrossTimes,
		BuySweepTimes,
		MysteriousStore,
		GROW_BTN_CLICK
	}
}
