/*
 * A selection panel for upgrade materials. Init filters the player's jewelry bag into candidate
 * consumables and sorts them, then starts a coroutine that shows the table after a short delay.
 * Each row is filled through the table manager's callback and is given this panel, so it can
 * toggle items through SetSelectList. Every toggle recounts the selected count and the total
 * experience offered. Confirming passes the panel's own selection list to the callback that Init
 * stored. OnDisable drops that callback, so Init must run again after each enable.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Reflection;
using GameProtocol;
using Traps;
using IntroBehaviours;
using Buffs;
using App.Smithy;
using Display;
using Battle2;

[Obfuscation(Exclude = true)]
public class JewelryStrengthenSelectPanel : MonoBehaviour
{
    public delegate void StrengthenSelectOver(List<JewelryItem2> list);
    private StrengthenSelectOver mSelectOver;

    private Transform mTran;
    private Transform mPanel;
    private Transform mTable;

    /// <summary>
    /// Awake captures these resting values so that FillJewelryList can put the scroll view back on
    /// each refill.
    /// </summary>
    private Vector3 mPanelPosition = Vector3.zero;
    private Vector4 mPanelRange = Vector4.zero;

    private const string EQUIP_ITEM_NAME = "ITEM_EQUIP_";

    //可选择的升级材料列表
    private List<JewelryItem2> mAllStrengthenConsumeList = new List<JewelryItem2>();
    //当前选择的升级材料列表
    private List<JewelryItem2> mSelectJewelry = new List<JewelryItem2>();

    /// <summary>
    /// The cap that SetSelectList enforces and that IsSelectListEnergy reports.
    /// </summary>
    private const int SELECT_MAX_COUNT = 5;

    void Awake()
    {
        mTran = transform;

        mTran.FindChild("TitleLabel").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13535, ColorTag.Tone9));

        UIEventListener.Get(mTran.FindChild("BackBtn").gameObject).onClick = OnBackClick;
        mTran.FindChild("OkBtn").GetComponent<QMUILabelExtend>().SetText(15001, ColorTag.Tone1);
        UIEventListener.Get(mTran.FindChild("OkBtn").gameObject).onClick = OnAffirmClick;

        mPanel = mTran.FindChild("Panel");
        mTable = mTran.FindChild("Table");

        // These are read after the panel child is found and before anything scrolls, so they hold
        // the layout's original position and clip.
        mPanelPosition = mPanel.localPosition;
        mPanelRange = mPanel.GetComponent<UIPanel>().clipRange;
    }

    void OnEnable()
    {
        // The table stays hidden until the Init coroutine turns it on.
        mTable.gameObject.SetActive(false);
    }

    void OnDisable()
    {
        mSelectOver = null;
    }

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="currentSelectList">当前进阶物品选择的材料</param>
    public void Init(JewelryItem2 sourceJewelry, List<JewelryItem2> currentSelectList, StrengthenSelectOver so)
    {
        if (sourceJewelry == null)
        {
            UnityMiddleWare.LogError("宝石强化：参数错误 " );
            return;
        }
        // The selection is copied from the caller's list. Toggles then change only this panel's
        // list until confirm hands that list back.
        mSelectOver = so;
        mTable.gameObject.SetActive(false);
        mSelectJewelry.Clear();
        mSelectJewelry.AddRange(currentSelectList);

        //所有可用的背包材料
        BagContainer bagList = GameContext.GetPlayerManager().GetBagManager().GetBagPropAgent().GetListByType(GameConfig.QMBagType.JEWELRY); 
        mAllStrengthenConsumeList.Clear();

        for (int i = 0; i < bagList.Items().Count; i++)
        {
            BagSlot itemInfo = bagList.Items()[i];
            JewelryItem2 jewelryInfo = itemInfo.Item() as JewelryItem2;
            if (jewelryInfo == null)
                continue;

            // Skips any item whose EquipmentBase ItemCount differs from the source's, any item
            // with a FightIndex other than -1, and the source's own slot.
            if (((EquipmentBase)jewelryInfo).ItemCount() != ((EquipmentBase)sourceJewelry).ItemCount() || ((EquipmentBase)jewelryInfo).FightIndex != -1 || ((ItemBase)jewelryInfo).SlotId() == ((ItemBase)sourceJewelry).SlotId())
                continue;

            // Keeps items whose ItemType() is true. It also keeps items whose ItemCount() is zero
            // or less and whose quality does not exceed the source's.
            if (jewelryInfo.ItemType() || (jewelryInfo.ItemCount() <= 0 && jewelryInfo.GetQuality() <= sourceJewelry.GetQuality()))
            {
                mAllStrengthenConsumeList.Add(jewelryInfo);
            }
        }

        if (mAllStrengthenConsumeList.Count == 0)
        {
            NoticeManager.Instance.PopNotice("IDS_I10_213", 13534, ColorTag.Tone9, NoticeStyle.DefaultParam);

            // The panel is deactivated before any coroutine starts, so an empty bag shows only the
            // notice.
            gameObject.SetActive(false);
            return;
        }

        mAllStrengthenConsumeList.Sort(CompareJewelryInfo);

        StartCoroutine(Init());
    }

    /// <summary>
    /// Sorts by ascending level, then by descending ItemId. For example, level 2 comes before level
    /// 3, and at equal level an id of 10 comes before an id of 7.
    /// </summary>
    private int CompareJewelryInfo(JewelryItem2 left, JewelryItem2 right)
    {
        if (((EquipmentBase)left).GetLevel() < ((EquipmentBase)right).GetLevel())
        {
            return -1;
        }
        else if (((EquipmentBase)left).GetLevel() > ((EquipmentBase)right).GetLevel())
        {
            return 1;
        }

        if (left.ItemId() > right.ItemId())
        {
            return -1;
        }
        else if (left.ItemId() < right.ItemId())
        {
            return 1;
        }

        return 0;
    }

    /// <summary>
    /// 初始化
    /// </summary>
    IEnumerator Init()
    {
        // Waits 0.25 seconds before showing and filling the table.
        yield return new WaitForSeconds(0.25f);
        mTable.gameObject.SetActive(true);

        FillJewelryList();

        FillExpAndGold();
    }

    /// <summary>
    /// 填充材料列表
    /// </summary>
    private void FillJewelryList()
    {
        //归位
        mPanel.localPosition = mPanelPosition;
        mPanel.GetComponent<UIPanel>().clipRange = mPanelRange;

        SpringPanel springPanel = mPanel.GetComponent<SpringPanel>();
        if (springPanel != null)
        {
            // Removes any leftover spring animation so that it cannot pull the reset panel away
            // from its restored position.
            DestroyImmediate(springPanel);
        }

        //设置表格
        Transform child = mTable.GetChild(0);
        // The table's first child serves as the row template. Row count equals the candidate
        // count, and OnFillJewelryContent fills each row.
        mTable.GetComponent<QMUITableManager>().StartManager(mAllStrengthenConsumeList.Count, 0, child.gameObject, OnFillJewelryContent);
    }

    private void OnFillJewelryContent(int index, GameObject go)
    {
        if (mAllStrengthenConsumeList != null && index < mAllStrengthenConsumeList.Count)
        {
            JewelryItem2 jewelryInfo = mAllStrengthenConsumeList[index];
            // Rows are named by index, so a reused row object gets the name of its current index.
            go.name = EQUIP_ITEM_NAME + index;
            JewelrySelectPanelItem item = go.GetComponent<JewelrySelectPanelItem>();
            if (item == null)
            {
                item = go.AddComponent<JewelrySelectPanelItem>();
            }
            // The third argument marks rows that are already in the selection, so rows that scroll
            // back in keep their checked state.
            item.Init(jewelryInfo, this, mSelectJewelry.Contains(jewelryInfo));
        }
    }

    private void FillExpAndGold()
    {
        Transform selectJewelryNumLabelTrans = mTran.FindChild("SelectJewelryNumLabel");
        selectJewelryNumLabelTrans.FindChild("SelectJewelryNumLabelLeft").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13532, ColorTag.Tone1));
        selectJewelryNumLabelTrans.FindChild("SelectJewelryNumLabelMid").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mSelectJewelry.Count.ToString(), ColorTag.Tone9));
        selectJewelryNumLabelTrans.FindChild("SelectJewelryNumLabelRight").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13531, ColorTag.Tone1));


        int totalAddExp = 0;
        for (int i = 0; i < mSelectJewelry.Count; i++)
        {
            JewelryItem2 info = mSelectJewelry[i];
            if (info != null)
            {
                // For each selected item, the total adds its OfferExperience and its own exp. If
                // ItemCount() is positive, it also adds OfferExperience times the consume count
                // from the refine config. For example, 50 offer, 20 exp and a count of 2 give 50 +
                // 20 + 100 = 170.
                totalAddExp += info.ObtainedTime().OfferExperience;
                totalAddExp += ((EquipmentBase)info).GetExp();
                if (info.ItemCount() > 0)
                {
                    int consumeJewelryCount = QMConfigCenter.Instance.JewelryRefineConfigManager.GetJewelryRefineConsumeJewCount(info.ItemCount(), info.GetQuality(), ((EquipmentBase)info).ItemCount);
                    totalAddExp += info.ObtainedTime().OfferExperience * consumeJewelryCount;
                }
            }
        }
        selectJewelryNumLabelTrans.FindChild("SelectExpNumLabel").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(totalAddExp.ToString(), ColorTag.Tone9));
    }

    private void OnBackClick(GameObject go)
    {
        gameObject.SetActive(false);
    }

    private void OnAffirmClick(GameObject go)
    {
        if (mSelectOver != null)
        {
            // The callback receives the panel's internal list. A later Init clears and refills
            // that same list.
            mSelectOver(mSelectJewelry);
        }
        gameObject.SetActive(false);
    }

    /// <summary>
    /// 设置选择列表（已经限制不能选择超过5个）
    /// </summary>
    public void SetSelectList(JewelryItem2 info, bool isSelected)
    {
        if (isSelected)
        {
            // Adding happens only below the cap of five and only once per item. At the cap a
            // notice appears instead of an add. Deselecting removes the item if it is present.
            if (mSelectJewelry.Count < SELECT_MAX_COUNT)
            {
                if (!mSelectJewelry.Contains(info))
                {
                    mSelectJewelry.Add(info);
                }
            }
            else
            {
                //提示下
                NoticeManager.Instance.PopNotice("IDS_I10_215", 13536, ColorTag.Tone9, NoticeStyle.DefaultParam);
            }
        }
        else if (mSelectJewelry.Contains(info))
        {
            mSelectJewelry.Remove(info);
        }

        // Labels are refreshed after every toggle, including one refused at the cap.
        FillExpAndGold();
    }

    /// <summary>
    /// True once the selection holds five or more items.
    /// </summary>
    public bool IsSelectListEnergy()
    {
        return mSelectJewelry.Count >= SELECT_MAX_COUNT;
    }

    public bool IsSelectListContain(JewelryItem2 info)
    {
        return mSelectJewelry.Contains(info);
    }
}
