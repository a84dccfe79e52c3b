using System;

namespace Activities
{
	/// <summary>
	/// Collects player economy and progress data for the DataEye agent; every public report is
	/// dropped unless the open flag is set, and economy reports also need reporting enabled.
	/// </summary>
	public class AnalyticsManager
	{
		private const string FIGHT_TUTORIAL = "战斗引导--";

		private const string GAMEINTRO = "剧情展示";

		private const string FUNC_TUTORIAL = "功能引导--";

		/// <summary>
		/// Replaced by RefreshChannel before the agent is initialised, so the channel sent to the
		/// agent is the one set there.
		/// </summary>
		private string Channel_ID = Strings.EncodedStringCache.En();

		private bool m_is_open;

		private string mDiamondSourctParam = string.Empty;

		private string mSoulStoneConsumeParam = string.Empty;

		private string mEquipSoulStoneConsumeParam = string.Empty;

		private string mGoldSourceParam = string.Empty;

		private string mGoldConsumeParam = string.Empty;

		private string mItemGetSourceParam = string.Empty;

		private string mItemConsumeParam = string.Empty;

		private ClaimKind mDiamondSourceType;

		private DiamondConsumeType mDiamondConsumeType;

		private object mDiamondConsumeParam;

		private ChatEventKey mGoldSourceType;

		private AnalyticsCategory mGoldConsumeType;

		private ClaimStateKind mItemGetSourceType;

		private AnalyticsAction mItemConsumeType;

		/// <summary>
		/// Separate from the open flag: counters, key values and resource changes need both flags,
		/// while messages, logs and errors need only the open flag.
		/// </summary>
		private bool reportingEnabled;

		public bool IsReportingEnabled()
		{
			return this.reportingEnabled;
		}

		public void SetReportingEnabled(bool aa)
		{
			this.reportingEnabled = aa;
		}

		/// <summary>
		/// The channel must be set before OnStart, because OnStart passes Channel_ID straight into
		/// the agent's initialisation.
		/// </summary>
		public void RefreshChannel()
		{
			this.Channel_ID = Strings.EncodedStringCache.EO();
			this.OnStart();
		}

		public bool IsOpen()
		{
			return this.m_is_open;
		}

		public void SetOpen(bool aa)
		{
			this.m_is_open = aa;
		}

		/// <summary>
		/// SetOpen(true) runs first, so the check below always passes and the agent is always
		/// configured here.
		/// </summary>
		private void OnStart()
		{
			this.SetOpen(true);

			if (this.m_is_open)
			{
				// Upload interval and report mode must be set before initWithAppIdAndChannelId so
				// they apply from the first upload.
				DCAgent.setUploadInterval(600u);
				DCAgent.setReportMode(global::A.O.a);
				DCAgent.getInstance().initWithAppIdAndChannelId(global::Battle2.ApplicationConfigLoader.ServerAddress, this.Channel_ID);
			}
		}

		/// <summary>
		/// Only tells the agent the process is exiting if OnStart has opened it; otherwise it does
		/// nothing.
		/// </summary>
		public void Shutdown()
		{
			if (this.m_is_open)
			{
				DCAgent.onKillProcessOrExit();
			}
		}

		/// <summary>
		/// Null account fields are replaced with fixed defaults, so the account call never receives
		/// null.
		/// </summary>
		public void SetAccountInfo(string aa, string ab)
		{
			if (this.m_is_open)
			{
				if (aa == null)
				{
					aa = Strings.EncodedStringCache.Eo();
				}
				
				if (ab == null)
				{
					ab = Strings.EncodedStringCache.EP();
				}

				global::A.n.A(aa, ab);
			}
		}

		public void ReportCounter(int aa)
		{
			if (this.m_is_open && this.IsReportingEnabled())
			{
				global::A.n.A(aa);
			}
		}

		/// <summary>
		/// Both values are sent under the same key prefix, each joined to its number, for example
		/// prefix plus "5".
		/// </summary>
		public void ReportKeyValue(int aa, int ab)
		{
			if (this.m_is_open && this.IsReportingEnabled())
			{
				global::A.n.B(Strings.EncodedStringCache.Ep(), Strings.EncodedStringCache.Ep() + aa.ToString());
				global::A.n.a(Strings.EncodedStringCache.Ep(), Strings.EncodedStringCache.Ep() + ab.ToString());
			}
		}

		public void ReportMessage(MessageType2 aa, int ab)
		{
			if (this.m_is_open)
			{
				global::A.S.A(this.GetMessage(aa, ab.ToString()), global::A.r.A);
			}
		}

		public void ShowMessage(string aa)
		{
			if (this.m_is_open && aa != null)
			{
				global::A.S.A(aa, global::A.r.A);
			}
		}

