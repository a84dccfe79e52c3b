/*
 * Shows an invite panel for one mine treasure, with a friends tab, a guild tab and a short preview
 * of the players selected on the open tab. InitGnomeTreasureInviteScreen stores the treasure and
 * fills the panel at once. Inside a guild it instead asks for guild data and fills the panel when
 * the guild member notice arrives. RefreshContents flips mCurrentType and redraws the tabs and
 * names from MineTreasureManager selections. Confirm turns the current tab's selections into ids
 * and sends them in one InviteTreasureRequest, and a successful reply closes the screen.
 */
#region namespace

using System.Collections.Generic;
using System.Reflection;
using Activities;
using App.Smithy;
using Battle2;
using Display;
using GameConfig;
using GameProtocol;
using GameRequests;
using Traps;
using UnityEngine;
using PlayerData = Battle2.PlayerData;

#endregion

[Obfuscation(Exclude = true)]
public class GnomeTreasureInviteScreen : PopRegisteredInScreenType
{
    /// <summary>
    /// Backing values follow declaration order: UNKOWN is 0, SOCIETY is 1 and FRIENDS is 2, and
    /// ChangeBtnClick passes this number to the selection screen.
    /// </summary>
    public enum SelectType
    {
        UNKOWN,
        SOCIETY,
        FRIENDS
    }


    /// <summary>
    /// Set by InitGnomeTreasureInviteScreen and read for its iTreasureIdx by the title text and by
    /// each invite request, so it must be set before either runs.
    /// </summary>
    private MineTreasure mCurrentTreasure;
    private Transform mCloseBtn;
    private Transform mTagBtn1;
    private Transform mTagBtn2;
    private Transform mFrontMask; //屏幕遮罩-全屏
    private Transform mTip; //提示文字显示
    private Transform mPlayersNames; // 玩家名字

    private Transform mPlayerNamesUp; // 玩家名字上显示
    private Transform mPlayerNameDown; // 玩家名字下显示
    private Transform mTargetPlayers; //目标玩家框

    private Transform mChangeBtn; //挑选玩家按钮
    private Transform mCancelBtn; //取消按钮
    private Transform mConfirmBtn; //确定按钮
    private Transform mTitle;

    /// <summary>
    /// After RefreshContents this names the list whose players are on show; before it, it names the
    /// other tab, because RefreshContents flips it. While it is UNKOWN, tab clicks and confirm do
    /// nothing.
    /// </summary>
    private SelectType mCurrentType = SelectType.UNKOWN;

    /// <summary>
    /// Friend entries mapped to a selected flag, reloaded from MineTreasureManager before each use.
    /// </summary>
    private Dictionary<PlayerData, bool> mfriendsList = new Dictionary<PlayerData, bool>();

    /// <summary>
    /// Guild members mapped to a selected flag, filled the same way.
    /// </summary>
    private Dictionary<GUILD_MEMBER, bool> msocietyList = new Dictionary<GUILD_MEMBER, bool>();

    /// <summary>
    /// Ids from BuddyManager.GetBuddies; a friend entry counts only if its VipLevel is in this
    /// list.
    /// </summary>
    private List<int> firendList = new List<int>();

    private List<GUILD_MEMBER> societyList = new List<GUILD_MEMBER>();

