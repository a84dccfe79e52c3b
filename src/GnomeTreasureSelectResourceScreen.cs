/*
 * Lists every resource category from the gnome treasure config as a table row and, when a row is
 * tapped, hands that category's type and item ID to the time-selection screen. Setup runs once,
 * from Awake: it wires the back and close buttons, copies the categories into mAllCategories and
 * asks the table manager to build one row per entry. Each row is filled through
 * CommunicateWithTableManager and carries its category in its GameObject name, which
 * OnItemBtnClick splits back apart. While the screen is enabled it also listens for the new-task
 * result and closes itself on success.
 */
#region Using

using GameProtocol;
using UnityEngine;
using System.Reflection;
using System;
using System.Collections.Generic;
using GameConfig;
using Display;

#endregion

[Obfuscation(Exclude = true)]
public class GnomeTreasureSelectResourceScreen : PopRegisteredInScreenType
{
    /// <summary>
    /// Separator between the resource type and the item ID in a row's name; OnItemBtnClick splits
    /// on the same string, so both uses must match.
    /// </summary>
    private const string ITEM_NAME_SPLIT = "%%";
    bool mSelfInited = false;
    /// <summary>
    /// The table manager's row index is used directly as an index into this list.
    /// </summary>
    List<TupleClass<ECONOMY_RESOURCE_TYPE, int>> mAllCategories = new List<TupleClass<ECONOMY_RESOURCE_TYPE, int>>();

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
            Transform pageRoot = transform.FindChild("pageRoot");
            UIEventListener.Get(pageRoot.FindChild("backBtn").gameObject).onClick = OnBackBtnClick;
            UIEventListener.Get(pageRoot.FindChild("closeBtn").gameObject).onClick = OnCloseBtnClick;
            mAllCategories.AddRange(QMConfigCenter.Instance.GnomeTreasureTreasureConfigManager.GetAllCategories());
            QMUITableManager table = pageRoot.FindChild("ItemTable").GetComponent<QMUITableManager>();
            GameObject itemTemp = pageRoot.FindChild("ItemTemp").gameObject;
            // Row count equals the category count; the table calls CommunicateWithTableManager
            // with a row index and that row's GameObject.
            table.StartManager(mAllCategories.Count, 0, itemTemp, CommunicateWithTableManager);
            pageRoot.FindChild("titleLabel").GetComponent<QMUILabelExtend>().SetText(17788);
        }
    }

    void CommunicateWithTableManager(int index, GameObject go)
    {
        List<QMGnomeTreasureTreasureConfig> allConfigs = QMConfigCenter.Instance.GnomeTreasureTreasureConfigManager.GetCategoryConfigs(mAllCategories[index]);
        // A category with no configs leaves its row unnamed and without a click handler, so
        // tapping that row does nothing.
        if (allConfigs != null && allConfigs.Count > 0)
        {
            // Encodes the row, e.g. item ID 1001 gives "<type name>%%1001"; OnItemBtnClick turns
            // this back into the pair with Enum.Parse and int.Parse.
            go.name = mAllCategories[index].Value1.ToString() + ITEM_NAME_SPLIT + mAllCategories[index].Value2.ToString();
            // The frame sprite comes from the first config of the category.
            go.transform.FindChild("Frame").GetComponent<UISprite>().spriteName = CommonTools.GetStringFromByteArr(allConfigs[0].szEnteraceIconName);
            string labelContent = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(17798);
            go.transform.FindChild("mineTypeLabel").GetComponent<QMUILabelExtend>().SetText("（" + labelContent);
            go.transform.FindChild("ItemIcon").GetComponent<QuaAndIconAttach>().Init(mAllCategories[index].Value1, mAllCategories[index].Value2, QuaAndIconAttach.CheckType.NOT_NEED_CHECK);
            go.transform.FindChild("ItemLabel").GetComponent<QMUILabelExtend>().SetText((string)null);
            UIEventListener.Get(go).onClick = OnItemBtnClick;
        }
    }

    protected override void LogicOnEnable()
    {
        base.LogicOnEnable();
        EndLogic();
        // Added on enable and removed on disable, so the callback only fires while the screen is
        // active.
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.ID_STOTC_GNOME_TREASURE_NEW_TASK_RESULT, OnRecMineNewMineMsg);
    }

    protected override void LogicOnDisable()
    {
        base.LogicOnDisable();
        HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.ID_STOTC_GNOME_TREASURE_NEW_TASK_RESULT, OnRecMineNewMineMsg);
    }

    void OnRecMineNewMineMsg(int result, object res)
    {
        // Only result 0 closes the screen; any other result leaves it open.
        if (result == 0)
        {
            OnCloseBtnClick(null);
        }
    }

    void OnBackBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_TYPE_GNOME_TREASURE_SELECT_RESOURCE, SCREEN_TYPE.SCREEN_TYPE_INVALID);
    }

    void OnCloseBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_TYPE_GNOME_TREASURE_SELECT_RESOURCE, SCREEN_TYPE.SCREEN_TYPE_INVALID);
    }

    void OnItemBtnClick(GameObject go)
    {
        string name = go.name;
        // For "<type name>%%1001" this yields ["<type name>", "1001"].
        string[] splitStr = name.Split(new string[] { ITEM_NAME_SPLIT }, StringSplitOptions.None);
        ECONOMY_RESOURCE_TYPE category = (ECONOMY_RESOURCE_TYPE)Enum.Parse(typeof(ECONOMY_RESOURCE_TYPE), splitStr[0]);
        int itemID = int.Parse(splitStr[1]);
        // The time screen is switched to before it is looked up, and Init runs only if both its
        // page object and its component exist.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_TYPE_GNOME_TREASURE_SELECT_RESOURCE, SCREEN_TYPE.SCREEN_TYPE_GNOME_TREASURE_SELECT_RESOURCE_TIME);
        GameObject go_ = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_TYPE_GNOME_TREASURE_SELECT_RESOURCE_TIME);
        if (go_ != null)
        {
            GnomeTreasureSelectTimeScreen screen = go_.GetComponent<GnomeTreasureSelectTimeScreen>();
            if (screen != null)
            {
                screen.Init(category, itemID);
            }
        }
    }
}
