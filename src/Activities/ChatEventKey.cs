namespace Activities
{
	/// <summary>
	/// Sources of gold that AnalyticsManager.SetGoldSource reports; only the members the callers use.
	/// </summary>
	public enum ChatEventKey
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
		J,
		j,
		K,
		k,
		Alchemy,
		MsgRecord_BackpackUseBox_Suc,
		SmithyDecompose,
		SmithyRelive,
		ConquestTowerReward,
		ClanBannerBigLevel,
		COMBINE_SIGN_IN_REWARDS,
		SIGN_IN_REWARDS,
		WorldBoss,
		VerticalLevel,
		AsymmetryLevel,
		HorizontalLevel,
		Level888,
		Level1V3,
		PvpFight,
		ClanBannerSmallLevel,
		ClanBannerPowder,
		ClanBannerRecharge,
		Mail
	}
}