		public void ShowMessageWithTitle(string aa, string ab)
		{
			if (this.m_is_open && aa != null && ab != null)
			{
				global::A.S.A(aa, ab);
			}
		}

		public void ShowTextMessage(string aa)
		{
			if (this.m_is_open && aa != null)
			{
				global::A.S.A(aa);
			}
		}

		public void ShowMessageWithTag(MessageType2 aa, int ab, string ac)
		{
			if (this.m_is_open && ac != null)
			{
				global::A.S.A(this.GetMessage(aa, ab.ToString()), ac);
			}
		}

		public void ShowTypedMessage(MessageType2 aa, int ab)
		{
			if (this.m_is_open)
			{
				global::A.S.A(this.GetMessage(aa, ab.ToString()));
			}
		}

		/// <summary>
		/// An unlisted message type gives an empty string, and the parameter is appended for only
		/// two of the three types.
		/// </summary>
		private string GetMessage(MessageType2 type, string parm)
		{
			string aa = string.Empty;

			switch (type)
			{
				case MessageType2.A:
				{
					aa = Strings.EncodedStringCache.EQ() + parm;

					break;
				}

				case MessageType2.a:
				{
					aa = Strings.EncodedStringCache.Eq();

					break;
				}

				case MessageType2.B:
				{
					aa = Strings.EncodedStringCache.ER() + parm;

					break;
				}
			}

			return aa;
		}

		public void ShowLevelMessage(int aa, int ab)
		{
			if (this.m_is_open)
			{
				string ac = this.GetLevelMessage(aa, ab);

				if (ac != null)
				{
					global::A.R.A(ac);
				}
			}
		}

		public void ShowLevelWarning(int aa, int ab)
		{
			if (this.m_is_open)
			{
				string ac = this.GetLevelMessage(aa, ab);

				if (ac != null)
				{
					global::A.R.a(ac);
				}
			}
		}

		/// <summary>
		/// Assumes both level ids exist in config; a missing id throws when its name id is read
		/// instead of returning null, so the null checks in callers never fire for that case.
		/// </summary>
		private string GetLevelMessage(int big_id, int smallLevelId)
		{
			GameConfig.QMBigLevelConfig aa = QMConfigCenter.Instance.BigLevelConfigManager.GetBigLevelConfByID(big_id);
			string ab = Display.LocalizedText2.GetTextById(aa.iINameID);
			GameConfig.QMBigLevelType ac = (GameConfig.QMBigLevelType)aa.iIType;
			string ad = this.GetBigLevelTypeStr(ac) + ab;
			GameConfig.QMSmallLevelConfig ae = QMConfigCenter.Instance.SmallLevelConfigManager.GetSmallLevelConfByID(smallLevelId);
			string af = Display.LocalizedText2.GetTextById(ae.iINameID);

			// For super levels the label carries a 1-based position; it stays 1 when no matching
			// normal level is found, for example a match at index 2 shows as 3.
			if (ac == GameConfig.QMBigLevelType.QMBLT_Super)
			{
				System.Collections.Generic.Dictionary<GameConfig.QMSmallLevelMode, GameConfig.QMSmallLevelConfig> ag = QMConfigCenter.Instance.SmallLevelConfigManager.GetListSmallLevelConfigByGroupId(ae.iICrossGroupID);
				System.Collections.Generic.List<GameConfig.QMSmallLevelConfig> ah = QMConfigCenter.Instance.SmallLevelConfigManager.GetListNormalSmallLevelByNormalBigLevel(big_id);
				int ai = 0;

				if (ag != null && ag.ContainsKey(GameConfig.QMSmallLevelMode.QMSLMode_Normal))
				{
					for (int aj = 0; aj < ah.Count; aj++)
					{
						if (ah[aj].iICrossID == ag[GameConfig.QMSmallLevelMode.QMSLMode_Normal].iICrossID)
						{
							ai = aj;
							break;
						}
					}
				}

				ad = ad + Strings.EncodedStringCache.Er() + (ai + 1).ToString() + Strings.EncodedStringCache.ES();
				ad = ad + af + Strings.EncodedStringCache.Es();
				ad += this.GetSmallLevelModeStr((GameConfig.QMSmallLevelMode)ae.iMode);
			}
			else if (ac == GameConfig.QMBigLevelType.QMBLT_Story)
			{
				ad += af;
			}
			else if (ac == GameConfig.QMBigLevelType.QMBLT_Elite)
			{
				ad += af;
				// Elite labels add a difficulty number from GetSmallLevelModelevel, from 1 to 3.
				ad = ad + Strings.EncodedStringCache.ET() + this.GetSmallLevelModelevel((GameConfig.QMSmallLevelMode)ae.iMode).ToString() + Strings.EncodedStringCache.Et();
			}
			else if (ac == GameConfig.QMBigLevelType.QMLBT_Tutorial)
			{
				// Tutorial and all other level types use the raw small level id instead of a
				// localized name.
				ad += smallLevelId.ToString();
			}
			else
			{
				ad += smallLevelId.ToString();
			}

			return ad;
		}

