/*
 * Hosts two tabs, a hero list and a hero chip list, and switches between them. On enable it hides
 * the center area, gathers the icon names of all heroes plus the item names of chips in the
 * unreal-item bag into mResourceNameList, then runs EndLogic, which reveals the center and selects
 * tab 1 by simulating a tag click. On destroy the gathered names are handed to the resource
 * manager as the resources to keep. It also relays red-point refreshes to every visible
 * HeroListItem row.
 */
using UnityEngine;
using System.Collections.Generic;
using Traps;
using Battle2;
using Display;
using App.Smithy;
using IntroBehaviours;


public class HeroListScreen : BaseUI
{
    private const string TAG_NAME = "tag_";

    private Transform mTran;
    private GameObject mHeroListObj;
    private GameObject mHeroChipListObj;
    /// <summary>
    /// Filled by StartInit: hero icon names may repeat, while chip item names are added only when
    /// not already present.
    /// </summary>
    private List<string> mResourceNameList = new List<string>();
    private GameObject mCenter;
    private Transform mHeroListTable_trans;

    //标记本页的登陆初始化是否完成
    private bool mHasInit;

    void Awake()
    {
        mTran = transform;
        UIEventListener.Get(mTran.FindChild(CString.s_HeroListScreen_BackBtn).gameObject).onClick = OnBackClick;

        Transform tagTF = mTran.FindChild(CString.s_HeroListScreen_Tag);

        tagTF.FindChild(CString.s_HeroListScreen_SelectLabel1).GetComponent<QMUILabelExtend>().SetText(15086, ColorTag.Tone1);
        tagTF.FindChild(CString.s_HeroListScreen_SelectLabel2).GetComponent<QMUILabelExtend>().SetText(15086, ColorTag.Tone1);

        tagTF.FindChild(CString.s_HeroListScreen_UnselectedLabel1).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15330, ColorTag.Tone1));
        tagTF.FindChild(CString.s_HeroListScreen_UnselectedLabel2).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15330, ColorTag.Tone1));

        // Both tag buttons share OnTagClick, which tells them apart by their parent's name.
        UIEventListener.Get(tagTF.FindChild(CString.s_HeroListScreen_Tag1).gameObject).onClick = OnTagClick;
        UIEventListener.Get(tagTF.FindChild(CString.s_HeroListScreen_Tag2).gameObject).onClick = OnTagClick;

        mHeroListObj = mTran.FindChild(CString.s_HeroListScreen_HeroList).gameObject;
        mHeroListTable_trans = mHeroListObj.transform.FindChild(CString.s_HeroListItem_Table);

        // 英雄碎片列表
        mHeroChipListObj = mTran.FindChild(CString.s_HeroListScreen_HeroChipList).gameObject;

        mCenter = mTran.FindChild(CString.s_BaseUI_Center).gameObject;
    }

    protected override void LogicOnEnable()
    {
        // The center stays hidden until EndLogic has selected the default tab.
        mCenter.SetActive(false);
        StartInit();
    }

    protected override void LogicOnDisable()
    {
        // 英雄碎片列表
        if (mHeroChipListObj != null)
        {
            mHeroChipListObj.SetActive(false);
        }

        // ShowHeroList is unregistered as a load-finish callback; it only forwards to EndLogic.
        ResourceManager.Instance().RemoveLoadFinishCallback(ShowHeroList);
    }

    /// <summary>
    /// Removes every entry matching the player's profile icon before telling the resource manager
    /// which resources to release; the loop steps back after each RemoveAt so that adjacent duplicates
    /// are also removed.
    /// </summary>
    protected override void OnDestroy()
    {
        base.OnDestroy();

        int iconId = GameContext.Instance().Self().SelfSid();
        string name = QMConfigCenter.Instance.ProfileIconMgr.GetIconName(iconId);

        for (int i = 0; i < mResourceNameList.Count; ++i)
        {
            if (mResourceNameList[i] == name)
            {
                mResourceNameList.RemoveAt(i);
                --i;
            }
        }

        ResourceManager.Instance().KeepOnlyResources(mResourceNameList);
    }

    private void StartInit()
    {
        // Cleared first so re-enabling the screen does not carry over names from an earlier visit.
        mResourceNameList.Clear();
        // 显示出战武将
        List<Hero> soldierlist = GameContext.Instance().Self().GetHeroesList();
        for (int i = 0; i < soldierlist.Count; i++)
        {
            string name_str = soldierlist[i].Config().IconName;
            mResourceNameList.Add(name_str);
        }

        BagContainer items_user_bag = GameContext.Instance().Self().UserBags().GetBagByType(GameConfig.QMBagType.EBT_UNREAL_ITEM);
        // Without that bag only hero icon names are collected.
        if (items_user_bag != null)
        {
            List<BagSlot> items_list = items_user_bag.Items();
            for (int i = 0; i < items_list.Count; ++i)
            {
                // Slots whose item is not a PropItem are skipped.
                PropItem chip_instance = items_list[i].Item() as PropItem;
                if (chip_instance != null && !mResourceNameList.Contains(chip_instance.ItemName()))
                {
                    mResourceNameList.Add(chip_instance.ItemName());
                }
            }
        }

        // EndLogic runs directly here rather than waiting for a load callback.
        EndLogic();
    }

    private void ShowHeroList(List<string> load_list)
    {
        EndLogic();
    }

    /// <summary>
    /// Marks the screen initialised, runs the base finish step, shows the center, then selects tab
    /// 1 by passing the Tag1 select object to OnTagClick, which reads the tab number from that
    /// object's parent name.
    /// </summary>
    protected override void EndLogic()
    {
        mHasInit = true;
        base.EndLogic();
        mCenter.SetActive(true);

        // 默认武将
        OnTagClick(mTran.FindChild(CString.s_HeroListScreen_Tag1_Select).gameObject);
    }

    private void OnBackClick(GameObject go)
    {
        // Reset so the next enable goes through initialisation again; then the screen switch is
        // requested and the hero-bag red-point notice refreshed.
        mHasInit = false;
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_TYPE_HERO_BAG, SCREEN_TYPE.SCREEN_TYPE_INVALID);

        RedPointManager.RefreshNotice(RedPointManager.NoticeType.HERO_BAG);
    }

    private void OnTagClick(GameObject go)
    {
        // The tab number is the parent's name with the tag prefix stripped, e.g. prefix plus "2"
        // gives 2; a name that does not parse leaves every tab and list untouched.
        string name = go.transform.parent.gameObject.name;
        name = name.Substring(CString.s_HeroListScreen_TagPrefix.Length);
        int resultValue = 0;
        if (int.TryParse(name, out resultValue))
        {
            RefreshTagState(resultValue);
            // Tab 1 shows the hero list and re-runs its Init; tab 2 shows the chip list and
            // refreshes the hero-tag red point; any other number only updates the tag visuals.
            if (resultValue == 1)
            {
                mHeroListObj.SetActive(true);
                mHeroListObj.GetComponent<HeroListView>().Init();

                mHeroChipListObj.SetActive(false);
            }
            else if (resultValue == 2)
            {
                mHeroListObj.SetActive(false);

                // 英雄碎片列表
                mHeroChipListObj.SetActive(true);

                RedPointManager.RefreshNotice(RedPointManager.NoticeType.HERO_TAG_IN_HERO_BAG);
            }
        }
    }

    private void RefreshTagState(int index)
    {
        // Walks tags 1 to 3 and skips any that are missing; the chosen tag shows its Select child
        // and hides Selected, every other tag the reverse.
        for (int i = 1; i <= 3; i++)
        {
            Transform tagTF = mTran.FindChild(CString.s_HeroListScreen_TagPrefix + i);
            if (tagTF != null)
            {
                if (index == i)
                {
                    tagTF.FindChild(CString.s_HeroListScreen_Select).gameObject.SetActive(true);
                    tagTF.FindChild(CString.s_HeroListScreen_Selected).gameObject.SetActive(false);
                }
                else
                {
                    tagTF.FindChild(CString.s_HeroListScreen_Select).gameObject.SetActive(false);
                    tagTF.FindChild(CString.s_HeroListScreen_Selected).gameObject.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// 刷新检查雄英是否可升级
    /// </summary>
    public void RefreshHerosLevelsUpRedPoints()
    {
        // Only rows active in the hierarchy are refreshed, and each child of the table must carry
        // a HeroListItem.
        for (int i = 0; i < mHeroListTable_trans.childCount; ++i)
        {
            Transform child = mHeroListTable_trans.GetChild(i);
            if (child.gameObject.activeInHierarchy)
            {
                child.GetComponent<HeroListItem>().RefreshLevelsUpRedPoints();
            }
        }
    }
}
