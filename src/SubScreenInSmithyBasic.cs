/*
 * Manages a smithy sub-screen where selected items fill add-element buttons and a preview lists
 * what the current operation would yield. ShowAddButtons fills the buttons from
 * SmithyItemsManager's selection and sends a preview request for
 * SmithyScreen.CurrentOperationType, or shows a hint label when nothing is selected.
 * RefreshPreViewScreen renders a drop list after merging duplicates and sorting it with Compare.
 * After a successful operation, DoSuccessPerformances refills the buttons, opens the item-get
 * screen with the drops and hides the front mask. Labels, texts and requests are chosen separately
 * for the STRENGTH and RELIVE operation types.
 */
using UnityEngine;
using System.Collections.Generic;
using GameProtocol;
using Display;
using GameConfig;
using Strings;
using IntroBehaviours;
using ProgressRequests;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class SubScreenInSmithyBasic : MonoBehaviour
{
    /// <summary>
    /// Filled in list order; selected items beyond the button count get no button.
    /// </summary>
    public List<AddElementButton> m_addElemBtnList;
    public BuildingInSmithy m_buildingInSmithy;
    public SmithyScreen m_SmithyScreen;
    public GameObject mFrontMask;

    public GameObject mPreViewPanel;

    /// <summary>
    /// Preview-slot template found in RefreshPreViewScreen and cloned when the table has too few
    /// children.
    /// </summary>
    private Transform mItems;

    public void ShowAddButtons()
    {

        // Slots are hidden and buttons reset before refilling, so entries from an earlier
        // selection do not remain.
        SetTableItem();
        foreach (var v in m_addElemBtnList)
        {
            v.ResetUIElements();
        }
        List<SmithyItemsManager.SmithyItemData> datas = SmithyItemsManager.GetSelectedDatas();
        // Only the smaller of the two counts is filled; 6 buttons and 9 selected items fill all 6
        // buttons.
        int dataCount = m_addElemBtnList.Count < datas.Count ? m_addElemBtnList.Count : datas.Count;
        for (int i = 0; i < dataCount; ++i)
        {
            m_addElemBtnList[i].Init(datas[i]);
        }
        if (datas.Count != 0)
        {
            // The request is trimmed to the items that have buttons. With 6 buttons and 9
            // selected, RemoveRange(6, 3) keeps the first 6, and working on a copy leaves datas
            // unchanged.
            if (datas.Count > m_addElemBtnList.Count)
            {

                List<SmithyItemsManager.SmithyItemData> new_datas = new List<SmithyItemsManager.SmithyItemData>();
                new_datas.AddRange(datas);
                new_datas.RemoveRange(m_addElemBtnList.Count, new_datas.Count - m_addElemBtnList.Count);
                SendPreViewMsg(SmithyScreen.CurrentOperationType, new_datas);

            }
            else
            {
                SendPreViewMsg(SmithyScreen.CurrentOperationType, datas);

            }
            // With a selection the hint label is hidden. With none it is shown, with text chosen
            // by operation type, and no request is sent.
            mPreViewPanel.transform.parent.FindChild(EncodedStringCache.RO()).gameObject.SetActive(false);
        }
        else
        {
            mPreViewPanel.transform.parent.FindChild(EncodedStringCache.RO()).gameObject.SetActive(true);
            if (SmithyScreen.CurrentOperationType == SmithyScreen.OperationType.STRENGTH)
            {
                mPreViewPanel.transform.parent.FindChild(EncodedStringCache.RO()).GetComponent<QMUILabelExtend>().SetText(132692);
            }
            else if (SmithyScreen.CurrentOperationType == SmithyScreen.OperationType.RELIVE)
            {
                mPreViewPanel.transform.parent.FindChild(EncodedStringCache.RO()).GetComponent<QMUILabelExtend>().SetText(132693);
            }
        }

        // This second label is set whether or not anything is selected. STRENGTH passes a text id
        // to SetText, while RELIVE passes a string already looked up through LocalizedText2.
        if (SmithyScreen.CurrentOperationType == SmithyScreen.OperationType.STRENGTH)
        {
            mPreViewPanel.transform.parent.FindChild(EncodedStringCache.QQ()).GetComponent<QMUILabelExtend>().SetText(132696);
        }
        else if (SmithyScreen.CurrentOperationType == SmithyScreen.OperationType.RELIVE)
        {
            mPreViewPanel.transform.parent.FindChild(EncodedStringCache.QQ()).GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextById(1326961));
        }
    }

    /// <summary>
    /// Same button refill as ShowAddButtons, but it sends no preview request and leaves the labels
    /// alone.
    /// </summary>
    public void ResetButtonsAndPreView()
    {
        SetTableItem();
        foreach (var v in m_addElemBtnList)
        {
            v.ResetUIElements();
        }
        List<SmithyItemsManager.SmithyItemData> datas = SmithyItemsManager.GetSelectedDatas();
        int dataCount = m_addElemBtnList.Count < datas.Count ? m_addElemBtnList.Count : datas.Count;
        for (int i = 0; i < dataCount; ++i)
        {
            m_addElemBtnList[i].Init(datas[i]);
        }
    }


    protected void DoSuccessPerformances(List<SmithyItemsManager.SmithyItemData> selectedDatas, List<SingleDropInfo> getItems)
    {
        ResetButtonsAndPreView();
        int selectedDataCount = selectedDatas.Count;
        ShowGetting(getItems);
        mFrontMask.SetActive(false);
    }

    private void ShowGetting(List<SingleDropInfo> dropList)
    {
        // The screen switch comes before fetching the ItemGetScreen component. The confirm text
        // stays empty for operation types other than STRENGTH and RELIVE.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.BACKGROUND, SCREEN_TYPE.ITEM_GET);
        ItemGetScreen itemGetScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.ITEM_GET).GetComponent<ItemGetScreen>();
        SmithyScreen.OperationType my_type = SmithyScreen.CurrentOperationType;
        string affirmBtnText = string.Empty;
        if (my_type == SmithyScreen.OperationType.STRENGTH)
        {
            affirmBtnText = LocalizedText2.GetTextById(202206);
        }
        else if (my_type == SmithyScreen.OperationType.RELIVE)
        {
            affirmBtnText = LocalizedText2.GetTextById(202207);
        }
        itemGetScreen.SetIsCombineDrop(true);
        itemGetScreen.ChangeTitleAndInit(dropList, affirmBtnText, affirmBtnText, null);
    }
    public void RefreshPreViewScreen(List<SingleDropInfo> mydroplist)
    {
        m_SmithyScreen.SetPanelPosition();
        if (mydroplist != null)
        {
            // Merging before sorting puts each id, or each zero-id type, in one sorted place; both
            // steps change the caller's list in place.
            CombineSameDrop(mydroplist);
            mydroplist.Sort(Compare);
        }
        //预览界面显示
        Transform LeftTable = mPreViewPanel.transform.FindChild(EncodedStringCache.oe());
        mItems = mPreViewPanel.transform.FindChild(EncodedStringCache.oj());
        // The existing slot count is captured before any cloning, so the fill loop knows which
        // indices reuse a child and which need a copy.
        int cachedChildCount = LeftTable.GetChildCount();
        //清空所有格子
        for (int i = 0; i < cachedChildCount; i++)
        {
            LeftTable.GetChild(i).gameObject.SetActive(false);
        }

        // CombineSameDrop and Sort above run only when the list is not null.
        if (mydroplist == null || mydroplist.Count == 0)
        {
            // A null or empty list shows the hint label and leaves every slot hidden.
            mPreViewPanel.transform.parent.FindChild(EncodedStringCache.RO()).gameObject.SetActive(true);
            if (SmithyScreen.CurrentOperationType == SmithyScreen.OperationType.STRENGTH)
            {
                mPreViewPanel.transform.parent.FindChild(EncodedStringCache.RO()).GetComponent<QMUILabelExtend>().SetText(132692);
            }
            else if (SmithyScreen.CurrentOperationType == SmithyScreen.OperationType.RELIVE)
            {
                mPreViewPanel.transform.parent.FindChild(EncodedStringCache.RO()).GetComponent<QMUILabelExtend>().SetText(132693);
            }
            return;
        }
        else
        {
            mPreViewPanel.transform.parent.FindChild(EncodedStringCache.RO()).gameObject.SetActive(false);
        }
        // Indices below cachedChildCount reuse slots; later ones are cloned from mItems at 0.75
        // scale. For example, 3 slots and 5 drops reuse slots 0–2 and create PreViewItem_3 and
        // PreViewItem_4.
        for (int i = 0; i < mydroplist.Count; i++)
        {
            if (i < cachedChildCount)
            {
                LeftTable.GetChild(i).gameObject.SetActive(true);
                LeftTable.GetChild(i).GetComponent<PreViewItem>().Init(mydroplist[i]);
            }
            else
            {
                GameObject item_copy = Instantiate(mItems.gameObject) as GameObject;
                item_copy.SetActive(true);
                item_copy.name = "PreViewItem_" + i;
                item_copy.transform.parent = LeftTable.transform;
                item_copy.transform.localPosition = Vector3.zero;
                item_copy.transform.localScale = new Vector3(0.75f, 0.75f, 1);
                item_copy.GetComponent<PreViewItem>().Init(mydroplist[i]);
            }
        }
        LeftTable.GetComponent<UITable>().Reposition();
    }

    /// <summary>
    /// 控制排序规则 资源道具放在前面 英雄放在中间 装备放在后面
    /// </summary>
    public int Compare(SingleDropInfo left, SingleDropInfo right)
    {
        // Resulting order: the three types in ControlResourceType first, then heroes, then
        // equipment, then all other types. For example, [equip, coin, hero] sorts to [coin, hero,
        // equip]. Two resources compare equal whatever their ids, and so do two other-type
        // entries.
        ECONOMY_RESOURCE_TYPE my_left = ConfigTypeConverter.ConvertResourceType(left.iDropType);
        ECONOMY_RESOURCE_TYPE my_right = ConfigTypeConverter.ConvertResourceType(right.iDropType);
        //0等于 -1小于右侧 1大于右侧
        if (ControlResourceType(my_left) && !ControlResourceType(my_right))
        {
            return -1;
        }
        else if (!ControlResourceType(my_left) && ControlResourceType(my_right))
        {
            return 1;
        }
        else if (ControlResourceType(my_left) && ControlResourceType(my_right))
        {
            return 0;
        }

        // Reached only when neither side is a resource. ControlIsNotHeroType is true for hero
        // tokens, so heroes come before the remaining types.
        if (ControlIsNotHeroType(my_left) && !ControlIsNotHeroType(my_right))
        {
            return -1;
        }
        else if (!ControlIsNotHeroType(my_left) && ControlIsNotHeroType(my_right))
        {
            return 1;
        }
        else if (ControlIsNotHeroType(my_left) && ControlIsNotHeroType(my_right))
        {
            //品质颜色排序
            var HeroUnlockLeft = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(left.iDropID);
            var HeroUnlockRight = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(right.iDropID);

            // Higher iHero_quality from the hero unlock config sorts first. List.Sort is not
            // stable, so entries of equal quality may swap.
            if (HeroUnlockLeft.iHero_quality > HeroUnlockRight.iHero_quality)
            {
                return -1;
            }
            else if (HeroUnlockLeft.iHero_quality < HeroUnlockRight.iHero_quality)
            {
                return 1;
            }
            return 0;

        }

        // ControlIsNotEquipType is true for equipment tokens. Equipment comes before other types
        // and is ordered by PropItem quality, highest first.
        if (ControlIsNotEquipType(my_left) && !ControlIsNotEquipType(my_right))
        {
            return -1;
        }
        else if (!ControlIsNotEquipType(my_left) && ControlIsNotEquipType(my_right))
        {
            return 1;
        }
        else if (ControlIsNotEquipType(my_left) && ControlIsNotEquipType(my_right))
        {
            //品质颜色排序
            PropItem equipLeft = new PropItem(left.iDropID);
            PropItem equipRight = new PropItem(right.iDropID);
            if (equipLeft.GetQuality() > equipRight.GetQuality())
            {
                return -1;
            }
            else if (equipLeft.GetQuality() < equipRight.GetQuality())
            {
                return 1;
            }
            return 0;
        }
        return 0;
    }

    /// <summary>
    /// True for the three types that Compare places at the front.
    /// </summary>
    public bool ControlResourceType(ECONOMY_RESOURCE_TYPE type)
    {
        if (type == ECONOMY_RESOURCE_TYPE.RESOURCE_TOKEN_COIN ||
            type == ECONOMY_RESOURCE_TYPE.RESOURCE_HIDING_VARIABLE ||
            type == ECONOMY_RESOURCE_TYPE.RESOURCE_CASH_COUPON
            )
        {
            return true;
        }
        return false;
    }

    public bool ControlIsNotHeroType(ECONOMY_RESOURCE_TYPE type)
    {
        if (type == ECONOMY_RESOURCE_TYPE.RESOURCE_TOKEN_HERO)
        {
            return true;
        }
        return false;
    }

    public bool ControlIsNotEquipType(ECONOMY_RESOURCE_TYPE type)
    {
        if (type == ECONOMY_RESOURCE_TYPE.RESOURCE_TOKEN_EQUIP)
        {
            return true;
        }
        return false;
    }


    /// <summary>
    /// For RELIVE only datas[0] is sent, as a hero revive or an equipment reborn request depending
    /// on its type; any other type sends nothing. STRENGTH sends the whole list. The list must be
    /// non-empty, as it is when ShowAddButtons calls this.
    /// </summary>
    public void SendPreViewMsg(SmithyScreen.OperationType my_type, List<SmithyItemsManager.SmithyItemData> datas)
    {
        if (my_type == SmithyScreen.OperationType.RELIVE)
        {
            if (datas[0].ResourceType == ECONOMY_RESOURCE_TYPE.RESOURCE_TOKEN_HERO)
            {
                ReviveHeroRequest.Send(datas[0], 1);
            }
            else if (datas[0].ResourceType == ECONOMY_RESOURCE_TYPE.RESOURCE_TOKEN_EQUIP)
            {
                EquipRebornRequest.Send(datas[0], 1);
            }

        }
        else if (my_type == SmithyScreen.OperationType.STRENGTH)
        {
            SmithyDecomposeRequest.DecomposeSmithyItems(datas, 1);
        }
    }

    /// <summary>
    /// Merges in place. Non-zero iDropID entries are grouped by id alone, and zero-id entries by
    /// converted resource type; id groups come first, each in order of first appearance. The first
    /// entry of a group is reused and its iDropAmt accumulates the others, so the caller's objects
    /// change. For example, [id 5 ×2, id 0 coin ×10, id 5 ×3, id 0 coin ×4] becomes [id 5 ×5, coin
    /// ×14].
    /// </summary>
    private void CombineSameDrop(List<SingleDropInfo> dropList)
    {
        //1.标记所有ID和类型
        List<int> IDList = new List<int>();
        List<ECONOMY_RESOURCE_TYPE> TypeList = new List<ECONOMY_RESOURCE_TYPE>();

        for (int i = 0; i < dropList.Count; i++)
        {
            int id = dropList[i].iDropID;
            ECONOMY_RESOURCE_TYPE type = ConfigTypeConverter.ConvertResourceType(dropList[i].iDropType);
            if (id != 0)
            {
                if (!IDList.Contains(id))
                {
                    IDList.Add(id);
                }
            }
            else
            {
                if (!TypeList.Contains(type))
                {
                    TypeList.Add(type);
                }
            }
        }

        //2.相同类型和ID进行叠加
        List<SingleDropInfo> newList = new List<SingleDropInfo>();

        for (int i = 0; i < IDList.Count; i++)
        {
            SingleDropInfo newInfo = null;
            for (int j = 0; j < dropList.Count; j++)
            {
                if (dropList[j].iDropID == IDList[i])
                {
                    if (newInfo == null)
                    {
                        newInfo = dropList[j];
                    }
                    else
                    {
                        newInfo.iDropAmt += dropList[j].iDropAmt;
                    }
                }
            }
            if (newInfo != null)
            {
                newList.Add(newInfo);
            }
        }

        for (int i = 0; i < TypeList.Count; i++)
        {
            SingleDropInfo newInfo = null;
            for (int j = 0; j < dropList.Count; j++)
            {
                ECONOMY_RESOURCE_TYPE type = ConfigTypeConverter.ConvertResourceType(dropList[j].iDropType);
                if (type == TypeList[i] && dropList[j].iDropID == 0)
                {
                    if (newInfo == null)
                    {
                        newInfo = dropList[j];
                    }
                    else
                    {
                        newInfo.iDropAmt += dropList[j].iDropAmt;
                    }
                }
            }
            if (newInfo != null)
            {
                newList.Add(newInfo);
            }
        }

        // Clearing and refilling keeps the same list object, so the caller sees the merged result.
        dropList.Clear();
        dropList.AddRange(newList);
    }

    /// <summary>
    /// Hides every preview slot so entries from the previous preview disappear before the buttons
    /// are refilled.
    /// </summary>
    public void SetTableItem()
    {
        Transform LeftTable = mPreViewPanel.transform.FindChild(EncodedStringCache.oe());
        int cachedChildCount = LeftTable.GetChildCount();
        for (int i = 0; i < cachedChildCount; i++)
        {
            LeftTable.GetChild(i).gameObject.SetActive(false);
        }
    }
}
