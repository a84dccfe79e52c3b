namespace Activities
{
	/// <summary>
	/// Sources of items that AnalyticsManager.SetItemSource reports; only the members the callers use.
	/// </summary>
	public enum ClaimStateKind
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
		F,
		f,
		G,
		g,
		H,
		h,
		I,
		i,
		J,
		j,
		K,
		k,
		L,
		l,
		MallBuy,
		MsgRecord_BackpackUseBoxSuc_ChestAuthentication,
		PropSource,
		SmithyDecompose,
		SmithyRelive,
		ConquestTowerReward,
		CONTINUOUS_SIGN_IN_REWARDS,
		NOT_SIGN_IN_REWARDS,
		VerticalLevel,
		AsymmetryLevel,
		HorizontalLevel,
		Level888,
		PvpFight,
		ClanBannerSmallLevel,
		ClanBannerPowder,
		ClanBannerRecharge,
		MysteriousStore,
		ClaimReward
	}
}