		private string GetBigLevelTypeStr(GameConfig.QMBigLevelType bigLevelType)
		{
			string aa = string.Empty;

			switch (bigLevelType)
			{
				case GameConfig.QMBigLevelType.QMBLT_Super:
				{
					aa = Strings.EncodedStringCache.EU();

					break;
				}

				case GameConfig.QMBigLevelType.QMBLT_Elite:
				{
					aa = Strings.EncodedStringCache.Eu();

					break;
				}

				case GameConfig.QMBigLevelType.QMBLT_Story:
				{
					aa = Strings.EncodedStringCache.EV();

					break;
				}

				case GameConfig.QMBigLevelType.QMLBT_Tutorial:
				{
					aa = Strings.EncodedStringCache.Ev();

					break;
				}

				case GameConfig.QMBigLevelType.QMBLT_ELITE_ACTIVE:
				{
					aa = Strings.EncodedStringCache.EW();

					break;
				}

				case GameConfig.QMBigLevelType.QMBLT_ACTIVE:
				{
					aa = Strings.EncodedStringCache.Ew();

					break;
				}
			}

			return aa;
		}

		private string GetSmallLevelModeStr(GameConfig.QMSmallLevelMode smallLevelMode)
		{
			string aa = string.Empty;

			switch (smallLevelMode)
			{
				case GameConfig.QMSmallLevelMode.QMSLMode_Normal:
				{
					aa = Strings.EncodedStringCache.EX();

					break;
				}

				case GameConfig.QMSmallLevelMode.QMSLMode_Hard:
				{
					aa = Strings.EncodedStringCache.Ex();

					break;
				}

				case GameConfig.QMSmallLevelMode.QMSLMode_SuperHard:
				{
					aa = Strings.EncodedStringCache.EY();

					break;
				}

				case GameConfig.QMSmallLevelMode.QMSLMode_Story:
				{
					aa = Strings.EncodedStringCache.Ey();

					break;
				}
			}

			return aa;
		}

		/// <summary>
		/// Modes not listed, including story, count as difficulty 1.
		/// </summary>
		private int GetSmallLevelModelevel(GameConfig.QMSmallLevelMode smallLevelMode)
		{
			int aa = 1;

			switch (smallLevelMode)
			{
				case GameConfig.QMSmallLevelMode.QMSLMode_Normal:
				{
					aa = 1;

					break;
				}

				case GameConfig.QMSmallLevelMode.QMSLMode_Hard:
				{
					aa = 2;
					break;
				}

				case GameConfig.QMSmallLevelMode.QMSLMode_SuperHard:
				{
					aa = 3;

					break;
				}
			}

			return aa;
		}

		public void ShowLevelMessageWithTag(int aa, int ab, string ac)
		{
			if (this.m_is_open)
			{
				string ad = this.GetLevelMessage(aa, ab);

				if (ad != null)
				{
					global::A.R.A(ad, ac);
				}
			}
		}

		public void ReportLog(string aa)
		{
			if (this.m_is_open && aa != null)
			{
				global::A.Q.A(aa);
			}
		}

		public void ReportErrorEvent(string aa, string ab)
		{
			if (this.m_is_open && aa != null && ab != null)
			{
				DCAgent.reportError(aa, ab);
			}
		}

		/// <summary>
		/// Builds a label from the recharge config when one exists; the result goes only into the
		/// local parameter, so nothing is sent.
		/// </summary>
		public void BuildRechargeMessage(string aa, int ab)
		{
			if (this.m_is_open)
			{
				float ac = 0F;
				GameConfig.QMClientRechargeConfig ad = QMConfigCenter.Instance.RechargeMallMgr.GetRechargeConfig(ab);

				if (ad != null)
				{
					string ae = Display.LocalizedText2.GetTextById(ad.iShopName);
					ac = ad.fShopPrice;
					int af = ad.iRechargeNum;
					string ag = aa;
					aa = ag + Strings.EncodedStringCache.EZ() + ae + Strings.EncodedStringCache.Ez() + af + Strings.EncodedStringCache.GetString10();
				}
			}
		}

		public void OnResourceChanged(ECONOMY_RESOURCE_TYPE aa, long ab)
		{
			switch (aa)
			{
				case ECONOMY_RESOURCE_TYPE.DIAMOND:
					{
						break;
					}

				case ECONOMY_RESOURCE_TYPE.GOLD:
					{
						break;
					}

				case ECONOMY_RESOURCE_TYPE.SoulPoint:
					{
						break;
					}

				case ECONOMY_RESOURCE_TYPE.FORGEPOINT:
					{
						break;
					}
			}
		}

