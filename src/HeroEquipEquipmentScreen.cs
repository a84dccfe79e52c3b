/*
 * Builds the list of equipment that the hero in one team fight slot can switch to, for one equip
 * position. Init collects matching items from the ring bag or the equipment bag and drops items
 * already bound to this slot. It then either returns to the equipment list screen with a notice
 * when nothing matches, or sorts the items and starts a coroutine that shows the table and lets
 * QMUITableManager fill rows through FillEquipContent. Each row component receives the screen
 * itself, which exposes the hero and slot through GetQMSoldier and FightIndex. A confirmation
 * prompt holds one pending change callback until the player affirms it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Traps;
using IntroBehaviours;
using Buffs;
using Battle2;
using Display;
using App.Smithy;
using Strings;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class HeroEquipEquipmentScreen : BaseUI
{
    /// <summary>
    /// Callback stored by ViewChangeEquipPrompt and run at most once when the prompt is affirmed.
    /// </summary>
    public delegate void ChangeEquipDelegate();

    /// <summary>
    /// Prefix for row object names; FillEquipContent appends the list index, so index 3 gives
    /// ITEM_EQUIP_3.
    /// </summary>
    private const string EQUIP_ITEM_NAME = "ITEM_EQUIP_";

    private Transform mTran;
    private Transform mPanel;
    private Transform mTable;
    /// <summary>
    /// Panel position and clip range as laid out in the scene, captured in Awake and restored by
    /// FillEquipList so each fill starts from the same scroll state.
    /// </summary>
    private Vector3 mPanelPosition = Vector3.zero;
    private Vector4 mPanelRange = Vector4.zero;
    private Hero mSoldier;
    /// <summary>
    /// Candidates for the current Init call; cleared and rebuilt on each call and indexed directly
    /// by FillEquipContent.
    /// </summary>
    private List<EquipmentBase> mEquipList = new List<EquipmentBase>();
    private GameObject mChangePrompt;
    private ChangeEquipDelegate mChangeEquipDelegate;
    private FIGHT_EQUIP_INDEX mFightIndex;

    void Awake()
    {
        mTran = transform;
        mTran.FindChild("TITLE/Label").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13578, ColorTag.Tone1));
        UIEventListener.Get(mTran.FindChild("TITLE/CloseBtn").gameObject).onClick = OnCloseBtnClick;
        mPanel = mTran.FindChild("Panel");
        mTable = mTran.FindChild("Panel/Table");
        mPanelPosition = mPanel.localPosition;
        mPanelRange = mPanel.GetComponent<UIPanel>().clipRange;

        // 更换装备提示
        Transform changePrompt = mTran.FindChild("BackGround/ChangeEquipPrompt");
        mChangePrompt = changePrompt.gameObject;
        // The prompt stays hidden until ViewChangeEquipPrompt shows it.
        mChangePrompt.gameObject.SetActive(false);
        changePrompt.FindChild("Title/Text").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13637, ColorTag.Tone1));
        Transform affirmBtn = changePrompt.FindChild("ButtonGroup/AffirmButton");
        affirmBtn.FindChild("Label").GetComponent<QMUILabelExtend>().SetText(15001, ColorTag.Tone1);
        Transform cancelBtn = changePrompt.FindChild("ButtonGroup/CancelButton");
        cancelBtn.FindChild("Label").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15135, ColorTag.Tone1));
        UIEventListener.Get(affirmBtn.gameObject).onClick = OnPromptAffirmBtnClick;
        UIEventListener.Get(cancelBtn.gameObject).onClick = OnPromptCancleBtnClick;
    }

    protected override void LogicOnEnable()
    {
        NoticeManager.Instance.EndNoticeByScreenDisable();
        mTable.gameObject.SetActive(false);
        
    }

    protected override void LogicOnDisable()
    {

    }

    public void Init(FIGHT_EQUIP_INDEX fightIndex, GameProtocol.enHeroEquipType equipPos)
    {
        // Hiding the table again here makes StartInit take its fill branch even when the screen
        // was already enabled.
        mTable.gameObject.SetActive(false);
        mFightIndex = fightIndex;
        // The hero currently assigned to this team fight slot; rows reach it through GetQMSoldier.
        mSoldier = GameContext.GetInstance().GetPlayer().GetCurrentTeamFightSoldier(fightIndex);
        mEquipList.Clear();

        //把可替换的装备放到List
        if (equipPos == GameProtocol.enHeroEquipType.Emt_Ring1 ||
            equipPos == GameProtocol.enHeroEquipType.Emt_Ring2)
        {
            //饰品
            BagContainer ringBag = GameContext.GetInstance().GetPlayer().GetBag().GetBagByType(GameConfig.QMBagType.QMBagType_EquipRing);
            // Both ring positions draw from the ring bag; an item qualifies when it is a
            // JewelryItem2, its ItemType() is false, its ItemCount equals the requested position
            // and its FightIndex differs from this slot.
            for (int i = 0; i < ringBag.Items().Count; i++)
            {
                BagSlot baseItem = ringBag.Items()[i];
                // Null bag slots are skipped.
                if (baseItem != null)
                {
                    ItemBase item = baseItem.Item();
                    if(item is JewelryItem2) 
                    {
                        JewelryItem2 ring = item as JewelryItem2;
                        if (!ring.ItemType() && ((EquipmentBase)ring).ItemCount == equipPos && ((EquipmentBase)ring).FightIndex != (int)mFightIndex)
                        {
                            mEquipList.Add(ring);
                        }
                    }
                }
            }
        }
        else
        {
            //装备
            BagContainer equipBag = GameContext.GetInstance().GetPlayer().GetBag().GetBagByType(GameConfig.QMBagType.QMBagType_Equipment);
            // Every other position draws NormalEquipment from the equipment bag with the same
            // position and slot checks, but without the ItemType() test.
            for (int i = 0; i < equipBag.Items().Count; i++)
            {
                BagSlot baseItem = equipBag.Items()[i];
                if (baseItem != null)
                {
                    ItemBase item = baseItem.Item();
                    if (item is NormalEquipment)
                    {
                        NormalEquipment equip = item as NormalEquipment;
                        if (((EquipmentBase)equip).ItemCount == equipPos && ((EquipmentBase)equip).FightIndex != (int)mFightIndex)
                        {
                            mEquipList.Add(equip);
                        }
                    }
                }
            }
        }

        // With no candidates the screen ends its logic, pops notice 13579 and switches back to the
        // equipment list, so the sort and the coroutine are skipped.
        if (mEquipList.Count == 0)
        {
            // 无可替换的装备.
            EndLogic();
            NoticeManager.Instance.PopNotice(EncodedStringCache.GetString732(), 13579, ColorTag.Tone9, NoticeStyle.DefaultParam);
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.EQUIP_LIST, SCREEN_TYPE.UNKNOWN);
            return;
        }
        
        mEquipList.Sort(CompareEquipment);
        StartCoroutine(StartInit());
    }

    /// <summary>
    /// Orders candidates for display: items whose FightIndex is not -1 come before those at -1,
    /// then higher quality first, then (for two NormalEquipment items) the one whose
    /// ObtainedTime().IsOnly is false first, then higher level, then higher ItemId; it returns 0
    /// only when all of these match. Example: two items both at FightIndex -1 with qualities 5 and
    /// 3 return -1, so the quality 5 item is listed first.
    /// </summary>
    int CompareEquipment(EquipmentBase left, EquipmentBase right)
    {
        if (left.FightIndex != -1 && right.FightIndex == -1)
        {
            return -1;
        }
        if (left.FightIndex == -1 && right.FightIndex != -1)
        {
            return 1;
        }
        if ((int)left.GetQuality() > (int)right.GetQuality())
        {
            return -1;
        }
        if ((int)left.GetQuality() < (int)right.GetQuality())
        {
            return 1;
        }

        // 特殊装备
        if (left is NormalEquipment && right is NormalEquipment)
        {
            // This step decides only when exactly one of the pair is IsOnly; when both or neither
            // are, the comparison falls through to level.
            if ((left as NormalEquipment).ObtainedTime().IsOnly &&
                !(right as NormalEquipment).ObtainedTime().IsOnly)
            {
                return 1;
            }
            else if (!(left as NormalEquipment).ObtainedTime().IsOnly &&
               (right as NormalEquipment).ObtainedTime().IsOnly)
            {
                return -1;
            }
        }

        if (left.GetLevel() > right.GetLevel())
        {
            return -1;
        }
        if (left.GetLevel() < right.GetLevel())
        {
            return 1;
        }
        if (left.ItemId() > right.ItemId())
        {
            return -1;
        }
        if (left.ItemId() < right.ItemId())
        {
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// Init hid the table before starting this coroutine, so the first branch normally runs: wait
    /// at least one frame, show the table, then fill it. Either branch ends with EndLogic.
    /// </summary>
    IEnumerator StartInit()
    {
        // 空过帧实例化(等待列表的弹出动画)
        if(!mTable.gameObject.activeSelf)
        {
            yield return new WaitForSeconds(0f); // 移除掉一帧.
            mTable.gameObject.SetActive(true);
            FillEquipList();
        }
        else
        {
            yield return 0;
        }        
        EndLogic();
    }

    void FillEquipList()
    {
        // Resetting position and clip range returns the scroll view to its starting offset before
        // new rows are made; an attached SpringPanel would keep animating the panel, so it is
        // destroyed at once rather than at the end of the frame.
        mPanel.localPosition = mPanelPosition;
        mPanel.GetComponent<UIPanel>().clipRange = mPanelRange;
        SpringPanel sp = mPanel.GetComponent<SpringPanel>();
        if (sp != null)
        {
            GameObject.DestroyImmediate(sp);
        }

        // The table's first child serves as the row template; the manager gets the candidate count
        // and FillEquipContent as the fill callback.
        Transform item = mTable.GetChild(0);
        mTable.GetComponent<QMUITableManager>().StartManager(mEquipList.Count, 0, item.gameObject, FillEquipContent);
    }

    void FillEquipContent(int index, GameObject go)
    {
        // Out-of-range indexes leave the row untouched.
        if (index < 0 || index >= mEquipList.Count)
        {
            return;
        }

        EquipmentBase equipmentData = mEquipList[index];
        go.name = EQUIP_ITEM_NAME + index; //Sort用名称
        // The component is added only if the row object lacks it, so a row filled again keeps its
        // existing component.
        EquipEquipmentItem content = go.GetComponent<EquipEquipmentItem>();
        if (content == null)
        {
            content = go.AddComponent<EquipEquipmentItem>();
        }

        content.Init(equipmentData, this);
    }

    public Hero GetQMSoldier()
    {
        return mSoldier;
    }

    public FIGHT_EQUIP_INDEX FightIndex
    {
        get { return mFightIndex; }
    }

    /// <summary>
    /// Closing returns to the equipment list screen, the same switch Init makes when no candidates
    /// exist.
    /// </summary>
    void OnCloseBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.EQUIP_LIST, SCREEN_TYPE.UNKNOWN);
    }

    #region 更换装备提示
    /// <summary>
    /// Shows the prompt and stores ced, replacing any earlier pending callback.
    /// </summary>
    public void ViewChangeEquipPrompt(ChangeEquipDelegate ced)
    {
        mChangePrompt.SetActive(true);
        mChangeEquipDelegate = ced;
    }

    private void OnPromptAffirmBtnClick(GameObject go)
    {
        mChangePrompt.SetActive(false);
        // The callback is cleared after running, so a second affirm does nothing.
        if (mChangeEquipDelegate != null)
        {
            mChangeEquipDelegate();
            mChangeEquipDelegate = null;
        }
    }

    private void OnPromptCancleBtnClick(GameObject go)
    {
        // Cancel only hides the prompt; the stored callback stays until an affirm runs it or the
        // next ViewChangeEquipPrompt replaces it.
        mChangePrompt.SetActive(false);
    }
    #endregion

}
