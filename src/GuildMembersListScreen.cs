/*
 * Shows the player's guild roster as a scrollable table of member rows, with worship, manage,
 * impeach and detail actions on each row and reward, apply-list and leave-or-disband buttons
 * below. On enable it either asks GuildManager for a fresh member list or, if the last full fetch
 * is under ten seconds old, rebuilds straight from GuildManager's current list; the same rebuild
 * also runs from the public Respone methods. Rows are pooled: ReleaseAllChild parks every row,
 * GetChildDemo hands one back, and FillMemberItem names it "Item" plus its list index so click
 * handlers can find the member again from the row name. The player's own row always uses the one
 * dedicated self item instead of a pooled row.
 */
using System.Collections.Generic;
using UnityEngine;
using Activities;
using App.Smithy;
using Battle2;
using Display;
using Traps;
using ZoneRequests;

[System.Reflection.Obfuscation(Exclude = true)]
public class GuildMembersListScreen : BaseUI
{
    #region 成员变量
    /// <summary>
    /// 本界面transform
    /// </summary>
    private Transform mTran = null;
    /// <summary>
    /// 会员列表容器
    /// </summary>
    private Transform mTable = null;
    /// <summary>
    /// 对象池节点
    /// </summary>
    private Transform mPool = null;
    /// <summary>
    /// 显示模版
    /// </summary>
    private Transform mDemo = null;
    /// <summary>
    /// 自己的Item
    /// </summary>
    private Transform mSelfItem = null;
    /// <summary>
    /// 会长离线计时
    /// </summary>
    uint president_outLineTime;
    /// <summary>
    /// 会长的角色ID
    /// </summary>
    int president_roleID;
    /// <summary>
    /// 会员
    /// </summary>
    List<GameProtocol.GUILD_MEMBER> mMembers = new List<GameProtocol.GUILD_MEMBER>();
    /// <summary>
    /// 奖励按钮
    /// </summary>
    private Transform mRewardBtn = null;
    /// <summary>
    /// 退出按钮
    /// </summary>
    private Transform mExitBtn = null;
    /// <summary>
    /// 查看申请按钮
    /// </summary>
    private Transform mViewApply = null;
    /// <summary>
    /// 膜拜剩余次数
    /// </summary>
    private int mLeftWorshipTimes = 0;
    #endregion

    #region 方法
    /// <summary>
    /// Looks up the table, pool, row template, self row and bottom buttons once by fixed hierarchy
    /// paths, wires the close button and registers the screen with GuildManager.
    /// </summary>
    private void Awake()
    {
        mTran = transform;

        mTable = mTran.FindChild("PlayerList/Member_Table/Table");
        mPool = mTran.FindChild("PlayerList/Member_Table/DepositoryOfPeaceStaff");
        mDemo = mTran.FindChild("PlayerList/Member_Table/Item");
        mSelfItem = mTran.FindChild("PlayerList/PresidentItem");

        mRewardBtn = mTran.FindChild("BigBgContainer/BottomContainer/RewardBtn");
        mExitBtn = mTran.FindChild("BigBgContainer/BottomContainer/ExitBtn");
        mViewApply = mTran.FindChild("BigBgContainer/BottomContainer/ViewApplyBtn");

        GameObject titleContainer = mTran.FindChild("BigBgContainer/TopContainer/TitleContainer/CloseBtn").gameObject;
        UIEventListener.Get(titleContainer).onClick = OnCloseClick;

        GuildManager.GetInstance().RegisterScreen(this);
    }

    protected override void LogicOnEnable()
    {
        // Example: if the last full fetch was at 100 s of real time and the screen opens at 108 s,
        // the 8 s gap keeps the current list; at 111 s the 11 s gap sends a new request, and the
        // list is then built by ResponeGetAllMembers.
        if ((TimeScale.RealtimeSinceStartup() - GuildManager.GetInstance().GetLastGetAllMembersTime()) > 10f)
        {
            GuildManager.GetInstance().SendGuildRequestT();
        }
        else
        {
            // On this path EndLogic runs at once; on the fetch path it runs only when the response
            // reaches ResponeGetAllMembers.
            EndLogic();
            mMembers = GuildManager.GetInstance().GetAllMembers();
            InitMemberList();
            InitButtons();
        }
    }