		public void ReportTransaction(string aa, string ab, long ac, long ad)
		{
			if (this.m_is_open)
			{
			}
		}

		public void ReportTransactionDetailed(string aa, string ab, long ac, long ad)
		{
			if (this.m_is_open)
			{
			}
		}

		public void SetDiamondSource(ClaimKind aa, string ab)
		{
			this.mDiamondSourceType = aa;
			this.mDiamondSourctParam = ab;
		}

		public void SetDiamondConsume(DiamondConsumeType aa, object ab)
		{
			this.mDiamondConsumeType = aa;
			this.mDiamondConsumeParam = ab;
		}

		public void SetSoulStoneConsumeParam(string aa)
		{
			this.mSoulStoneConsumeParam = aa;
		}

		public void SetEquipSoulStoneConsumeParam(string aa)
		{
			this.mEquipSoulStoneConsumeParam = aa;
		}

		public void SetGoldSource(ChatEventKey aa, string ab)
		{
			this.mGoldSourceType = aa;
			this.mGoldSourceParam = ab;
		}

		public void SetGoldConsume(AnalyticsCategory aa, string ab)
		{
			this.mGoldConsumeType = aa;
			this.mGoldConsumeParam = ab;
		}

		public void SetItemSource(ClaimStateKind aa, string ab)
		{
			this.mItemGetSourceType = aa;
			this.mItemGetSourceParam = ab;
		}

		public void SetItemConsume(AnalyticsAction aa, string ab)
		{
			this.mItemConsumeType = aa;
			this.mItemConsumeParam = ab;
		}

		/// <summary>
		/// A positive amount is a gain and a negative one a spend; zero reports nothing. The result
		/// argument is the balance after the change.
		/// </summary>
		public void ReportResourceChange(ECONOMY_RESOURCE_TYPE aa, int ab, int ac)
		{
			if (this.m_is_open && this.IsReportingEnabled())
			{
				switch (aa)
				{
					case ECONOMY_RESOURCE_TYPE.DIAMOND:
					{
						this.UpdateDiamond(ab, ac);

						break;
					}
					case ECONOMY_RESOURCE_TYPE.GOLD:
					{
						this.UpdateGold(ab, ac);

						break;
					}
					case ECONOMY_RESOURCE_TYPE.SoulPoint:
					{
						this.UpdateSoulStone(ab, ac);

						break;
					}
					case ECONOMY_RESOURCE_TYPE.FORGEPOINT:
					{
						this.UpdateEquipSoulStone(ab, ac);

						break;
					}
				}
			}
		}

		public void ReportItemEvent(bool aa, int ab, int ac, bool ad)
		{
		}

		/// <summary>
		/// Returns category first, then name; both stay empty when the id is not found in config.
		/// </summary>
		private TupleStruct<string, string> GetItemName(bool isEquip, int itemId)
		{
			string aa = string.Empty;
			string ab = string.Empty;

			if (isEquip)
			{
				EquipConfig ac = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(itemId);

				if (ac != null)
				{
					if (ac is NormalEquipConfig)
					{
						ab = Strings.EncodedStringCache.eA();
					}
					else if (ac is JewelryConfig)
					{
						ab = Strings.EncodedStringCache.ea();
					}

					aa = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(ac.Name);
				}
			}
			else
			{
				PropConfig ad = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(itemId);

				if (ad != null)
				{
					if (ad.Type == PROP_TYPE.ePropItem)
					{
						ab = Strings.EncodedStringCache.eB();
					}
					else if (ad.Type == PROP_TYPE.eSpecItem)
					{
						ab = Strings.EncodedStringCache.eb();
					}
					else if (ad.Type == PROP_TYPE.eMiscItem)
					{
						ab = Strings.EncodedStringCache.eC();
					}
					else if (ad.Type == PROP_TYPE.eMiscInterestItem)
					{
						ab = Strings.EncodedStringCache.ec();
					}
					else if (ad.Type == PROP_TYPE.eMiscAttrPillItem)
					{
						ab = Strings.EncodedStringCache.eD();
					}
					else if (ad.Type == PROP_TYPE.eJewelStone)
					{
						ab = Strings.EncodedStringCache.ed();
					}

					aa = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(ad.NameId);
				}
			}

			return new TupleStruct<string, string>(ab, aa);
		}

