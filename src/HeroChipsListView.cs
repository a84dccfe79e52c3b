/*
 * Lists every hero fragment in the hero-fragment bag and keeps the list in step with compose
 * results and count changes. On enable it registers for the add-hero notification, then one frame
 * later collects fragments, sorts them, builds the table through QMUITableManager and updates the
 * capacity label. Each row is a HeroChipsListItem that receives its index and this view, and calls
 * back into ItemChange when its fragment should leave the list. AllChipsSoldierList is the Hero
 * cache that the rows read and fill.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using GameProtocol;
using GameConfig;
using System.Reflection;
using Display;
using Traps;
using IntroBehaviours;
using Battle2;
using App.Smithy;

#pragma warning disable
[System.Reflection.ObfuscationAttribute(Exclude = true)]
/// <summary>
/// 英雄碎片名录列表
/// </summary>
public class HeroChipsListView : MonoBehaviour
{
    const string ITEM_NAME = "demo";

    Transform mTran;
    Transform mPanel;

    Transform mTable;

    Vector3 mPanelPosition = Vector3.zero;
    Vector4 mPanelRange = Vector4.zero;

    List<PropItem> mAllHeroChipsList = new List<PropItem>();

    /// <summary>
    /// Keyed by soldier id. Filled by HeroChipsListItem.FillSoldierAttribute and never cleared
    /// here, so entries persist across refreshes.
    /// </summary>
    public Dictionary<int, Hero> AllChipsSoldierList = new Dictionary<int, Hero>();

    void Awake()
    {
        mTran = transform;

        mPanel = mTran.FindChild(TableHead.HEROCHIPSLIST.PANEL);
        mTable = mTran.FindChild(TableHead.HEROCHIPSLIST.TABLE);

        // The initial panel offset and clip range are saved so FillHeroChips can scroll the list
        // back to the top.
        mPanelPosition = mPanel.localPosition;
        mPanelRange = mPanel.GetComponent<UIPanel>().clipRange;
    }

    void OnEnable()
    {
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.ZONE_ADDHERO_NOTIFY, new ProtocolHandlerBase.ProtocolDelegate(ComposeSuccess));
        // The build is delayed to the end of the frame by the Init coroutine.
        StartCoroutine(Init());
    }

    void OnDisable()
    {
        HandlerRegistry.GetInstance().TriggerHandler(ProtocolMsgID.ZONE_ADDHERO_NOTIFY);
    }

    IEnumerator Init()
    {
        yield return new WaitForEndOfFrame();
        GetAllHeroChips();
        FillHeroChips();
        RefrashBoxExpansion();
    }

    /// <summary>
    /// 刷新英雄碎片数量
    /// </summary>
    void RefrashBoxExpansion()
    {
        int allChipsCount = mAllHeroChipsList.Count;
        BagContainer capacityInfo = GameContext.Get_Instance().DataManager_UserData().GetBagDataManager().GetBag(QMBagType.BAG_TYPE_HERO_CHIP);
        if (capacityInfo != null)
        {
            int limit = capacityInfo.Capacity();
            string countStr = string.Empty;
            // The count is coloured Tone9 while below the bag limit and Tone32 once it reaches it.
            // For example, 50 of 50 uses Tone32. The colored count and the limit are formatted
            // into text 13496.
            if (allChipsCount < limit)
            {
                countStr = LocalizedText2.ApplyColor(allChipsCount.ToString(), ColorTag.Tone9);
            }else
            {
                countStr = LocalizedText2.ApplyColor(allChipsCount.ToString(), ColorTag.Tone32);
            }
            transform.FindChild(TableHead.HEROCHIPSLIST.CHIP_COUNT).GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextByIdFormat(13496, new object[] { countStr, limit }));
        }
    }

    void ComposeSuccess(int result, object obj)
    {
        // Only a zero result whose notification has source HERO_CHIP_COMPOSE is handled. Other
        // add-hero sources are ignored.
        if (result == 0)
        {
            Zone_AddHero_Notify info = obj as Zone_AddHero_Notify;
            if (info != null)
            {
                SourceType type =  (SourceType)info.enSourceType;
                if (type == SourceType.HERO_CHIP_COMPOSE)
                {
                    // An open item source screen is closed first, and then the hero join screen is
                    // opened for the hero index carried in the notification.
                    if (RootUIManager.Instance.GetIsPageOpen(SCREEN_TYPE.SCREEN_TYPE_ITEMSOURCESCREEN))
                    {
                        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_TYPE_ITEMSOURCESCREEN, SCREEN_TYPE.SCREEN_TYPE_INVALID_VALUE);
                    }
                    Hero soldierInfo = GameContext.Get_Instance().DataManager_UserData().Get_Hero(info.stOneHeroInfo.iHeroIndex);
                    RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_TYPE_INVALID_VALUE, SCREEN_TYPE.SCREEN_TYPE_HEROJOINSCREEN);
                    GameObject joinScreenObject = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_TYPE_HEROJOINSCREEN);

                    if (joinScreenObject != null)
                    {
                        joinScreenObject.GetComponent<HeroJoinScreen>().InitComposeSoldier(soldierInfo);
                    }
                }
            }
        }
    }

    /// <summary>
    /// 获取所有碎片
    /// </summary>
    void GetAllHeroChips()
    {
        BagContainer chipsBag = GameContext.Get_Instance().DataManager_UserData().GetBagDataManager().GetBag(QMBagType.BAG_TYPE_HERO_CHIP);
        if (chipsBag == null)
        {
            // When the bag is missing, the method returns before Clear, so the previous contents
            // of mAllHeroChipsList are kept.
            return;
        }
        mAllHeroChipsList.Clear();
        for (int i = 0; i < chipsBag.Items().Count; i++)
        {
            BagSlot info = chipsBag.Items()[i];
            PropItem chips = info.Item() as PropItem;
            // Only PropItem entries whose HasSlot() returns PROP_TYPE_FIGHTER_DEBRIS are kept.
            if (chips != null && chips.HasSlot() == PROP_TYPE.PROP_TYPE_FIGHTER_DEBRIS)
            {
                mAllHeroChipsList.Add(chips);
            }
        }

        if (mAllHeroChipsList.Count == 0)
        {
            NoticeManager.Instance.PopNotice(TableHead.COMMON_ANIMATION.HERO_CHIP, LocalizedText2.GetTextById(202138), ColorTag.Tone9, NoticeStyle.DefaultParam);
        }

        mAllHeroChipsList.Sort(CompareHeroChips);
    }

    /// <summary>
    /// Sort keys in order: fragments with enough for composing come first, then higher quality,
    /// then larger owned count. For example, a low-quality fragment with 30 of 30 sorts ahead of a
    /// high-quality one with 10 of 30. Ties on all three keys return 0.
    /// </summary>
    int CompareHeroChips(PropItem left, PropItem right)
    {
        //材料足够的永远在前面
        bool isLeftOwnEnough = ((ItemBase)left).ItemCount() >= left.UseCount();
        bool isRightOwnEnough = ((ItemBase)right).ItemCount() >= right.UseCount();
        if (isLeftOwnEnough && !isRightOwnEnough)
        {
            return -1;
        }
        if (!isLeftOwnEnough && isRightOwnEnough)
        {
            return 1;
        }

        //按照品质排序
        int leftQuality = (int)left.GetQuality();
        int rightQuality = (int)right.GetQuality();
        if (leftQuality > rightQuality)
        {
            return -1;
        }
        else if (leftQuality < rightQuality)
        {
            return 1;
        }
        //按照拥有的数量排序
        if (((ItemBase)left).ItemCount() > ((ItemBase)right).ItemCount())
        {
            return -1;
        }
        else if (((ItemBase)left).ItemCount() < ((ItemBase)right).ItemCount())
        {
            return 1;
        }
        return 0;
    }

    void FillHeroChips()
    {
        //删除panel组件，始终保持顶端
        mPanel.localPosition = mPanelPosition;
        mPanel.GetComponent<UIPanel>().clipRange = mPanelRange;
        SpringPanel sp = mPanel.GetComponent<SpringPanel>();

        if (sp != null)
        {
            DestroyImmediate(sp);
        }

        // The first child of the table is used as the template that the table manager clones for
        // rows.
        Transform item = mTable.GetChild(0);

        // The manager calls FillHeroChipsContent with each row index it needs, drawing from
        // mAllHeroChipsList.
        mTable.GetComponent<QMUITableManager>().StartManager(mAllHeroChipsList.Count, 0, item.gameObject, FillHeroChipsContent);
    }

    void FillHeroChipsContent(int index, GameObject go)
    {
        if (index < 0 || index >= mAllHeroChipsList.Count)
        {
            return;
        }

        PropItem itemData = mAllHeroChipsList[index];
        // Rows are renamed ITEM plus their index, and a HeroChipsListItem is added if the template
        // lacks one.
        go.name = TableHead.HEROCHIPSLIST.ITEM + index;
        HeroChipsListItem item = go.GetComponent<HeroChipsListItem>();
        if (item == null)
        {
            item = go.AddComponent<HeroChipsListItem>();
        }
        item.Init(itemData, index, this);
    }

    /// <summary>
    /// 碎片数量发生改变
    /// </summary>
    public void ItemChange(int index)
    {
        if (index < 0 || index > mAllHeroChipsList.Count - 1)
        {
            return;
        }
        mAllHeroChipsList.RemoveAt(index);
        // With four or fewer fragments left, the table is rebuilt from the top. Otherwise only the
        // row count is refreshed.
        if (mAllHeroChipsList.Count <= 4)
        {
            FillHeroChips();
        }
        else
        {
            mTable.GetComponent<QMUITableManager>().RefreshTableItem(mAllHeroChipsList.Count);
        }

        RefrashBoxExpansion();
    }
}

#pragma warning restore
