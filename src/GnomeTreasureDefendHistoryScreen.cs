/*
 * Shows the player's mine defense history in a table and lets them claim all defense rewards at
 * once. When enabled it registers handlers for the award and history responses, copies the history
 * from MineTreasureManager and builds the table. Each successful response reloads that history and
 * rebuilds the table, and a successful award response also opens the reward result screen. When
 * disabled it removes both handlers, empties the list, stores the current server time under a
 * per-player key and asks RedPointManager to refresh this screen's notice.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using GameProtocol;
using App.Smithy;
using Display;
using Activities;
using GameRequests;
using Strings;
using Battle2;

/// <summary>
/// 防守记录界面
/// </summary>
[Obfuscation(Exclude = true)]
public class GnomeTreasureDefendHistoryScreen : BaseUI
{
    #region UI组件
    private Transform mGetAllBtn;
    private Transform mCloseBtn;
    private Transform mTable;

    private Transform mItemDemo;
    #endregion

    #region 自有属性
    private Transform mView;
    /// <summary>
    /// Rows shown in the table; DelWithItem indexes into it, so it must be refilled before the
    /// table is rebuilt.
    /// </summary>
    private List<MineDefHistoryInfo> SlefMineDefHistoryInfo = new List<MineDefHistoryInfo>();
    /// <summary>
    /// Row count captured when the table was last built; DelWithItem uses it as the upper bound for
    /// row indices.
    /// </summary>
    private int mListNum;
    #endregion

    #region unity框架
    private void Awake()
    {
        mView = transform.FindChild(EncodedStringCache.ViewTransform());
        mGetAllBtn = mView.FindChild(EncodedStringCache.GetAllButton());
        mCloseBtn = mView.FindChild(EncodedStringCache.CloseViewButton());
        mTable = mView.FindChild(EncodedStringCache.Table());
        mItemDemo = mView.FindChild(EncodedStringCache.ItemDemoMineDefHistoryTable());
        UIEventListener.Get(mGetAllBtn.gameObject).onClick = mGetALlRewardClick;
        UIEventListener.Get(mCloseBtn.gameObject).onClick = mCloseScreenClick;
    }

    protected override void LogicOnEnable()
    {
        // Each handler is added here and removed in LogicOnDisable with the same pair, so
        // responses reach this screen only while it is enabled.
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.Zone_GetMineTreasureAward_Response, OnRecGetRewardsMsg);
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.Zone_GetMineTreasureHis_Response, OnRecGetDefMsg);
        SlefMineDefHistoryInfo = MineTreasureManager.GetDefenseHistory();
        mGetAllBtn.FindChild(EncodedStringCache.LabelSecondTransform()).GetComponent<QMUILabelExtend>().SetText(17730);
        InitAllMineDefHistoryInfo();
        EndLogic();
    }

    protected override void LogicOnDisable()
    {
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.Zone_GetMineTreasureAward_Response, OnRecGetRewardsMsg);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.Zone_GetMineTreasureHis_Response, OnRecGetDefMsg);
        SlefMineDefHistoryInfo.Clear();
        // The key is the player id followed by a cached suffix, so each player on the device keeps
        // a separate timestamp; it is written before the red-point refresh is requested.
        PlayerPrefs.SetInt(GameContext.GetInstance().GetPlayerData().GetPlayerId() + EncodedStringCache.GnomeTreasureDefendHistoryKey(), GameUtility.GetServerTimestamp());
        RedPointManager.RefreshNotice(RedPointManager.NoticeType.GNOME_TREASURE_DEFEND_HISTORY);
    }
    #endregion

    #region 其他方法
    private void OnRecGetRewardsMsg(int result, object res)
    {
        if (result == 0)
        {
            SlefMineDefHistoryInfo.Clear();
            SlefMineDefHistoryInfo.AddRange(MineTreasureManager.GetDefenseHistory());
            InitAllMineDefHistoryInfo();
            RootUIManager.Instance.SwitchTargetScreen((SCREEN_TYPE)(-1), SCREEN_TYPE.GNOME_TREASURE_RESULT_REWARD);
            GameObject GnomeRewardScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.GNOME_TREASURE_RESULT_REWARD);
            // For this message the payload is a tuple whose first value carries the reward type
            // and drop list; the second value is not read here.
            var msg = (TupleClass<GameProtocol.Zone_GetMineTreasureAward_Response,
                    GameProtocol.MineTreasure>)res;
            QM_GNOME_TREASURE_REWARD_TYPE type = (QM_GNOME_TREASURE_REWARD_TYPE)msg.Value1.iType;
            // The drop list is passed on only for item rewards, and only if the reward screen
            // object was found after the switch.
            if (type == QM_GNOME_TREASURE_REWARD_TYPE.QM_GNOME_TREASURE_REWARD_TYPE_ITEM
                && GnomeRewardScreen != null)
            {
                GnomeRewardScreen.GetComponent<GnomeTreasureDefRewardScreen>().InitInitalContent(msg.Value1.stDropList.stSingleDropInfo);
            }
        }
    }

    private void OnRecGetDefMsg(int result, object res)
    {
        if (result == 0)
        {
            SlefMineDefHistoryInfo.Clear();
            SlefMineDefHistoryInfo.AddRange(MineTreasureManager.GetDefenseHistory());
            InitAllMineDefHistoryInfo();
        }
    }

    private void InitAllMineDefHistoryInfo()
    {

        mListNum = SlefMineDefHistoryInfo.Count;
        // Builds the table with mListNum rows from the mItemDemo template; the table manager calls
        // DelWithItem to fill each row.
        mTable.GetComponent<QMUITableManager>().StartManager(mListNum, 0, mItemDemo.gameObject, DelWithItem);

    }



    private void DelWithItem(int index, GameObject go)
    {
        // Indices at or past mListNum are left unfilled.
        if (index < mListNum)
        {
            go.GetComponent<GnomeDefItem>().InitGnomeDefItem(SlefMineDefHistoryInfo[index]);
        }
    }

    protected override void EndLogic()
    {
        base.EndLogic();
    }
    #endregion

    #region 点击
    private void mGetALlRewardClick(GameObject gos)
    {
        // The request is sent only when MineTreasureManager reports defense rewards; its answer
        // arrives in OnRecGetRewardsMsg, otherwise a notice is shown.
        if (MineTreasureManager.HasDefenseRewards())
        {
            GetMineTreasureAwardRequest.Send(QM_GNOME_TREASURE_REWARD_TYPE.QM_GNOME_TREASURE_REWARD_TYPE_ITEM, 0);
        }
        else
        {
            NoticeManager.Instance.PopNotice(EncodedStringCache.EmptyString(), 17785, ColorTag.Tone6, NoticeStyle.DefaultParam);
        }
    }

    private void mCloseScreenClick(GameObject gos)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.GNOME_TREASURE_DEFHISTORY, (SCREEN_TYPE)(-1));
    }

    #endregion
}