		/// <summary>
		/// A gain with no source set is still reported under a default reason and logged as an
		/// error, so the amount is never lost from the report.
		/// </summary>
		private void UpdateDiamond(int updateNum, int result)
		{
			if (updateNum > 0)
			{
				if (this.mDiamondSourceType != ClaimKind.A)
				{
					int aa = 0;
					string ab = this.GetDiamondSourceReason(ref aa);
					// When the source adds extra diamonds, for example a first-recharge bonus,
					// that extra amount is reported in place of updateNum.
					this.ReportTransactionDetailed(Strings.EncodedStringCache.GetString10(), ab, (long)((aa == 0) ? updateNum : aa), (long)result);

					// This source type is changed to another after one report, so a later gain is
					// not reported under it again.
					if (this.mDiamondSourceType == ClaimKind.f)
					{
						this.mDiamondSourceType = ClaimKind.G;
					}
				}
				else
				{
					this.ReportTransactionDetailed(Strings.EncodedStringCache.GetString10(), Strings.EncodedStringCache.eE(), (long)updateNum, (long)result);
					UnityMiddleWare.LogError(Strings.EncodedStringCache.ee());
				}
			}
			else if (updateNum < 0)
			{
				if (this.mDiamondConsumeType != DiamondConsumeType.A)
				{
					// Spends are reported as positive amounts, so -50 is sent as 50.
					this.ReportTransaction(Strings.EncodedStringCache.GetString10(), this.GetDiamondConsumeReason(), (long)(-updateNum), (long)result);
				}
				else
				{
					this.ReportTransaction(Strings.EncodedStringCache.GetString10(), Strings.EncodedStringCache.eE(), (long)(-updateNum), (long)result);
					UnityMiddleWare.LogError(Strings.EncodedStringCache.eF());
				}
			}
		}

		private void UpdateSoulStone(int updateNum, int result)
		{
			if (updateNum > 0)
			{
				this.ReportTransactionDetailed(Strings.EncodedStringCache.ef(), Strings.EncodedStringCache.eG(), (long)updateNum, (long)result);
			}
			else if (updateNum < 0)
			{
				// Soul stone spends use whatever reason was last set, with no check that one was.
				this.ReportTransaction(Strings.EncodedStringCache.ef(), this.mSoulStoneConsumeParam, (long)(-updateNum), (long)result);
			}
		}

		private void UpdateEquipSoulStone(int updateNum, int result)
		{
			if (updateNum > 0)
			{
				this.ReportTransactionDetailed(Strings.EncodedStringCache.eg(), Strings.EncodedStringCache.eH(), (long)updateNum, (long)result);
			}
			else if (updateNum < 0)
			{
				this.ReportTransaction(Strings.EncodedStringCache.eg(), this.mEquipSoulStoneConsumeParam, (long)(-updateNum), (long)result);
			}
		}

		/// <summary>
		/// Same pattern as diamonds: a missing source or spend type falls back to a default reason
		/// and logs an error.
		/// </summary>
		private void UpdateGold(int updateNum, int result)
		{
			if (updateNum > 0)
			{
				if (this.mGoldSourceType != ChatEventKey.A)
				{
					this.ReportTransactionDetailed(Strings.EncodedStringCache.eh(), this.GetGoldSourceReason(), (long)updateNum, (long)result);
				}
				else
				{
					this.ReportTransactionDetailed(Strings.EncodedStringCache.eh(), Strings.EncodedStringCache.eE(), (long)updateNum, (long)result);
					UnityMiddleWare.LogError(Strings.EncodedStringCache.eI());
				}
			}
			else if (updateNum < 0)
			{
				if (this.mGoldConsumeType != AnalyticsCategory.A)
				{
					this.ReportTransaction(Strings.EncodedStringCache.eh(), this.GetGoldConsumeReason(), (long)(-updateNum), (long)result);
				}
				else
				{
					this.ReportTransaction(Strings.EncodedStringCache.eh(), Strings.EncodedStringCache.eE(), (long)(-updateNum), (long)result);
					UnityMiddleWare.LogError(Strings.EncodedStringCache.ei());
				}
			}
		}