    /// <summary>
    /// 初始化成员列表
    /// </summary>
    private void InitMemberList()
    {
        // Scrolls the drag panel back to its start, only when it has a panel, so a rebuilt list is
        // not shown at an old scroll offset.
        if (mTable.parent.GetComponent<UIDragablePanelExtend>().panel != null)
        {
            mTable.parent.GetComponent<UIDragablePanelExtend>().ResetPosition();
        }

        // Every previous row goes back to the pool first, so the loop below draws reused rows from
        // the pool instead of creating new ones each time.
        ReleaseAllChild();

        int maxWorshipTimes = QMConfigCenter.Instance.VIPConfigManager.GetVIPConfig(GameContext.Instance().GetPlayer().VIPLevel()).iGuildWorshipCount;
        // Remaining worships are the VIP-level cap from config minus the count GuildManager holds,
        // e.g. a cap of 5 with 2 used leaves 3.
        mLeftWorshipTimes = maxWorshipTimes - (GuildManager.GetInstance().GetWorshipTimes());

        // Each member, the self row included, gets a row named with its index i, so row names line
        // up with positions in mMembers.
        for (int i = 0; i < mMembers.Count; i++)
        {
            Transform child = null;
            // 自己使用单独的Item
            if (mMembers[i].iRoleId != GameContext.Instance().RoleID())
            {
                // Other members draw pooled rows; a null return, from a missing pool or a failed
                // instantiate, leaves that member without a row.
                child = GetChildDemo();
                if (child != null)
                {
                    FillMemberItem(child, mMembers[i], i);
                }
            }
            else
            {
                child = mSelfItem;
                if (child != null)
                {
                    FillMemberItem(child, mMembers[i], i);
                }
            }
        }

        // Reposition lays the rows out under the table once all reparenting is done.
        mTable.GetComponent<UITable>().Reposition();
    }

    /// <summary>
    /// 填充一个成员Item
    /// </summary>
    /// <param name="child"></param>
    /// <param name="member"></param>
    private void FillMemberItem(Transform child, GameProtocol.GUILD_MEMBER member, int index)
    {
        // Activating, reparenting under mTable and resetting scale and position take the row out
        // of the pool, so the next GetChildDemo call returns a different pooled child.
        child.gameObject.SetActive(true);
        // The name "Item" plus index is the only link from a row back to mMembers: RefreshOneInfo
        // finds rows by it, and the click handlers parse the number after "Item", e.g. "Item3"
        // gives index 3.
        child.name ="Item" + index;
        child.parent = mTable;
        child.localScale = Vector3.one;
        child.localPosition = Vector3.zero;
        //level edge
        child.FindChild("Item_Frame").GetComponent<HeadIconBgHandler>().Show((int)member.iVipLevel);

        //头像
        string picName = QMConfigCenter.Instance.ProfileIconMgr.GetIconName((int)member.iHeadImgId);
        // Loads the head texture picked by the member's head image id, passing the default profile
        // texture path as well.
        child.FindChild("Item_Picture").GetComponent<QMUITextureLoader>().StartLoad(ResourceType.TextureDetail, picName, ResourceType.TextureDetail, @"UI/Textures/Common/DefaultProfile");

        //Name
        ColorTag talentType = TalentDisplay.GetTalentColorType((int)member.iTalent);
        // The name label gets both its colour tag and its outline colour from the member's talent
        // value.
        Color32 tColor = TalentDisplay.GetTalentColor((int)member.iTalent);

        child.FindChild("Member_Name/Member_Name_Content").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(member.strName, talentType));
        child.FindChild("Member_Name/Member_Name_Content").GetComponent<QMUILabelExtend>().effectColor = tColor;

