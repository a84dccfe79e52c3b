/*
 * Shows the conquest tower's mystery layers as a scrolling list. Awake records the panel's
 * starting position and clip range, and each fill restores them and removes any SpringPanel so the
 * list starts from its initial scroll. The table manager clones the table's first child per layer
 * and calls FillMaysteryLayerContent, which adds or reuses a MysteryLayerItem and initialises it.
 * Refresh, called by an item whose time has run out, reloads the layers and repeats the fill.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Battle2;
using Traps;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class MysteryLayerScreen : BaseUI
{
    const string ITEM_NAME = "ITEM_";
    private Transform mTran;
    private Transform mPanel;
    private Transform mTable;
    private Vector3 mPanelPosition = Vector3.zero;
    private Vector4 mPanelRange = Vector4.zero;
    private List<MysteryLayerInfo> mMysteryLayerList = new List<MysteryLayerInfo>();
    void Awake()
    {
        mTran = transform;
        UIEventListener.Get(mTran.FindChild("ButtonCancel").gameObject).onClick = OnCloseClick;
        UIEventListener.Get(mTran.FindChild("ButtonClose").gameObject).onClick = OnCloseClick;
        mPanel = mTran.FindChild("Panel");
        mTable = mPanel.FindChild("Table");
        mPanelPosition = mPanel.localPosition;
        mPanelRange = mPanel.GetComponent<UIPanel>().clipRange;
    }
    protected override void LogicOnEnable()
    {
        // EndLogic is called before the data is loaded. The current big-level ID is then reset to
        // 0 before the list is filled.
        base.EndLogic();
        GameContext.GetInstance().BigLevelId(0);
        mMysteryLayerList = ConquestTower.Instance.GetMysteryLayers();
        FillRewardLayerList();//填充处奖励的副本列表
    }
    private void FillRewardLayerList()
    {
        mPanel.localPosition = mPanelPosition;
        mPanel.GetComponent<UIPanel>().clipRange = mPanelRange;
        SpringPanel sp = mPanel.GetComponent<SpringPanel>();
        // DestroyImmediate removes the spring at once, so it cannot move the panel away from the
        // position just restored.
        if (sp != null)
            GameObject.DestroyImmediate(sp);
        // The table's first child serves as the row template, so the table must have at least one
        // child.
        Transform tranGo = mTable.GetChild(0);
        mTable.GetComponent<UITableManager>().StartUITableManager(mMysteryLayerList.Count, 1,
            tranGo.gameObject, FillMaysteryLayerContent);
    }
    /// <summary>
    /// 填充奖励的副本列表内容
    /// </summary>
    /// <param name="index"></param>
    /// <param name="go"></param>
    private void FillMaysteryLayerContent(int index, GameObject go)
    {
        // Indices outside the current list are ignored, so a row the table manager asks for after
        // the list shrank keeps its old content.
        if (index < 0 || index >= mMysteryLayerList.Count)
            return;
        MysteryLayerInfo mmt = mMysteryLayerList[index];
        // Rows are renamed by index, for example "ITEM_3" for index 3.
        go.name = ITEM_NAME + index;
        MysteryLayerItem mti = go.GetComponent<MysteryLayerItem>();
        if (mti == null)
            mti = go.AddComponent<MysteryLayerItem>();
        mti.Init(mmt, this);
    }
    public void Refresh()
    {
        mMysteryLayerList = ConquestTower.Instance.GetMysteryLayers();
        FillRewardLayerList();
    }
    protected override void LogicOnDisable()
    {
    }
    void OnCloseClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_OCCUPATION, SCREEN_TYPE.SCREEN_NONE);
    }
}
