/*
 * Builds a pickable hero list, either to fill a fight slot or to choose the hero for a friend
 * slot. Each Init overload records its mode, then LoadResource collects the eligible heroes and
 * requests their icon textures. When loading ends, EndLogic shows the centre and opens the first
 * tab. Each tab click filters the heroes by race, groups them by quality and rebuilds one sorted
 * table per quality. Icon names gathered along the way are pared down in OnDestroy to those still
 * used elsewhere before ResourceManager keeps only them.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using GameConfig;
using Traps;
using Battle2;
using Display;
using App.Smithy;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public partial class HeroFightSelectScreen : BaseUI
{
    /// <summary>
    /// Prefix of every race tab's object name; OnTagClick parses the rest as the race number, so a
    /// tab named tag plus a number selects that race, and RefreshTagStatus finds tabs by the same
    /// pattern.
    /// </summary>
    private const string TAG_NAME = "tag";
    private const string TabTitle = "TabTitle"; // child name of the first tab (hidden string: a key made from its name)

    private Transform mTran;

    private GameObject mCenter = null;

    /// <summary>
    /// Read only in fight-slot mode, where it is handed to each item's Init.
    /// </summary>
    private FIGHT_EQUIP_INDEX mFightIndex = FIGHT_EQUIP_INDEX.UNKNOWN;
    /// <summary>
    /// Index into the player's friends-hero list; its entry is either a hero Uid or -1 for none.
    /// </summary>
    private int mFriendsIndex = 0;
    /// <summary>
    /// True after Init(FIGHT_EQUIP_INDEX, bool), false after Init(int); it decides which heroes are
    /// eligible, how they sort and which item Init runs.
    /// </summary>
    private bool mIsFightSelect = false;

    /// <summary>
    /// Written back to the panel on every rebuild, so switching tabs resets any scroll left by the
    /// previous tab.
    /// </summary>
    private Vector3 mPanelPosition = Vector3.zero;
    private Vector4 mPanelRange = Vector4.zero;
    private Transform mPanel;
    private Transform mTable;

    //全部英雄
    private List<Hero> mAllHeros = new List<Hero>();
    //现在展现的英雄
    private Dictionary<HERO_QUALITY_TYPE, List<Hero>> mCurrentViewHeros = new Dictionary<HERO_QUALITY_TYPE, List<Hero>>();
    /// <summary>
    /// Passed to each item only in fight-slot mode.
    /// </summary>
    bool mIsViewBlood = false;

    /// <summary>
    /// Icon names requested by this screen, with no duplicates, pruned and handed to
    /// ResourceManager in OnDestroy.
    /// </summary>
    List<string> mResourceNameList = new List<string>();

    protected override void LogicOnEnable()
    {
    }

    protected override void LogicOnDisable()
    {
    }

    /// <summary>
    /// A repeated name is ignored, so the list holds each name once.
    /// </summary>
    public void SetResourceName(string resourceName)
    {
        if (!mResourceNameList.Contains(resourceName))
            mResourceNameList.Add(resourceName);
    }

    protected override void OnDestroy()
    {
        // The list passed on keeps only icons still used by team members, helpers and the player's
        // profile.
        base.OnDestroy();
        //清掉出战士兵信息
        List<string> tListFightIconName = new List<string>();
        List<Hero> tListSoliderServer = GameContext.Instance().GetPlayerData().GetAllFightList(FIGHT_LIST_TYPE.UNKNOWN);
        for (int i = 0; i < tListSoliderServer.Count; i++)
            tListFightIconName.Add(tListSoliderServer[i].Config().IconName);

        List<Hero> tListHelper = GameContext.Instance().GetPlayerData().GetHelperList();
        for (int i = 0; i < tListHelper.Count; i++)
            tListFightIconName.Add(tListHelper[i].Config().IconName);

        int tPlayerIconID = GameContext.Instance().GetPlayerData().GetPlayerProfileIconID();
        string tBigPlayerProfileResourceName = QMConfigCenter.Instance.ProfileIconMgr.GetIconName(tPlayerIconID);

        // After RemoveAt, i-- keeps the index on the element that shifted down; removing index 2
        // from [a,b,c,d] leaves d at index 2, and d is checked next.
        for (int i = 0; i < mResourceNameList.Count; i++)
        {
            if (!(tListFightIconName.Contains(mResourceNameList[i])
                || mResourceNameList[i] == tBigPlayerProfileResourceName))
            {
                mResourceNameList.RemoveAt(i);
                i--;
            }
        }

        ResourceManager.Instance().KeepOnlyResources(mResourceNameList);
    }

    /// <summary>
    /// Fight-slot mode hides the centre until EndLogic shows it again; fields are set before
    /// LoadResource because it reads mIsFightSelect.
    /// </summary>
    public void Init(FIGHT_EQUIP_INDEX fightIndex,bool isViewBlood)
	{
        mCenter.SetActive(false);
        mIsViewBlood = isViewBlood;
        mFightIndex = fightIndex;
        mIsFightSelect = true;
        StartLogic();
        LoadResource();
    }

    /// <summary>
    /// Friend mode leaves mCenter as it is, unlike the other overload.
    /// </summary>
    public void Init(int friendIndex)
    {
        mFriendsIndex = friendIndex;
        mIsFightSelect = false;
        StartLogic();
        LoadResource();
    }

    //判断是否显示
    private void LoadResource()
    {
        List<ResourceEntry> tListLoadInfo = new List<ResourceEntry>();

        List<Hero> tListHero = GameContext.Instance().GetPlayerData().GetSoldierSeverList();
        mAllHeros.Clear();
        List<int> tListFriendsHeros = GameContext.Instance().GetPlayerData().GetFriendsHerosList();
        // The list is indexed in both modes, so it must have an entry at mFriendsIndex (0 by
        // default) even when picking for a fight slot.
        int tFriendsIndex = tListFriendsHeros[mFriendsIndex];

        for (int i = 0; i < tListHero.Count; i++)
        {
            Hero tSoldier = tListHero[i];
            if (mIsFightSelect)
            {
                // Fight-slot mode admits only heroes that are neither in a fight slot nor in the
                // helper list.
                if (!GameContext.Instance().GetPlayerData().IsSoldierInFight(tSoldier) && !GameContext.Instance().GetPlayerData().IsSoldierInHelpList(tSoldier))
                {
                    mAllHeros.Add(tSoldier);
                    string iconResourceName = tSoldier.Config().IconName;
                    ResourceEntry tLoadInfo = new ResourceEntry(ResourceType.TextureDetail, iconResourceName);
                    tListLoadInfo.Add(tLoadInfo);

                    SetResourceName(iconResourceName);
                }
            }
            else
            {
                // Friend mode also admits the helper whose Uid equals this slot's friend entry, so
                // the current choice stays in the list; if the entry is 57, helper 57 appears and
                // other helpers do not.
                if ((!GameContext.Instance().GetPlayerData().IsSoldierInFight(tSoldier) && !GameContext.Instance().GetPlayerData().IsSoldierInHelpList(tSoldier))
                    || GameContext.Instance().GetPlayerData().IsSoldierInHelpList(tSoldier) && tFriendsIndex != -1 && tFriendsIndex == tSoldier.Uid())
                {
                    mAllHeros.Add(tSoldier);
                    string iconResourceName = tSoldier.Config().IconName;
                    ResourceEntry tLoadInfo = new ResourceEntry(ResourceType.TextureDetail, iconResourceName);
                    tListLoadInfo.Add(tLoadInfo);

                    SetResourceName(iconResourceName);
                }
            }
        }

        // With nothing to pick, a notice pops, the screen switches away and EndLogic is never
        // reached.
        if (mAllHeros.Count == 0)
        {
            NoticeManager.Instance.PopNotice(TextConstant.NOTICE_TITLE, 13733, ColorTag.Tone9, NoticeStyle.DefaultParam);
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.ROAM_PVP_SCREEN, SCREEN_TYPE.UNKNOWN);
            return;
        }

        if (tListLoadInfo.Count > 0)
        {
            // ShowHeroList ignores the loaded names and just calls EndLogic, so both branches end
            // the same way.
            ResourceManager.Instance().LoadResources(tListLoadInfo, ShowHeroList);
        }
        else
        {
            EndLogic();
        }
    }




    private void ShowHeroList(List<string> load_list)
    {
        EndLogic();
    }


    /// <summary>
    /// Shows the centre, runs the base logic, then opens the first tab so the list fills without
    /// any input.
    /// </summary>
    protected override void EndLogic()
    {
        mCenter.SetActive(true);
        base.EndLogic();
        OnTagClick(mTran.FindChild(TabTitle).gameObject);
    }

    private void OnTagClick(GameObject go)
    {
        // The name must be longer than TAG_NAME or Substring throws; a suffix that does not parse
        // as an integer leaves the view unchanged.
        string GObjectName = go.name;

        int value = 0;
        if (int.TryParse(GObjectName.Substring(TAG_NAME.Length), out value))
        {
            // SOLDIER_RACE.UNKNOWN acts as all races in GetCurrentHeroViewList.
            SOLDIER_RACE race = (SOLDIER_RACE)value;
            //显示新Tag颜色
            RefreshTagStatus(race);
            //获得现在界面要显示的卡牌
            GetCurrentHeroViewList(race);
            //生成表格
            CreatCurrentHeroView();
        }
    }


    // Lights the chosen race's tab ("text" shown) and greys the others.
    private void RefreshTagStatus(SOLDIER_RACE race)
    {
        // Walks every race value from UNKNOWN to SPT and skips values that have no matching tab
        // child.
        for (int i = (int)SOLDIER_RACE.UNKNOWN; i <= (int)SOLDIER_RACE.SPT; i++)
        {
            Transform tranTag = mTran.FindChild(TAG_NAME + i);
            if (tranTag != null)
            {
                tranTag.FindChild("text").gameObject.SetActive((int)race == i);
                tranTag.FindChild("grey_text").gameObject.SetActive((int)race != i);
            }
        }
    }

    /// <summary>
    /// Rebuilds the grouping from scratch, keyed by Config().Quality; heroes of qualities GREEN,
    /// GREEN and BLUE give two groups, with GREEN holding two heroes.
    /// </summary>
    private void GetCurrentHeroViewList(SOLDIER_RACE race)
    {
        mCurrentViewHeros.Clear();
        for (int i = 0; i < mAllHeros.Count; i++)
        {
           
                HeroConfig tHeroCon = mAllHeros[i].Config();
                SOLDIER_RACE tRace = tHeroCon.Race;
                if (race == SOLDIER_RACE.UNKNOWN || tRace == race)
                {
                    HERO_QUALITY_TYPE tQuality = mAllHeros[i].Config().Quality;
                    if (mCurrentViewHeros.ContainsKey(tQuality))
                    {
                        mCurrentViewHeros[tQuality].Add(mAllHeros[i]);
                    }
                    else
                    {
                        List<Hero> tpListSoldierBattleData = new List<Hero>();
                        tpListSoldierBattleData.Add(mAllHeros[i]);
                        mCurrentViewHeros.Add(tQuality, tpListSoldierBattleData);
                    }
                }
        
        }
    }




    private void CreatCurrentHeroView()
    {
        // A SpringPanel left over from an earlier scroll would keep moving the panel, so it is
        // removed before the position is reset below.
        SpringPanel tPanel = mPanel.GetComponent<SpringPanel>();
        if (tPanel != null)
        {
            GameObject.DestroyImmediate(tPanel);
        }

        mPanel.localPosition = mPanelPosition;
        mPanel.GetComponent<UIPanel>().clipRange = mPanelRange;
        List<GameObject> ListGb = GameUtility.GetOrCreateChildObjects(mTable, mCurrentViewHeros.Count);

        List<HERO_QUALITY_TYPE> mCurrentHeroQualityCount = new List<HERO_QUALITY_TYPE>();
        mCurrentHeroQualityCount.AddRange(mCurrentViewHeros.Keys);
        //进行一次表格排序
        mCurrentHeroQualityCount.Sort(CompareQuality);

        // CompareQuality orders higher enum values first, so the table at index 0 holds the
        // highest quality present.
        for (int i = 0; i < mCurrentHeroQualityCount.Count; i++)
        {
            HERO_QUALITY_TYPE CurrentType = mCurrentHeroQualityCount[i];
            GameObject tOneTable = ListGb[i];
            tOneTable.name = "table_" + i;
            Transform tSubQulity = tOneTable.transform.FindChild("SubQuality");
            QMUILabelExtend tLabel = tSubQulity.FindChild("Usurface").GetComponent<QMUILabelExtend>();
            GetTitleNameStrByQuality(CurrentType, tLabel);
            Transform tTable = tOneTable.transform.FindChild("Table");
            // This is the list stored in mCurrentViewHeros, so Sort reorders it in place.
            List<Hero> tSoldierServers = mCurrentViewHeros[mCurrentHeroQualityCount[i]];
            //对每一个表格的卡牌进行排序
            tSoldierServers.Sort(CompareHero);
            List<GameObject> tHerosList = GameUtility.GetOrCreateChildObjects(tTable, tSoldierServers.Count);
            for (int j = 0; j < tSoldierServers.Count; j++)
            {
                Hero tSoldier = tSoldierServers[j];
                GameObject tHero = tHerosList[j];
                // Indices below 10 are zero-padded, so 7 becomes hero_07 and 12 stays hero_12,
                // keeping alphabetical and numeric order the same up to 99.
                tHero.name = "hero_" + (j < 10 ? "0" + j.ToString() : j.ToString());
                HeroFightSelectItem tItem = tHero.GetComponent<HeroFightSelectItem>();
                // Children reused from an earlier rebuild already carry the component; only new
                // ones get it added.
                if (tItem == null)
                {
                    tItem = tHero.AddComponent<HeroFightSelectItem>();
                }
                if (mIsFightSelect)
                {
                    tItem.Init(tSoldier, mFightIndex, mIsViewBlood);
                }
                else
                {
                    tItem.Init(tSoldier,mFriendsIndex);
                }
            }
            tTable.GetComponent<UITable>().Reposition();
        }
        // The outer table is laid out at the end of the frame, after every inner table has been
        // repositioned above.
        StartCoroutine(OnOneTableReposition());
    }

    IEnumerator OnOneTableReposition()
    {
        yield return new WaitForEndOfFrame();
        mTable.GetComponent<UITable>().Reposition();
    }

    /// <summary>
    /// 品质比较
    /// </summary>
    private int CompareQuality(HERO_QUALITY_TYPE left,HERO_QUALITY_TYPE right)
    {
        // Returning -1 for the greater value makes List.Sort produce descending order.
        if (left > right)
            return -1;
        if (left < right)
            return 1;
        return 0;
    }

    private void GetTitleNameStrByQuality(HERO_QUALITY_TYPE type, QMUILabelExtend label)
    {
        // Any quality outside the five cases keeps iTextID 0; the font colour and the outline
        // colour both come from the quality.
        int iTextID = 0;
        switch (type)
        {
            case HERO_QUALITY_TYPE.HERO_QUALITY_WHITE:
                iTextID = 220082;
                break;
            case HERO_QUALITY_TYPE.HERO_QUALITY_GREEN:
                iTextID = 220081;
                break;
            case HERO_QUALITY_TYPE.HERO_QUALITY_BLUE:
                iTextID = 220080;
                break;
            case HERO_QUALITY_TYPE.HERO_QUALITY_RED:
                iTextID = 220084;
                break;
            case HERO_QUALITY_TYPE.HERO_QUALITY_GOLD:
                iTextID = 220085;
                break;
        }
        label.SetText(new LocalizedText2(iTextID, QMNGUITools.GetFontColorByHeroQuality(type)));
        Color32 tOutLineColor32 = QMNGUITools.GetHeroQualityEffectColor(type);
        label.effectColor = tOutLineColor32;
    }

    /// <summary>
    /// 卡牌比较
    /// </summary>
    private int CompareHero(Hero left, Hero right)
    {
        //进行一次好友排序
        if (!mIsFightSelect)
        {
            // In friend mode the hero whose Uid matches the slot's friend entry sorts before all
            // others; the list is fetched again on every comparison.
            List<int> tListFriendsHeros = GameContext.Instance().GetPlayerData().GetFriendsHerosList();
            int tFriendsIndex = tListFriendsHeros[mFriendsIndex];
            if (tFriendsIndex != -1)
            {
                if (left.Uid() == tFriendsIndex && right.Uid() != tFriendsIndex)
                    return -1;
                if (left.Uid() != tFriendsIndex && right.Uid() == tFriendsIndex)
                    return 1;
            }
        }
        // Next come unlock-config quality, DegreeStage, TrainLevel and ConfigId, each descending;
        // with equal quality and stage, a level 30 hero comes before a level 25 one.
        int leftHeroQuality = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(left.ConfigId()).iHero_quality;
        int rightHeroQuality = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(right.ConfigId()).iHero_quality;
        //品质
        if (leftHeroQuality < rightHeroQuality)
            return 1;
        if (leftHeroQuality > rightHeroQuality)
            return -1;
        //品阶
        if (left.DegreeStage() > right.DegreeStage())
            return -1;
        if (left.DegreeStage() < right.DegreeStage())
            return 1;
        //等级
        if (left.TrainLevel() > right.TrainLevel())
            return -1;
        if (left.TrainLevel() < right.TrainLevel())
            return 1;
        //id
        if (left.ConfigId() > right.ConfigId())
            return -1;
        if (left.ConfigId() < right.ConfigId())
            return 1;

        return 0;


    }

    /// <summary>
    /// Goes to the same screen as the empty-list case in LoadResource.
    /// </summary>
    private void OnCloseBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.ROAM_PVP_SCREEN, SCREEN_TYPE.UNKNOWN);
    }
}