		/// <summary>
		/// The source state is not cleared afterwards, so a later gain reuses the last source
		/// unless the caller sets a new one.
		/// </summary>
		private string GetDiamondSourceReason(ref int extraDiamond)
		{
			string aa = string.Empty;

			switch (this.mDiamondSourceType)
			{
				case ClaimKind.a:
					{
						aa = Strings.EncodedStringCache.eJ();
						// The parameter must be a recharge id here; int.Parse throws on anything
						// else, and a missing config throws when its bonus is read.
						int ab = int.Parse(this.mDiamondSourctParam);
						GameConfig.QMClientRechargeConfig ac = QMConfigCenter.Instance.RechargeMallMgr.GetRechargeConfig(ab);
						int ad = global::Battle2.GameContext.q().v().GetRechargeCount(ab);

						// A recharge count of zero or less picks the first-recharge bonus instead
						// of the normal bonus.
						if (ad <= 0)
						{
							extraDiamond = ac.iFirstRechargeGive;
						}
						else
						{
							extraDiamond = ac.iGiveNum;
						}

						break;
					}

				case ClaimKind.B:
					{
						aa = Strings.EncodedStringCache.ej();
						break;
					}

				case ClaimKind.b:
					{
						aa = Strings.EncodedStringCache.eK();
						break;
					}

				case ClaimKind.C:
					{
						aa = Strings.EncodedStringCache.ek();
						break;
					}

				case ClaimKind.c:
					{
						aa = Strings.EncodedStringCache.eL();
						break;
					}

				case ClaimKind.D:
					{
						aa = Strings.EncodedStringCache.el();
						break;
					}

				case ClaimKind.d:
					{
						aa = Strings.EncodedStringCache.eM();
						break;
					}

				case ClaimKind.E:
					{
						aa = Strings.EncodedStringCache.em();
						break;
					}

				case ClaimKind.e:
					{
						aa = Strings.EncodedStringCache.eN();
						break;
					}

				case ClaimKind.F:
					{
						aa = Strings.EncodedStringCache.en();
						break;
					}

				case ClaimKind.f:
					{
						aa = Strings.EncodedStringCache.eO();
						break;
					}

				case ClaimKind.G:
					{
						aa = Strings.EncodedStringCache.eo();
						break;
					}

				case ClaimKind.g:
					{
						aa = Strings.EncodedStringCache.eP();
						break;
					}

				case ClaimKind.H:
					{
						aa = Strings.EncodedStringCache.ep();
						break;
					}

				case ClaimKind.h:
					{
						aa = Strings.EncodedStringCache.eQ();
						break;
					}

				case ClaimKind.I:
					{
						aa = Strings.EncodedStringCache.eq();
						break;
					}

				case ClaimKind.i:
					{
						aa = Strings.EncodedStringCache.eR() + this.mDiamondSourctParam;
						break;
					}

				case ClaimKind.J:
					{
						aa = Strings.EncodedStringCache.er();
						break;
					}

				case ClaimKind.j:
					{
						aa = Strings.EncodedStringCache.eS();
						break;
					}
			}

			return aa;
		}

		private string GetDiamondConsumeReason()
		{
			string aa = string.Empty;

			switch (this.mDiamondConsumeType)
			{
				case DiamondConsumeType.a:
					{
						aa = Strings.EncodedStringCache.es();
						break;
					}
				case DiamondConsumeType.B:
					{
						aa = Strings.EncodedStringCache.eT();
						break;
					}
				case DiamondConsumeType.b:
					{
						aa = Strings.EncodedStringCache.ek();
						break;
					}
				case DiamondConsumeType.C:
					{
						aa = Strings.EncodedStringCache.et();
						break;
					}
				case DiamondConsumeType.c:
					{
						// For these types the reason is the parameter itself when it is a string,
						// and otherwise stays empty.
						if (this.mDiamondConsumeParam is string)
						{
							aa = (string)this.mDiamondConsumeParam;
						}

						break;
					}
				case DiamondConsumeType.D:
					{
						if (this.mDiamondConsumeParam is string)
						{
							aa = (string)this.mDiamondConsumeParam;
						}

						break;
					}
				case DiamondConsumeType.d:
					{
						if (this.mDiamondConsumeParam is string)
						{
							aa = (string)this.mDiamondConsumeParam;
						}

						break;
					}
				case DiamondConsumeType.E:
					{
						aa = Strings.EncodedStringCache.eU();
						break;
					}
				case DiamondConsumeType.e:
					{
						aa = Strings.EncodedStringCache.eu();
						break;
					}
				case DiamondConsumeType.F:
					{
						aa = Strings.EncodedStringCache.eV();
						break;
					}
				case DiamondConsumeType.f:
					{
						aa = Strings.EncodedStringCache.ev();
						break;
					}
				case DiamondConsumeType.G:
					{
						aa = Strings.EncodedStringCache.eW();
						break;
					}
				case DiamondConsumeType.g:
					{
						aa = Strings.EncodedStringCache.ew();
						break;
					}
				case DiamondConsumeType.H:
					{
						// The unboxing cast requires the parameter to be a boxed int; any other
						// object throws here.
						GameConfig.QMBagType ab = (GameConfig.QMBagType)(int)this.mDiamondConsumeParam;
						aa = Strings.EncodedStringCache.eX() + this.GetBagName(ab);
						break;
					}
				case DiamondConsumeType.h:
					{
						if (this.mDiamondConsumeParam is string)
						{
							aa = (string)this.mDiamondConsumeParam;
						}

						break;
					}
				case DiamondConsumeType.I:
					{
						aa = Strings.EncodedStringCache.ex();
						break;
					}
				case DiamondConsumeType.i:
					{
						aa = Strings.EncodedStringCache.eY();
						break;
					}
			}

			return aa;
		}