        //VIP等级
        child.FindChild("Member_DescriptionBG/Member_VIP_Content").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2("V" + member.iVipLevel));
        //等级
        child.FindChild("Member_Level_Content").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2("Lv." + member.iRoleLevel));
        //职位
        child.FindChild("Member_Title").GetComponent<QMUILabelExtend>().SetText(GuildManager.GetInstance().GetPositionDisplayName(member.iPosition));
        // Position text and outline colour both come from GuildManager for the member's position;
        // RefreshOneInfo repeats these two lines after a position change.
        child.FindChild("Member_Title").GetComponent<QMUILabelExtend>().effectColor = GuildManager.GetInstance().GetPositionColor(member.iPosition);
        //公会贡献
        child.FindChild("Member_GuildContribute_Content").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(17331) + new LocalizedText2(ColorCommonUtils.GetContentColor()) + new LocalizedText2(member.iActiveVal.ToString()));

        // label
        child.FindChild("LastLogOut_Label_Content").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(17348));

        child.FindChild("PresidentCliam_Label_Content").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(17348));
        //膜拜按钮

        if (member.iRoleLevel < GameContext.Instance().GetPlayer().Level() || GuildManager.GetInstance().HasNoRedPoint(member.iRoleId) || member.iRoleId == GameContext.Instance().RoleID())
        {
            // The worship button is hidden and the Member_MaxLv marker shown when the member's
            // level is below the player's, when HasNoRedPoint is true for that member, or on the
            // player's own row; OnWorshipClick checks the same conditions again when pressed.
            child.FindChild("Member_Worship_Btn").gameObject.SetActive(false);
            child.FindChild("Member_MaxLv").gameObject.SetActive(true);

            child.FindChild("Member_Worship_Btn").GetComponent<QMButtonPlayAnimation>().enabled = false;
        }
        else
        {
            child.FindChild("Member_Worship_Btn").gameObject.SetActive(true);
            child.FindChild("Member_MaxLv").gameObject.SetActive(false);

            child.FindChild("Member_Worship_Btn").GetComponent<QMButtonPlayAnimation>().enabled = true;

            UIEventListener.Get(child.FindChild("Member_Worship_Btn").gameObject).onClick = OnWorshipClick;
        }

        //最后登录时间

        if ((int)member.iLastLogOutTime > 0)
        {
            // A positive last-logout time is formatted through GuildManager and appended after the
            // shared prefix text.
            string timeString = GuildManager.GetInstance().FormatRemainingTime((int)member.iLastLogOutTime);

            child.FindChild("Member_LastLogOut_Content").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(17402) + new LocalizedText2(timeString));
        }
        else
        {
            // Zero falls back to a fixed localized text coloured Tone22 after the same prefix.
            child.FindChild("Member_LastLogOut_Content").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(17402) + new LocalizedText2(17315, ColorTag.Tone22));
        }

        // The manage button shows only when GuildManager allows a position-transfer action from
        // the player's own position onto this member's position.
        if (GuildManager.GetInstance().CanPerformGuildAction(GuildAction.NOTICE_TRANFER_POSITION, GuildManager.GetInstance().GetSelfPosition(), member.iPosition))
        {
            child.FindChild("Member_Manager_Btn").gameObject.SetActive(true);
        }
        else
        {
            child.FindChild("Member_Manager_Btn").gameObject.SetActive(false);
        }

        if (member.iRoleId != GameContext.Instance().RoleID())
        {
            // For another member at position 1, the claim label is shown and that member's role id
            // and logout time are stored for OnImPeachClick; those two fields are overwritten
            // whenever a rebuild meets such a member.
            if (member.iPosition == 1)
            {
                child.FindChild("PresidentCliam_Label_Content").gameObject.SetActive(true);
                president_roleID = member.iRoleId;
                president_outLineTime = member.iLastLogOutTime;
                child.FindChild("PresidentCliam_Label_Content/LabelCliam").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(173541));
                // onlcick
                UIEventListener.Get(child.FindChild("PresidentCliam_Label_Content").gameObject).onClick = OnImPeachClick;
            }
            else
            {
                child.FindChild("PresidentCliam_Label_Content").gameObject.SetActive(false);
            }
        }

        // Manager and row click handlers are attached on every fill, so reused rows point at these
        // handlers whatever they held before.
        UIEventListener.Get(child.FindChild("Member_Manager_Btn").gameObject).onClick = OnManagerClick;
        UIEventListener.Get(child.gameObject).onClick = OnMemberClick;
    }

    private void OnImPeachClick(GameObject go)
    {
        // The impeach request is sent only when a logout time was recorded and the server
        // timestamp is more than the configured impeach time past it; e.g. with an impeach time of
        // 86400, a leader logged out 90000 seconds ago qualifies, while one logged out 3600
        // seconds ago gets the notice instead.
        if (president_outLineTime > 0 && GameUtility.GetServerTimestamp() - president_outLineTime > QMConfigCenter.Instance.GuildConfigManager.GetImpeachTime)
        {
            ImpeachGuildPresidentRequest.Send(president_roleID);
        }
        else
        {
            NoticeManager.Instance.PopNotice(string.Empty, new LocalizedText2(173542), NoticeStyle.DefaultParam);
        }

    }


    /// <summary>
    /// 刷新一个成员的信息
    /// </summary>
    /// <param name="memberIndex"></param>
    private void RefreshOneInfo(int memberIndex)
    {
        if (mTable != null)
        {
            // The row is found by its "Item" plus index name, so this relies on the indices from
            // the last InitMemberList; only the title label is redrawn.
            Transform child = mTable.FindChild("Item" + memberIndex);

            if (child != null)
            {
                child.FindChild("Member_Title").GetComponent<QMUILabelExtend>().SetText(GuildManager.GetInstance().GetPositionDisplayName(mMembers[memberIndex].iPosition));
                child.FindChild("Member_Title").GetComponent<QMUILabelExtend>().effectColor = GuildManager.GetInstance().GetPositionColor(mMembers[memberIndex].iPosition);
            }
        }
    }

    /// <summary>
    /// 初始化按钮
    /// </summary>
    private void InitButtons()
    {
        // Labels and handlers are set again on every rebuild, so the buttons follow the player's
        // current position.
        mRewardBtn.FindChild("Front/Label").GetComponent<QMUILabelExtend>().SetText(17349);
        UIEventListener.Get(mRewardBtn.gameObject).onClick = OnRewardClick;
        mViewApply.FindChild("Front/Label").GetComponent<QMUILabelExtend>().SetText(17317);
        UIEventListener.Get(mViewApply.gameObject).onClick = OnViewApplyClick;

        // If GuildManager allows disbanding from the player's position, the exit button becomes a
        // disband button; otherwise it leaves the guild.
        if (GuildManager.GetInstance().CanPerformGuildAction(GuildAction.NOTICE_CHOOSE_DISBAND, GuildManager.GetInstance().GetSelfPosition(), 0))
        {
            mExitBtn.FindChild("Front/Label").GetComponent<QMUILabelExtend>().SetText(17350);
            UIEventListener.Get(mExitBtn.gameObject).onClick = OnBrokenoutGuild;
        }
        else
        {
            mExitBtn.FindChild("Front/Label").GetComponent<QMUILabelExtend>().SetText(17351);
            UIEventListener.Get(mExitBtn.gameObject).onClick = OnExitGuild;
        }
    }

    /// <summary>
    /// 返回会员名单回调
    /// </summary>
    public void ResponeGetAllMembers()
    {
        // Finishes the fetch path started in LogicOnEnable: takes GuildManager's member list and
        // rebuilds rows and buttons.
        EndLogic();
        mMembers = GuildManager.GetInstance().GetAllMembers();
        InitMemberList();
        InitButtons();
    }

    /// <summary>
    /// 返回膜拜成功
    /// </summary>
    public void ResponeWorshipSuccess()
    {
    }

    /// <summary>
    /// 返回踢人成功
    /// </summary>
    public void ResponeKickoutSomeone()
    {

        // After a kick the whole list is rebuilt, because row names carry list indices and a
        // removed member shifts every later index.
        mMembers = GuildManager.GetInstance().GetAllMembers();
        InitMemberList();
        InitButtons();
    }

    public void ResponeTransfer()
    {
        // Rebuilt in full like a kick, so both rows and the exit button follow any changed
        // positions.
        mMembers = GuildManager.GetInstance().GetAllMembers();
        InitMemberList();
        InitButtons();
    }

    /// <summary>
    /// 返回设置职位成功
    /// </summary>
    /// <param name="index"></param>
    public void ResponeSetPositionSuccess(int index, int roleID, int newPosition)
    {
        // Only the matching member is patched: its position is updated in mMembers and
        // RefreshOneInfo redraws that row's title; if no member has the role id, nothing changes.
        for (int i = 0; i < mMembers.Count; i++)
        {
            if (mMembers[i].iRoleId == roleID)
            {
                mMembers[i].iPosition = newPosition;

                RefreshOneInfo(i);
            }
        }
    }
    /// <summary>
    /// 解散公会
    /// </summary>
    /// <param name="obj"></param>
    private void OnBrokenoutGuild(GameObject obj)
    {
        // Disbanding goes ahead only when at most one member remains: the disband event is
        // recorded in GuildManager and then the guild create screen is opened.
        if (mMembers.Count <= 1)
        {
            GuildManager.GetInstance().SetCurrentEvent(GuildAction.NOTICE_CHOOSE_DISBAND);

            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.IMMEDIATE_INVALID_SCREEN, SCREEN_TYPE.GUILD_CREATE_SCREEN);
        }
        else
        {
            // With other members still present, only a notice is shown and nothing is sent.
            NoticeManager.Instance.PopNotice(LocalizedText2.GetTextById(13433), new LocalizedText2(17352), NoticeStyle.DefaultParam); //解散公会描述
        }
    }

    private void OnCloseClick(GameObject go)
    {
        // Rows are returned to the pool before the screen closes, so the next build starts from an
        // empty table.
        ReleaseAllChild();

        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.GUILD_MEMBERS_LIST_SCREEN, SCREEN_TYPE.IMMEDIATE_INVALID_SCREEN);
    }

    private void OnExitGuild(GameObject go)
    {
        // Leaving records the leave event in GuildManager and opens the same create screen that
        // disband and position transfer use.
        GuildManager.GetInstance().SetCurrentEvent(GuildAction.NOTICE_CHOOSE_LEAVE_GUILD);

        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.IMMEDIATE_INVALID_SCREEN, SCREEN_TYPE.GUILD_CREATE_SCREEN);
    }

    private void OnRewardClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.IMMEDIATE_INVALID_SCREEN, SCREEN_TYPE.GUILD_REWARD_SCREEN);//跳转公会奖励
    }

    private void OnViewApplyClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.GUILD_MAIN_SCREEN, SCREEN_TYPE.GUILD_APPLY_LIST_SCREEN); //跳转到申请列表
    }
    #endregion

    #region 对象池管理

    /// <summary>
    /// 获取一个子节点
    /// </summary>
    private Transform GetChildDemo()
    {
        // Returns the pool's first child without removing it; the reparenting in FillMemberItem is
        // what takes it out, so two calls without a fill in between return the same row. An empty
        // pool makes a new copy of mDemo, and a missing pool gives null.
        if (mPool != null)
        {
            if (mPool.childCount > 0)
            {
                return mPool.GetChild(0);
            }
            else
            {
                GameObject child = UnityMiddleWare.InstantiateGameObject(mDemo.gameObject);

                if (child != null)
                {
                    return child.transform;
                }
                else
                {
                    return null;
                }
            }
        }
        return null;
    }

    private void OnWorshipClick(GameObject go)
    {
        if (go != null)
        {
            //go的父节点是这个成员Item,回调出膜拜的两个按钮， 找出这两个按钮的父节点进行处理
            string name = go.transform.parent.name;
            // The button's parent is the row, so the text after "Item" in its name is the member
            // index; e.g. "Item12" becomes "12", which parses to index 12.
            name = name.Substring(name.IndexOf("Item") + "Item".Length);

            int index = 0;
            if (int.TryParse(name, out index))
            {
                // The chosen member is stored in GuildManager before any check, so it is set even
                // when a notice is shown instead.
                GuildManager.GetInstance().SetCurrentWorshipMember(mMembers[index]);
                // Members at or above the player's level can be worshipped unless the row is the
                // player's own, which returns silently, or HasNoRedPoint is true for them;
                // lower-level members give a notice.
                if (mMembers[index].iRoleLevel >= GameContext.Instance().GetPlayer().Level())
                {
                    if (mMembers[index].iRoleId == GameContext.Instance().RoleID())
                    {
                        return;
                    }

                    //判断是否膜拜过，是的话不能去膜拜
                    if (!GuildManager.GetInstance().HasNoRedPoint(mMembers[index].iRoleId))
                    {
                        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.IMMEDIATE_INVALID_SCREEN, SCREEN_TYPE.GUILD_WORSHIP_SCREEN);
                    }
                    else
                    {
                        NoticeManager.Instance.PopNotice(LocalizedText2.GetTextById(13433), new LocalizedText2(17353), NoticeStyle.DefaultParam);   //今天已膜拜过  
                    }
                }
                else
                {
                    NoticeManager.Instance.PopNotice(LocalizedText2.GetTextById(13433), new LocalizedText2(17354), NoticeStyle.DefaultParam);   //等级不够不能膜拜  
                }
            }
        }
    }

    private void OnManagerClick(GameObject go)
    {
        if (go != null)
        {
            //go的父节点是这个成员Item
            string name = go.transform.parent.name;
            // Recovers the index the same way as OnWorshipClick; the self row is ignored, and
            // otherwise the member and the position-transfer event are stored in GuildManager
            // before the create screen opens.
            name = name.Substring(name.IndexOf("Item") + "Item".Length);

            int index = 0;
            if (int.TryParse(name, out index))
            {
                if (mMembers[index].iRoleId == (int)GameContext.Instance().RoleID())
                {
                    return;
                }
                GuildManager.GetInstance().SetCurrentWorshipMember(mMembers[index]);
                GuildManager.GetInstance().SetCurrentEvent(GuildAction.NOTICE_TRANFER_POSITION);

                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.IMMEDIATE_INVALID_SCREEN, SCREEN_TYPE.GUILD_CREATE_SCREEN);
            }
        }
    }

    private void OnMemberClick(GameObject go)
    {
        if (go != null)
        {
            // Here the clicked object is the row itself, so its own name is parsed, not its
            // parent's.
            string name = go.name;
            name = name.Substring(name.IndexOf("Item") + "Item".Length);

            // member_Item_index
            int index = 0;
            if (int.TryParse(name, out index))
            {
                if (mMembers[index].iRoleId == (int)GameContext.Instance().RoleID())
                {
                    return;
                }
                GuildManager.GetInstance().SetCurrentWorshipMember(mMembers[index]);
                // Passing null works because OnDetailClick reads the member from GuildManager, not
                // from its argument.
                OnDetailClick(null);
            }
        }
    }

    private void OnDetailClick(GameObject go)
    {
        // If PlayerDetailInfoCache lacks this member's details, they are loaded with
        // GetPlayerDetail as the callback that opens the info screen; otherwise the screen opens
        // at once.
        if (PlayerDetailInfoCache.Instance().Has(GuildManager.GetInstance().GetCurrentWorshipMember().iRoleId) == false)
        {
            PlayerDetailInfoCache.Instance().Load(GuildManager.GetInstance().GetCurrentWorshipMember().iRoleId, GetPlayerDetail, GameProtocol.RobotType.ROBOT_TYPE_NOT_ROBOT);
        }
        else
        {
            // The info page object is looked up after the switch, told to reopen this list screen
            // when it is disabled, and then initialised with the member's role id.
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.IMMEDIATE_INVALID_SCREEN, SCREEN_TYPE.PERSION_INFO_SCREEN);
            GameObject targetGo = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.PERSION_INFO_SCREEN);
            targetGo.GetComponent<OtherHeroDetailScreen>().SetNeedOpenScreenWhenDisable(SCREEN_TYPE.GUILD_MEMBERS_LIST_SCREEN);
            targetGo.GetComponent<OtherHeroDetailScreen>().Init(GuildManager.GetInstance().GetCurrentWorshipMember().iRoleId);
        }
    }

    private void GetPlayerDetail(PlayerDetailInfo spi)
    {
        // Takes the same steps as the cached branch of OnDetailClick, but with the player id from
        // the loaded detail.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.IMMEDIATE_INVALID_SCREEN, SCREEN_TYPE.PERSION_INFO_SCREEN);
        GameObject targetGo = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.PERSION_INFO_SCREEN);
        targetGo.GetComponent<OtherHeroDetailScreen>().SetNeedOpenScreenWhenDisable(SCREEN_TYPE.GUILD_MEMBERS_LIST_SCREEN);
        targetGo.GetComponent<OtherHeroDetailScreen>().Init(spi.PlayerId());
    }

    private void ReleaseAllChild()
    {
        // The self row is moved back under the screen root first; otherwise it would still sit
        // under mTable, get parked in the pool, and GetChildDemo could hand it out for another
        // member.
        if (mSelfItem != null)
        {
            mSelfItem.parent = mTran;
            mSelfItem.gameObject.SetActive(false);
        }

        // Children are gathered into a list before reparenting, because moving a child out of
        // mTable changes childCount and shifts the indices of the rest.
        List<Transform> listTemp = new List<Transform>();

        for (int i = 0; i < mTable.childCount; ++i)
        {
            listTemp.Add(mTable.GetChild(i));
        }

        for (int i = 0; i < listTemp.Count; ++i)
        {
            listTemp[i].parent = mPool;
            listTemp[i].gameObject.SetActive(false);
        }
    }
    #endregion

    protected override void LogicOnDisable()
    {
    }
}
