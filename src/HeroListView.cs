/*
 * Builds the scrolling hero list: fetches the player's heroes, sorts them, and hands the count to
 * a table manager that fills each row through OnFillSoldierContent, which binds a HeroListItem.
 * Init hides the table and defers the rebuild to the end of the frame; OnEnable also hides it and,
 * unless an Init is pending, shows it again after a zero-second wait. A capacity label shows the
 * hero count against the soldier bag capacity. Successful delete responses rebuild the list, add
 * responses refresh the label, and breach responses swap the refreshed hero into the cached list.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Traps;
using Battle2;
using Display;

public class HeroListView : MonoBehaviour
{
    private const string ITEM_NAME = "demo";

    private Transform mTran;
    private Transform mPanel;
    private Transform mTable;
    /// <summary>
    /// Sorted heroes; the index into this list is the row index the table manager passes to
    /// OnFillSoldierContent.
    /// </summary>
    private List<Hero> mAllSoldier;
    /// <summary>
    /// Panel position and clip range saved in Awake and restored by FillHeroList, so each rebuild
    /// starts from the initial scroll state.
    /// </summary>
    private Vector3 mPanelPosition = Vector3.zero;
    private Vector4 mPanelRange = Vector4.zero;
    /// <summary>
    /// True from Init until its deferred StartInit runs; StartEnableInit reads it so as not to show
    /// the table while a rebuild is pending.
    /// </summary>
    private bool mIsInit;

    void Awake()
    {
        mTran = transform;
        mPanel = mTran.FindChild(CString.s_HeroListView_Pannel);
        mTable = mTran.FindChild(CString.s_HeroListItem_Table);
        mPanelPosition = mPanel.localPosition;
        mPanelRange = mPanel.GetComponent<UIPanel>().clipRange;

        UIEventListener.Get(mTran.FindChild(CString.s_HeroListView_BackPackBtn).gameObject).onClick = OnExpansionClick;
        mTran.FindChild(CString.s_Soldier_BackPackBtn_Label).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13718));
    }

    private void OnEnable()
    {
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.ZONE_HERO_DELETE_RESPONSE, DeleteSuccess);
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.ZONE_HERO_ADD_RESPONSE, AddBagSuccess);
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.ZONE_HERO_BREACH_RESPONSE, OnRecUpToOrangeMsg);
        mTable.gameObject.SetActive(false);
        StartCoroutine(StartEnableInit());
    }

    private void OnDisable()
    {
        HandlerRegistry.GetInstance().TriggerHandler(GameProtocol.ProtocolMsgID.ZONE_HERO_DELETE_RESPONSE);
        HandlerRegistry.GetInstance().TriggerHandler(GameProtocol.ProtocolMsgID.ZONE_HERO_ADD_RESPONSE);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.ZONE_HERO_BREACH_RESPONSE, OnRecUpToOrangeMsg);
    }

    private void DeleteSuccess(int result, object obj)
    {
        if (result == 0)
        {
            // The rebuild is deferred through the same coroutine Init uses.
            StartCoroutine(StartInit());
        }
    }

    public void Init()
    {
        mIsInit = true;
        mTable.gameObject.SetActive(false);
        StartCoroutine(StartInit());
    }

    private IEnumerator StartInit()
    {
        // Waits for the end of the frame before clearing the pending flag and rebuilding.
        yield return new WaitForEndOfFrame();
        mIsInit = false;
        mTable.gameObject.SetActive(true);
        GetAllHero();
        FillHeroList();
        refrashBoxExpansion();
    }

    private void refrashBoxExpansion()
    {
        // Needs mAllSoldier filled by GetAllHero; the count shows in Tone9 while below capacity
        // and Tone32 at or above it, e.g. 12 of 20 versus 20 of 20, and with no soldier bag the
        // label is left unchanged.
        int soldierCount = mAllSoldier.Count;

        BagContainer bag = GameContext.Instance().Self().UserBags().GetBagByType(GameConfig.QMBagType.EBT_UNREAL_SOLDIER);
        if (bag != null)
        {
            int bagUpperLimit = bag.Capacity();
            string symbol;
            if (soldierCount < bagUpperLimit)
                symbol = LocalizedText2.ApplyColor(soldierCount.ToString(), ColorTag.Tone9);
            else
                symbol = LocalizedText2.ApplyColor(soldierCount.ToString(), ColorTag.Tone32);

            transform.FindChild(CString.s_HeroListView_BoxExpansion).GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextByIdFormat(13496, new object[] { symbol, bagUpperLimit }));
        }
    }

    private void OnExpansionClick(GameObject go)
    {
    }

    private IEnumerator StartEnableInit()
    {
        // A zero-second wait still resumes on a later frame, giving a same-frame Init the chance
        // to set mIsInit first.
        yield return new WaitForSeconds(0.0f);
        if (!mIsInit)
        {
            mTable.gameObject.SetActive(true);
        }
    }

    private void GetAllHero()
    {
        mAllSoldier = GameContext.Instance().Self().GetHeroesList();
        // Sorts the returned list in place with CompareHero.
        mAllSoldier.Sort(CompareHero);
    }

    private void FillHeroList()
    {
        mPanel.localPosition = mPanelPosition;
        mPanel.GetComponent<UIPanel>().clipRange = mPanelRange;

        // Removing any SpringPanel stops a running scroll spring from moving the panel away from
        // the restored position.
        SpringPanel sp = mPanel.GetComponent<SpringPanel>();
        if (sp != null)
        {
            DestroyImmediate(sp);
        }

        // The first table child is the row template, so the table needs at least one child.
        Transform child = mTable.GetChild(0);
        mTable.GetComponent<QMUITableManager>().StartManager(mAllSoldier.Count, 0, child.gameObject, OnFillSoldierContent);
    }

    private void OnFillSoldierContent(int index, GameObject go)
    {
        // Indices outside the sorted list are ignored.
        if (index < 0 || index >= mAllSoldier.Count)
        {
            return;
        }
        Hero soldier = mAllSoldier[index];
        go.name = CString.s_HeroListItem_DemoPrefix + index;
        HeroListItem hero_item = go.GetComponent<HeroListItem>();
        // Rows without a HeroListItem get one added before binding.
        if (hero_item == null)
        {
            hero_item = go.AddComponent<HeroListItem>();
        }
        hero_item.Init(soldier);
    }

    /// <summary>
    /// Orders non-null before null, heroes in use before others, friend soldiers before others,
    /// then higher quality, higher degree stage, higher train level, more stars and higher config
    /// id first; equal on every key returns 0. E.g. two unused non-friend heroes of equal quality
    /// and degree: train level 40 sorts ahead of 35.
    /// </summary>
    private int CompareHero(Hero left, Hero right)
    {
        if (left != null && right == null)
        {
            return -1;
        }
        else if (left == null && right != null)
        {
            return 1;
        }
        else if (left == null && right == null)
        {
            return 0;
        }

        if (GameContext.Instance().Self().IsUseSoldier(left) && !GameContext.Instance().Self().IsUseSoldier(right))
        {
            return -1;
        }
        else if (!GameContext.Instance().Self().IsUseSoldier(left) && GameContext.Instance().Self().IsUseSoldier(right))
        {
            return 1;
        }

        if (IsFriendSoldier(left) && !IsFriendSoldier(right))
        {
            return -1;
        }
        else if (!IsFriendSoldier(left) && IsFriendSoldier(right))
        {
            return 1;
        }

        // 按照已有属性排序
        int heroQualityLeft = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(left.ConfigId()).iHero_quality;
        int heroQualityRight = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(right.ConfigId()).iHero_quality;
        if (heroQualityLeft < heroQualityRight)
        {
            return 1;
        }
        else if (heroQualityLeft > heroQualityRight)
        {
            return -1;
        }

        // 升阶
        if (left.DegreeStage() > right.DegreeStage())
        {
            return -1;
        }
        else if (left.DegreeStage() < right.DegreeStage())
        {
            return 1;
        }

        // 等级
        if (left.TrainLevel() > right.TrainLevel())
        {
            return -1;
        }
        else if (left.TrainLevel() < right.TrainLevel())
        {
            return 1;
        }

        // 升星
        if (left.Star() > right.Star())
        {
            return -1;
        }
        else if (left.Star() < right.Star())
        {
            return 1;
        }

        // 按照武将模板ID排序
        if (left.ConfigId() > right.ConfigId())
        {
            return -1;
        }
        else if (left.ConfigId() < right.ConfigId())
        {
            return 1;
        }

        return 0;
    }

    /// <summary>
    /// 检查此武将是否是可借的佣兵
    /// </summary>
    /// <param name="qs"></param>
    /// <returns></returns>
    private bool IsFriendSoldier(Hero qs)
    {
        List<int> list = GameContext.Instance().Self().GetFriendSoldiersID();
        return list.Contains(qs.Uid());
    }

    private void AddBagSuccess(int result, object obj)
    {
        if (result == 0)
        {
            refrashBoxExpansion();
        }
    }

    private void OnRecUpToOrangeMsg(int result, object res)
    {
        // Replaces only the first cached entry whose uid matches the response with the object now
        // held in the player context; rows are not redrawn here, since each HeroListItem handles
        // its own rebind.
        if (result == 0 && mAllSoldier != null)
        {
            GameProtocol.Zone_HeroBreach_Response response = (GameProtocol.Zone_HeroBreach_Response)res;
            for (int i = 0; i < mAllSoldier.Count; ++i)
            {
                if (response.stHero.iHeroIndex == mAllSoldier[i].Uid())
                {
                    // 解析数据
                    mAllSoldier[i] = GameContext.Instance().Self().GetSoldierByID(mAllSoldier[i].Uid());
                    break;
                }
            }
        }
    }
}
