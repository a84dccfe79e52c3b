/*
 * Gathers game analytics and forwards them to the agent. RefreshChannel sets the channel and runs
 * OnStart, which sets the open flag and initialises the agent. SetReportingEnabled(true) is also
 * needed before counters, key values and resource changes are sent. The source or spend context
 * for a currency change must be stored through the Set methods before ReportResourceChange; that
 * method routes by resource type to an Update method, which reads the sign of the amount, picks a
 * reason from the stored context and passes currency, reason, positive amount and balance to
 * ReportTransaction or ReportTransactionDetailed. Level messages are built from big and small
 * level config into one label before they are sent. Instance returns one shared object, so a
 * context stored by one caller is seen by every caller that uses it.
 */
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

		/// <summary>
		/// Starts false and becomes true through SetOpen, which OnStart calls with true. Every
		/// report and message method checks it before doing anything else.
		/// </summary>
		private bool m_is_open;

		/// <summary>
		/// Read by GetDiamondSourceReason: parsed as a recharge id for ClaimKind.a, and appended to
		/// the reason for ClaimKind.i.
		/// </summary>
		private string mDiamondSourctParam = string.Empty;

		/// <summary>
		/// Used unchanged as the reason for every later soul stone spend, and it starts empty.
		/// </summary>
		private string mSoulStoneConsumeParam = string.Empty;

		/// <summary>
		/// Used unchanged as the reason for every later equip soul stone spend, in the same way as
		/// the soul stone parameter.
		/// </summary>
		private string mEquipSoulStoneConsumeParam = string.Empty;

		/// <summary>
		/// Appended to a prefix, or used alone, by some of the cases in GetGoldSourceReason.
		/// </summary>
		private string mGoldSourceParam = string.Empty;

		private string mGoldConsumeParam = string.Empty;

		/// <summary>
		/// Used by GetItemSouceReason, sometimes with a fixed suffix and sometimes unchanged.
		/// </summary>
		private string mItemGetSourceParam = string.Empty;

		/// <summary>
		/// Returned unchanged by GetItemConsumeReason for two of its types.
		/// </summary>
		private string mItemConsumeParam = string.Empty;

		/// <summary>
		/// UpdateDiamond treats ClaimKind.A as "no source set". The value stays in place until the
		/// next SetDiamondSource call, except that UpdateDiamond itself changes ClaimKind.f to
		/// ClaimKind.G.
		/// </summary>
		private ClaimKind mDiamondSourceType;

		private DiamondConsumeType mDiamondConsumeType;

		/// <summary>
		/// Held as object because most consume types expect a string, while DiamondConsumeType.H
		/// unboxes it as an int bag type.
		/// </summary>
		private object mDiamondConsumeParam;

		/// <summary>
		/// ChatEventKey.A counts as "no gold source set" in UpdateGold.
		/// </summary>
		private ChatEventKey mGoldSourceType;

		/// <summary>
		/// AnalyticsCategory.A counts as "no gold spend type set" in UpdateGold.
		/// </summary>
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

		/// <summary>
		/// The field defaults to false, so counters, key values and resource changes are dropped
		/// until this is called with true. Messages, logs and errors do not depend on it.
		/// </summary>
		public void SetReportingEnabled(bool enabled)
		{
			this.reportingEnabled = enabled;
		}

		/// <summary>
		/// The channel must be set before OnStart, because OnStart passes Channel_ID straight into
		/// the agent's initialisation.
		/// </summary>
		public void RefreshChannel()
		{
			this.Channel_ID = Strings.EncodedStringCache.EO();
			// Each call runs OnStart again, so the agent setup is repeated with the channel stored
			// just above.
			this.OnStart();
		}

		public bool IsOpen()
		{
			return this.m_is_open;
		}

		/// <summary>
		/// Setting false does not stop the agent. The report methods just skip their calls, and
		/// Shutdown also skips the exit call.
		/// </summary>
		public void SetOpen(bool open)
		{
			this.m_is_open = open;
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
				// The app id argument is read from ApplicationConfigLoader.ServerAddress at the
				// moment of this call, so config must be loaded before RefreshChannel runs.
				DCAgent.getInstance().initWithAppIdAndChannelId(global::Battle2.ApplicationConfigLoader.ServerAddress, this.Channel_ID);
			}
		}

		/// <summary>
		/// Only tells the agent the process is exiting if OnStart has opened it; otherwise it does
		/// nothing.
		/// </summary>
		public void Shutdown()
		{
			// When the manager was never opened, the agent was never initialised here, so no exit
			// call is made.
			if (this.m_is_open)
			{
				DCAgent.onKillProcessOrExit();
			}
		}

		/// <summary>
		/// Null account fields are replaced with fixed defaults, so the account call never receives
		/// null.
		/// </summary>
		public void SetAccountInfo(string accountId, string serverId)
		{
			if (this.m_is_open)
			{
				if (accountId == null)
				{
					accountId = Strings.EncodedStringCache.Eo();
				}
				
				if (serverId == null)
				{
					serverId = Strings.EncodedStringCache.EP();
				}

				// Each argument gets its default separately. For example, a null account id with
				// server id "3" sends the default account id together with "3".
				global::A.n.A(accountId, serverId);
			}
		}

		public void ReportCounter(int level)
		{
			// Needs both flags. The level is sent exactly as given, with no range check.
			if (this.m_is_open && this.IsReportingEnabled())
			{
				global::A.n.A(level);
			}
		}

		/// <summary>
		/// Both values are sent under the same key prefix, each joined to its number, for example
		/// prefix plus "5".
		/// </summary>
		public void ReportKeyValue(int oldValue, int newValue)
		{
			if (this.m_is_open && this.IsReportingEnabled())
			{
				// The old value and the new value go through two different calls, both keyed by
				// the same prefix. For example, oldValue 4 and newValue 5 send prefix+"4" and then
				// prefix+"5".
				global::A.n.B(Strings.EncodedStringCache.Ep(), Strings.EncodedStringCache.Ep() + oldValue.ToString());
				global::A.n.a(Strings.EncodedStringCache.Ep(), Strings.EncodedStringCache.Ep() + newValue.ToString());
			}
		}

		/// <summary>
		/// The int parameter is turned into text and passed through GetMessage. An unlisted type
		/// gives an empty string, and that empty message is still passed on with the default tag.
		/// </summary>
		public void ReportMessage(MessageType2 type, int param)
		{
			if (this.m_is_open)
			{
				// Sends the message with the fixed default tag used by ShowMessage as well.
				global::A.S.A(this.GetMessage(type, param.ToString()), global::A.r.A);
			}
		}

		public void ShowMessage(string message)
		{
			if (this.m_is_open && message != null)
			{
				global::A.S.A(message, global::A.r.A);
			}
		}

		/// <summary>
		/// The call is dropped when either argument is null; no default is put in its place.
		/// </summary>
		public void ShowMessageWithTitle(string message, string title)
		{
			if (this.m_is_open && message != null && title != null)
			{
				global::A.S.A(message, title);
			}
		}

		public void ShowTextMessage(string message)
		{
			if (this.m_is_open && message != null)
			{
				// Overload without a tag, guarded only by the open flag and the null check.
				global::A.S.A(message);
			}
		}

		public void ShowMessageWithTag(MessageType2 type, int param, string tag)
		{
			// Only the tag is null-checked, because GetMessage never returns null.
			if (this.m_is_open && tag != null)
			{
				global::A.S.A(this.GetMessage(type, param.ToString()), tag);
			}
		}

		public void ShowTypedMessage(MessageType2 type, int param)
		{
			if (this.m_is_open)
			{
				// Same message as ReportMessage, sent through the overload without a tag.
				global::A.S.A(this.GetMessage(type, param.ToString()));
			}
		}

		/// <summary>
		/// An unlisted message type gives an empty string, and the parameter is appended for only
		/// two of the three types.
		/// </summary>
		private string GetMessage(MessageType2 type, string parm)
		{
			// Starting from an empty string means an unlisted type returns "" rather than null.
			string message = string.Empty;

			switch (type)
			{
				case MessageType2.A:
				{
					// For example, parameter "7" gives prefix+"7".
					message = Strings.EncodedStringCache.EQ() + parm;

					break;
				}

				case MessageType2.a:
				{
					// This type ignores the parameter.
					message = Strings.EncodedStringCache.Eq();

					break;
				}

				case MessageType2.B:
				{
					// Same shape as type A, with a different prefix.
					message = Strings.EncodedStringCache.ER() + parm;

					break;
				}
			}

			return message;
		}

		public void ShowLevelMessage(int bigLevelId, int smallLevelId)
		{
			if (this.m_is_open)
			{
				string message = this.GetLevelMessage(bigLevelId, smallLevelId);

				if (message != null)
				{
					// Sends the label through one call on the level target; ShowLevelWarning uses
					// another call with the same label.
					global::A.R.A(message);
				}
			}
		}

		/// <summary>
		/// Builds the same label as ShowLevelMessage and sends it through a different call.
		/// </summary>
		public void ShowLevelWarning(int bigLevelId, int smallLevelId)
		{
			if (this.m_is_open)
			{
				string message = this.GetLevelMessage(bigLevelId, smallLevelId);

				if (message != null)
				{
					global::A.R.a(message);
				}
			}
		}

		/// <summary>
		/// Assumes both level ids exist in config; a missing id throws when its name id is read
		/// instead of returning null, so the null checks in callers never fire for that case.
		/// </summary>
		private string GetLevelMessage(int big_id, int smallLevelId)
		{
			GameConfig.QMBigLevelConfig bigLevelConfig = QMConfigCenter.Instance.BigLevelConfigManager.GetBigLevelConfByID(big_id);
			string bigLevelName = Display.LocalizedText2.GetTextById(bigLevelConfig.iINameID);
			GameConfig.QMBigLevelType bigLevelType = (GameConfig.QMBigLevelType)bigLevelConfig.iIType;
			// The label always begins with the big level type text, which is empty for types that
			// GetBigLevelTypeStr does not list.
			string message = this.GetBigLevelTypeStr(bigLevelType) + bigLevelName;
			GameConfig.QMSmallLevelConfig smallLevelConfig = QMConfigCenter.Instance.SmallLevelConfigManager.GetSmallLevelConfByID(smallLevelId);
			// The small level name is looked up for every type, even though the tutorial branch
			// and the fallback branch use the raw id instead.
			string smallLevelName = Display.LocalizedText2.GetTextById(smallLevelConfig.iINameID);

			// For super levels the label carries a 1-based position; it stays 1 when no matching
			// normal level is found, for example a match at index 2 shows as 3.
			if (bigLevelType == GameConfig.QMBigLevelType.QMBLT_Super)
			{
				// Finds the normal-mode level in the same cross group as this small level. Its
				// position among the normal levels of this big level then becomes the number
				// shown.
				System.Collections.Generic.Dictionary<GameConfig.QMSmallLevelMode, GameConfig.QMSmallLevelConfig> groupLevels = QMConfigCenter.Instance.SmallLevelConfigManager.GetListSmallLevelConfigByGroupId(smallLevelConfig.iICrossGroupID);
				System.Collections.Generic.List<GameConfig.QMSmallLevelConfig> normalLevels = QMConfigCenter.Instance.SmallLevelConfigManager.GetListNormalSmallLevelByNormalBigLevel(big_id);
				int normalIndex = 0;

				if (groupLevels != null && groupLevels.ContainsKey(GameConfig.QMSmallLevelMode.QMSLMode_Normal))
				{
					// Stops at the first normal level whose cross id matches, so the first match
					// decides the index.
					for (int i = 0; i < normalLevels.Count; i++)
					{
						if (normalLevels[i].iICrossID == groupLevels[GameConfig.QMSmallLevelMode.QMSLMode_Normal].iICrossID)
						{
							normalIndex = i;
							break;
						}
					}
				}

				// The 1-based position sits between two fixed pieces of text. For example, index 1
				// gives prefix+"2"+suffix.
				message = message + Strings.EncodedStringCache.Er() + (normalIndex + 1).ToString() + Strings.EncodedStringCache.ES();
				message = message + smallLevelName + Strings.EncodedStringCache.Es();
				// Mode text is appended last; modes that GetSmallLevelModeStr does not list add
				// nothing.
				message += this.GetSmallLevelModeStr((GameConfig.QMSmallLevelMode)smallLevelConfig.iMode);
			}
			else if (bigLevelType == GameConfig.QMBigLevelType.QMBLT_Story)
			{
				// Story labels are the type text followed by the small level name, with no mode or
				// number.
				message += smallLevelName;
			}
			else if (bigLevelType == GameConfig.QMBigLevelType.QMBLT_Elite)
			{
				message += smallLevelName;
				// Elite labels add a difficulty number from GetSmallLevelModelevel, from 1 to 3.
				message = message + Strings.EncodedStringCache.ET() + this.GetSmallLevelModelevel((GameConfig.QMSmallLevelMode)smallLevelConfig.iMode).ToString() + Strings.EncodedStringCache.Et();
			}
			else if (bigLevelType == GameConfig.QMBigLevelType.QMLBT_Tutorial)
			{
				// Tutorial and all other level types use the raw small level id instead of a
				// localized name.
				message += smallLevelId.ToString();
			}
			else
			{
				// Types with no branch of their own, such as the two active types, end with the
				// raw small level id in the same way as the tutorial type.
				message += smallLevelId.ToString();
			}

			return message;
		}

		private string GetBigLevelTypeStr(GameConfig.QMBigLevelType bigLevelType)
		{
			// Starts empty, so an unlisted type adds no prefix to the label.
			string typeName = string.Empty;

			switch (bigLevelType)
			{
				case GameConfig.QMBigLevelType.QMBLT_Super:
				{
					// The Super and Story texts here are reused as reason prefixes in
					// GetGoldSourceReason and GetItemSouceReason, so changing them changes those
					// reasons too.
					typeName = Strings.EncodedStringCache.EU();

					break;
				}

				case GameConfig.QMBigLevelType.QMBLT_Elite:
				{
					typeName = Strings.EncodedStringCache.Eu();

					break;
				}

				case GameConfig.QMBigLevelType.QMBLT_Story:
				{
					typeName = Strings.EncodedStringCache.EV();

					break;
				}

				case GameConfig.QMBigLevelType.QMLBT_Tutorial:
				{
					typeName = Strings.EncodedStringCache.Ev();

					break;
				}

				case GameConfig.QMBigLevelType.QMBLT_ELITE_ACTIVE:
				{
					typeName = Strings.EncodedStringCache.EW();

					break;
				}

				case GameConfig.QMBigLevelType.QMBLT_ACTIVE:
				{
					typeName = Strings.EncodedStringCache.Ew();

					break;
				}
			}

			return typeName;
		}

		private string GetSmallLevelModeStr(GameConfig.QMSmallLevelMode smallLevelMode)
		{
			// Story mode has its own text here, yet GetSmallLevelModelevel gives it difficulty 1.
			string modeName = string.Empty;

			switch (smallLevelMode)
			{
				case GameConfig.QMSmallLevelMode.QMSLMode_Normal:
				{
					modeName = Strings.EncodedStringCache.EX();

					break;
				}

				case GameConfig.QMSmallLevelMode.QMSLMode_Hard:
				{
					modeName = Strings.EncodedStringCache.Ex();

					break;
				}

				case GameConfig.QMSmallLevelMode.QMSLMode_SuperHard:
				{
					modeName = Strings.EncodedStringCache.EY();

					break;
				}

				case GameConfig.QMSmallLevelMode.QMSLMode_Story:
				{
					modeName = Strings.EncodedStringCache.Ey();

					break;
				}
			}

			return modeName;
		}

		/// <summary>
		/// Modes not listed, including story, count as difficulty 1.
		/// </summary>
		private int GetSmallLevelModelevel(GameConfig.QMSmallLevelMode smallLevelMode)
		{
			int level = 1;

			switch (smallLevelMode)
			{
				case GameConfig.QMSmallLevelMode.QMSLMode_Normal:
				{
					level = 1;

					break;
				}

				case GameConfig.QMSmallLevelMode.QMSLMode_Hard:
				{
					// Hard maps to 2, so an elite hard level shows difficulty 2 in its label.
					level = 2;
					break;
				}

				case GameConfig.QMSmallLevelMode.QMSLMode_SuperHard:
				{
					level = 3;

					break;
				}
			}

			return level;
		}

		/// <summary>
		/// Builds the same label as ShowLevelMessage and sends it together with the caller's tag.
		/// </summary>
		public void ShowLevelMessageWithTag(int bigLevelId, int smallLevelId, string tag)
		{
			if (this.m_is_open)
			{
				string message = this.GetLevelMessage(bigLevelId, smallLevelId);

				if (message != null)
				{
					global::A.R.A(message, tag);
				}
			}
		}

		public void ReportLog(string text)
		{
			// Null text is dropped, and reporting does not need to be enabled for this call.
			if (this.m_is_open && text != null)
			{
				global::A.Q.A(text);
			}
		}

		public void ReportErrorEvent(string title, string error)
		{
			// Goes straight to the agent's error call rather than through the wrappers used by the
			// message methods, and both strings must be non-null.
			if (this.m_is_open && title != null && error != null)
			{
				DCAgent.reportError(title, error);
			}
		}

		/// <summary>
		/// Builds a label from the recharge config when one exists; the result goes only into the
		/// local parameter, so nothing is sent.
		/// </summary>
		public void BuildRechargeMessage(string message, int rechargeId)
		{
			if (this.m_is_open)
			{
				float price = 0F;
				// A missing recharge config leaves the message unchanged.
				GameConfig.QMClientRechargeConfig rechargeConfig = QMConfigCenter.Instance.RechargeMallMgr.GetRechargeConfig(rechargeId);

				if (rechargeConfig != null)
				{
					string shopName = Display.LocalizedText2.GetTextById(rechargeConfig.iShopName);
					price = rechargeConfig.fShopPrice;
					int rechargeNum = rechargeConfig.iRechargeNum;
					// For example, shop name "X" and count 60 give message + prefix + "X" + middle
					// + "60" + suffix.
					message = message + Strings.EncodedStringCache.EZ() + shopName + Strings.EncodedStringCache.Ez() + rechargeNum + Strings.EncodedStringCache.GetString10();
				}
			}
		}

		public void OnResourceChanged(ECONOMY_RESOURCE_TYPE resourceType, long count)
		{
			switch (resourceType)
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

		public void ReportTransaction(string currency, string reason, long amount, long balance)
		{
			if (this.m_is_open)
			{
			}
		}

		public void ReportTransactionDetailed(string currency, string reason, long amount, long balance)
		{
			if (this.m_is_open)
			{
			}
		}

		/// <summary>
		/// The source stays stored until the next call, so every later diamond gain is reported
		/// under it unless it is replaced.
		/// </summary>
		public void SetDiamondSource(ClaimKind sourceType, string param)
		{
			this.mDiamondSourceType = sourceType;
			this.mDiamondSourctParam = param;
		}

		/// <summary>
		/// Pass a string for the types that use the parameter as their reason, and a boxed int bag
		/// type for DiamondConsumeType.H.
		/// </summary>
		public void SetDiamondConsume(DiamondConsumeType consumeType, object param)
		{
			this.mDiamondConsumeType = consumeType;
			this.mDiamondConsumeParam = param;
		}

		/// <summary>
		/// Must be set before each soul stone spend, because UpdateSoulStone uses it without
		/// checking it.
		/// </summary>
		public void SetSoulStoneConsumeParam(string param)
		{
			this.mSoulStoneConsumeParam = param;
		}

		public void SetEquipSoulStoneConsumeParam(string param)
		{
			this.mEquipSoulStoneConsumeParam = param;
		}

		/// <summary>
		/// Stored until replaced and read by UpdateGold on each later gold gain.
		/// </summary>
		public void SetGoldSource(ChatEventKey sourceType, string param)
		{
			this.mGoldSourceType = sourceType;
			this.mGoldSourceParam = param;
		}

		/// <summary>
		/// Stored until replaced and read by UpdateGold on each later gold spend.
		/// </summary>
		public void SetGoldConsume(AnalyticsCategory consumeType, string param)
		{
			this.mGoldConsumeType = consumeType;
			this.mGoldConsumeParam = param;
		}

		/// <summary>
		/// Stored until replaced, for use by GetItemSouceReason.
		/// </summary>
		public void SetItemSource(ClaimStateKind sourceType, string param)
		{
			this.mItemGetSourceType = sourceType;
			this.mItemGetSourceParam = param;
		}

		/// <summary>
		/// Stored until replaced, for use by GetItemConsumeReason.
		/// </summary>
		public void SetItemConsume(AnalyticsAction consumeType, string param)
		{
			this.mItemConsumeType = consumeType;
			this.mItemConsumeParam = param;
		}

		/// <summary>
		/// A positive amount is a gain and a negative one a spend; zero reports nothing. The result
		/// argument is the balance after the change.
		/// </summary>
		public void ReportResourceChange(ECONOMY_RESOURCE_TYPE resourceType, int updateNum, int result)
		{
			if (this.m_is_open && this.IsReportingEnabled())
			{
				// Resource types other than these four are ignored. For example, (GOLD, -30, 170)
				// goes to UpdateGold, which passes 30 and 170 to ReportTransaction with the gold
				// spend reason.
				switch (resourceType)
				{
					case ECONOMY_RESOURCE_TYPE.DIAMOND:
					{
						this.UpdateDiamond(updateNum, result);

						break;
					}
					case ECONOMY_RESOURCE_TYPE.GOLD:
					{
						this.UpdateGold(updateNum, result);

						break;
					}
					case ECONOMY_RESOURCE_TYPE.SoulPoint:
					{
						this.UpdateSoulStone(updateNum, result);

						break;
					}
					case ECONOMY_RESOURCE_TYPE.FORGEPOINT:
					{
						this.UpdateEquipSoulStone(updateNum, result);

						break;
					}
				}
			}
		}

		public void ReportItemEvent(bool messageCanClose, int itemId, int addNum, bool isNewAdd)
		{
		}

		/// <summary>
		/// Returns category first, then name; both stay empty when the id is not found in config.
		/// </summary>
		private TupleStruct<string, string> GetItemName(bool isEquip, int itemId)
		{
			// Both values start empty, so an id that is not found returns two empty strings and
			// not null.
			string name = string.Empty;
			string category = string.Empty;

			if (isEquip)
			{
				EquipConfig equipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(itemId);

				if (equipConfig != null)
				{
					// Equipment that is neither of these two config types keeps an empty category
					// but still gets its name.
					if (equipConfig is NormalEquipConfig)
					{
						category = Strings.EncodedStringCache.eA();
					}
					else if (equipConfig is JewelryConfig)
					{
						category = Strings.EncodedStringCache.ea();
					}

					name = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(equipConfig.Name);
				}
			}
			else
			{
				PropConfig propConfig = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(itemId);

				if (propConfig != null)
				{
					// Prop types outside these six keep an empty category but still get their
					// name.
					if (propConfig.Type == PROP_TYPE.ePropItem)
					{
						category = Strings.EncodedStringCache.eB();
					}
					else if (propConfig.Type == PROP_TYPE.eSpecItem)
					{
						category = Strings.EncodedStringCache.eb();
					}
					else if (propConfig.Type == PROP_TYPE.eMiscItem)
					{
						category = Strings.EncodedStringCache.eC();
					}
					else if (propConfig.Type == PROP_TYPE.eMiscInterestItem)
					{
						category = Strings.EncodedStringCache.ec();
					}
					else if (propConfig.Type == PROP_TYPE.eMiscAttrPillItem)
					{
						category = Strings.EncodedStringCache.eD();
					}
					else if (propConfig.Type == PROP_TYPE.eJewelStone)
					{
						category = Strings.EncodedStringCache.ed();
					}

					name = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(propConfig.NameId);
				}
			}

			return new TupleStruct<string, string>(category, name);
		}

		/// <summary>
		/// A gain with no source set is still reported under a default reason and logged as an
		/// error, so the amount is never lost from the report.
		/// </summary>
		private void UpdateDiamond(int updateNum, int result)
		{
			// An amount of zero matches neither branch, so nothing is passed on.
			if (updateNum > 0)
			{
				if (this.mDiamondSourceType != ClaimKind.A)
				{
					int extraDiamond = 0;
					// extraDiamond is changed only by the recharge source case; every other source
					// leaves it at 0, so updateNum is used.
					string reason = this.GetDiamondSourceReason(ref extraDiamond);
					// When the source adds extra diamonds, for example a first-recharge bonus,
					// that extra amount is reported in place of updateNum.
					this.ReportTransactionDetailed(Strings.EncodedStringCache.GetString10(), reason, (long)((extraDiamond == 0) ? updateNum : extraDiamond), (long)result);

					// This source type is changed to another after one report, so a later gain is
					// not reported under it again.
					if (this.mDiamondSourceType == ClaimKind.f)
					{
						this.mDiamondSourceType = ClaimKind.G;
					}
				}
				else
				{
					// Falls back to the shared default reason text, which the gold methods also
					// use.
					this.ReportTransactionDetailed(Strings.EncodedStringCache.GetString10(), Strings.EncodedStringCache.eE(), (long)updateNum, (long)result);
					UnityMiddleWare.LogError(Strings.EncodedStringCache.ee());
				}
			}
			else if (updateNum < 0)
			{
				// DiamondConsumeType.A counts as "no spend type set".
				if (this.mDiamondConsumeType != DiamondConsumeType.A)
				{
					// Spends are reported as positive amounts, so -50 is sent as 50.
					this.ReportTransaction(Strings.EncodedStringCache.GetString10(), this.GetDiamondConsumeReason(), (long)(-updateNum), (long)result);
				}
				else
				{
					// The spend is still passed on, with the default reason and the positive
					// amount, and an error is logged.
					this.ReportTransaction(Strings.EncodedStringCache.GetString10(), Strings.EncodedStringCache.eE(), (long)(-updateNum), (long)result);
					UnityMiddleWare.LogError(Strings.EncodedStringCache.eF());
				}
			}
		}

		/// <summary>
		/// Gains always use a fixed reason, while spends use the stored parameter.
		/// </summary>
		private void UpdateSoulStone(int updateNum, int result)
		{
			if (updateNum > 0)
			{
				// The currency text for soul stones is shared by both branches, so gains and
				// spends are reported under the same currency.
				this.ReportTransactionDetailed(Strings.EncodedStringCache.ef(), Strings.EncodedStringCache.eG(), (long)updateNum, (long)result);
			}
			else if (updateNum < 0)
			{
				// Soul stone spends use whatever reason was last set, with no check that one was.
				this.ReportTransaction(Strings.EncodedStringCache.ef(), this.mSoulStoneConsumeParam, (long)(-updateNum), (long)result);
			}
		}

		/// <summary>
		/// Same shape as UpdateSoulStone, with its own currency text, gain reason and stored spend
		/// parameter.
		/// </summary>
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
				// A set source gets its reason from GetGoldSourceReason; unlike diamonds, no extra
				// amount replaces updateNum.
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
					// For example, updateNum -30 with a set spend type passes 30 and the reason
					// from GetGoldConsumeReason.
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
			// ClaimKind.A is not listed here, but UpdateDiamond never calls this method for it.
			// Any other unlisted type returns an empty reason.
			string reason = string.Empty;

			switch (this.mDiamondSourceType)
			{
				case ClaimKind.a:
					{
						reason = Strings.EncodedStringCache.eJ();
						// The parameter must be a recharge id here; int.Parse throws on anything
						// else, and a missing config throws when its bonus is read.
						int rechargeId = int.Parse(this.mDiamondSourctParam);
						GameConfig.QMClientRechargeConfig rechargeConfig = QMConfigCenter.Instance.RechargeMallMgr.GetRechargeConfig(rechargeId);
						// The count is read from the local player's data when the report is made.
						// The bonus picked therefore depends on whether that count has already
						// been updated for this recharge.
						int rechargeCount = global::Battle2.GameContext.GetInstance().GetSelfPlayerData().GetRechargeCount(rechargeId);

						// A recharge count of zero or less picks the first-recharge bonus instead
						// of the normal bonus.
						if (rechargeCount <= 0)
						{
							extraDiamond = rechargeConfig.iFirstRechargeGive;
						}
						else
						{
							extraDiamond = rechargeConfig.iGiveNum;
						}

						break;
					}

				case ClaimKind.B:
					{
						reason = Strings.EncodedStringCache.ej();
						break;
					}

				case ClaimKind.b:
					{
						reason = Strings.EncodedStringCache.eK();
						break;
					}

				case ClaimKind.C:
					{
						reason = Strings.EncodedStringCache.ek();
						break;
					}

				case ClaimKind.c:
					{
						reason = Strings.EncodedStringCache.eL();
						break;
					}

				case ClaimKind.D:
					{
						reason = Strings.EncodedStringCache.el();
						break;
					}

				case ClaimKind.d:
					{
						reason = Strings.EncodedStringCache.eM();
						break;
					}

				case ClaimKind.E:
					{
						reason = Strings.EncodedStringCache.em();
						break;
					}

				case ClaimKind.e:
					{
						reason = Strings.EncodedStringCache.eN();
						break;
					}

				case ClaimKind.F:
					{
						reason = Strings.EncodedStringCache.en();
						break;
					}

				case ClaimKind.f:
					{
						reason = Strings.EncodedStringCache.eO();
						// This reason is used for one gain only, because UpdateDiamond switches
						// the type to ClaimKind.G afterwards, and G has its own reason below.
						break;
					}

				case ClaimKind.G:
					{
						reason = Strings.EncodedStringCache.eo();
						break;
					}

				case ClaimKind.g:
					{
						reason = Strings.EncodedStringCache.eP();
						break;
					}

				case ClaimKind.H:
					{
						reason = Strings.EncodedStringCache.ep();
						break;
					}

				case ClaimKind.h:
					{
						reason = Strings.EncodedStringCache.eQ();
						break;
					}

				case ClaimKind.I:
					{
						reason = Strings.EncodedStringCache.eq();
						break;
					}

				case ClaimKind.i:
					{
						// Appends the stored parameter to the prefix. For example, parameter "12"
						// gives prefix+"12".
						reason = Strings.EncodedStringCache.eR() + this.mDiamondSourctParam;
						break;
					}

				case ClaimKind.J:
					{
						reason = Strings.EncodedStringCache.er();
						break;
					}

				case ClaimKind.j:
					{
						reason = Strings.EncodedStringCache.eS();
						break;
					}
			}

			return reason;
		}

		private string GetDiamondConsumeReason()
		{
			// Types with no case here, including A, return an empty reason.
			string reason = string.Empty;

			switch (this.mDiamondConsumeType)
			{
				case DiamondConsumeType.a:
					{
						reason = Strings.EncodedStringCache.es();
						break;
					}
				case DiamondConsumeType.B:
					{
						reason = Strings.EncodedStringCache.eT();
						break;
					}
				case DiamondConsumeType.b:
					{
						// Uses the same reason text as the diamond source ClaimKind.C.
						reason = Strings.EncodedStringCache.ek();
						break;
					}
				case DiamondConsumeType.C:
					{
						reason = Strings.EncodedStringCache.et();
						break;
					}
				case DiamondConsumeType.c:
					{
						// For these types the reason is the parameter itself when it is a string,
						// and otherwise stays empty.
						if (this.mDiamondConsumeParam is string)
						{
							reason = (string)this.mDiamondConsumeParam;
						}

						break;
					}
				case DiamondConsumeType.D:
					{
						if (this.mDiamondConsumeParam is string)
						{
							reason = (string)this.mDiamondConsumeParam;
						}

						break;
					}
				case DiamondConsumeType.d:
					{
						if (this.mDiamondConsumeParam is string)
						{
							reason = (string)this.mDiamondConsumeParam;
						}

						break;
					}
				case DiamondConsumeType.E:
					{
						reason = Strings.EncodedStringCache.eU();
						break;
					}
				case DiamondConsumeType.e:
					{
						reason = Strings.EncodedStringCache.eu();
						break;
					}
				case DiamondConsumeType.F:
					{
						reason = Strings.EncodedStringCache.eV();
						break;
					}
				case DiamondConsumeType.f:
					{
						reason = Strings.EncodedStringCache.ev();
						break;
					}
				case DiamondConsumeType.G:
					{
						reason = Strings.EncodedStringCache.eW();
						break;
					}
				case DiamondConsumeType.g:
					{
						reason = Strings.EncodedStringCache.ew();
						break;
					}
				case DiamondConsumeType.H:
					{
						// The unboxing cast requires the parameter to be a boxed int; any other
						// object throws here.
						GameConfig.QMBagType bagType = (GameConfig.QMBagType)(int)this.mDiamondConsumeParam;
						// The bag name is appended to a prefix; a bag type that GetBagName does
						// not list adds nothing.
						reason = Strings.EncodedStringCache.eX() + this.GetBagName(bagType);
						break;
					}
				case DiamondConsumeType.h:
					{
						if (this.mDiamondConsumeParam is string)
						{
							reason = (string)this.mDiamondConsumeParam;
						}

						break;
					}
				case DiamondConsumeType.I:
					{
						reason = Strings.EncodedStringCache.ex();
						break;
					}
				case DiamondConsumeType.i:
					{
						reason = Strings.EncodedStringCache.eY();
						break;
					}
			}

			return reason;
		}

		private string GetBagName(GameConfig.QMBagType bagType)
		{
			// Starts empty, so an unlisted bag type adds no name to the reason.
			string bagName = string.Empty;

			switch (bagType)
			{
				case GameConfig.QMBagType.BAG_TYPE_SKILL_STONE:
					{
						bagName = Strings.EncodedStringCache.ey();
						break;
					}
				case GameConfig.QMBagType.BAG_TYPE_BASIC_INFO:
					{
						bagName = Strings.EncodedStringCache.eZ();
						break;
					}
				case GameConfig.QMBagType.BAG_TYPE_FORGE_TICKET:
					{
						bagName = Strings.EncodedStringCache.ez();
						break;
					}
				case GameConfig.QMBagType.BAG_TYPE_CONSUMABLES:
					{
						bagName = Strings.EncodedStringCache.FA();
						break;
					}
				case GameConfig.QMBagType.BAG_TYPE_RAW_MATERIALS:
					{
						bagName = Strings.EncodedStringCache.Fa();
						break;
					}
				case GameConfig.QMBagType.BAG_TYPE_JEWEL_STONE:
					{
						bagName = Strings.EncodedStringCache.FB();
						break;
					}
				case GameConfig.QMBagType.BAG_TYPE_SOUL_STONE:
					{
						bagName = Strings.EncodedStringCache.Fb();
						break;
					}
				case GameConfig.QMBagType.BAG_TYPE_ATTR_PILL:
					{
						bagName = Strings.EncodedStringCache.FC();
						break;
					}
				case GameConfig.QMBagType.BAG_TYPE_FRAGMENT_ITEM:
					{
						bagName = Strings.EncodedStringCache.Fc();
						break;
					}
			}

			return bagName;
		}

		private string GetGoldSourceReason()
		{
			// Types with no case here, including ChatEventKey.A, return an empty reason.
			string reason = string.Empty;

			switch (this.mGoldSourceType)
			{
				case ChatEventKey.a:
					{
						// The prefix is the Super level type text. For example, parameter "5"
						// gives that text + "5".
						reason = Strings.EncodedStringCache.EU() + this.mGoldSourceParam;
						break;
					}

				case ChatEventKey.B:
					{
						reason = Strings.EncodedStringCache.FD();
						break;
					}

				case ChatEventKey.b:
					{
						// The stored parameter alone is the reason, and it is empty if none was
						// set.
						reason = this.mGoldSourceParam;
						break;
					}

				case ChatEventKey.C:
					{
						// The prefix is the Story level type text, followed by the stored
						// parameter.
						reason = Strings.EncodedStringCache.EV() + this.mGoldSourceParam;
						break;
					}

				case ChatEventKey.c:
					{
						reason = Strings.EncodedStringCache.ej();
						break;
					}

				case ChatEventKey.D:
					{
						reason = Strings.EncodedStringCache.Fd();
						break;
					}

				case ChatEventKey.d:
					{
						reason = Strings.EncodedStringCache.ep();
						break;
					}

				case ChatEventKey.E:
					{
						reason = Strings.EncodedStringCache.FE();
						break;
					}

				case ChatEventKey.e:
					{
						reason = Strings.EncodedStringCache.Fe();
						break;
					}

				case ChatEventKey.F:
					{
						reason = Strings.EncodedStringCache.FF();
						break;
					}

				case ChatEventKey.f:
					{
						reason = Strings.EncodedStringCache.et();
						break;
					}

				case ChatEventKey.G:
					{
						reason = Strings.EncodedStringCache.em();
						break;
					}

				case ChatEventKey.g:
					{
						reason = Strings.EncodedStringCache.eM();
						break;
					}

				case ChatEventKey.H:
					{
						reason = Strings.EncodedStringCache.eO();
						break;
					}

				// This source type leaves the reason empty.
				case ChatEventKey.h:
					{
						break;
					}

				case ChatEventKey.I:
					{
						reason = Strings.EncodedStringCache.ew();
						break;
					}

				case ChatEventKey.i:
					{
						// Prefix followed by the stored parameter, in the same way as the Super
						// and Story cases.
						reason = Strings.EncodedStringCache.Ff() + this.mGoldSourceParam;
						break;
					}

				case ChatEventKey.J:
					{
						reason = Strings.EncodedStringCache.FG();
						break;
					}

				case ChatEventKey.j:
					{
						reason = Strings.EncodedStringCache.Fg();
						break;
					}

				case ChatEventKey.K:
					{
						reason = Strings.EncodedStringCache.FH() + this.mGoldSourceParam;
						break;
					}

				case ChatEventKey.k:
					{
						reason = Strings.EncodedStringCache.Fh();
						break;
					}
			}

			return reason;
		}

		private string GetGoldConsumeReason()
		{
			// Seven spend types have reasons; any other type returns an empty reason. Four of
			// these texts are also used by GetItemConsumeReason.
			string reason = string.Empty;

			switch (this.mGoldConsumeType)
			{
				case AnalyticsCategory.a:
					{
						reason = Strings.EncodedStringCache.FI();
						break;
					}
				case AnalyticsCategory.B:
					{
						reason = Strings.EncodedStringCache.Fi();
						break;
					}
				case AnalyticsCategory.b:
					{
						reason = Strings.EncodedStringCache.FJ();
						break;
					}
				case AnalyticsCategory.C:
					{
						reason = Strings.EncodedStringCache.Fj();
						break;
					}
				case AnalyticsCategory.c:
					{
						reason = Strings.EncodedStringCache.FK();
						break;
					}
				case AnalyticsCategory.D:
					{
						reason = Strings.EncodedStringCache.Fk();
						break;
					}
				case AnalyticsCategory.d:
					{
						reason = Strings.EncodedStringCache.FL();
						break;
					}
			}

			return reason;
		}

		/// <summary>
		/// Item reasons follow the gold source patterns, with an extra suffix appended for some of
		/// the parameter-based sources.
		/// </summary>
		private string GetItemSouceReason()
		{
			// Types with no case here return an empty reason.
			string reason = string.Empty;

			switch (this.mItemGetSourceType)
			{
				case ClaimStateKind.a:
					{
						// For example, parameter "5" gives the Super type text + "5" + suffix.
						reason = Strings.EncodedStringCache.EU() + this.mItemGetSourceParam + Strings.EncodedStringCache.Fl();
						break;
					}

				case ClaimStateKind.B:
					{
						reason = Strings.EncodedStringCache.FD();
						break;
					}

				case ClaimStateKind.b:
					{
						reason = this.mItemGetSourceParam + Strings.EncodedStringCache.Fl();
						break;
					}

				case ClaimStateKind.C:
					{
						reason = Strings.EncodedStringCache.EV() + this.mItemGetSourceParam + Strings.EncodedStringCache.Fl();
						break;
					}

				case ClaimStateKind.c:
					{
						reason = Strings.EncodedStringCache.ej();
						break;
					}

				case ClaimStateKind.D:
					{
						reason = Strings.EncodedStringCache.Fd();
						break;
					}

				case ClaimStateKind.d:
					{
						reason = Strings.EncodedStringCache.ep();
						break;
					}

				case ClaimStateKind.E:
					{
						reason = Strings.EncodedStringCache.FM();
						break;
					}

				case ClaimStateKind.e:
					{
						reason = Strings.EncodedStringCache.FF();
						break;
					}

				case ClaimStateKind.F:
					{
						reason = Strings.EncodedStringCache.em();
						break;
					}

				case ClaimStateKind.f:
					{
						reason = Strings.EncodedStringCache.eM();
						break;
					}

				case ClaimStateKind.G:
					{
						reason = Strings.EncodedStringCache.Fm();
						break;
					}

				case ClaimStateKind.g:
					{
						reason = Strings.EncodedStringCache.en();
						break;
					}

				case ClaimStateKind.H:
					{
						reason = Strings.EncodedStringCache.eS();
						break;
					}

				case ClaimStateKind.h:
					{
						reason = Strings.EncodedStringCache.FG();
						break;
					}

				case ClaimStateKind.I:
					{
						reason = Strings.EncodedStringCache.FN();
						break;
					}

				case ClaimStateKind.i:
					{
						reason = Strings.EncodedStringCache.eJ();
						break;
					}

				case ClaimStateKind.J:
					{
						// These five types use the stored parameter unchanged, without the suffix.
						reason = this.mItemGetSourceParam;
						break;
					}

				case ClaimStateKind.j:
					{
						reason = this.mItemGetSourceParam;
						break;
					}

				case ClaimStateKind.K:
					{
						reason = this.mItemGetSourceParam;
						break;
					}

				case ClaimStateKind.k:
					{
						reason = this.mItemGetSourceParam;
						break;
					}

				case ClaimStateKind.L:
					{
						reason = this.mItemGetSourceParam;
						break;
					}

				case ClaimStateKind.l:
					{
						reason = Strings.EncodedStringCache.Fh();
						break;
					}
			}

			return reason;
		}

		private string GetItemConsumeReason()
		{
			// Types with no case here return an empty reason; types a and e return the stored
			// parameter unchanged.
			string reason = string.Empty;

			switch (this.mItemConsumeType)
			{
				case AnalyticsAction.a:
					{
						reason = this.mItemConsumeParam;
						break;
					}

				case AnalyticsAction.B:
					{
						reason = Strings.EncodedStringCache.Fn();
						break;
					}

				case AnalyticsAction.b:
					{
						reason = Strings.EncodedStringCache.FO();
						break;
					}

				case AnalyticsAction.C:
					{
						reason = Strings.EncodedStringCache.Fo();
						break;
					}

				case AnalyticsAction.c:
					{
						reason = Strings.EncodedStringCache.FJ();
						break;
					}

				case AnalyticsAction.D:
					{
						reason = Strings.EncodedStringCache.FK();
						break;
					}

				case AnalyticsAction.d:
					{
						reason = Strings.EncodedStringCache.Fk();
						break;
					}

				case AnalyticsAction.E:
					{
						reason = Strings.EncodedStringCache.FL();
						break;
					}

				case AnalyticsAction.e:
					{
						reason = this.mItemConsumeParam;
						break;
					}
			}

			return reason;
		}

		private static AnalyticsManager _instance = null;

		/// <summary>
		/// Single object
		/// </summary>
		public static AnalyticsManager Instance()
		{
			// Created on the first call with both flags false, so RefreshChannel and
			// SetReportingEnabled(true) must be called on this instance before anything is
			// reported.
			if (_instance == null)
			{
				_instance = new AnalyticsManager();
			}

			return _instance;
		}
	}
}
