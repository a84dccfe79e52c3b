namespace Activities
{
	/// <summary>
	/// Sources of diamonds that AnalyticsManager.SetDiamondSource reports; only the members the callers use.
	/// </summary>
	public enum ClaimKind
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
		MsgRecord_PopUseBox_Suc,
		ACTIVE_MONTH_CARD,
		GROW_PLAN,
		ConquestTowerReward,
		RechargeOrderId,
		ClanBannerBigLevel,
		COMBINE_SIGN_IN_REWARDS_BTN,
		SIGN_IN_REWARDS_BTN,
		PvpFight,
		GiftCode,
		DailyTask,
		ClanBannerSmallLevel,
		ClanBannerPowder,
		ClanBannerRecharge,
		DailyActivityList,
		Mail
	}
}
