/*
 * Shows a preview of the tailor score rewards for each tailor level, split into three categories:
 * jewelry, paper and stuff. Awake caches the child transforms, wires the close button and reads
 * the config once into three dictionaries keyed by 1-based tailor level. LogicOnEnable then builds
 * one button per level, fills the item table for level 1 and lays it out. Level buttons get this
 * screen and RefreshLevelBtns as a callback. RefreshTailorLevelRewards redraws the table for
 * another level. Awake must fill the dictionaries before any redraw, because each redraw indexes
 * them directly.
 */
using System;
using System.Collections.Generic;
using Activities;
using Display;
using GameConfig;
using Strings;

[System.Reflection.Obfuscation(Exclude = true)]
public class TailorRewardPreviewScreen : BaseUI
{
    private UnityEngine.GameObject closeBtn;
    private UnityEngine.Transform view;
    /// <summary>
    /// Number of category rows in the item table. Rows 0, 1 and 2 are reused for jewelry, paper and
    /// stuff, and any child at this index or above is hidden.
    /// </summary>
    private const int REWARDSTYPECOUNT = 3;
    private UnityEngine.Transform tailorLeveltable;
    private UnityEngine.GameObject tailorLevelBtn;
    private UnityEngine.Transform mIconItem;
    private UnityEngine.Transform mItem;
    private UnityEngine.Transform mItemTable;
    private UnityEngine.Transform mShowNum;
    /// <summary>
    /// Keyed by 1-based tailor level. Each value joins every jewelry reward set of that level in
    /// config order, with each set sorted by preview order. The map is filled once from Awake and
    /// only read afterwards.
    /// </summary>
    private Dictionary<int, List<QMTailorScoreRewardConfig>> mJewelryRewardSet = new Dictionary<int, List<QMTailorScoreRewardConfig>>();
    private Dictionary<int, List<QMTailorScoreRewardConfig>> mPaperRewardSet = new Dictionary<int, List<QMTailorScoreRewardConfig>>();
    private Dictionary<int, List<QMTailorScoreRewardConfig>> mStuffRewardSet = new Dictionary<int, List<QMTailorScoreRewardConfig>>();
    private void Awake()
    {
        this.view = base.transform.FindChild(EncodedStringCache.Jz());
        this.mShowNum = this.view.FindChild(EncodedStringCache.aGq());
        LocalizedText2 titleText = new LocalizedText2(137684);
        this.view.FindChild(EncodedStringCache.aGR()).GetComponent<QMUILabelExtend>().SetText(titleText);
        this.closeBtn = this.view.FindChild(EncodedStringCache.aGr()).gameObject;
        this.tailorLeveltable = this.view.FindChild(EncodedStringCache.aGS());
        this.tailorLevelBtn = this.view.FindChild(EncodedStringCache.aGs()).gameObject;
        this.mIconItem = this.view.FindChild(EncodedStringCache.aGT());
        this.mItem = this.view.FindChild(EncodedStringCache.aGt());
        this.mItemTable = this.view.FindChild(EncodedStringCache.aGU());
        UIEventListener.VoidDelegate closeDelegate = new UIEventListener.VoidDelegate(this.CloseBtnClick);
        UIEventListener closeListener = UIEventListener.Get(this.closeBtn);
        closeListener.onClick = closeDelegate;
        // Runs last so the lookups above are in place. The dictionaries must exist before
        // LogicOnEnable reads them.
        this.GetRewardsFromConfig();
    }
    /// <summary>
    /// Each time the screen is enabled, the level buttons are rebuilt with the first one selected
    /// and level 1 is shown again. Reopening the screen therefore always resets to level 1.
    /// </summary>
    protected override void LogicOnEnable()
    {
        this.SetTailorLevelBtns();
        // Level 1 matches the button that SetTailorLevelBtns marks as selected (index 0).
        this.InitLevelAllTypeRewards(Itemtable:  this.mItemTable, tailorLevel:  1);
        // The rows can change height when their icon counts change, so the outer table is re-laid
        // out after they are filled.
        this.mItemTable.GetComponent<UITable>().Reposition();
        EndLogic();
    }
    protected override void LogicOnDisable()
    {
    }
    private void GetRewardsFromConfig()
    {
        // The loop index is 0-based, but config levels and dictionary keys are 1-based, hence
        // levelIndex + 1. With three levels in config, the keys are 1, 2 and 3.
        for (int levelIndex = 0; levelIndex < QMConfigCenter.Instance.TailorGraphConfigMgr.GetTailorLevelCount(); levelIndex++)
        {
            List<QMTailorScoreRewardConfig> jewelryRewards = new List<QMTailorScoreRewardConfig>();
            List<QMTailorScoreRewardConfig> paperRewards = new List<QMTailorScoreRewardConfig>();
            List<QMTailorScoreRewardConfig> stuffRewards = new List<QMTailorScoreRewardConfig>();
            // A level's config holds iJewelryRewardCount reward set IDs. Each set's preview list
            // is sorted on its own and then appended, so items are ordered by set first and by
            // preview order inside each set.
            for (int setIndex = 0; setIndex < QMConfigCenter.Instance.TailorGraphConfigMgr.GetConfig(tailorLevel:  levelIndex + 1).iJewelryRewardCount; setIndex++)
            {
                List<QMTailorScoreRewardConfig> previewList = QMConfigCenter.Instance.TailorRewardConfigMgr.GetPreViewList(QMConfigCenter.Instance.TailorGraphConfigMgr.GetConfig(tailorLevel:  levelIndex + 1).astJewelryRewardSet[setIndex].iISetID);
                previewList.Sort(new Comparison<QMTailorScoreRewardConfig>(this.RewardsSortByPreviewOrder));
                jewelryRewards.AddRange(previewList);
            }
            for (int setIndex = 0; setIndex < QMConfigCenter.Instance.TailorGraphConfigMgr.GetConfig(tailorLevel:  levelIndex + 1).iPaperRewardCount; setIndex++)
            {
                List<QMTailorScoreRewardConfig> previewList = QMConfigCenter.Instance.TailorRewardConfigMgr.GetPreViewList(QMConfigCenter.Instance.TailorGraphConfigMgr.GetConfig(tailorLevel:  levelIndex + 1).astPaperRewardSet[setIndex].iISetID);
                previewList.Sort(new Comparison<QMTailorScoreRewardConfig>(this.RewardsSortByPreviewOrder));
                paperRewards.AddRange(previewList);
            }
            for (int setIndex = 0; setIndex < QMConfigCenter.Instance.TailorGraphConfigMgr.GetConfig(tailorLevel:  levelIndex + 1).iStuffRewardCount; setIndex++)
            {
                List<QMTailorScoreRewardConfig> previewList = QMConfigCenter.Instance.TailorRewardConfigMgr.GetPreViewList(QMConfigCenter.Instance.TailorGraphConfigMgr.GetConfig(tailorLevel:  levelIndex + 1).astStuffRewardSet[setIndex].iISetID);
                previewList.Sort(new Comparison<QMTailorScoreRewardConfig>(this.RewardsSortByPreviewOrder));
                stuffRewards.AddRange(previewList);
            }
            // The indexer overwrites any existing key rather than throwing, so refilling a level
            // replaces its lists.
            this.mJewelryRewardSet[levelIndex + 1] = jewelryRewards;
            this.mPaperRewardSet[levelIndex + 1] = paperRewards;
            this.mStuffRewardSet[levelIndex + 1] = stuffRewards;
        }
    }
    /// <summary>
    /// Sorts ascending by iPreviewOrder by returning 1 whenever a's order is not below b's. For
    /// example, orders 3, 1, 2 sort to 1, 2, 3.
    /// </summary>
    private int RewardsSortByPreviewOrder(GameConfig.QMTailorScoreRewardConfig configa, GameConfig.QMTailorScoreRewardConfig configb)
    {
        if(configa.iPreviewOrder >= configb.iPreviewOrder)
        {
            return 1;
        }
        
        return -1;
    }
    /// <summary>
    /// Public entry for switching the shown level. tailorLevel must be a key filled by
    /// GetRewardsFromConfig (1 to the level count), or the dictionary indexer throws
    /// KeyNotFoundException.
    /// </summary>
    public void RefreshTailorLevelRewards(int tailorLevel)
    {
        this.InitLevelAllTypeRewards(Itemtable:  this.mItemTable, tailorLevel:  tailorLevel);
        // Scrolls the enclosing drag panel back to its start, so a long list from the previous
        // level doesn't leave the new one half scrolled.
        this.mItemTable.parent.GetComponent<UIDragablePanelExtend>().ResetPosition();
        this.mItemTable.GetComponent<UITable>().Reposition();
    }
    /// <summary>
    /// Itemtable must have at least three children. For each row, the icon container is found under
    /// the same child name and filled from that category's list. The mShowNum labels get a caption
    /// text and the list's count, so 5 jewelry rewards show as "5".
    /// </summary>
    private void InitLevelAllTypeRewards(UnityEngine.Transform Itemtable, int tailorLevel)
    {
        int childCount = Itemtable.childCount;
        for (int i = REWARDSTYPECOUNT; i < childCount; i++)
        {
            Itemtable.GetChild(i).gameObject.SetActive(false);
        }
        
        this.InitOneTypeRewards(Icontable:  Itemtable.GetChild(0).FindChild(EncodedStringCache.oe()), rewardSet:  this.mJewelryRewardSet[tailorLevel]);
        this.mShowNum.FindChild(EncodedStringCache.aGu()).GetComponent<QMUILabelExtend>().SetText(137680);
        this.mShowNum.FindChild(EncodedStringCache.aGV()).GetComponent<QMUILabelExtend>().SetText(this.mJewelryRewardSet[tailorLevel].Count.ToString());
        Itemtable.GetChild(0).FindChild(EncodedStringCache.aGv()).GetComponent<QMUILabelExtend>().SetText(10012);
        this.InitOneTypeRewards(Icontable:  Itemtable.GetChild(1).FindChild(EncodedStringCache.oe()), rewardSet:  this.mPaperRewardSet[tailorLevel]);
        this.mShowNum.FindChild(EncodedStringCache.aGW()).GetComponent<QMUILabelExtend>().SetText(137681);
        this.mShowNum.FindChild(EncodedStringCache.aGw()).GetComponent<QMUILabelExtend>().SetText(this.mPaperRewardSet[tailorLevel].Count.ToString());
        Itemtable.GetChild(1).FindChild(EncodedStringCache.aGv()).GetComponent<QMUILabelExtend>().SetText(137679);
        this.InitOneTypeRewards(Icontable:  Itemtable.GetChild(2).FindChild(EncodedStringCache.oe()), rewardSet:  this.mStuffRewardSet[tailorLevel]);
        this.mShowNum.FindChild(EncodedStringCache.aGX()).GetComponent<QMUILabelExtend>().SetText(137682);
        this.mShowNum.FindChild(EncodedStringCache.aGx()).GetComponent<QMUILabelExtend>().SetText(this.mStuffRewardSet[tailorLevel].Count.ToString());
        Itemtable.GetChild(2).FindChild(EncodedStringCache.aGv()).GetComponent<QMUILabelExtend>().SetText(15043);
    }
    /// <summary>
    /// Pools icons under Icontable. Children beyond rewardCount are hidden, existing ones are
    /// reused, and mIconItem is cloned for the rest. With 4 children and 6 rewards, children 0 to 3
    /// are reused and two clones become children 4 and 5. With 0 rewards, every child is hidden.
    /// </summary>
    private void InitOneTypeRewards(UnityEngine.Transform Icontable, System.Collections.Generic.List<GameConfig.QMTailorScoreRewardConfig> rewardSet)
    {
        int rewardCount = rewardSet.Count;
        int childCount = Icontable.childCount;
        for (int i = rewardCount; i < childCount; i++)
        {
            Icontable.GetChild(i).gameObject.SetActive(false);
        }
        
        for (int i = 0; i < rewardCount; i++)
        {
            if (i < childCount)
            {
                Icontable.GetChild(i).gameObject.SetActive(true);
                Icontable.GetChild(i).GetComponent<TailorPreViewItem>().Init(rewardSet[i]);
            }
            else
            {
                UnityEngine.GameObject iconItem = UnityMiddleWare.InstantiateGameObject(original:  this.mIconItem.gameObject);
                iconItem.SetActive(true);
                if (iconItem != null)
                {
                    // Clones are named with the prefix plus their 1-based position, so the fifth
                    // reward's icon ends in "5".
                    iconItem.name = EncodedStringCache.aGY() + (i + 1).ToString();
                    // Setting the parent appends the clone as the last child. Because i equals the
                    // child count at that moment, GetChild(i) below finds it.
                    iconItem.transform.parent = Icontable.transform;
                    // Local position and scale are reset after parenting, because reparenting
                    // keeps world values. The UITable Reposition at the end then places each icon.
                    iconItem.transform.localPosition = UnityEngine.Vector3.zero;
                    iconItem.transform.localScale = UnityEngine.Vector3.one;
                }
                
                Icontable.GetChild(i).gameObject.SetActive(true);
                Icontable.GetChild(i).GetComponent<TailorPreViewItem>().Init(rewardSet[i]);
            }
        }
        
        Icontable.GetComponent<UITable>().Reposition();
    }
    /// <summary>
    /// Pools level buttons the same way as InitOneTypeRewards, with one button per config level.
    /// Button i is set up for level i + 1 with its graph label, release level and graph color. Only
    /// index 0 is marked selected, and each button gets RefreshLevelBtns and this screen.
    /// </summary>
    private void SetTailorLevelBtns()
    {
        int levelCount = QMConfigCenter.Instance.TailorGraphConfigMgr.GetTailorLevelCount();
        int childCount = this.tailorLeveltable.childCount;
        for (int i = levelCount; i < childCount; i++)
        {
            this.tailorLeveltable.GetChild(i).gameObject.SetActive(false);
        }
        
        for (int i = 0; i < levelCount; i++)
        {
            bool isSelected = i == 0;
            if (i < childCount)
            {
                this.tailorLeveltable.GetChild(i).GetComponent<TailorLevelBtn>().InitBtns(TailorData.GetGraphLabel(i + 1), QMConfigCenter.Instance.TailorGraphConfigMgr.GetConfig(tailorLevel:  i + 1).iReleaseLevel, TailorData.GetGraphColor(i + 1), isSelected, new TailorLevelBtn.RefreshBtns(this.RefreshLevelBtns), this);
            }
            else
            {
                UnityEngine.GameObject levelBtn = UnityMiddleWare.InstantiateGameObject(original:  this.tailorLevelBtn);
                levelBtn.SetActive(true);
                if (levelBtn != null)
                {
                    // Clones are named by their 1-based level number.
                    levelBtn.name = (i + 1).ToString();
                    levelBtn.transform.parent = this.tailorLeveltable.transform;
                    levelBtn.transform.localPosition = UnityEngine.Vector3.zero;
                    levelBtn.transform.localScale = UnityEngine.Vector3.one;
                }
                
                this.tailorLeveltable.GetChild(i).GetComponent<TailorLevelBtn>().InitBtns(TailorData.GetGraphLabel(i + 1), QMConfigCenter.Instance.TailorGraphConfigMgr.GetConfig(tailorLevel:  i + 1).iReleaseLevel, TailorData.GetGraphColor(i + 1), isSelected, new TailorLevelBtn.RefreshBtns(this.RefreshLevelBtns), this);
            }
        }
        
        this.tailorLeveltable.GetComponent<UITable>().Reposition();
    }
    private string GetTailorLevelName(int tailorLevel)
    {
        return LocalizedText2.GetTextById(QMConfigCenter.Instance.TailorGraphConfigMgr.GetConfig(tailorLevel:  tailorLevel).iTailorLevelName);
    }
    /// <summary>
    /// Calls SetBtnUnSelected on every child of the level table, including hidden ones. It is
    /// handed to each button as its RefreshBtns callback.
    /// </summary>
    public void RefreshLevelBtns()
    {
        for (int i = 0; i < this.tailorLeveltable.childCount; i++)
        {
            this.tailorLeveltable.GetChild(i).GetComponent<TailorLevelBtn>().SetBtnUnSelected();
        }
    }
    /// <summary>
    /// Hides this preview screen and opens no other screen in its place.
    /// </summary>
    private void CloseBtnClick(UnityEngine.GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.TAILOR_REWARD_PREVIEW_SCREEN, SCREEN_TYPE.NONE);
    }

}