		private string GetBagName(GameConfig.QMBagType bagType)
		{
			string aa = string.Empty;

			switch (bagType)
			{
				case GameConfig.QMBagType.BAG_TYPE_SKILL_STONE:
					{
						aa = Strings.EncodedStringCache.ey();
						break;
					}
				case GameConfig.QMBagType.BAG_TYPE_BASIC_INFO:
					{
						aa = Strings.EncodedStringCache.eZ();
						break;
					}
				case GameConfig.QMBagType.BAG_TYPE_FORGE_TICKET:
					{
						aa = Strings.EncodedStringCache.ez();
						break;
					}
				case GameConfig.QMBagType.BAG_TYPE_CONSUMABLES:
					{
						aa = Strings.EncodedStringCache.FA();
						break;
					}
				case GameConfig.QMBagType.BAG_TYPE_RAW_MATERIALS:
					{
						aa = Strings.EncodedStringCache.Fa();
						break;
					}
				case GameConfig.QMBagType.BAG_TYPE_JEWEL_STONE:
					{
						aa = Strings.EncodedStringCache.FB();
						break;
					}
				case GameConfig.QMBagType.BAG_TYPE_SOUL_STONE:
					{
						aa = Strings.EncodedStringCache.Fb();
						break;
					}
				case GameConfig.QMBagType.BAG_TYPE_ATTR_PILL:
					{
						aa = Strings.EncodedStringCache.FC();
						break;
					}
				case GameConfig.QMBagType.BAG_TYPE_FRAGMENT_ITEM:
					{
						aa = Strings.EncodedStringCache.Fc();
						break;
					}
			}

			return aa;
		}

		private string GetGoldSourceReason()
		{
			string aa = string.Empty;

			switch (this.mGoldSourceType)
			{
				case ChatEventKey.a:
					{
						aa = Strings.EncodedStringCache.EU() + this.mGoldSourceParam;
						break;
					}

				case ChatEventKey.B:
					{
						aa = Strings.EncodedStringCache.FD();
						break;
					}

				case ChatEventKey.b:
					{
						aa = this.mGoldSourceParam;
						break;
					}

				case ChatEventKey.C:
					{
						aa = Strings.EncodedStringCache.EV() + this.mGoldSourceParam;
						break;
					}

				case ChatEventKey.c:
					{
						aa = Strings.EncodedStringCache.ej();
						break;
					}

				case ChatEventKey.D:
					{
						aa = Strings.EncodedStringCache.Fd();
						break;
					}

				case ChatEventKey.d:
					{
						aa = Strings.EncodedStringCache.ep();
						break;
					}

				case ChatEventKey.E:
					{
						aa = Strings.EncodedStringCache.FE();
						break;
					}

				case ChatEventKey.e:
					{
						aa = Strings.EncodedStringCache.Fe();
						break;
					}

				case ChatEventKey.F:
					{
						aa = Strings.EncodedStringCache.FF();
						break;
					}

				case ChatEventKey.f:
					{
						aa = Strings.EncodedStringCache.et();
						break;
					}

				case ChatEventKey.G:
					{
						aa = Strings.EncodedStringCache.em();
						break;
					}

				case ChatEventKey.g:
					{
						aa = Strings.EncodedStringCache.eM();
						break;
					}

				case ChatEventKey.H:
					{
						aa = Strings.EncodedStringCache.eO();
						break;
					}

				// This source type leaves the reason empty.
				case ChatEventKey.h:
					{
						break;
					}

				case ChatEventKey.I:
					{
						aa = Strings.EncodedStringCache.ew();
						break;
					}

				case ChatEventKey.i:
					{
						aa = Strings.EncodedStringCache.Ff() + this.mGoldSourceParam;
						break;
					}

				case ChatEventKey.J:
					{
						aa = Strings.EncodedStringCache.FG();
						break;
					}

				case ChatEventKey.j:
					{
						aa = Strings.EncodedStringCache.Fg();
						break;
					}

				case ChatEventKey.K:
					{
						aa = Strings.EncodedStringCache.FH() + this.mGoldSourceParam;
						break;
					}

				case ChatEventKey.k:
					{
						aa = Strings.EncodedStringCache.Fh();
						break;
					}
			}

			return aa;
		}

		private string GetGoldConsumeReason()
		{
			string aa = string.Empty;

			switch (this.mGoldConsumeType)
			{
				case AnalyticsCategory.a:
					{
						aa = Strings.EncodedStringCache.FI();
						break;
					}
				case AnalyticsCategory.B:
					{
						aa = Strings.EncodedStringCache.Fi();
						break;
					}
				case AnalyticsCategory.b:
					{
						aa = Strings.EncodedStringCache.FJ();
						break;
					}
				case AnalyticsCategory.C:
					{
						aa = Strings.EncodedStringCache.Fj();
						break;
					}
				case AnalyticsCategory.c:
					{
						aa = Strings.EncodedStringCache.FK();
						break;
					}
				case AnalyticsCategory.D:
					{
						aa = Strings.EncodedStringCache.Fk();
						break;
					}
				case AnalyticsCategory.d:
					{
						aa = Strings.EncodedStringCache.FL();
						break;
					}
			}

			return aa;
		}

