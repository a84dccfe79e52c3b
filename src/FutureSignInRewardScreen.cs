/*
 * Shows a preview popup for the reward of one sign-in day. Init stores the day index and calls
 * Show, which looks up that day's sign-in config and its chest's reward box, then fills the tip,
 * name, required level, description, icon and amount from the box's first item. InitSelf caches
 * the child lookups and binds the mask click, and it runs from whichever of Awake or Init comes
 * first. Clicking the mask switches screens and then calls OpenNeedOpenScreen.
 */
using UnityEngine;
using Strings;
using GameConfig;
using Display;

[System.Reflection.Obfuscation(Exclude=true)]
public class FutureSignInRewardScreen : PopRegisteredInScreenType
{
	/// <summary>
	/// Set at the start of InitSelf, so the child lookups and the click binding happen only once
	/// even though both Awake and Init call InitSelf.
	/// </summary>
	private bool mSelfInited = false;
	
	private int mDayIndex;
	
	private QMUILabelExtend mTip;
	
	private QMUILabelExtend mName;
	
	private QMUILabelExtend mNeedLev;
	
	private QMUILabelExtend mDescribtion;
	
	private QuaAndIconAttach mQuaAndIcon;
	
	private GameObject mMask;
	
	private Transform mAmount;
	
	private void Awake()
	{
		if(!mSelfInited)
		{
			InitSelf();
		}
	}
	
	/// <summary>
	/// Guarded because Init can be called before Awake when the object is inactive.
	/// </summary>
	private void InitSelf()
	{
		if(!mSelfInited)
		{
			mSelfInited = true;
			// Most labels live under this content node, while the mask is found directly under the
			// screen's own transform.
			Transform self = base.transform.FindChild(EncodedStringCache.GetContentName());
			mTip = self.FindChild(EncodedStringCache.GetTipName()).GetComponent<QMUILabelExtend>();
			mName = self.FindChild(EncodedStringCache.GetNameLabelName()).GetComponent<QMUILabelExtend>();
			mNeedLev = self.FindChild(EncodedStringCache.GetNeedLevelName()).GetComponent<QMUILabelExtend>();
			mDescribtion = self.FindChild(EncodedStringCache.GetDescriptionName()).GetComponent<QMUILabelExtend>();
			mQuaAndIcon = self.FindChild(EncodedStringCache.GetIconNodeName()).GetComponent<QuaAndIconAttach>();
			mMask = base.transform.FindChild(EncodedStringCache.GetMaskName()).gameObject;
			mAmount = self.FindChild(EncodedStringCache.GetAmountName());
			
			// Assigning onClick rather than adding to it leaves the mask with exactly one click
			// handler.
			UIEventListener.Get(mMask).onClick = CloseBtnClick;
		}
	}

	protected override void LogicOnEnable ()
	{
		base.LogicOnEnable ();
		EndLogic();
	}
	
	public void Init(int dayIndex)
	{
		if(!mSelfInited)
		{
			InitSelf();
		}
		// Stored before Show, because Show reads it both for the config lookup and as the tip
		// text's argument.
		mDayIndex = dayIndex;
		Show();
	}
	
	private void Show()
	{
		QMSignInConfig config = QMConfigCenter.Instance.SignInConfigManager.GetConfig(mDayIndex);
		// If the day config or its reward box is missing, Show returns without touching any label,
		// so the previous day's text stays on screen.
		if(config != null)
		{
			int boxId = config.iChestId;
			QMRewardBoxConfig boxConfig = QMConfigCenter.Instance.RewardBoxConfigManager.GetQMRewardBoxConfig(boxId);
			if(boxConfig != null)
			{
				// Only the first item of the box is previewed.
				QMRewardBoxItem rewardItem = boxConfig.astRewardBoxItemList[0];
				LocalizedText2 tip = new LocalizedText2(21013, ColorTag.Tone0, mDayIndex.ToString());
				mTip.SetText(tip.GetText());
				
				ECONOMY_RESOURCE_TYPE type = ConfigTypeConverter.ConvertResourceType(rewardItem.iType);
				string name = QMNGUITools.GetColoredName(type, rewardItem.iItemId);
				mName.SetText(name);
				
				// Use level defaults to 1 when the item is not a prop or its prop config is
				// missing.
				int useLevel = 1;
				// Stays empty for any resource type other than prop, BF and gold.
				string describtion = string.Empty;
				if(type == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURE_PROP)
				{
					PropConfig propconfig = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(rewardItem.iItemId);
					if(propconfig != null)
					{
						useLevel = propconfig.UseLevel;
						describtion = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(propconfig.DescribeId);
					}
				}
				else if(type == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURE_BF)
				{
					describtion = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(21001);
				}
				else if(type == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURE_GOLD)
				{
					describtion = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(21002);
				}
				
				mNeedLev.SetText(useLevel.ToString());
				
				mDescribtion.SetText(describtion);
				
				mQuaAndIcon.Init(type, rewardItem.iItemId,QuaAndIconAttach.CheckType.NOT_NEED_CHECK);
				string count = rewardItem.iItemCount.ToString();
				// The amount label and its background are looked up under mAmount on every Show,
				// not cached.
				QMUILabelExtend amountText = mAmount.FindChild(EncodedStringCache.GetLabelName()).GetComponent<QMUILabelExtend>();
				amountText.SetText(count);
				Transform quaDimesionSprite = mAmount.FindChild(EncodedStringCache.GetAmountBackgroundName());
				Vector3 scale = quaDimesionSprite.localScale;
				// Background width is 18.5 per digit, clamped to between 28 and 85. For example, 2
				// digits gives 37 and 5 digits gives 85.
				scale.x = count.Length * 18.5f;
				if(scale.x > 85)
				{
					scale.x = 85;
				}
				if(scale.x < 28)
				{
					scale.x = 28;
				}
				quaDimesionSprite.localScale = scale;
			}
		}
	}
	
	private void CloseBtnClick(GameObject go)
	{
		// The screen switch runs first, and OpenNeedOpenScreen follows it.
		RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.OFFICIAL_ACTIVITY_SCREEN,SCREEN_TYPE.NONE);
		OpenNeedOpenScreen();
	}
}
