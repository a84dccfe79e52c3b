/*
 * Popup grid of posy bag items, used in two modes. The first Init lists the posies available to
 * one equip slot and sends a wear request for that slot when one is clicked. The second Init takes
 * an operation type, a click delegate and an index, filters the posy bag for split or compose, and
 * hands clicks back to the caller. Both paths fill mBagItems and then start QMUITableManager with
 * one row per five items; the manager calls CommunicateWithTableManager to fill each row with its
 * slice.
 */
using GameProtocol;
using GameConfig;
using Traps;
using IntroBehaviours;
using Battle2;
using GameRequests;
using System;
using System.Collections.Generic;
using UnityEngine;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class SelectToEquipPosyScreen : PopRegisteredInScreenType
{
    const int COLUMN_NUMBER = 5;
    private Transform mTable_trans;
    private GameObject mPosyItemsGroup_obj;

    /// <summary>
    /// Guards InitSelf so the lookups and handler wiring run once, whether Awake or an Init call
    /// comes first.
    /// </summary>
    private bool mSelfInited = false;

    //固定的数据
    private FIGHT_EQUIP_INDEX mCurFightEquipIndex;
    private QM_POSY_INDEX_IN_HERO_TEAM mCurPosyIndex;

    //功能键的数据
    private List<BagSlot> mBagItems = new List<BagSlot>();

    /// <summary>
    /// Set by the last Init; decides whether rows get OnBagItemClick or the caller's delegate and
    /// index.
    /// </summary>
    private OperationType mCurrentOperationType = OperationType.NONE;
    private GraverItem.DealWithDelegate mTypeDlegate;
    private int mIndex;

    #region 初始化
    void Awake()
    {
        if (!mSelfInited)
        {
            InitSelf();
        }
    }
    void InitSelf()
    {
        if (!mSelfInited)
        {
            mSelfInited = true;

            Transform content_trans = this.transform.FindChild("Content");
            mTable_trans = content_trans.FindChild("Table");
            mPosyItemsGroup_obj = content_trans.FindChild("PosyItemsGroup").gameObject;
            Transform closeBtn_trans = content_trans.FindChild("CloseButton");
            UIEventListener.Get(closeBtn_trans.gameObject).onClick = OnCloseBtnClick;

            Transform mask_trans = this.transform.FindChild("Mask");
            UIEventListener.Get(mask_trans.gameObject).onClick = OnCloseBtnClick;

            content_trans.FindChild("Name").GetComponent<QMUILabelExtend>().SetText(18290);
        }
    }
	#endregion

    #region 生命周期

    protected override void LogicOnEnable()
    {
        base.LogicOnEnable();

        EndLogic();
    }
    protected override void LogicOnDisable()
    {
        // Clears the index stored by the split or compose Init when the popup closes.
        mIndex = 0;
        base.LogicOnDisable();
    }
    #endregion

    #region 卸下宝印 初始化使用
    /// <summary>
    /// 卸下宝印,初始化数据
    /// </summary>
    /// <param name="curFightEquipIndex">Current fight equip index.</param>
    /// <param name="curPosyIndex">Current posy index.</param>
    public void Init(FIGHT_EQUIP_INDEX curFightEquipIndex,QM_POSY_INDEX_IN_HERO_TEAM curPosyIndex)
    {
        if (!mSelfInited)
        {
            InitSelf();
        }

        mCurrentOperationType = OperationType.SHOW_IN_EQUIPED_CHOOSE_SCREEN;

        mCurFightEquipIndex = curFightEquipIndex;
        mCurPosyIndex =curPosyIndex;

        mBagItems.Clear();
        mBagItems.AddRange(GameContext.GetInstance().GetPlayer().GetAvailablePosies(mCurFightEquipIndex, mCurPosyIndex));

        // Ceiling division by five: 12 items give 2 full rows plus 1, so 3 rows; 10 items give
        // exactly 2; 0 items give 0.
        int rowNumber = mBagItems.Count % COLUMN_NUMBER == 0 ? mBagItems.Count / COLUMN_NUMBER : mBagItems.Count / COLUMN_NUMBER + 1;
        mTable_trans.GetComponent<QMUITableManager>().StartManager(rowNumber, 0, mPosyItemsGroup_obj, CommunicateWithTableManager);
    }

    void CommunicateWithTableManager(int index, GameObject obj)
    {
        int StartIndex = 0;
        int EndIndex = 0;
        #region 确定当前t元素属于的资源条目的开始下标和结束的下标
        // Row index covers the inclusive item range from index*5 to index*5+4, cut off at the end
        // of the list; with 12 items, row 2 covers items 10 and 11.
        if (index == 0)
        {
            EndIndex = mBagItems.Count >= COLUMN_NUMBER ? COLUMN_NUMBER - 1 : mBagItems.Count - 1;
        }
        else
        {
            StartIndex = index * COLUMN_NUMBER;    //包含在资源内的

            EndIndex = (mBagItems.Count - index * COLUMN_NUMBER) >= COLUMN_NUMBER ? StartIndex + COLUMN_NUMBER - 1 : StartIndex + (mBagItems.Count - index * COLUMN_NUMBER) - 1;
        }
        #endregion

        List<BagSlot> posys = new List<BagSlot>();
        for(int i =StartIndex; i<=EndIndex;i++)
        {
            posys.Add(mBagItems[i]);
        }

        // In equip mode a row's click goes to OnBagItemClick with index 0; in other modes the
        // caller's delegate and stored index are passed through.
        if(mCurrentOperationType == OperationType.SHOW_IN_EQUIPED_CHOOSE_SCREEN)
            obj.GetComponent<PosyItemsGroup>().Init(posys, mCurrentOperationType, OnBagItemClick, 0);
        else
            obj.GetComponent<PosyItemsGroup>().Init(posys, mCurrentOperationType, mTypeDlegate, mIndex);
    }
    #endregion

    #region 分解 合成宝印

    public void Init(OperationType types, List<InscriptionItem> strs, GraverItem.DealWithDelegate BagItemClickShow, int index)
    {
        if (!mSelfInited)
        {
            InitSelf();
        }
        mCurrentOperationType = types;
        mTypeDlegate = BagItemClickShow;
        mIndex = index;

        // Without a posy bag the method returns before filtering, so the table is not restarted
        // and mBagItems keeps its earlier contents.
        BagContainer tmpQmBag = GameContext.GetInstance().GetPlayer().GetBagManager().GetBag(QMBagType.POSY_BAG);
        if (tmpQmBag == null)
        {
            return;
        }

        FilterDataByType(tmpQmBag.GetSortedItems(), strs);
                
        int rowNumber = mBagItems.Count % COLUMN_NUMBER == 0 ? mBagItems.Count / COLUMN_NUMBER : mBagItems.Count / COLUMN_NUMBER + 1;
        mTable_trans.GetComponent<QMUITableManager>().StartManager(rowNumber, 0, mPosyItemsGroup_obj, CommunicateWithTableManager);
    }
    /// <summary>
    /// 根据[分解/合成]功能：对待分解和合成的宝印进行再处理筛选
    /// </summary>
    void FilterDataByType(List<BagSlot> bagItems_origin,List<InscriptionItem> strs)
    {
        mBagItems.Clear();
        if (mCurrentOperationType == OperationType.SHOW_IN_SPLIT_SCREEN)    //分解类型
        {
            // Split mode: the largest SlotId value among strs decides which filter applies.
            int maxLevel = GetCurrentLevelOfPosy(strs);

            if (maxLevel != 0)//表明玩家有穿戴宝印，只能分解等级最低的
            {
                // With a nonzero maximum, only bag slots whose item SlotId equals it are kept,
                // scanning from the end of the sorted bag.
                for (int i = bagItems_origin.Count - 1; i >= 0; i--)
                {
                    InscriptionItem tmpInfo = (InscriptionItem)bagItems_origin[i].Item();
                    if (tmpInfo.SlotId() == maxLevel)
                    {
                        mBagItems.Add(bagItems_origin[i]);
                    }
                }

                // Each entry in strs takes one from the count of every kept slot with the same
                // SlotId, and a slot that reaches zero is dropped; for example, a kept slot of
                // count 3 with two matching entries ends at 1.
                for (int i = 0; i < strs.Count; i++)
                {
                    for (int j = mBagItems.Count - 1; j >= 0; j--)
                    {
                        if (((ItemBase)strs[i]).SlotId() == mBagItems[j].Item().SlotId())
                        {
                            mBagItems[j].Count(mBagItems[j].Count() - 1);
                            if (mBagItems[j].Count() == 0)
                            {
                                mBagItems.Remove(mBagItems[j]);
                            }
                        }
                    }
                }
            }
            else
            {
                //玩家没有装备宝印，可以分解最高等级的，但最低的等级不可分解，因此将它的数据筛选掉
                QMPosyParamConfig Config = QMConfigCenter.Instance.PosyParamConfigManager.Config;
                // When the maximum is 0, every bag slot is kept except those whose SlotId equals
                // iHand_level from the posy parameter config.
                for (int i = 0; i < bagItems_origin.Count; i++)
                {
                    InscriptionItem tmpInfo = (InscriptionItem)bagItems_origin[i].Item();
                    if (tmpInfo.SlotId() != Config.iHand_level)
                    {
                        mBagItems.Add(bagItems_origin[i]);
                    }
                }
            }
            
        }
        else//合成类型
        {
            // Compose mode keeps the sorted bag as it is.
            mBagItems.AddRange(bagItems_origin);
        }

        // An empty result does the same screen switch as the close button; the caller still starts
        // the table afterwards, with zero rows.
        if (mBagItems.Count == 0)
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.PROFESSIONAL_POSY_DEVELOP_BASIC,SCREEN_TYPE.NONE);
        }
    }
    /// <summary>
    /// Gets the highest level of the posys.
    /// </summary>
    /// <returns>The current level of posy.</returns>
    int GetCurrentLevelOfPosy(List<InscriptionItem> strs)
    {
        // Starts at 0, so an empty list, or one whose SlotIds are all zero or below, returns 0,
        // which FilterDataByType takes as the case with no items given.
        int maxLevel = 0;

        for (int i = 0; i < strs.Count; i++)
        {
            if (maxLevel < strs[i].SlotId())
            {
                maxLevel = strs[i].SlotId();
            }
        }
        return maxLevel;
    }
    #endregion

    void OnBagItemClick(InscriptionItem posyInfo,int index)
    {
        // Sends the chosen posy's SlotId together with the equip index and posy slot stored by the
        // first Init.
        WearPosyRequest.Send(mCurFightEquipIndex, mCurPosyIndex, ((ItemBase)posyInfo).SlotId(), true);
    }

    void OnCloseBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.PROFESSIONAL_POSY_DEVELOP_BASIC,SCREEN_TYPE.NONE);
    }
}
