/*
 * Shows a single gnome-treasure mine that the player was invited to, with three slots that each
 * show either a mine stone or an invitation board. Init sends a check request, and its response
 * fills the mine id, config, end time and slot layout before Show builds the scene. Clicking a
 * stone opens the fight-team screen. Clicking a board opens the defend-team screen, whose callback
 * sends the accept request; the accept response then redraws the slots. Update refreshes the
 * countdown every second and the resource totals every 30 seconds, and the protocol handlers are
 * registered only between LogicOnEnable and LogicOnDisable.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using GameProtocol;
using Display;
using UnityEngine;
using SmoothMoves;
using Activities;
using Strings;
using App.Smithy;
using GameRequests;

[ObfuscationAttribute(Exclude = true)]
public class GnomeTreasureInviteMeScreen : PopRegisteredInScreenType
{
    #region 常量
    const string NAME_MINE_STONE_DEMO = "MiningStone";
    const string NAME_INVITE_BOARD = "InviteBoard";
    const string ITEM_NAME_SPLIT = "%%";
    #endregion


    public List<GameObject> mAllMineStones;
    public List<GameObject> mAllInviteBoards;
    /// <summary>
    /// Three slots, left to right; each holds a cross id, or -1 to show the invitation board there
    /// instead of a stone.
    /// </summary>
    List<int> mPositionsInfo = new List<int>(3) { -1, -1, -1 };

    #region 矿相关数据
    int mCurMineID;
    GameConfig.QMGnomeTreasureTreasureConfig mCurMineConfig;
    /// <summary>
    /// Raw end time from the server; it is converted through ToDateTimeFromSeconds and
    /// ToServerSeconds before every comparison with server time.
    /// </summary>
    int mCurMineEndTime;
    #endregion

    QMUILabelExtend mRestTime_label;

    /// <summary>
    /// Awake and Init can both run first, so this flag makes the child lookups and label setup
    /// happen once.
    /// </summary>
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
            // Set before the lookups, so a second call skips the whole block even while the first
            // is still running.
            mSelfInited = true;

            Transform backgroud = transform.FindChild("Backgroud");


            Transform mainUITransform = backgroud.FindChild("MainUI");

            mRestTime_label = mainUITransform.FindChild("RestTime").GetComponent<QMUILabelExtend>();
            mTotalResourceNumber_label = mainUITransform.FindChild("TotalResourceNumber").GetComponent<QMUILabelExtend>();
            mMineSpeed_label = mainUITransform.FindChild("MineSpeed_Label").GetComponent<QMUILabelExtend>();

            mainUITransform.FindChild("MineSpeed").GetComponent<QMUILabelExtend>().SetText(17753);
            mainUITransform.FindChild("TotalResource").GetComponent<QMUILabelExtend>().SetText(17724);
            mainUITransform.FindChild("RestTime_Label").GetComponent<QMUILabelExtend>().SetText(17723);

            // The close button shares OnCloseBtnClick with a failed check response.
            UIEventListener.Get(backgroud.FindChild("CloseBtn").gameObject).onClick = OnCloseBtnClick;
        }
    }

    /// <summary>
    /// 加载脚本后，设置参数
    /// </summary>
    public void Init(int mineID)
    {
        if (!mSelfInited)
        {
            InitSelf();
        }
        // The reply arrives in OnRecCheckMineInfoMsg, which is registered only while the screen is
        // enabled.
        CheckTreasureRequest.Send(mineID);
    }

    /// <summary>
    /// 可以开始处理自己的逻辑
    /// </summary>
    protected override void LogicOnEnable()
    {
        base.LogicOnEnable();
        //重置基础数据
        EndLogic();
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.MSGID_ZONE_CHECKTREASUREINFO_RESPONSE, OnRecCheckMineInfoMsg);
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.MSGID_ZONE_ACKINVITE_RESPONSE, OnRecAcceptInvitationMsg);



        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.MSGID_ZONE_RESOURCECHANGE_NOTIFY, OnRecResourcesNumberChangeMsg);//资源改变时候
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.MSGID_ZONE_CHANGEMINEFORM_RESPONSE, OnRecChangeFightTeamMsg);

    }

    /// <summary>
    /// 完成了自己的逻辑
    /// </summary>
    protected override void LogicOnDisable()
    {
        base.LogicOnDisable();
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.MSGID_ZONE_CHECKTREASUREINFO_RESPONSE, OnRecCheckMineInfoMsg);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.MSGID_ZONE_ACKINVITE_RESPONSE, OnRecAcceptInvitationMsg);


        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.MSGID_ZONE_RESOURCECHANGE_NOTIFY, OnRecResourcesNumberChangeMsg);//资源改变时候
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.MSGID_ZONE_CHANGEMINEFORM_RESPONSE, OnRecChangeFightTeamMsg);
    }

    /// <summary>
    /// On success, stores the mine's id, config and end time, lays out the slots and draws them;
    /// any error closes the screen.
    /// </summary>
    private void OnRecCheckMineInfoMsg(int result, object res)
    {
        if (result == (int)ErrorID.ERR_SUCCESS)
        {
            GameProtocol.Zone_CheckTreasure_Response msg = (GameProtocol.Zone_CheckTreasure_Response)res;
            mCurMineID = msg.iTreasureIdx;
            mCurMineConfig = QMConfigCenter.Instance.GnomeTreasureTreasureConfigManager.GetConfig(msg.iTreasureType);
            mCurMineEndTime = msg.iEndTime;

            HandlePositionsInfo(msg.StateList);

            Show();
        }
        else
        {
            OnCloseBtnClick(null);
        }
    }

    /// <summary>
    /// 根据每个位置的状态信息解析出可能位置点
    /// </summary>
    void HandlePositionsInfo(List<SingleMineCross> crossesInfo)
    {
        List<int> occers = new List<int>();

        for (int i = 0; i < crossesInfo.Count; ++i)
        {
            if (crossesInfo[i].iState == (int)QM_GNOME_TREASURE_SINGLE_MINE_CROSS_STATE.Open)
            {
                occers.Add(crossesInfo[i].iCrossid);
            }
        }

        for (int i = 0; i < mPositionsInfo.Count; ++i)
        {
            // Reset first, so a new layout leaves no cross ids from an earlier response.
            mPositionsInfo[i] = -1;
        }

        switch (occers.Count)
        {
            case 1:
                mPositionsInfo[1] = occers[0];
                break;
            case 2:
                mPositionsInfo[0] = occers[0];
                mPositionsInfo[1] = occers[1];
                break;
            case 3:
                mPositionsInfo[0] = occers[0];
                mPositionsInfo[1] = occers[1];
                mPositionsInfo[2] = occers[2];
                break;
            // Zero or more than three open crosses only logs, leaving every slot -1, so all three
            // boards show.
            default:
                UnityMiddleWare.LogError("空位置数不对： " + occers.Count);
                break;
        }

    }


    /// <summary>
    /// Draws the whole scene from mCurMineConfig and mPositionsInfo, so both must already be set by
    /// a check or accept response.
    /// </summary>
    private void Show()
    {

        QMUILabelExtend stoneCntLCon = transform.FindChild("BackgroudFG/StoneContainer").GetComponent<QMUILabelExtend>();
        // Shows the remaining count over the configured maximum, as "rest/max".
        stoneCntLCon.SetText(MineTreasureManager.RestCheese() + "/" + QMConfigCenter.Instance.GnomeTreasureSnatchConfigMgr.Config.iMaxRecoverAmount);

        ECONOMY_RESOURCE_TYPE resourceType = ConfigTypeConverter.ConvertResourceType(mCurMineConfig.iItemResourceType);

        Transform resourceAtractsContainer = transform.FindChild("ResourceAtracts");
        resourceAtractsContainer.FindChild("LeftResourceAdract").GetComponent<QuaAndIconAttach>().Init(resourceType, mCurMineConfig.iItemID, QuaAndIconAttach.CheckType.NOT_NEED_CHECK);
        resourceAtractsContainer.FindChild("RightResourceAdract").GetComponent<QuaAndIconAttach>().Init(resourceType, mCurMineConfig.iItemID, QuaAndIconAttach.CheckType.NOT_NEED_CHECK);

        ShowMineInfo();

        // Null when the player takes no part in this mine; that decides the SnatchState markers
        // below.
        MineTreasure myResourceMine = MineTreasureManager.FindParticipatingMine(mCurMineID);

        Transform allMineAndBoardParent = transform.FindChild("AllMineAndBoardParent");
        for (int i = 0; i < mPositionsInfo.Count; ++i)
        {
            GameObject mineStoneObj = allMineAndBoardParent.FindChild(NAME_MINE_STONE_DEMO + i).gameObject;
            mineStoneObj.SetActive(mPositionsInfo[i] != -1);
            mineStoneObj.transform.FindChild("SnatchFromThisName").GetComponent<QMUILabelExtend>().SetText(17721);
            // activeInHierarchy is also false when a parent is inactive, in which case no click
            // handler is attached.
            if (mineStoneObj.activeInHierarchy)
            {
                UIEventListener.Get(mineStoneObj).onClick = OnMineOrBoardClick;
                //加载炫光动画
                SmoothMoves.BoneAnimation xkjCrossedFountain = mineStoneObj.transform.FindChild("XKJ_Crossed_Fountain").GetComponent<SmoothMoves.BoneAnimation>();
                // Stop before Play so the effect restarts from its start each time the scene is
                // redrawn.
                xkjCrossedFountain.Stop();
                xkjCrossedFountain.Play();
            }

            GameObject boardObj = allMineAndBoardParent.FindChild(NAME_INVITE_BOARD + i).gameObject;
            boardObj.SetActive(mPositionsInfo[i] == -1);
            boardObj.transform.FindChild("NullLabel").GetComponent<QMUILabelExtend>().SetText(17729);
            if (boardObj.activeInHierarchy)
            {
                UIEventListener.Get(boardObj).onClick = OnMineOrBoardClick;
            }



            // Set on every stone, including hidden ones: the marker shows only when the player is
            // in this mine and the slot's cross is not their own.
            mineStoneObj.transform.FindChild("SnatchState").gameObject.SetActive(myResourceMine != null && myResourceMine.iCrossid != mPositionsInfo[i]);


        }
        UISprite bigImage = transform.FindChild("BigImage").GetComponent<UISprite>();
        bigImage.spriteName = CommonTools.GetStringFromByteArr(mCurMineConfig.szBgName);
        bigImage.MakePixelPerfect();

        UITexture topIcon = transform.FindChild("TopIcon").GetComponent<UITexture>();
        topIcon.mainTexture = Resources.Load<Texture>(CommonTools.GetStringFromByteArr(mCurMineConfig.szTitleIconName));
        topIcon.MakePixelPerfect();
    }

    QMUILabelExtend mTotalResourceNumber_label;
    QMUILabelExtend mMineSpeed_label;

    float mTimeCounter_1 = 0;
    float mTimeCounter_2 = 0;
    /// <summary>
    /// Two separate timers; each resets to zero rather than subtracting, so a slow frame pushes the
    /// next refresh back.
    /// </summary>
    void Update()
    {
        mTimeCounter_1 += Time.deltaTime;
        mTimeCounter_2 += Time.deltaTime;
        if (mTimeCounter_1 >= 1)
        {
            mTimeCounter_1 = 0;

            int endTimeInMils = GameUtility.ToServerSeconds(GameUtility.ToDateTimeFromSeconds(mCurMineEndTime));
            // A negative remainder, once the mine has ended, is passed to the formatter unchanged.
            string restTime = GameUtility.FormatHoursMinutesSeconds(endTimeInMils - GameUtility.GetServerTimestamp());
            mRestTime_label.SetText(restTime);
        }


        if (mTimeCounter_2 >= 30)
        {
            mTimeCounter_2 = 0;

            ShowMineInfo();
        }
    }

    /// <summary>
    /// Leaves both labels untouched when the player is not in this mine, so they keep whatever text
    /// they had.
    /// </summary>
    void ShowMineInfo()
    {
        MineTreasure myResourceMine = MineTreasureManager.FindParticipatingMine(mCurMineID);
        if (!System.Object.Equals(myResourceMine, null))
        {
            int startTimeInMils = GameUtility.ToServerSeconds(GameUtility.ToDateTimeFromSeconds(myResourceMine.iStartTime));
            // Elapsed seconds are clamped to the range from zero to the mine's duration; for
            // example 5000 s elapsed on a 3600 s mine counts as 3600.
            int passedTime = GameUtility.GetServerTimestamp() - startTimeInMils;
            if (passedTime > myResourceMine.iEndTime - myResourceMine.iStartTime)
            {
                passedTime = myResourceMine.iEndTime - myResourceMine.iStartTime;
            }
            if (passedTime < 0)
            {
                passedTime = 0;
            }

            // Speed is per hour; with iSpeed 7200 and 90 s elapsed, 2 per second times 90 gives
            // 180.
            float addPerSenod = myResourceMine.iSpeed / (float)(3600);//gold per sec
            int addTotal = (int)(addPerSenod * passedTime);
            if (addTotal < 0)
            {
                addTotal = 0;
            }
            mTotalResourceNumber_label.SetText(addTotal.ToString());

            mMineSpeed_label.SetText(myResourceMine.iSpeed + LocalizedText2.GetTextById(15232) + LocalizedText2.GetTextById(15230));//15230 资源
        }
    }

    /// <summary>
    /// Handles both stones and boards; the kind is read from the clicked object's name.
    /// </summary>
    void OnMineOrBoardClick(GameObject go)
    {
        // Slot objects are named prefix plus index, so a stone's name is split after the prefix;
        // ss[0] picks the kind and ss[1] is parsed as the index into mPositionsInfo.
        string[] ss = go.name.StartsWith(NAME_MINE_STONE_DEMO, StringComparison.Ordinal)
            ? new string[] { NAME_MINE_STONE_DEMO, go.name.Substring(NAME_MINE_STONE_DEMO.Length) }
            : go.name.Split(new string[] { ITEM_NAME_SPLIT }, StringSplitOptions.None);
        if (ss[0] == NAME_MINE_STONE_DEMO)
        {
            // Both branches check expiry first and use different notices for stones and boards.
            if (IsOverdue)
            {
                NoticeManager.Instance.PopNotice(string.Empty, 17794, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
                return;
            }
            MineTreasure rm = MineTreasureManager.FindParticipatingMine(mCurMineID);
            if (System.Object.Equals(rm, null))
            {
                rm = new MineTreasure();
                rm.iType = mCurMineConfig.iTreasureID;
                rm.iCrossid = -1;//-1表示被邀请
                rm.iTreasureIdx = mCurMineID;
                rm.iEndTime = mCurMineEndTime;
            }
            // The target screen is switched to first and then fetched; if it or its component is
            // missing, the click does nothing more.
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.GNOME_TREASURE_FIGHT_TEAM_SCREEN);
            GameObject targetScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.GNOME_TREASURE_FIGHT_TEAM_SCREEN);
            if (targetScreen == null)
            {
                return;
            }
            GnomeTreasureFightTeamScreen fightTeamScreen = targetScreen.GetComponent<GnomeTreasureFightTeamScreen>();

            if (fightTeamScreen == null)
            {
                return;
            }

            // Passes the cross id held in the clicked slot, which is -1 for no stone.
            fightTeamScreen.Init(QM_GNOME_TREASURE_MINE_TYPE.MY_MINE, rm, mPositionsInfo[int.Parse(ss[1])]);
        }
        else
        {
            if (IsOverdue)
            {
                NoticeManager.Instance.PopNotice(string.Empty, 17793, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
                return;
            }
            MineTreasure rm = MineTreasureManager.FindParticipatingMine(mCurMineID);
            // Someone already in this mine cannot accept the invitation again.
            if (!System.Object.Equals(rm, null))
            {
                NoticeManager.Instance.PopNotice(string.Empty, 17778, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
                return;
            }
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.GNOME_TREASURE_SET_DEFEND_SCREEN);
            GameObject targetScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.GNOME_TREASURE_SET_DEFEND_SCREEN);
            if (targetScreen == null)
            {
                return;
            }
            SetTreasureFightTeamScreen defendTeamScreen = targetScreen.GetComponent<SetTreasureFightTeamScreen>();

            if (defendTeamScreen == null)
            {
                return;
            }
            // The team chosen there comes back through OnSetTeamFinished.
            defendTeamScreen.InitDefendTeam(mCurMineID, OnSetTeamFinished);
        }
    }

    /// <summary>
    /// True once the end time is at or before current server time; recomputed on each read.
    /// </summary>
    bool IsOverdue
    {
        get
        {
            int mineEndTime = GameUtility.ToServerSeconds(GameUtility.ToDateTimeFromSeconds(mCurMineEndTime));
            return mineEndTime - GameUtility.GetServerTimestamp() <= 0;
        }
    }

    /// <summary>
    /// Expiry is checked again because time can pass while the team is being chosen.
    /// </summary>
    void OnSetTeamFinished(List<int> newHeros)
    {
        if (IsOverdue)
        {
            NoticeManager.Instance.PopNotice(string.Empty, 17793, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
            return;
        }
        AckInviteTreasureRequest.Send(mCurMineID, newHeros);

    }

    /// <summary>
    /// On success, the accept flow ends here: the slots are rebuilt from the cross list stored for
    /// this mine, not from the message.
    /// </summary>
    void OnRecAcceptInvitationMsg(int result, object res)
    {
        if (result == (int)ErrorID.ERR_SUCCESS)
        {
            MineTreasure rm = MineTreasureManager.FindParticipatingMine(mCurMineID);
            if (System.Object.Equals(rm, null))
            {
                // Success with no stored mine only logs and leaves the scene as it was.
                UnityMiddleWare.LogError("获取该矿失败 ID：" + mCurMineID);
                return;
            }
            NoticeManager.Instance.PopNotice(string.Empty, 17786, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);

            HandlePositionsInfo(rm.stCrossList);
            Show();
        }
    }

    /// <summary>
    /// Only the stone counter is redrawn here; it uses the same text as in Show.
    /// </summary>
    void OnRecResourcesNumberChangeMsg(int result, object res)
    {
        if (result == (int)ErrorID.ERR_SUCCESS)
        {
            QMUILabelExtend stoneCntLCon = transform.FindChild("BackgroudFG/StoneContainer").GetComponent<QMUILabelExtend>();
            stoneCntLCon.SetText(MineTreasureManager.RestCheese() + "/" + QMConfigCenter.Instance.GnomeTreasureSnatchConfigMgr.Config.iMaxRecoverAmount);
        }

    }

    /// <summary>
    /// The result code is ignored; any team-change response refreshes the totals.
    /// </summary>
    void OnRecChangeFightTeamMsg(int result, object res)
    {
        ShowMineInfo();
    }

    void OnCloseBtnClick(GameObject go)
    {
        // Returns to the main treasure screen, then lets the base type open any screen it has
        // queued.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.GNOME_TREASURE_MAIN_SCREEN, SCREEN_TYPE.NONE);
        OpenNeedOpenScreen();
    }


}