		/// <summary>
		/// Item reasons follow the gold source patterns, with an extra suffix appended for some of
		/// the parameter-based sources.
		/// </summary>
		private string GetItemSouceReason()
		{
			string aa = string.Empty;

			switch (this.mItemGetSourceType)
			{
				case ClaimStateKind.a:
					{
						aa = Strings.EncodedStringCache.EU() + this.mItemGetSourceParam + Strings.EncodedStringCache.Fl();
						break;
					}

				case ClaimStateKind.B:
					{
						aa = Strings.EncodedStringCache.FD();
						break;
					}

				case ClaimStateKind.b:
					{
						aa = this.mItemGetSourceParam + Strings.EncodedStringCache.Fl();
						break;
					}

				case ClaimStateKind.C:
					{
						aa = Strings.EncodedStringCache.EV() + this.mItemGetSourceParam + Strings.EncodedStringCache.Fl();
						break;
					}

				case ClaimStateKind.c:
					{
						aa = Strings.EncodedStringCache.ej();
						break;
					}

				case ClaimStateKind.D:
					{
						aa = Strings.EncodedStringCache.Fd();
						break;
					}

				case ClaimStateKind.d:
					{
						aa = Strings.EncodedStringCache.ep();
						break;
					}

				case ClaimStateKind.E:
					{
						aa = Strings.EncodedStringCache.FM();
						break;
					}

				case ClaimStateKind.e:
					{
						aa = Strings.EncodedStringCache.FF();
						break;
					}

				case ClaimStateKind.F:
					{
						aa = Strings.EncodedStringCache.em();
						break;
					}

				case ClaimStateKind.f:
					{
						aa = Strings.EncodedStringCache.eM();
						break;
					}

				case ClaimStateKind.G:
					{
						aa = Strings.EncodedStringCache.Fm();
						break;
					}

				case ClaimStateKind.g:
					{
						aa = Strings.EncodedStringCache.en();
						break;
					}

				case ClaimStateKind.H:
					{
						aa = Strings.EncodedStringCache.eS();
						break;
					}

				case ClaimStateKind.h:
					{
						aa = Strings.EncodedStringCache.FG();
						break;
					}

				case ClaimStateKind.I:
					{
						aa = Strings.EncodedStringCache.FN();
						break;
					}

				case ClaimStateKind.i:
					{
						aa = Strings.EncodedStringCache.eJ();
						break;
					}

				case ClaimStateKind.J:
					{
						aa = this.mItemGetSourceParam;
						break;
					}

				case ClaimStateKind.j:
					{
						aa = this.mItemGetSourceParam;
						break;
					}

				case ClaimStateKind.K:
					{
						aa = this.mItemGetSourceParam;
						break;
					}

				case ClaimStateKind.k:
					{
						aa = this.mItemGetSourceParam;
						break;
					}

				case ClaimStateKind.L:
					{
						aa = this.mItemGetSourceParam;
						break;
					}

				case ClaimStateKind.l:
					{
						aa = Strings.EncodedStringCache.Fh();
						break;
					}
			}

			return aa;
		}

		private string GetItemConsumeReason()
		{
			string aa = string.Empty;

			switch (this.mItemConsumeType)
			{
				case AnalyticsAction.a:
					{
						aa = this.mItemConsumeParam;
						break;
					}

				case AnalyticsAction.B:
					{
						aa = Strings.EncodedStringCache.Fn();
						break;
					}

				case AnalyticsAction.b:
					{
						aa = Strings.EncodedStringCache.FO();
						break;
					}

				case AnalyticsAction.C:
					{
						aa = Strings.EncodedStringCache.Fo();
						break;
					}

				case AnalyticsAction.c:
					{
						aa = Strings.EncodedStringCache.FJ();
						break;
					}

				case AnalyticsAction.D:
					{
						aa = Strings.EncodedStringCache.FK();
						break;
					}

				case AnalyticsAction.d:
					{
						aa = Strings.EncodedStringCache.Fk();
						break;
					}

				case AnalyticsAction.E:
					{
						aa = Strings.EncodedStringCache.FL();
						break;
					}

				case AnalyticsAction.e:
					{
						aa = this.mItemConsumeParam;
						break;
					}
			}

			return aa;
		}

		private static AnalyticsManager _instance = null;

		/// <summary>
		/// Single object
		/// </summary>
		public static AnalyticsManager Instance()
		{
			if (_instance == null)
			{
				_instance = new AnalyticsManager();
			}

			return _instance;
		}
	}
}
