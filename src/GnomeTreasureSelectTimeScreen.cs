/*
 * Lists the treasure configs of one resource category, sorted by required mining time, and starts
 * a dig once the player picks one and confirms a defending team. The resource screen calls Init
 * with the category, which loads and sorts the configs into mAllData and builds one table row per
 * config through CommunicateWithTablemanager. A row tap stores the treasure ID in mCurTreasureID
 * and opens the team screen, whose completion callback OnSetFightTeamOver checks the entry status
 * before sending the mining request. When the server's new-task result arrives with code 0, the
 * screen shows a notice and closes.
 */
#region Using

using GameProtocol;
using UnityEngine;
using System.Reflection;
using System;
using System.Collections.Generic;
using GameConfig;
using Display;
using Activities;
using GameRequests;
using App.Smithy;

#endregion

[Obfuscation(Exclude = true)]
public class GnomeTreasureSelectTimeScreen : PopRegisteredInScreenType
{
    /// <summary>
    /// Sorted configs for the current category; table row i shows mAllData[i].
    /// </summary>
    List<QMGnomeTreasureTreasureConfig> mAllData = new List<QMGnomeTreasureTreasureConfig>();
    ECONOMY_RESOURCE_TYPE mResourceType;
    int mItemID;
    /// <summary>
    /// Set by OnItemClick and read later by OnSetFightTeamOver, because the team screen's callback
    /// only passes the hero list.
    /// </summary>
    int mCurTreasureID = 0;
    const string ITEM_NAME_SPLIT = "%%";

    QMUITableManager mTableMgr;
    bool mSelfInited = false;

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
            Transform root = transform.FindChild("pageRoot");
            mTableMgr = root.FindChild("ItemTable").GetComponent<QMUITableManager>();
            UIEventListener.Get(root.FindChild("backBtn").gameObject).onClick = OnBackBtnClick;
            UIEventListener.Get(root.FindChild("closeBtn").gameObject).onClick = OnCloseBtnClick;
            root.FindChild("titleLabel").GetComponent<QMUILabelExtend>().SetText(17789);
        }
    }

    protected override void LogicOnEnable()
    {
        base.LogicOnEnable();
        EndLogic();
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.ID_STOTC_GNOME_TREASURE_NEW_TASK_RESULT, OnRecMineNewMineMsg);
    }

    protected override void LogicOnDisable()
    {
        base.LogicOnDisable();
        HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.ID_STOTC_GNOME_TREASURE_NEW_TASK_RESULT, OnRecMineNewMineMsg);
    }

    void OnRecMineNewMineMsg(int result, object res)
    {
        if (result == 0)
        {
            // The notice is shown before the screen closes.
            NoticeManager.Instance.PopNotice(string.Empty, 17776, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
            OnCloseBtnClick(null);
        }
    }

    public void Init(ECONOMY_RESOURCE_TYPE resourceType, int itemID)
    {
        // Init may be called before Awake has run, so setup is done here if needed; otherwise
        // mTableMgr would still be null below.
        if (!mSelfInited)
        {
            InitSelf();
        }
        mResourceType = resourceType;
        mItemID = itemID;
        TupleClass<ECONOMY_RESOURCE_TYPE, int> categoryID = new TupleClass<ECONOMY_RESOURCE_TYPE, int>(resourceType, itemID);
        // Cleared first so a later Init for another category doesn't append to the old rows.
        mAllData.Clear();
        mAllData.AddRange(QMConfigCenter.Instance.GnomeTreasureTreasureConfigManager.GetCategoryConfigs(categoryID));
        // Ascending by iMineNeedTime with null entries last; List.Sort isn't stable, so configs
        // with equal times may come out in either order.
        mAllData.Sort((QMGnomeTreasureTreasureConfig left, QMGnomeTreasureTreasureConfig right) => {
            if (left == null && right == null)
            {
                return 0;
            }
            else if (left != null && right == null)
            {
                return -1;
            }
            else if (left == null && right!= null)
            {
                return 1;
            }
            else
            {
                if (left.iMineNeedTime < right.iMineNeedTime)
                {
                    return -1;
                }
                else if(left.iMineNeedTime > right.iMineNeedTime)
                {
                    return 1;
                }
                return 0;
            }
        });
        GameObject tableTemp = transform.FindChild("pageRoot/TableTemp").gameObject;
        mTableMgr.StartManager(mAllData.Count, 0, tableTemp, CommunicateWithTablemanager);
    }

    void CommunicateWithTablemanager(int index, GameObject go)
    {
        QMGnomeTreasureTreasureConfig allData = mAllData[index];
        // The row name holds the treasure ID, which OnItemClick reads back with int.Parse.
        go.name = allData.iTreasureID.ToString();
        go.transform.FindChild("Frame").GetComponent<UISprite>().spriteName = CommonTools.GetStringFromByteArr(allData.szMineTimeIconName);
        string tmpString = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(allData.iMineTimeTitleID);
        // Only the text before the first "|" is shown; a title with no "|" is shown whole.
        string[] split = tmpString.Split(new string[] { "|" }, StringSplitOptions.None);
        go.transform.FindChild("titleLabel").GetComponent<QMUILabelExtend>().SetText(split[0]);
        // Converts the config time to hours as a float, e.g. 5400 gives 1.5 and 7200 gives 2, then
        // a localized unit text is appended.
        float hour = allData.iMineNeedTime / 3600.0f;
        go.transform.FindChild("timeLabel").GetComponent<QMUILabelExtend>().SetText(hour + LocalizedText2.GetTextById(15230));

        UIEventListener.Get(go).onClick = OnItemClick;
    }

    void OnCloseBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_TYPE_GNOME_TREASURE_SELECT_RESOURCE_TIME, SCREEN_TYPE.SCREEN_TYPE_INVALID);
    }

    void OnBackBtnClick(GameObject go)
    {
        // Back returns to the resource list, while close switches to no screen.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_TYPE_GNOME_TREASURE_SELECT_RESOURCE_TIME, SCREEN_TYPE.SCREEN_TYPE_GNOME_TREASURE_SELECT_RESOURCE);
    }
    void OnItemClick(GameObject go)
    {
        mCurTreasureID = int.Parse(go.name);
        //　在出战雇佣兵阵容界面确认后，直接发挖掘协议给服务器，不需要再弹确认框了。
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_TYPE_INVALID, SCREEN_TYPE.SCREEN_TYPE_TREASURE_FIGHT_DEFEND_TEAM);
        GameObject go_ = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_TYPE_TREASURE_FIGHT_DEFEND_TEAM);
        if (go_ != null)
        {
            SetTreasureFightTeamScreen screen = go_.GetComponent<SetTreasureFightTeamScreen>();
            if (screen != null)
            {
                // When the team is confirmed, OnSetFightTeamOver receives the chosen list.
                screen.InitDefendTeam(-1, OnSetFightTeamOver);
            }
        }
    }

    void OnSetFightTeamOver(List<int> newHeros)
    {
        // Status 0 sends the mining request with the chosen team, 1 and 2 each show their own
        // notice, and any other value does nothing.
        int result = MineTreasureManager.GetMineEntryStatus(mCurTreasureID);
        switch (result)
        {
            case 0:
                MineTreasureRequest.Send(mCurTreasureID, newHeros);
                break;
            case 1:
                NoticeManager.Instance.PopNotice(string.Empty, 17773, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
                break;
            case 2:
                NoticeManager.Instance.PopNotice(string.Empty, 17772, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
                break;
        }
    }
}