    /// <summary>
    /// The prefab must contain every path looked up here; FindChild gives null for a missing one,
    /// and the listener lines below would then fail.
    /// </summary>
    void Awake()
    {
        mCloseBtn = transform.FindChild("RightTop/CloseFrameButton_0");

        mFrontMask = transform.FindChild("FrontMask");

        mTagBtn1 = transform.FindChild("TargetPlayerGroup/Tag1");

        mTagBtn2 = transform.FindChild("TargetPlayerGroup/Tag2");

        mTip = transform.FindChild("TextTip");

        mTargetPlayers = transform.FindChild("TargetPlayerGroup");

        mPlayersNames = mTargetPlayers.FindChild("Content1");
        mPlayerNamesUp = mTargetPlayers.FindChild("Content1Up");
        mPlayerNameDown = mTargetPlayers.FindChild("Content2Down");
        mTitle = transform.FindChild("TitlePopTip1");


        mChangeBtn = transform.FindChild("Button_ChoosePartner");
        mCancelBtn = transform.FindChild("Button_Cancel");
        mConfirmBtn = transform.FindChild("Button_Confirm");


        //监听
        UIEventListener.Get(mCloseBtn.gameObject).onClick = CloseScreenBtnClick;
        // The backdrop mask, the close button and the cancel button share one close handler.
        UIEventListener.Get(mFrontMask.gameObject).onClick = CloseScreenBtnClick;
        UIEventListener.Get(mCancelBtn.gameObject).onClick = CloseScreenBtnClick;

        // Only the plain "select" child of each tab is clickable; RefreshContents hides it on the
        // open tab, so only the other tab can be clicked.
        UIEventListener.Get(mTagBtn1.FindChild("select").gameObject).onClick = SelectBtnTypeClick;
        UIEventListener.Get(mTagBtn2.FindChild("select").gameObject).onClick = SelectBtnTypeClick;

        UIEventListener.Get(mConfirmBtn.gameObject).onClick = ConfirmBtnClick;
        UIEventListener.Get(mChangeBtn.gameObject).onClick = ChangeBtnClick;
    }
    /// <summary>
    /// 注册监听
    /// </summary>
    protected override void LogicOnEnable()
    {
        // Both callbacks exist only while the screen is enabled, so a guild notice or invite reply
        // arriving while it is disabled is not handled here.
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.SI_NEW_GUILD_MEMBER, SocietyMenmberNotice);
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.MI_INVITE_SUCC_RET, OnRecInviteMsg);
        EndLogic();
    }

    protected override void LogicOnDisable()
    {
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.SI_NEW_GUILD_MEMBER, SocietyMenmberNotice);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.MI_INVITE_SUCC_RET, OnRecInviteMsg);
        // Drops the cached selections and id lists; the next init or refresh reloads them from the
        // managers.
        mfriendsList.Clear();
        msocietyList.Clear();
        firendList.Clear();
        societyList.Clear();
    }

    protected override void EndLogic()
    {
        base.EndLogic();
    }

    #region 成员变动更新 激活我的伙伴BTn

    /// <summary>
    /// 成员变动响应
    /// </summary>
    /// <param name="result"></param>
    /// <param name="obj"></param>
    private void SocietyMenmberNotice(int result, object obj)
    {
        // Inside a guild, InitGnomeTreasureInviteScreen leaves setup to this handler. On success
        // it reloads the full guild selection map and runs the same three steps as the no-guild
        // path; on a failure result nothing changes. Because RefreshContents flips the tab, each
        // successful notice also switches the visible list.
        if (result == (int)ErrorID.ERR_SUCCESS)
        {
            msocietyList = MineTreasureManager.GetGuildMemberSelectionMap();
            InitSomeContent();
            ControlIsHaveSociety();
            RefreshContents();
        }
    }

    /// <summary>
    /// 接受邀请服务器返回通知
    /// </summary>
    /// <param name="result"></param>
    /// <param name="obj"></param>
    private void OnRecInviteMsg(int result, object obj)
    {
        if (result == (int)ErrorID.ERR_SUCCESS)
        {
            // On success shows notice 17777 and closes this screen with the same call as the close
            // button.
            NoticeManager.Instance.PopNotice(string.Empty,17777,ColorTag.Tone1,NoticeStyle.DefaultParam);
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.ST_GNOME_TREASURE_PLAY_INVITE_SCREEN, SCREEN_TYPE.INVALID);
        }
    }

    #endregion

    /// <summary>
    /// 初始化屏幕
    /// </summary>
    public void InitGnomeTreasureInviteScreen(MineTreasure mTreasure)
    {
        //根据是加载好友列表还是公会列表来判断当前类型，改变选择框位置刷新文本信息
        mfriendsList = MineTreasureManager.GetFriendSelectionMap();
        // An empty friend map hides the friends tab and moves the guild tab to x=-307.5. The type
        // is set to the opposite of the list wanted because RefreshContents flips it: FRIENDS here
        // shows the guild list first, SOCIETY shows the friends list first.
        if (mfriendsList.Count == 0)
        {
            mTagBtn1.gameObject.SetActive(false);
            mTagBtn2.localPosition = new Vector3(-307.5f,248f, 0f);
            mCurrentType = SelectType.FRIENDS;
        }
        else
        {
            mTagBtn1.gameObject.SetActive(true);
            mTagBtn2.localPosition = new Vector3(-135f, 248f, 0f);
            mCurrentType = SelectType.SOCIETY;
        }
        // Must be stored before InitSomeContent reads iTreasureIdx, on this path and in
        // SocietyMenmberNotice.
        mCurrentTreasure = mTreasure;
        if (GuildManager.GetInstance().IsInGuild())
        {
            // No further setup here; SocietyMenmberNotice finishes it when SI_NEW_GUILD_MEMBER
            // succeeds.
            GuildManager.GetInstance().SendGuildRequestT(); //工会信息请求
        }
        else
        {
            InitSomeContent();
            ControlIsHaveSociety();
            RefreshContents();
        }
    }
    /// <summary>
    /// 初始化文本信息
    /// </summary>
    private void InitSomeContent()
    {
        // A tab's normal and selected labels get the same text id, so both states read alike.
        mChangeBtn.FindChild("title").GetComponent<QMUILabelExtend>().SetText(17744);
        mCancelBtn.FindChild("title").GetComponent<QMUILabelExtend>().SetText(15135);
        mConfirmBtn.FindChild("title").GetComponent<QMUILabelExtend>().SetText(17763);
        mTargetPlayers.FindChild("Title").GetComponent<QMUILabelExtend>().SetText(17741);
        mTagBtn1.FindChild("title").GetComponent<QMUILabelExtend>().SetText(17738);
        mTagBtn1.FindChild("title_select").GetComponent<QMUILabelExtend>().SetText(17738);
        mTagBtn2.FindChild("title").GetComponent<QMUILabelExtend>().SetText(17737);
        mTagBtn2.FindChild("title_select").GetComponent<QMUILabelExtend>().SetText(17737);

        // With no config for this iTreasureIdx the title is left unchanged.
        QMGnomeTreasureTreasureConfig cfg = QMConfigCenter.Instance.GnomeTreasureTreasureConfigManager.GetConfig(mCurrentTreasure.iTreasureIdx);
        if (cfg != null)
        {
            string miningText = LocalizedText2.GetTextById(cfg.iMineTimeTitleID);
            // The localized mine-time text must contain a '/', since element 1 is read. For a text
            // "a/b/c" the title becomes MINING_START + "b" + HOURS + text 202114.
            string[] tArray = miningText.Split('/');
            mTitle.GetComponent<QMUILabelExtend>().SetText(ConfigText.MINING_START + tArray[1]+ConfigText.HOURS+LocalizedText2.GetTextById(202114));
        }
    }


    /// <summary>
    /// 控制按钮按照是否有公会隐藏或显示
    /// </summary>
    private void ControlIsHaveSociety()
    {
        if (!GuildManager.GetInstance().IsInGuild())
        {
            mTagBtn2.gameObject.SetActive(false);
        }
        else
        {
            mTagBtn2.gameObject.SetActive(true);
        }
    }

    #region 界面响应事件

    //关闭按钮响应
    private void CloseScreenBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.ST_GNOME_TREASURE_PLAY_INVITE_SCREEN,SCREEN_TYPE.INVALID);
    }

    //切换类型按钮 TagButton 切换时要刷新显示文字
    private void SelectBtnTypeClick(GameObject go)
    {
        // Both branches call RefreshContents, which flips mCurrentType, so each tab click switches
        // to the other list.
        if (mCurrentType == SelectType.FRIENDS)
        {
            RefreshContents();
        }
        else if (mCurrentType == SelectType.SOCIETY)
        {
            RefreshContents();
        }
    }

    /// <summary>
    /// 确认要求玩家挖取信息按钮
    /// </summary>
    /// <param name="go"></param>
    private void ConfirmBtnClick(GameObject go)
    {
       
        // GetListOfFriendsOrSociety returns a list for either type, so both types follow one rule:
        // any ids send a single request with all of them, and none shows notice 17761.
        List<int> mList = new List<int>();
        mList = GetListOfFriendsOrSociety();
        if (mCurrentType == SelectType.FRIENDS)
        {
            if (mList != null&&mList.Count!=0)
            {
                InviteTreasureRequest.Send(mCurrentTreasure.iTreasureIdx, mList);
            }
            else
            {
                 NoticeManager.Instance.PopNotice(string.Empty, 17761, ColorTag.Tone1, NoticeStyle.DefaultParam);
            }
        }
        else if (mCurrentType == SelectType.SOCIETY)
        {
            if (mList != null && mList.Count != 0)
            {
                InviteTreasureRequest.Send(mCurrentTreasure.iTreasureIdx, mList);
            }
            else
            {
                NoticeManager.Instance.PopNotice(string.Empty, 17761, ColorTag.Tone1, NoticeStyle.DefaultParam);
            }
        }
    }
    /// <summary>
    /// 切换玩家按钮
    /// </summary>
    /// <param name="go"></param>
    private void ChangeBtnClick(GameObject go)
    {
        // Opens the selection screen and, if its object is found, tells it which list to edit.
        // After RefreshContents, mCurrentType names the list on show, passed as 1 for guild or 2
        // for friends.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.ST_GNOME_TREASURE_PLAY_INVITE_SELECT_SCREEN);
        GameObject obj=RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.ST_GNOME_TREASURE_PLAY_INVITE_SELECT_SCREEN);
        if (obj!=null)
        {
            obj.GetComponent<GnomeTreasureSelectPlayersScreen>().InitContent((int) mCurrentType);
        }
    }

    #endregion

    /// <summary>
    /// 刷新文本及显示类型选项卡
    /// </summary>
    public void RefreshContents()
    {
        //更换为社会选项卡页面
        if (mCurrentType == SelectType.SOCIETY)
        {
            // The SOCIETY state switches to the friends view: friends tab highlighted, tip 17736,
            // type set to FRIENDS and names redrawn; the FRIENDS branch is the mirror image. The
            // return stops the second if from flipping the type straight back.
            mTip.GetComponent<QMUILabelExtend>().SetText(17736);
            mTagBtn1.FindChild("select_highlight").gameObject.SetActive(true); //挑选好友显示方框
            mTagBtn1.FindChild("select").gameObject.SetActive(false); //挑选好友显示方框

         
            mTagBtn2.FindChild("select_highlight").gameObject.SetActive(false); //挑选伙伴显示方框
            mTagBtn2.FindChild("select").gameObject.SetActive(true); //挑选伙伴显示方框

            mCurrentType = SelectType.FRIENDS;
            OlyRefreshContentsName();
            return;
        }

        //更换为好友选项卡页面
        if (mCurrentType == SelectType.FRIENDS)
        {
            mTip.GetComponent<QMUILabelExtend>().SetText(17735);
            mTagBtn1.FindChild("select_highlight").gameObject.SetActive(false); //挑选好友显示方框
            mTagBtn1.FindChild("select").gameObject.SetActive(true); //挑选好友显示方框

            mTagBtn2.FindChild("select_highlight").gameObject.SetActive(true); //挑选伙伴显示方框
            mTagBtn2.FindChild("select").gameObject.SetActive(false); //挑选伙伴显示方框

            // Set before redrawing because GetPlayersNamesByType reads mCurrentType to pick which
            // selections to show.
            mCurrentType = SelectType.SOCIETY;
            OlyRefreshContentsName();
        }
    }

    #region 请求刷新列表

    /// <summary>
    /// 更换列表人物名称刷新
    /// </summary>
    public void OlyRefreshContentsName()
    {
        GetPlayersNamesByType();
    }

    /// <summary>
    /// 刷新好友列表或者公会列表文字
    /// </summary>
    public void GetPlayersNamesByType()
    {
        // Builds colored names for the selected players, then picks a layout by count. One name
        // goes in the middle row. Two go in the middle and lower rows. Three fill the upper,
        // middle and lower rows. More than three show the first two names and a count line.
        ColorTag lt = ColorTag.Tone1;
        List<string> list = new List<string>();
        if (mCurrentType == SelectType.FRIENDS)
        {
            // A friend is kept only if its VipLevel is among the buddy ids and its flag is true.
            // Its name comes from item.Guild, colored from item.Honor.
            mfriendsList = MineTreasureManager.GetFriendSelections();
            firendList = BuddyManager.Instance.GetBuddies(); //拿到所有好友
            foreach (var item in mfriendsList.Keys)
            {
                if (firendList.Contains(item.VipLevel) && mfriendsList[item])
                {
                    lt = TalentDisplay.GetTalentColorType(item.Honor);

                    string memberName = LocalizedText2.ApplyColor(item.Guild, lt);

                    list.Add(memberName);
                }
            }
            // The all-selected check settles the 0 and more-than-3 cases. None selected and not
            // all eligible selected clears the rows. All eligible selected falls through to
            // summary text 17743.
            if (list.Count == 0 && !MineTreasureManager.AreAllEligibleFriendsSelected())
            {
                mPlayerNamesUp.gameObject.SetActive(false);
                mPlayerNameDown.gameObject.SetActive(false);
                mPlayersNames.GetComponent<QMUILabelExtend>().SetText(string.Empty);
            }
            else if (list.Count == 1)
            {
                mPlayerNamesUp.gameObject.SetActive(false);
                mPlayerNameDown.gameObject.SetActive(false);
                mPlayersNames.GetComponent<QMUILabelExtend>().SetText(list[0]);
            }
            else if (list.Count == 2)
            {
                mPlayerNamesUp.gameObject.SetActive(false);
                mPlayerNameDown.gameObject.SetActive(true);
                mPlayersNames.GetComponent<QMUILabelExtend>().SetText(list[0]);
                mPlayerNameDown.GetComponent<QMUILabelExtend>().SetText(list[1]);
            }
            else if (list.Count == 3)
            {
                mPlayerNamesUp.gameObject.SetActive(true);
                mPlayerNameDown.gameObject.SetActive(true);
                mPlayersNames.GetComponent<QMUILabelExtend>().SetText(list[1]);
                mPlayerNamesUp.GetComponent<QMUILabelExtend>().SetText(list[0]);
                mPlayerNameDown.GetComponent<QMUILabelExtend>().SetText(list[2]);
            }
            else if (!MineTreasureManager.AreAllEligibleFriendsSelected())
            {
                mPlayerNamesUp.gameObject.SetActive(true);
                mPlayerNameDown.gameObject.SetActive(true);
                mPlayerNamesUp.GetComponent<QMUILabelExtend>().SetText(list[0]);
                mPlayersNames.GetComponent<QMUILabelExtend>().SetText(list[1]);
                // For 5 names: name 0 above, name 1 in the middle, and text 202115 + "5" + text
                // 202116 below; the count includes the two names shown.
                mPlayerNameDown.GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextById(202115) +list.Count.ToString() + LocalizedText2.GetTextById(202116));
            }
            else
            {
                mPlayerNamesUp.gameObject.SetActive(false);
                mPlayerNameDown.gameObject.SetActive(false);
                mPlayersNames.GetComponent<QMUILabelExtend>().SetText(17743);
            }
         
        }
        else if (mCurrentType == SelectType.SOCIETY)
        {
            // A guild member needs a true flag and a role id other than the player's own; its name
            // is strName colored from iTalent.
            msocietyList = MineTreasureManager.GetGuildMemberSelections();
            foreach (var item in msocietyList.Keys)
            {
                if (msocietyList[item] && item.iRoleId != GameContext.GetInstance().GetSelfRole().GetRoleId())
                {
                    lt = TalentDisplay.GetTalentColorType((int)item.iTalent);
                    string memberName = LocalizedText2.ApplyColor(item.strName, lt);

                    list.Add(memberName);
                }
            }
            // Same layout rules as the friends branch, with summary text 17742 when all eligible
            // members are selected.
            if (list.Count == 0 && !MineTreasureManager.AreAllEligibleGuildMembersSelected())
            {
                mPlayerNamesUp.gameObject.SetActive(false);
                mPlayerNameDown.gameObject.SetActive(false);
                mPlayersNames.GetComponent<QMUILabelExtend>().SetText(string.Empty);
            }
            else if (list.Count == 1)
            {
                mPlayerNamesUp.gameObject.SetActive(false);
                mPlayerNameDown.gameObject.SetActive(false);
                mPlayersNames.GetComponent<QMUILabelExtend>().SetText(list[0]);
            }
            else if (list.Count == 2)
            {
                mPlayerNamesUp.gameObject.SetActive(false);
                mPlayerNameDown.gameObject.SetActive(true);
                mPlayersNames.GetComponent<QMUILabelExtend>().SetText(list[0]);
                mPlayerNameDown.GetComponent<QMUILabelExtend>().SetText(list[1]);
            }
            else if (list.Count == 3)
            {
                mPlayerNamesUp.gameObject.SetActive(true);
                mPlayerNameDown.gameObject.SetActive(true);
                mPlayersNames.GetComponent<QMUILabelExtend>().SetText(list[1]);
                mPlayerNamesUp.GetComponent<QMUILabelExtend>().SetText(list[0]);
                mPlayerNameDown.GetComponent<QMUILabelExtend>().SetText(list[2]);
            }
            else if (!MineTreasureManager.AreAllEligibleGuildMembersSelected())
            {
                mPlayerNamesUp.gameObject.SetActive(true);
                mPlayerNameDown.gameObject.SetActive(true);
                mPlayerNamesUp.GetComponent<QMUILabelExtend>().SetText(list[0]);
                mPlayersNames.GetComponent<QMUILabelExtend>().SetText(list[1]);
                mPlayerNameDown.GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextById(202115) +list.Count.ToString()+ LocalizedText2.GetTextById(202116));
            }
            else
            {
                mPlayerNamesUp.gameObject.SetActive(false);
                mPlayerNameDown.gameObject.SetActive(false);
                mPlayersNames.GetComponent<QMUILabelExtend>().SetText(17742);
            }
        }
    }

    /// <summary>
    /// 获取要请求的好友/公会ID集合
    /// </summary>
    /// <returns></returns>
    private List<int> GetListOfFriendsOrSociety()
    {
        // Stays empty for UNKOWN, which makes confirm show the notice.
        List<int> list = new List<int>();
        if (mCurrentType == SelectType.FRIENDS)
        {
            firendList = BuddyManager.Instance.GetBuddies(); //拿到所有好友
            // With all eligible friends selected the whole selection map is read, otherwise only
            // the current selections. Either way an entry still needs a true flag and a VipLevel
            // found in the buddy ids, and that VipLevel is the id sent.
            if (MineTreasureManager.AreAllEligibleFriendsSelected())
            {
                mfriendsList = MineTreasureManager.GetFriendSelectionMap();//挑选到的全部
            }
            else
            {
                mfriendsList = MineTreasureManager.GetFriendSelections();//已选中的好友
            }
            foreach (var item in mfriendsList.Keys)
            {
                if (firendList.Contains(item.VipLevel) && mfriendsList[item])
                {
                    list.Add(item.VipLevel);
                }
            }
        }
        else if (mCurrentType == SelectType.SOCIETY)
        {
            societyList = GuildManager.GetInstance().GetAllMembers();
            // Same choice of map for the guild. An entry is sent as its iRoleId only if it is in
            // GetAllMembers, flagged true and not the player's own role.
            if (MineTreasureManager.AreAllEligibleGuildMembersSelected())
            {
                msocietyList = MineTreasureManager.GetGuildMemberSelectionMap();//公会挑选到的全部
            }
            else
            {
                msocietyList = MineTreasureManager.GetGuildMemberSelections();//已选中的公会成员
            }
            foreach (var item in msocietyList.Keys) //只向非自己的玩家发送
            {
                if (societyList.Contains(item) && msocietyList[item] && item.iRoleId!=GameContext.GetInstance().GetSelfRole().GetRoleId())
                {
                    list.Add(item.iRoleId);
                }
            }
        }
        return list;
    }

    #endregion
}
