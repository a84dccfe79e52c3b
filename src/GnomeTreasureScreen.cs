/*
 * Builds and runs a paged screen of treasure pages: a main page, one page per participating mine
 * and, when MineTreasureManager.CurrentCrossGroup is set, a search page, each paired with a tab
 * object in a second UITable. InitSelf caches child objects and wires buttons once; LogicOnEnable
 * then calls Show, which reuses or creates pages by name, destroys leftovers and repositions both
 * tables, and registers the network callbacks that LogicOnDisable removes. Pages are added,
 * rebuilt or deleted by setting mTargetPageIndex and calling Reposition; the page table's
 * reposition callback switches to that index. OnPageSwitch records the shown page in mCurPageMine,
 * which ShowCurrentPageMineInfo and the timers in Update read to refresh the bottom info panels.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using GameConfig;
using GameProtocol;
using Activities;
using Display;
using Strings;
using Battle2;
using Traps;
using App.Smithy;

/// <summary>
/// Screen component whose enable and disable logic goes through the LogicOnEnable and
/// LogicOnDisable overrides of its PopRegisteredInScreenType base.
/// </summary>
[System.Reflection.Obfuscation(Exclude=true)]
public class GnomeTreasureScreen : PopRegisteredInScreenType
{
	private const string PAGE_NAME_MAIN = "MainPage"; //主界面的名字
	public const string PAGE_NAME_SEARCH = "FindPage"; //探索界面的名字
	private const string PAGE_TAG_ICON_NAME_MAIN = "Explore_Page"; //主界面页签图标名
	private const string PAGE_TAG_ICON_NAME_SEARCH = "Search_Page"; //探索界面页签图标名
	/// <summary>
	/// OnPageSwitch strips the last two characters of a tab sprite name before adding a suffix, so
	/// tab sprite names must end in a two-character suffix like these.
	/// </summary>
	private const string PAGE_TAG_ICON_NAME_EXTEND_UNSELECTED = "_1"; //页签图标后缀-未选中
	private const string PAGE_TAG_ICON_NAME_EXTEND_SELECTED = "_2"; //页签图标后缀-选中

	/// <summary>
	/// Guards InitSelf so that it runs once, whichever of Awake, Show, OnSearchBtnClick or
	/// SwicthToPage reaches it first; running it twice would add the reposition handlers a second
	/// time.
	/// </summary>
	bool mSelfInited = false; //自己是否已被初始化过
	//基础预制
	GameObject mPageDemo; //一个页面的预制
	Transform mTable_pages; //页面
	Transform mTable_pageTags; //页面对应的页签
	GameObject mPageTagDemo; //页签的预制
	QMUILabelExtend mRestCheese_label; //剩余奶酪
	QMUILabelExtend mSearchCost_label; //探索花费
	GnomeTreasureSearchingBehavior mSearchingBehavior; //寻宝行为脚本
	GameObject mRuleScreen_obj; //规则面板
	UISprite mPageBgSprite; //背景图
	Transform mPageTagsBg_trans; //所有页签的背景图
	GameObject mArrows; //左右箭头按钮
	UITexture mTitle_texture; //标题装饰图
	/// <summary>
	/// Written by Show, AddOnePage and DeleteOnePage just before they reposition the tables, and
	/// applied by OnPagesTableReposition.
	/// </summary>
	int mTargetPageIndex = 0; //切换到的目标页面的索引
	GameObject mRecoverCheeseInfo; //恢复奶酪信息面板
	Transform mMiningInfo_trans; //挖矿信息面板
	Transform mSearchInfo_trans; //探索信息面板
	/// <summary>
	/// Stays null until the first page switch; Value2 is -1 for the main and search pages and the
	/// mine's iTreasureIdx for a mine page.
	/// </summary>
	TupleClass<QM_GNOME_TREASURE_PAGE_TYPE, int> mCurPageMine = null;  //当前的挖矿页面类型及前所属的矿坑ID，结构为<PageType, mineID>
	/// <summary>
	/// Reaching 1 triggers the per-second countdown refresh in Update; ShowCurrentPageMineInfo sets
	/// it to 1 to force a refresh on the next frame.
	/// </summary>
	float mTimeCounter_1 = 0.0f; //计时器1，用于灵活控制刷新
	float mTimeCounter_2 = 0.0f; //计时器2，用于30秒刷新一次
	
	void Awake()
	{
		if(!mSelfInited)
		{
			InitSelf();
		}
	}

	//初始化自己
	private void InitSelf()
	{
		if(mSelfInited) return;

		mSelfInited = true;
		//基本预制
		Transform mainObj_trans = this.transform.FindChild(EncodedStringCache.MainObjectName()); //主对象
		mPageDemo = mainObj_trans.FindChild(EncodedStringCache.PageDemoName()).gameObject; //一个页面的预制
		mTable_pages = mainObj_trans.FindChild(EncodedStringCache.PagesTableName()); //页面
		mTable_pageTags = mainObj_trans.FindChild(EncodedStringCache.PageTagsTableName()); //页面对应的页签
		mPageTagDemo = mainObj_trans.FindChild(EncodedStringCache.PageTagDemoName()).gameObject; //页签的预制
		mRestCheese_label = mainObj_trans.FindChild(EncodedStringCache.RestCheeseLabelName()).GetComponent<QMUILabelExtend>(); //剩余奶酪
		mSearchCost_label = mainObj_trans.FindChild(EncodedStringCache.SearchCostLabelName()).GetComponent<QMUILabelExtend>(); //探索花费
		mSearchingBehavior = mainObj_trans.FindChild(EncodedStringCache.SearchingBehaviorName()).GetComponent<GnomeTreasureSearchingBehavior>(); //寻宝行为脚本
		mRuleScreen_obj = mainObj_trans.FindChild(EncodedStringCache.RuleScreenName()).gameObject; //规则面板
		mPageBgSprite = mainObj_trans.FindChild(EncodedStringCache.PageBgSpriteName()).GetComponent<UISprite>(); //背景图
		mPageTagsBg_trans = mainObj_trans.FindChild(EncodedStringCache.PageTagsBgName()); //所有页签的背景图
		mArrows = mainObj_trans.FindChild(EncodedStringCache.ArrowsName()).gameObject; //左右箭头按钮
		mTitle_texture = mainObj_trans.FindChild(EncodedStringCache.TitleTextureName()).GetComponent<UITexture>(); //标题装饰图
		mRecoverCheeseInfo = mainObj_trans.FindChild(EncodedStringCache.RecoverCheeseInfoName()).gameObject; //恢复奶酪信息面板
		Transform bottomPanel_trans = mainObj_trans.FindChild(EncodedStringCache.BottomPanelName());//底部面板
		mMiningInfo_trans = bottomPanel_trans.FindChild(EncodedStringCache.MiningInfoName()); //挖矿信息面板
		mSearchInfo_trans = bottomPanel_trans.FindChild(EncodedStringCache.SearchInfoName()); //探索信息面板
		//按钮
		Transform closeBtn_trans = mainObj_trans.FindChild(EncodedStringCache.CloseButtonName()); //关闭界面的按钮
		UIEventListener.Get(closeBtn_trans.gameObject).onClick = CloseBtnClick;
		Transform btnPanel_trans = mainObj_trans.FindChild(EncodedStringCache.ButtonPanelName()); //按钮面板
		UIEventListener.Get(btnPanel_trans.FindChild(EncodedStringCache.DefendHistoryButtonName()).gameObject).onClick = OnDefendHistoryBtnClick; //防守记录按钮
		UIEventListener.Get(btnPanel_trans.FindChild(EncodedStringCache.CheckRuleButtonName()).gameObject).onClick = OnCheckRuleBtnClick; //查看规则按钮
		UIEventListener.Get(btnPanel_trans.FindChild(EncodedStringCache.CheckInvitationButtonName()).gameObject).onClick = OnCheckInvitationBtnClick; //查看邀请按钮
		UIEventListener.Get(btnPanel_trans.FindChild(EncodedStringCache.SearchButtonName()).gameObject).onClick = OnSearchBtnClick; //探索按钮
		// Both arrows share one handler, which tells them apart by the clicked object's name.
		UIEventListener.Get(mArrows.transform.FindChild(EncodedStringCache.LeftArrowName()).gameObject).onClick = OnArrowBtnClick; //向左按钮(设置为为负值)
		UIEventListener.Get(mArrows.transform.FindChild(EncodedStringCache.RightArrowName()).gameObject).onClick = OnArrowBtnClick; //向右按钮(设置为正值)
		// onPress fires on press and on release, so the cheese recovery panel stays visible only
		// while the button is held.
		UIEventListener.Get(mainObj_trans.FindChild(EncodedStringCache.CheeseButtonName()).gameObject).onPress = OnCheeseBtnPress; //奶酪恢复信息按钮
		UIEventListener.Get(mainObj_trans.FindChild(EncodedStringCache.AddCheeseButtonName()).gameObject).onClick = OnAddCheeseBtnClick; //添加奶酪按钮
		//文字的国际化
		btnPanel_trans.FindChild(EncodedStringCache.DefendHistoryLabelName()).GetComponent<QMUILabelExtend>().SetText(17717); //防守记录文字
		btnPanel_trans.FindChild(EncodedStringCache.CheckRuleLabelName()).GetComponent<QMUILabelExtend>().SetText(17718); //查看规则文字
		btnPanel_trans.FindChild(EncodedStringCache.CheckInvitationLabelName()).GetComponent<QMUILabelExtend>().SetText(17719); //查看邀请文字
		btnPanel_trans.FindChild(EncodedStringCache.SearchButtonLabelName()).GetComponent<QMUILabelExtend>().SetText(17726); //探索按钮文字
		mMiningInfo_trans.FindChild(EncodedStringCache.CanGetLabelName()).GetComponent<QMUILabelExtend>().SetText(17753); //挖矿可获得文字
		mMiningInfo_trans.FindChild(EncodedStringCache.RestTimeTitleLabelName()).GetComponent<QMUILabelExtend>().SetText(17724); //挖矿剩余时间
		mMiningInfo_trans.FindChild(EncodedStringCache.OutputLabelName()).GetComponent<QMUILabelExtend>().SetText(17723); //挖矿产量文字
		mSearchInfo_trans.FindChild(EncodedStringCache.RestTimeTitleLabelName()).GetComponent<QMUILabelExtend>().SetText(17797); //探索文字
		//注册换页完成后的消息
		mTable_pages.GetComponent<UITable>().onReposition += OnPagesTableReposition;
		mTable_pages.GetComponent<PageSwitchRoot>().OnPageSwitch = OnPageSwitch;
		mTable_pageTags.GetComponent<UITable>().onReposition += OnPageTagsTableReposition;
	}

	//页面父节点重排成功后执行的回调
	private void OnPagesTableReposition()
	{
		// Applies the pending target index once the pages are laid out; the arrows are hidden when
		// fewer than two pages exist.
		mTable_pages.GetComponent<PageSwitchRoot>().SwitchPageTo(mTargetPageIndex, false);
		mArrows.SetActive(mTable_pages.GetComponent<UITable>().children.Count >= 2); //左右按钮根据页数看是否显示
	}

	//页签父节点重排成功后执行的回调
	private void OnPageTagsTableReposition()
	{
		//调整背景框的大小
		Vector3 tempScale = mPageTagsBg_trans.localScale;
		// Stretches the tab background's x scale to the combined tab bounds plus 30 units of
		// padding, so it follows the tab count.
		tempScale.x = NGUIMath.CalculateRelativeWidgetBounds(mPageTagsBg_trans.parent, mTable_pageTags).size.x + 30f;
		mPageTagsBg_trans.localScale = tempScale;
	}

	//当前页面切换之后的回调
	private void OnPageSwitch(int targetPage)
	{
		// Index mapping used here: the last page is main, the one before it is search when a cross
		// group exists, and lower indices are mines in GetParticipatingMines order. With two mines
		// and a cross group there are four pages: 3 main, 2 search, 0 and 1 mines; with no cross
		// group, index 1 of three pages falls through to the mine branch.
		if(targetPage >= 0 && targetPage < mTable_pages.childCount)
		{
			// Search cost row is shown on every page except the main page.
			mSearchCost_label.transform.parent.parent.gameObject.SetActive(targetPage != (mTable_pages.childCount - 1));
			if(targetPage == (mTable_pages.childCount - 1))
			{
				mCurPageMine = new TupleClass<QM_GNOME_TREASURE_PAGE_TYPE, int>(QM_GNOME_TREASURE_PAGE_TYPE.QGTPT_MAIN, -1);
				mPageBgSprite.spriteName = EncodedStringCache.MainPageBgSpriteName();
				mTitle_texture.mainTexture = Resources.Load(EncodedStringCache.MainPageTitleTexturePath()) as Texture;
			}
			else if(targetPage == (mTable_pages.childCount - 2) && MineTreasureManager.CurrentCrossGroup != null)
			{
				mCurPageMine = new TupleClass<QM_GNOME_TREASURE_PAGE_TYPE, int>(QM_GNOME_TREASURE_PAGE_TYPE.QGTPT_SEARCH, -1);
				mPageBgSprite.spriteName = CommonTools.GetStringFromByteArr(MineTreasureManager.CurrentCrossGroup.stType.szBgName);
				mTitle_texture.mainTexture = Resources.Load(CommonTools.GetStringFromByteArr(MineTreasureManager.CurrentCrossGroup.stType.szTitleIconName)) as Texture;
			}
			else
			{
				List<MineTreasure> myMineList = MineTreasureManager.GetParticipatingMines();
				// Relies on the page index matching the mine's position in the participating list.
				MineTreasure mine = myMineList[targetPage];
				if(mine != null)
				{
					mCurPageMine = new TupleClass<QM_GNOME_TREASURE_PAGE_TYPE, int>(QM_GNOME_TREASURE_PAGE_TYPE.QGTPT_MINE, mine.iTreasureIdx);
					QMGnomeTreasureTreasureConfig config = QMConfigCenter.Instance.GnomeTreasureTreasureConfigManager.GetConfig(mine.iType);
					if(config != null)
					{
						mPageBgSprite.spriteName = CommonTools.GetStringFromByteArr(config.szBgName);
						mTitle_texture.mainTexture = Resources.Load(CommonTools.GetStringFromByteArr(config.szTitleIconName)) as Texture;
					}
				}
			}
			// Resizes both widgets to the native size of the newly assigned sprite and texture.
			mPageBgSprite.MakePixelPerfect();
			mTitle_texture.MakePixelPerfect();
			ShowCurrentPageMineInfo();
		}
		else
		{
			UnityMiddleWare.LogError(EncodedStringCache.InvalidPageIndexError() + targetPage);
		}
		//切换页签的显示
		List<Transform> tagChildren = mTable_pageTags.GetComponent<UITable>().children;
		if(targetPage >= 0 && targetPage < tagChildren.Count)
		{
			for(int i = 0; i < tagChildren.Count; ++i)
			{
				UISprite bgSprite = tagChildren[i].FindChild(EncodedStringCache.TagBgSpriteName()).GetComponent<UISprite>();
				string iconName = bgSprite.spriteName;
				// Example: a tab sprite named Explore_Page plus a two-character suffix loses the
				// suffix here and gets the selected or unselected one appended.
				iconName = iconName.Substring(0, iconName.Length - 2);
				iconName += (targetPage == i ? EncodedStringCache.SelectedSuffix() : EncodedStringCache.UnselectedSuffix());
				bgSprite.spriteName = iconName;
				bgSprite.MakePixelPerfect();
			}
			mTable_pageTags.GetComponent<UITable>().Reposition();
		}
		else
		{
			UnityMiddleWare.LogError(EncodedStringCache.InvalidPageIndexError() + targetPage);
		}
		//左右按钮是否显示
		mArrows.transform.FindChild(EncodedStringCache.LeftArrowName()).gameObject.SetActive(targetPage != 0);
		mArrows.transform.FindChild(EncodedStringCache.RightArrowName()).gameObject.SetActive(targetPage != (mTable_pages.childCount - 1));
	}

	//显示当前页面对应的矿坑信息
	private void ShowCurrentPageMineInfo()
	{
		// Picks which bottom panel to show for the current page and fills it; called on page
		// switch, on team change, and from both Update timers.
		if(mCurPageMine == null) return;
		mTimeCounter_1 = 1.0f; //刷新倒计时
		//确认当前页面的类型
		if(mCurPageMine.Value1 == QM_GNOME_TREASURE_PAGE_TYPE.QGTPT_MINE)
		{
			MineTreasure mineInfo = MineTreasureManager.FindParticipatingMine(mCurPageMine.Value2);
			if(mineInfo == null) return;
			// Mining panel appears only while the mine has no collectable drops, and the search
			// panel only on the search page; the main page shows neither.
			mMiningInfo_trans.gameObject.SetActive(!MineTreasureManager.HasCollectableDrops(mCurPageMine.Value2));
			mSearchInfo_trans.gameObject.SetActive(false);
		}
		else
		{
			mMiningInfo_trans.gameObject.SetActive(false);
			mSearchInfo_trans.gameObject.SetActive(mCurPageMine.Value1 == QM_GNOME_TREASURE_PAGE_TYPE.QGTPT_SEARCH);
		}
		//填充相应的信息(刷新)
		if(mMiningInfo_trans.gameObject.activeInHierarchy)
		{
			//正在挖矿的话填充相关挖矿信息
			MineTreasure mineInfo = MineTreasureManager.FindParticipatingMine(mCurPageMine.Value2);
			if(mineInfo == null) return;
			// iSpeed is per hour. Example: iSpeed 7200 gives 2 per second; 1800 seconds after the
			// start, 3600 is shown.
			float speedPerSec = ((float)mineInfo.iSpeed / 3600f); //每秒产量
			int startGetTime = GameUtility.ToServerSeconds(GameUtility.ToDateTimeFromSeconds(mineInfo.iStartTime)); //开始挖矿的时间
			int allGetAmount = (int)(speedPerSec * (GameUtility.GetServerTimestamp() - startGetTime)); //当前已经获得的数目
			// A start time later than the server time would give a negative amount, which is shown
			// as 0.
			if(allGetAmount < 0) allGetAmount = 0;
			mMiningInfo_trans.FindChild(EncodedStringCache.MinedAmountLabelName()).GetComponent<QMUILabelExtend>().SetText(allGetAmount.ToString());
			mMiningInfo_trans.FindChild(EncodedStringCache.InfoValueLabelName()).GetComponent<QMUILabelExtend>().SetText(mineInfo.iSpeed + EncodedStringCache.GetString46() + LocalizedText2.GetTextById(15230)); //挖矿速度-秒
			//单次挖矿获得的资源
			QMGnomeTreasureTreasureConfig mineConfig = QMConfigCenter.Instance.GnomeTreasureTreasureConfigManager.GetConfig(mineInfo.iType);
			if(mineConfig == null) return;
			ECONOMY_RESOURCE_TYPE itemType = ConfigTypeConverter.ConvertResourceType(mineConfig.iItemResourceType);
			int itemID = mineConfig.iItemID;
			// Both icons show the item configured for this mine type.
			mMiningInfo_trans.FindChild(EncodedStringCache.MiningItemIconName()).GetComponent<QuaAndIconAttach>().Init(itemType, itemID, QuaAndIconAttach.CheckType.NOT_NEED_CHECK);
			mMiningInfo_trans.FindChild(EncodedStringCache.ItemIconName()).GetComponent<QuaAndIconAttach>().Init(itemType, itemID, QuaAndIconAttach.CheckType.NOT_NEED_CHECK);
		}
		else if(mSearchInfo_trans.gameObject.activeInHierarchy)
		{
			//正在探索的话填充相关探索信息
			if(MineTreasureManager.CurrentCrossGroup == null) return;
			mSearchInfo_trans.FindChild(EncodedStringCache.SearchTitleLabelName()).GetComponent<QMUILabelExtend>().SetText(17728); //探索文字
			//探索可以获得的资源
			ECONOMY_RESOURCE_TYPE itemType = ConfigTypeConverter.ConvertResourceType(MineTreasureManager.CurrentCrossGroup.stType.iItemResourceType);
			int itemID = MineTreasureManager.CurrentCrossGroup.stType.iItemID;
			mSearchInfo_trans.FindChild(EncodedStringCache.SearchItemIconName()).GetComponent<QuaAndIconAttach>().Init(itemType, itemID, QuaAndIconAttach.CheckType.NOT_NEED_CHECK);

			// Sums iDropAmt over every rob log's drops whose converted type and ID match the
			// search item, skipping null logs and null drop lists. Example: two logs with 5 and 3
			// of the item show 8.
			int totalAmount = 0; //累加得到的总和
			List<RobCross> allRobLog = MineTreasureManager.CurrentCrossGroup.GetRobLogList();
			for(int i = 0; i < allRobLog.Count; i++)
			{
				if(allRobLog[i] == null || allRobLog[i].stDropList == null) continue;
				List<SingleDropInfo> dropList = allRobLog[i].stDropList.stSingleDropInfo;
				for(int j = 0; j < dropList.Count; j++)
				{
					ECONOMY_RESOURCE_TYPE configType = ConfigTypeConverter.ConvertResourceType(dropList[j].iDropType);
					if(configType == itemType && dropList[j].iDropID == itemID)
					{
						totalAmount += dropList[j].iDropAmt;
					}
				}
			}
			mSearchInfo_trans.FindChild(EncodedStringCache.SearchAmountLabelName()).GetComponent<QMUILabelExtend>().SetText(totalAmount.ToString()); //挖矿产量文字
		}
	}

	protected override void LogicOnEnable()
	{
		base.LogicOnEnable();
		// Show runs before the callbacks are registered; every callback added here is removed by
		// its pair in LogicOnDisable, so the handlers only fire while the screen is enabled.
		EndLogic();
		//执行显示自己所需显示的信息
		Show();
		//注册相关网络消息
		HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.MSG_ID_TREASURE_MINE_NEW, this.OnRecMineNewMineMsg);
		HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.MSG_ID_TREASURE_MINE_GET, this.OnRecGetRewardsMsg);
		HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.MSG_ID_TREASURE_SEARCH, this.OnRecSearchMineMsg);
		HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.MSG_ID_TREASURE_INVITE_ACK, this.OnRecAcceptInvitationMsg);
		HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.MSG_ID_RESOURCE_AMOUNT_CHANGE_NOTICE, this.OnRecResourcesNumberChangeMsg);
		HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.MSG_ID_TREASURE_MODIFY_FORM, this.OnRecChangeFightTeamMsg);
	}

	protected override void LogicOnDisable()
	{
		base.LogicOnDisable();
		HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.MSG_ID_TREASURE_MINE_NEW, this.OnRecMineNewMineMsg);
		HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.MSG_ID_TREASURE_MINE_GET, this.OnRecGetRewardsMsg);
		HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.MSG_ID_TREASURE_SEARCH, this.OnRecSearchMineMsg);
		HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.MSG_ID_TREASURE_INVITE_ACK, this.OnRecAcceptInvitationMsg);
		HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.MSG_ID_RESOURCE_AMOUNT_CHANGE_NOTICE, this.OnRecResourcesNumberChangeMsg);
		HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.MSG_ID_TREASURE_MODIFY_FORM, this.OnRecChangeFightTeamMsg);
	}

	//目前仅用作刷新“正在挖矿”的时间框的剩余时间
	void Update ()
	{
		// Runs at most once per second: refreshes the mine or search countdown for the current
		// page.
		if(mTimeCounter_1 >= 1.0f)
		{
			mTimeCounter_1 = 0.0f;
			//挖矿信息更新
			if(mCurPageMine != null && mCurPageMine.Value1 == QM_GNOME_TREASURE_PAGE_TYPE.QGTPT_MINE)
			{
				MineTreasure mineInfo = MineTreasureManager.FindParticipatingMine(mCurPageMine.Value2);
				// This return leaves the whole of Update, so the 30-second check and both counter
				// increments are also skipped on this frame.
				if(mineInfo == null) return;
				//正在挖矿，刷新倒计时
				if(!mMiningInfo_trans.gameObject.activeInHierarchy) return;
				int endGetTime = GameUtility.ToServerSeconds(GameUtility.ToDateTimeFromSeconds(mineInfo.iEndTime)); //结束挖矿的时间
				// Remaining seconds are end time minus current server time and can go below zero
				// once mining has ended.
				string timeStr = GameUtility.FormatHoursMinutesSeconds(endGetTime - GameUtility.GetServerTimestamp());
				mMiningInfo_trans.FindChild(EncodedStringCache.MiningTimeLabelName()).GetComponent<QMUILabelExtend>().SetText(timeStr);
				//挖矿产量也进行更新
				if(MineTreasureManager.HasCollectableDrops(mCurPageMine.Value2))
				{
					ShowCurrentPageMineInfo();
				}
			}
			//探索信息更新
			if(mCurPageMine != null && mCurPageMine.Value1 == QM_GNOME_TREASURE_PAGE_TYPE.QGTPT_SEARCH && MineTreasureManager.CurrentCrossGroup != null)
			{
				//取得当前所剩时间并格式化之
				int endGetTime = GameUtility.ToServerSeconds(GameUtility.ToDateTimeFromSeconds(MineTreasureManager.CurrentCrossGroup.iEndTime)); //结束挖矿的时间
				string timeStr = GameUtility.FormatHoursMinutesSeconds(endGetTime - GameUtility.GetServerTimestamp());
				mSearchInfo_trans.FindChild(EncodedStringCache.InfoValueLabelName()).GetComponent<QMUILabelExtend>().SetText(timeStr);
			}
		}
		// Full data refresh every 30 seconds, independent of the one-second timer.
		if(mTimeCounter_2 >= 30.0f)
		{
			mTimeCounter_2 = 0.0f;
			//刷新数据
			if(mCurPageMine != null)
				ShowCurrentPageMineInfo();
		}
		// Counters advance after the checks, so a counter set to the threshold fires on the very
		// next frame.
		mTimeCounter_1 += Time.deltaTime;
		mTimeCounter_2 += Time.deltaTime;
	}

	//填充自己所需显示的信息
	private void Show()
	{
		if(!mSelfInited)
		{
			InitSelf();
		}
		// Cheese label shows current cheese, then a separator, then the configured maximum recover
		// amount.
		mRestCheese_label.SetText(MineTreasureManager.RestCheese() + EncodedStringCache.CheeseSeparator() + QMConfigCenter.Instance.GnomeTreasureSnatchConfigMgr.Config.iMaxRecoverAmount); //剩余奶酪数
		// Price depends on the selected mine index; only the amount is shown, and the resource
		// type is ignored.
		TupleClass<ECONOMY_RESOURCE_TYPE, int> searchPrice = QMConfigCenter.Instance.GnomeTreasureSearchConfigMgr.GetPrice(MineTreasureManager.SelectedMineIdx);
		int priceValue = searchPrice.Value2;
		mSearchCost_label.SetText(priceValue.ToString());

		//先隐藏，后续确定需要显示之后再显示
		for(int i = 0; i < mTable_pages.childCount; ++i)
		{
			// Every existing page and tab is deactivated first; the create calls below reactivate
			// those still needed by name, and whatever stays inactive is destroyed afterwards.
			mTable_pages.GetChild(i).gameObject.SetActive(false);
		}
		for(int i = 0; i < mTable_pageTags.childCount; ++i)
		{
			mTable_pageTags.GetChild(i).gameObject.SetActive(false);
		}
		//通过服务端的信息生成自己的矿界面信息(设定为：主界面一个+探索界面一个+自己的矿播放自己买下次序排列)
		QM_GNOME_TREASURE_PAGE_TYPE pageType = QM_GNOME_TREASURE_PAGE_TYPE.QGTPT_INVALID;
		//主界面(每次都先创建)
		pageType = QM_GNOME_TREASURE_PAGE_TYPE.QGTPT_MAIN;
		// The main page is always rebuilt; its script is replaced through AddPageScript, so state
		// from a previous opening is not kept.
		GameObject obj_mainPage = CreateOnePage(pageType, 0);
		GnomeTreasurePageBasic mainPageScript_base = AddPageScript(obj_mainPage, pageType);
		mainPageScript_base.Init(pageType, 0);
		CreateOnePageTag(pageType, 0);
		//挖矿页面
		pageType = QM_GNOME_TREASURE_PAGE_TYPE.QGTPT_MINE;
		List<MineTreasure> mineList = MineTreasureManager.GetParticipatingMines();
		for(int i = 0; i < mineList.Count; i++)
		{
			// Mine pages are named by iStartTime, so two mines with the same start time would
			// share one page object.
			GameObject obj_minePage = CreateOnePage(pageType, mineList[i].iStartTime);
			GnomeTreasurePageBasic minePageScript_base = AddPageScript(obj_minePage, pageType);
			// The page script and tab are keyed by iTreasureIdx, while the page object itself is
			// keyed by start time.
			minePageScript_base.Init(pageType, mineList[i].iTreasureIdx);
			CreateOnePageTag(pageType, mineList[i].iTreasureIdx);
		}
		//探索页面
		if(MineTreasureManager.CurrentCrossGroup != null)
		{
			pageType = QM_GNOME_TREASURE_PAGE_TYPE.QGTPT_SEARCH;
			GameObject obj_searchPage = CreateOnePage(pageType, 0);
			GnomeTreasurePageBasic searchPageScript_base = AddPageScript(obj_searchPage, pageType);
			searchPageScript_base.Init(pageType, 0);
			CreateOnePageTag(pageType, 0);
		}
		//删除那些没用的对象
		for(int i = mTable_pages.childCount - 1; i >= 0; i--)
		{
			if(!mTable_pages.GetChild(i).gameObject.activeInHierarchy)
			{
				// DestroyImmediate updates childCount at once, which GetPageIndex and the
				// reposition below depend on.
				DestroyImmediate(mTable_pages.GetChild(i).gameObject);
			}
		}
		for(int i = mTable_pageTags.childCount - 1; i >= 0; i--)
		{
			if(!mTable_pageTags.GetChild(i).gameObject.activeInHierarchy)
			{
				DestroyImmediate(mTable_pageTags.GetChild(i).gameObject);
			}
		}
		//维护接下来要显示的页面对象
		mTargetPageIndex = GetPageIndex(MineTreasureManager.StatusMessage);
		MineTreasureManager.StatusMessage = string.Empty; //重置显示界面的名字
		//重排
		mTable_pageTags.GetComponent<UITable>().Reposition();
		mTable_pages.GetComponent<UITable>().Reposition();
	}

	//取得某个页面对象的索引
	private int GetPageIndex(string pageName)
	{
		// On third-party channels the result is always the last index, the main page.
		if(FeatureSwitches.GetInstance().IsThirdPartyChannel())
		{
			return mTable_pages.childCount - 1;
		}
		//这里可以判断一下，是否存在想显示的界面，如果没有则直接返回0
		Transform targetPageTF = mTable_pages.FindChild(pageName);
		// Missing, empty or inactive targets fall back to index 0; only a missing search page also
		// shows a notice.
		if(string.IsNullOrEmpty(pageName) || targetPageTF == null || !targetPageTF.gameObject.activeInHierarchy)
		{
			
			if(pageName == GnomeTreasureScreen.PAGE_NAME_SEARCH)
			{
				//弹个通知
				NoticeManager.Instance.PopNotice(string.Empty, 17792, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
			}			
			return 0;
		}
		if(pageName == PAGE_NAME_MAIN)
		{
			return mTable_pages.childCount - 1; //header页面
		}
		if(pageName == GnomeTreasureScreen.PAGE_NAME_SEARCH)
		{
			return mTable_pages.childCount - 2; //探索页面
		}
		//如果主界面评价，每一页mine对应的页面都没找到，则直接打到末尾
		List<MineTreasure> mineList = MineTreasureManager.GetParticipatingMines();
		for(int i = 0; i < mineList.Count; ++i)
		{
			// Mine pages are found by comparing their start time text, and the index returned is
			// the mine's position in the participating list.
			if(mineList[i].iStartTime.ToString() == pageName)
			{
				return i; //是服务端存着的第几个就是第几个的索引
			}
		}
		// Any other name that matches no mine goes to the last index, the main page.
		return mTable_pages.childCount - 1;
	}

	//创建一页
	private GameObject CreateOnePage(QM_GNOME_TREASURE_PAGE_TYPE pageType, int startTime = 0)
	{
		// Reuses a child with the target name if one exists, otherwise clones the page template;
		// an unknown type logs an error and returns null.
		string objName = string.Empty;
		switch(pageType)
		{
		case QM_GNOME_TREASURE_PAGE_TYPE.QGTPT_MAIN:
			objName = PAGE_NAME_MAIN; //主界面
			break;
		case QM_GNOME_TREASURE_PAGE_TYPE.QGTPT_MINE:
			objName = startTime.ToString(); //矿界面
			break;
		case QM_GNOME_TREASURE_PAGE_TYPE.QGTPT_SEARCH:
			objName = PAGE_NAME_SEARCH; //探索界面
			break;
		default:
			UnityMiddleWare.LogError(EncodedStringCache.InvalidPageTypeError() + pageType);
			break;
		}
		GameObject pageObj = null;
		if(!string.IsNullOrEmpty(objName))
		{
			if(mTable_pages.FindChild(objName) == null)
			{
				pageObj = UnityMiddleWare.InstantiateGameObject(mPageDemo);
				// The clone is parented under the page table with unit scale and zero position so
				// the table can lay it out.
				pageObj.transform.parent = mTable_pages;
				pageObj.transform.localScale = Vector3.one;
				pageObj.transform.localPosition = Vector3.zero;
			}
			else
			{
				pageObj = mTable_pages.FindChild(objName).gameObject;
			}
			pageObj.SetActive(true);
			pageObj.name = objName;
		}
		return pageObj;
	}

	//创建页签
	private GameObject CreateOnePageTag(QM_GNOME_TREASURE_PAGE_TYPE pageType, int mineID)
	{
		// Needs both a name and an icon; a mine whose record or config is not found leaves one of
		// them empty, and then both errors are checked, nothing is created and null is returned.
		string objName = string.Empty;
		string iconName = string.Empty;
		switch(pageType)
		{
		case QM_GNOME_TREASURE_PAGE_TYPE.QGTPT_MAIN:
			objName = PAGE_NAME_MAIN; //主界面
			iconName = PAGE_TAG_ICON_NAME_MAIN;
			break;
		case QM_GNOME_TREASURE_PAGE_TYPE.QGTPT_MINE:
			MineTreasure mine = MineTreasureManager.FindParticipatingMine(mineID);
			if(mine != null)
			{
				objName = mine.iStartTime.ToString();
				QMGnomeTreasureTreasureConfig config = QMConfigCenter.Instance.GnomeTreasureTreasureConfigManager.GetConfig(mine.iType);
				if(config != null)
				{
					iconName = CommonTools.GetStringFromByteArr(config.szPageTagIconName);
				}
			}
			break;
		case QM_GNOME_TREASURE_PAGE_TYPE.QGTPT_SEARCH:
			objName = PAGE_NAME_SEARCH; //探索界面
			iconName = PAGE_TAG_ICON_NAME_SEARCH;
			break;
		default:
			UnityMiddleWare.LogError(EncodedStringCache.InvalidPageTypeError() + pageType);
			break;
		}
		GameObject tagObj = null;
		if(!string.IsNullOrEmpty(objName) && !string.IsNullOrEmpty(iconName))
		{
			if(mTable_pageTags.FindChild(objName) == null)
			{
				tagObj = UnityMiddleWare.InstantiateGameObject(mPageTagDemo);
				tagObj.transform.parent = mTable_pageTags;
				tagObj.transform.localScale = Vector3.one;
				tagObj.transform.localPosition = Vector3.zero;
			}
			else
			{
				tagObj = mTable_pageTags.FindChild(objName).gameObject;
			}
			tagObj.SetActive(true);
			tagObj.name = objName;
			UISprite bgSprite = tagObj.transform.FindChild(EncodedStringCache.TagBgSpriteName()).GetComponent<UISprite>();
			// Every tab starts with the unselected suffix; OnPageSwitch swaps in the selected one.
			bgSprite.spriteName = iconName + PAGE_TAG_ICON_NAME_EXTEND_UNSELECTED;
			bgSprite.MakePixelPerfect();
		}
		else
		{
			if(string.IsNullOrEmpty(objName)) UnityMiddleWare.LogError(EncodedStringCache.EmptyTagNameError());
			if(string.IsNullOrEmpty(iconName)) UnityMiddleWare.LogError(EncodedStringCache.EmptyTagIconError());
		}
		return tagObj;
	}

	//添加页面对应的脚本
	private GnomeTreasurePageBasic AddPageScript(GameObject pageObj, QM_GNOME_TREASURE_PAGE_TYPE pageType)
	{
		GnomeTreasurePageBasic returnScript = null;
		// Replaces any page script already on the object; Destroy takes effect at the end of the
		// frame, so the old and new components briefly coexist.
		GnomeTreasurePageBasic findOut = pageObj.GetComponent<GnomeTreasurePageBasic>();
		if(findOut != null)
		{
			Destroy(findOut);
		}
		switch(pageType)
		{
		case QM_GNOME_TREASURE_PAGE_TYPE.QGTPT_MAIN:
			returnScript = pageObj.AddComponent<GnomeTreasurePageMain>();
			break;
		case QM_GNOME_TREASURE_PAGE_TYPE.QGTPT_SEARCH:
			returnScript = pageObj.AddComponent<GnomeTreasurePageSearch>();
			break;
		case QM_GNOME_TREASURE_PAGE_TYPE.QGTPT_MINE:
			returnScript = pageObj.AddComponent<GnomeTreasurePageMine>();
			break;
		default:
			// For an unknown type null is returned, and callers call Init on the result directly.
			UnityMiddleWare.LogError(EncodedStringCache.InvalidPageScriptTypeError() + pageType);
			break;
		}
		return returnScript;
	}

	//网络消息：当新挖矿成功后
	private void OnRecMineNewMineMsg(int result, object res)
	{
		// A result of 0 is the success case; other results are ignored.
		if(result == 0)
		{
			Zone_MineTreasure_Response recvData = (Zone_MineTreasure_Response)res;
			AddOnePage(QM_GNOME_TREASURE_PAGE_TYPE.QGTPT_MINE, recvData.stTreasure);
		}
	}

	//加入一页(返回创建的页面对象)
	private GameObject AddOnePage(QM_GNOME_TREASURE_PAGE_TYPE pageType, MineTreasure newMine)
	{
		// Reuses the page if one with this name exists, otherwise creates it; a null mine uses 0
		// for both start time and index.
		GameObject newPageObj = CreateOnePage(pageType, newMine == null ?0 : newMine.iStartTime);
		GnomeTreasurePageBasic returnScript = AddPageScript(newPageObj, pageType);
		returnScript.Init(pageType, newMine == null ? 0 : newMine.iTreasureIdx);
		CreateOnePageTag(pageType, newMine == null ? 0 : newMine.iTreasureIdx);
		switch(pageType)
		{
		case QM_GNOME_TREASURE_PAGE_TYPE.QGTPT_SEARCH:
			// Search always sits just before the main page.
			mTargetPageIndex = mTable_pages.childCount - 2;
			break;
		case QM_GNOME_TREASURE_PAGE_TYPE.QGTPT_MINE:
			// New mine is aimed at the last mine slot. Example: with a cross group and five pages,
			// 5 - 2 - 1 = 2; without one and four pages, 4 - 2 = 2.
			mTargetPageIndex = mTable_pages.childCount - 2;//在探索前面
			if(MineTreasureManager.CurrentCrossGroup != null)
			{
				mTargetPageIndex--;
			}
			break;
		default:
			UnityMiddleWare.LogError(EncodedStringCache.UnsupportedPageTypeError() + pageType);
			break;
		}
		// The page table's reposition callback then switches to mTargetPageIndex.
		mTable_pageTags.GetComponent<UITable>().Reposition();
		mTable_pages.GetComponent<UITable>().Reposition();
		return newPageObj;
	}

	//网络消息：当获得奖励后(挖矿结束或奶酪探索结束时；小径探索目前不走奖励)
	private void OnRecGetRewardsMsg(int result, object res)
	{
		if(result == 0)
		{
			// The payload pairs the reward response with the mine it belongs to.
			TupleClass<Zone_GetMineTreasureAward_Response, MineTreasure> recvData = (TupleClass<Zone_GetMineTreasureAward_Response, MineTreasure>)res; //成功的话这里要用index
			QM_GNOME_TREASURE_REWARD_TYPE rewardsType = (QM_GNOME_TREASURE_REWARD_TYPE)recvData.Value1.iType;
			//奇怪的小径(手下留情专用)不走通用奖励框
			if(rewardsType == QM_GNOME_TREASURE_REWARD_TYPE.QGTRT_MI_BAO_XIAO_JING)
			{
				return;
			}
			//打开通用奖励界面
			RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.ITEM_GET_SCREEN);
			GameObject obj_screen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.ITEM_GET_SCREEN);
			if(obj_screen != null)
			{
				ItemGetScreen ss_screen = obj_screen.GetComponent<ItemGetScreen>();
				if(ss_screen != null)
				{
					ss_screen.ChangeTitleAndInit(recvData.Value1.stDropList.stSingleDropInfo, LocalizedText2.GetTextById(15361), LocalizedText2.GetTextById(15361), null);
				}
			}
			switch(rewardsType)
			{
			case QM_GNOME_TREASURE_REWARD_TYPE.QGTRT_MIN_KUANG_REWARD:
				//挖矿结束拿的奖励
				DeleteOnePage(QM_GNOME_TREASURE_PAGE_TYPE.QGTPT_MINE, recvData.Value2);
				break;
			case QM_GNOME_TREASURE_REWARD_TYPE.QGTRT_SEARCH_OVER_REWARD:
				//探索结束拿的奖励
				DeleteOnePage(QM_GNOME_TREASURE_PAGE_TYPE.QGTPT_SEARCH, null);
				break;
			default:
				UnityMiddleWare.LogError(EncodedStringCache.InvalidRewardTypeError() + rewardsType);
				break;
			}
		}
	}

	//网络消息：当开始探索
	private void OnRecSearchMineMsg(int result, object res)
	{
		// Payload is cast before the result is checked, so it must be of this type on failure as
		// well.
		Zone_SearchTreasure_Response recvData = (Zone_SearchTreasure_Response)res;		
		if(result == 0)
		{
			// Page presence follows the cross group: it is removed when the group is null and
			// shown, and added or reused by name otherwise.
			if(MineTreasureManager.CurrentCrossGroup == null)
			{
				//若为空则删除探索页面
				Transform searchPage = mTable_pages.FindChild(GnomeTreasureScreen.PAGE_NAME_SEARCH);
				if(searchPage != null && searchPage.gameObject.activeInHierarchy)
				{
					DeleteOnePage(QM_GNOME_TREASURE_PAGE_TYPE.QGTPT_SEARCH, null);
				}
			}
			else
			{
				//不空的话，要加进去
				AddOnePage(QM_GNOME_TREASURE_PAGE_TYPE.QGTPT_SEARCH, null);
			}
			TupleClass<ECONOMY_RESOURCE_TYPE, int> searchPrice = QMConfigCenter.Instance.GnomeTreasureSearchConfigMgr.GetPrice(MineTreasureManager.SelectedMineIdx);
			int priceValue = searchPrice.Value2;
			// The search price can change after a search, so the label is refreshed.
			mSearchCost_label.SetText(priceValue + ""); //更新影响之后的探索价格
		}
	}

	//删除一页
	private void DeleteOnePage(QM_GNOME_TREASURE_PAGE_TYPE pageType, MineTreasure mineInfo)
	{
		// Mine pages are looked up by start time, so mineInfo must be non-null for the mine case.
		string objName = string.Empty;
		switch(pageType)
		{
		case QM_GNOME_TREASURE_PAGE_TYPE.QGTPT_MINE:
			objName = mineInfo.iStartTime.ToString(); //矿界面
			break;
		case QM_GNOME_TREASURE_PAGE_TYPE.QGTPT_SEARCH:
			objName = PAGE_NAME_SEARCH; //探索界面
			break;
		default:
			UnityMiddleWare.LogError(EncodedStringCache.UnsupportedPageTypeError() + pageType);
			break;
		}
		Transform pageTF = mTable_pages.FindChild(objName);
		if(pageTF != null)
		{
			DestroyImmediate(pageTF.gameObject);
		}
		Transform pageTagTF = mTable_pageTags.FindChild(objName);
		if(pageTagTF != null)
		{
			DestroyImmediate(pageTagTF.gameObject);
		}
		// Keeps the current page index after removal, so the view then shows whichever page now
		// occupies that index.
		mTargetPageIndex = mTable_pages.GetComponent<PageSwitchRoot>().CurrentPage;
		mTable_pageTags.GetComponent<UITable>().Reposition();
		mTable_pages.GetComponent<UITable>().Reposition();
	}

	//网络消息：当接受邀请成功
	private void OnRecAcceptInvitationMsg(int result, object res)
	{
		if(result == 0)
		{
			Zone_AckInviteTreasure_Response recvData = (Zone_AckInviteTreasure_Response)res;
			AddOnePage(QM_GNOME_TREASURE_PAGE_TYPE.QGTPT_MINE, recvData.stTreasure);
		}
	}

	//网络消息：某资源数变化时候调用
	private void OnRecResourcesNumberChangeMsg(int result, object res)
	{
		// Refreshes price and cheese on every notice, without checking the result.
		TupleClass<ECONOMY_RESOURCE_TYPE, int> searchPrice = QMConfigCenter.Instance.GnomeTreasureSearchConfigMgr.GetPrice(MineTreasureManager.SelectedMineIdx);
		int priceValue = searchPrice.Value2;
		mSearchCost_label.SetText(priceValue + ""); //更新影响之后的探索价格
		mRestCheese_label.SetText(MineTreasureManager.RestCheese() + EncodedStringCache.CheeseSeparator() + QMConfigCenter.Instance.GnomeTreasureSnatchConfigMgr.Config.iMaxRecoverAmount); //剩余奶酪数
	}

	//网络消息：当换布阵成功之后
	private void OnRecChangeFightTeamMsg(int result, object res)
	{
		// Only a change for the mine currently shown triggers a refresh.
		Zone_ChangeMineForm_Response recvData = (Zone_ChangeMineForm_Response)res;
		//现在当前是否显示的是挖矿界面
		if(mCurPageMine == null || mCurPageMine.Value1 != QM_GNOME_TREASURE_PAGE_TYPE.QGTPT_MINE)
		{
			return;
		}
		if(mCurPageMine.Value2 != recvData.iTreasureIdx)
		{
			return;
		}
		ShowCurrentPageMineInfo();
	}

	void CloseBtnClick(GameObject go) //关闭界面按钮回调
	{
		// Closing returns to WAR_SCREEN_ROOT.
		RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.WAR_SCREEN_ROOT, SCREEN_TYPE.INVALID);
	}

	void OnDefendHistoryBtnClick(GameObject go)
	{
		RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.GNOME_TREASURE_DEFEND_HISTORY_SCREEN);
	}

	void OnCheckRuleBtnClick(GameObject go)
	{
		mRuleScreen_obj.SetActive(true);
	}

	void OnCheckInvitationBtnClick(GameObject go)
	{
		RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.GNOME_TREASURE_SEARCH_HELP_SEARCH_SCREEN);
		
	}

	/// <summary>
	/// Public entry that can run before Awake, hence the InitSelf guard. With a cross group it
	/// counts rob logs whose iState is 1: if all are counted it shows a notice and stops; if some
	/// are counted, or any hero in the search team has DefenseBonusRate below 100, it opens a
	/// confirm tip with ConfirmToSearch as the callback; otherwise it searches at once.
	/// </summary>
	public void OnSearchBtnClick(GameObject go) //重新探索按钮回调
	{
		if(!mSelfInited)
		{
			InitSelf(); //有跳转到特定页面的搜索需求
		}
		//确定自己的矿是否有希望成功...如果全部成功，则没必要继续贡献探索界面
		if(MineTreasureManager.CurrentCrossGroup != null)
		{
			List<RobCross> roblogList = MineTreasureManager.CurrentCrossGroup.GetRobLogList();
			int successAmount = 0; //小径探索中成功的次数
			for(int i = 0; i < roblogList.Count; ++i)
			{
				if(roblogList[i] != null && roblogList[i].iState == 1)
				{
					++successAmount;
				}
			}
			// An empty rob log list gives 0 == 0, which is treated as the search being over.
			bool isSearchOver = successAmount == roblogList.Count;
			if(isSearchOver) //如果小径探索结束...
			{
				NoticeManager.Instance.PopNotice(string.Empty, 17791, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
				return;
			}
			bool isUnSafe = successAmount > 0;
			//奶酪探索界面
			if(!isUnSafe)
			{
				List<Hero> mineFigs = GameContext.GetInstance().GetPlayerData().GetFigureList(FIGHT_LIST_TYPE.FLT_GNOME_TREASURE_SEARCH);
				for(int i = 0; i < mineFigs.Count; ++i)
				{
					if(mineFigs[i].DefenseBonusRate() < 100.0f)
					{
						isUnSafe = true;
						break;
					}
				}
			}
			if(isUnSafe)
			{
				RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.COMMONTIP_SCREEN);
				GameObject obj_commonTip = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.COMMONTIP_SCREEN);
				if(obj_commonTip == null) return;
				CommonTipScreen ss_commonTip = obj_commonTip.GetComponent<CommonTipScreen>();
				if(ss_commonTip == null) return; //还是小心点好
				string showStr = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(17780);//现在玩特殊的提示方式
				// ConfirmToSearch runs only if the tip's confirm action is taken.
				ss_commonTip.Init(string.Empty, showStr, this.ConfirmToSearch);
				return;
			}
		}
		//现在可以探索了
		ConfirmToSearch();
	}

	/// <summary>
	/// Compares remaining cheese with the price for the selected mine: too little opens the cheese
	/// buying screen, and enough activates the searching behaviour object.
	/// </summary>
	void ConfirmToSearch()
	{
		int price = QMConfigCenter.Instance.GnomeTreasureSearchConfigMgr.GetPrice(MineTreasureManager.SelectedMineIdx).Value2;
		if(MineTreasureManager.RestCheese() < price)
		{
			RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.BUY_CHEESE_SCREEN);
			return;
		}
		mSearchingBehavior.gameObject.SetActive(true);
	}

	void OnArrowBtnClick(GameObject go) //页面左右切换按钮回调
	{
		// The left arrow steps back one page and any other caller steps forward one page.
		mTable_pages.GetComponent<PageSwitchRoot>().SwitchPage(go.name == EncodedStringCache.LeftArrowName() ? -1 : 1);
	}

	void OnCheeseBtnPress(GameObject go, bool isPressed) //奶酪按钮回调
	{
		mRecoverCheeseInfo.SetActive(isPressed);
	}

	void OnAddCheeseBtnClick(GameObject go) //添加奶酪按钮回调
	{
		RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.FUNC_BUY_SCREEN);
		GameObject obj_funBuy = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.FUNC_BUY_SCREEN);
		if(obj_funBuy == null) return;
		FuncBuyScreen ss_funBuy = obj_funBuy.GetComponent<FuncBuyScreen>();
		if(ss_funBuy == null) return;
		// Opens the function buy screen and sets it up for MINE_TREASURE.
		ss_funBuy.Init(QMFuncType.MINE_TREASURE, 0, true);
	}

	//跳转到某个界面
	public void SwicthToPage(string pageName)
	{
		if(!mSelfInited)
		{
			InitSelf(); //有跳转到特定页面的搜索需求
		}
		int pageIndex = GetPageIndex(pageName);
		mTable_pages.GetComponent<PageSwitchRoot>().SwitchPageTo(pageIndex, false);
	}
}
