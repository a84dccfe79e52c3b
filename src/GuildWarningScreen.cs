/*
 * Shows a guild dialog for managing a member, leaving the guild or disbanding it, and picks its
 * content from GuildManager's current GuildAction each time it is enabled. Three child parts share
 * one dialog: the president part, the vice part, and the exit part, which serves quit, disband and
 * the president-transfer step. The parts are reused, so each Init method binds its buttons again
 * and sets its own label texts. Promotion and demotion requests record their direction in
 * mSetPostionFunc. GuildManager later calls ResponeSetPositionSuccess on this registered screen,
 * which reads that field to pick the notice text. Most other paths end by switching back to the
 * guild screen.
 */
using UnityEngine;
using System.Reflection;
using GameConfig;
using GameProtocol;
using Activities;
using Display;
using Traps;
using Battle2;
using App.Smithy;
using PlayerData = Battle2.PlayerData;


/// <summary>
/// Guild member dialog; what it shows depends on the current guild action and the player's own
/// position.
/// </summary>
[Obfuscation(Exclude = true)]
public class GuildWarningScreen : BaseUI
{
    /// <summary>
    /// Cached transform, used for the many FindChild lookups below.
    /// </summary>
    Transform mTran;

    /// <summary>
    /// The three parts are found once in Awake. InitScreen and the transfer handlers then turn them
    /// on and off.
    /// </summary>
    Transform mVicePresidentPart;
    Transform mExitGuildPart;
    Transform mPresidentPart;

    /// <summary>
    /// Set only for the MANAGE_MEMBER action. The handlers below read the member from GuildManager
    /// again rather than from this field.
    /// </summary>
    GameProtocol.GUILD_MEMBER mTargetMember;

    /// <summary>
    /// 1 after a promotion is sent and -1 after a demotion; it stays 0 until either is sent. It is
    /// not reset afterwards, so it keeps the last direction sent.
    /// </summary>
    int mSetPostionFunc;

    void Awake()
    {
        mTran = transform;
        mVicePresidentPart = mTran.FindChild("VicePart");
        mExitGuildPart = mTran.FindChild("ExitPart");
        mPresidentPart = mTran.FindChild("PresidentPart");

        // Registration happens once per instance in Awake, not on every enable. This lets
        // GuildManager reach the screen while it is hidden as well as while it is shown.
        GuildManager.GetInstance().RegisterScreen(this);

        // This binding is replaced by InitTransforPart and restored by each of the other Init
        // methods.
        UIEventListener.Get(mTran.FindChild("CloseBtn").gameObject).onClick = OnCloseClick;
    }

    protected override void LogicOnEnable()
    {
        // EndLogic runs before InitScreen because InitScreen may switch to another screen at once.
        EndLogic();
        InitScreen();
    }

    void InitScreen()
    {
        // All three parts are hidden first so only the one for the current action is left visible.
        mVicePresidentPart.gameObject.SetActive(false);
        mExitGuildPart.gameObject.SetActive(false);
        mPresidentPart.gameObject.SetActive(false);

        // If the current event is none of the three handled actions, every part stays hidden and
        // only the close button is left working.
        if (GuildManager.GetInstance().GetCurrentEvent() == GuildAction.MANAGE_MEMBER)
        {
            // The target member is read once here, so the parts show the member chosen before the
            // dialog opened.
            mTargetMember = GuildManager.GetInstance().GetCurrentWorshipMember();
            // Position 1 gets the president part with transfer, 10 gets the vice part without it;
            // any other position cannot manage members and returns to the guild screen.
            if (GuildManager.GetInstance().GetSelfPosition() == 1)
            {
                mPresidentPart.gameObject.SetActive(true);
                InitPresidentPart();
            }
            else if (GuildManager.GetInstance().GetSelfPosition() == 10)
            {
                mVicePresidentPart.gameObject.SetActive(true);
                InitVicePresidentPart();
            }
            else
            {
                // The switch happens during enable, which is why LogicOnEnable calls EndLogic
                // first.
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.GUILDPART);
            }
        }
        else if (GuildManager.GetInstance().GetCurrentEvent() == GuildAction.QUIT_GUILD)
        {
            mExitGuildPart.gameObject.SetActive(true);
            InitQuitPart();
            // Quit and disband share one part, so the button handlers are set again every time it
            // opens.
            UIEventListener.Get(mExitGuildPart.FindChild("SureBtn").gameObject).onClick = OnOkQuitClick;
            UIEventListener.Get(mExitGuildPart.FindChild("Cancel_Btn").gameObject).onClick = OnCancelClick;
        }
        else if (GuildManager.GetInstance().GetCurrentEvent() == GuildAction.DISSOLVE)
        {
            mExitGuildPart.gameObject.SetActive(true);
            InitBrokenOutPart();
            UIEventListener.Get(mExitGuildPart.FindChild("SureBtn").gameObject).onClick = OnOkBrokenClick;
            UIEventListener.Get(mExitGuildPart.FindChild("Cancel_Btn").gameObject).onClick = OnCancelClick;
        }
    }

    void InitQuitPart()
    {
        // The close button is rebound because a transfer step may have left it pointing at
        // OnCancelTransferClick.
        UIEventListener.Get(mTran.FindChild("CloseBtn").gameObject).onClick = OnCloseClick;
        mExitGuildPart.FindChild("TitleShowDeatil").GetComponent<QMUILabelExtend>().SetText(15001);
        mExitGuildPart.FindChild("ConentDeatil").GetComponent<QMUILabelExtend>().SetText(15135);
        // Only this third line differs between the quit text and the disband text.
        mExitGuildPart.FindChild("ConentDeatil2").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(17355));
    }

    void InitBrokenOutPart()
    {
        // Same rebinding as in InitQuitPart, for the disband case.
        UIEventListener.Get(mTran.FindChild("CloseBtn").gameObject).onClick = OnCloseClick;
        mExitGuildPart.FindChild("TitleShowDeatil").GetComponent<QMUILabelExtend>().SetText(15001);
        mExitGuildPart.FindChild("ConentDeatil").GetComponent<QMUILabelExtend>().SetText(15135);
        mExitGuildPart.FindChild("ConentDeatil2").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(17401));
    }
    /// <summary>
    /// The transfer step reuses the exit part instead of having its own part. It hides the
    /// president part and shows the exit part in its place.
    /// </summary>
    void InitTransforPart()
    {
        // Closing during the transfer step returns to the president part rather than leaving the
        // dialog.
        UIEventListener.Get(mTran.FindChild("CloseBtn").gameObject).onClick = OnCancelTransferClick;

        mPresidentPart.gameObject.SetActive(false);
        mExitGuildPart.gameObject.SetActive(true);
        mExitGuildPart.FindChild("TitleShowDeatil").GetComponent<QMUILabelExtend>().SetText(15001);
        mExitGuildPart.FindChild("ConentDeatil").GetComponent<QMUILabelExtend>().SetText(15135);
        
        // The member's name is colored by talent, the same way the promote and demote notices
        // color it.
        ColorTag color = TalentDisplay.GetTalentColorType((int)GuildManager.GetInstance().GetCurrentWorshipMember().iTalent);
        // The body reads as a fixed text, then the color tag text, then the member's colored name.
        mExitGuildPart.FindChild("ConentDeatil2").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(17387) + new LocalizedText2(Tags.COLORTAG) +
            new LocalizedText2(GuildManager.GetInstance().GetCurrentWorshipMember().strName, color));
        // Sure and Cancel now point to the transfer handlers. InitScreen binds them back to the
        // quit or disband handlers the next time the exit part opens for those actions.
        UIEventListener.Get(mExitGuildPart.FindChild("SureBtn").gameObject).onClick = OnSureTranferClick;
        UIEventListener.Get(mExitGuildPart.FindChild("Cancel_Btn").gameObject).onClick = OnCancelTransferClick;
    }
    void InitPresidentPart()
    {
        UIEventListener.Get(mTran.FindChild("CloseBtn").gameObject).onClick = OnCloseClick;
        UIEventListener.Get(mPresidentPart.FindChild("KickOutBtn").gameObject).onClick = OnKickoutClick;
        UIEventListener.Get(mPresidentPart.FindChild("UpBtn").gameObject).onClick = OnUpClick;
        UIEventListener.Get(mPresidentPart.FindChild("DownBtn").gameObject).onClick = OnDownClick;
        UIEventListener.Get(mPresidentPart.FindChild("TransferPosBtn").gameObject).onClick = OnTranferClick;
        // Both the close button and this part's cancel button leave the dialog.
        UIEventListener.Get(mPresidentPart.FindChild("Cancle_Btn").gameObject).onClick = OnCloseClick;

        // Only the text ids for the four labels are set here. The member's details are not written
        // into this part.
        mPresidentPart.FindChild("PosItem").GetComponent<QMUILabelExtend>().SetText(17363);
        mPresidentPart.FindChild("KickItem").GetComponent<QMUILabelExtend>().SetText(17362);
        mPresidentPart.FindChild("RiseItem").GetComponent<QMUILabelExtend>().SetText(17359);
        mPresidentPart.FindChild("DecItem").GetComponent<QMUILabelExtend>().SetText(17360);
    }
    /// <summary>
    /// The vice part binds no transfer button, so a vice president can kick, promote and demote but
    /// cannot hand over the guild.
    /// </summary>
    void InitVicePresidentPart()
    {
        UIEventListener.Get(mTran.FindChild("CloseBtn").gameObject).onClick = OnCloseClick;
        UIEventListener.Get(mVicePresidentPart.FindChild("KickOutBtn").gameObject).onClick = OnKickoutClick;
        UIEventListener.Get(mVicePresidentPart.FindChild("UpBtn").gameObject).onClick = OnUpClick;
        UIEventListener.Get(mVicePresidentPart.FindChild("DownBtn").gameObject).onClick = OnDownClick;
        UIEventListener.Get(mVicePresidentPart.FindChild("Cancle_Btn").gameObject).onClick = OnCloseClick;

        mVicePresidentPart.FindChild("Pos").GetComponent<QMUILabelExtend>().SetText(17363);
        mVicePresidentPart.FindChild("Rise").GetComponent<QMUILabelExtend>().SetText(17359);
        mVicePresidentPart.FindChild("Dec").GetComponent<QMUILabelExtend>().SetText(17360);
    }
    void OnUpClick(GameObject go)
    {
        // The next position equals the current one when the member cannot move higher, which is
        // shown as a notice instead of a request.
        GameConfig.SQMGuildPosType pos = GuildManager.GetInstance().GetNextGuildPosition((SQMGuildPosType)GuildManager.GetInstance().GetCurrentWorshipMember().iPosition);
        // For example, if the next position comes back equal to the member's current one, the
        // member is already at the top that a promotion allows, and the else branch shows a notice
        // instead.
        if (pos != (SQMGuildPosType)GuildManager.GetInstance().GetCurrentWorshipMember().iPosition)
        {
            // The permission is checked for the target position, not for the member's current one.
            if (GuildManager.GetInstance().CanPerformGuildAction(GuildAction.MANAGE_MEMBER, GuildManager.GetInstance().GetSelfPosition(), (int)pos))
            {
                // Remembers that this is a promotion so ResponeSetPositionSuccess picks the
                // matching text.
                mSetPostionFunc = 1;
                // Sends the role id, uin, new position and old position. The dialog stays open,
                // and the reply arrives through ResponeSetPositionSuccess.
                GuildManager.GetInstance().SendGuildRequestO3(GuildManager.GetInstance().GetCurrentWorshipMember().iRoleId,
                    GuildManager.GetInstance().GetCurrentWorshipMember().iUin, (int)pos,
                    GuildManager.GetInstance().GetCurrentWorshipMember().iPosition);
            }
            else
            {
                NoticeManager.Instance.PopNotice(string.Empty, new LocalizedText2(17356), NoticeStyle.DefaultParam);//没有足够的权限
            }
        }
        else
        {
            ColorTag color = TalentDisplay.GetTalentColorType((int)GuildManager.GetInstance().GetCurrentWorshipMember().iTalent);
            NoticeManager.Instance.PopNotice(string.Empty,
                new LocalizedText2(GuildManager.GetInstance().GetCurrentWorshipMember().strName, color) + new LocalizedText2(17357), NoticeStyle.DefaultParam);//{0}已是副会长
        }
    }

    void OnDownClick(GameObject go)
    {
        // The previous position equals the current one when the member is already at the lowest
        // rank, which leads to the already-ordinary-member notice.
        GameConfig.SQMGuildPosType pos = GuildManager.GetInstance().GetPreviousGuildPosition((SQMGuildPosType)GuildManager.GetInstance().GetCurrentWorshipMember().iPosition);
        if (pos != (SQMGuildPosType)GuildManager.GetInstance().GetCurrentWorshipMember().iPosition)
        {
            if (GuildManager.GetInstance().CanPerformGuildAction(GuildAction.MANAGE_MEMBER, GuildManager.GetInstance().GetSelfPosition(), (int)pos))
            {
                // Marks a demotion for ResponeSetPositionSuccess.
                mSetPostionFunc = -1;
                GuildManager.GetInstance().SendGuildRequestO3(GuildManager.GetInstance().GetCurrentWorshipMember().iRoleId,
                    GuildManager.GetInstance().GetCurrentWorshipMember().iUin, (int)pos,
                    GuildManager.GetInstance().GetCurrentWorshipMember().iPosition);
            }
            else
            {
                NoticeManager.Instance.PopNotice(string.Empty, new LocalizedText2(17356), NoticeStyle.DefaultParam);//没有足够的权限
            }
        }
        else
        {
            ColorTag color = TalentDisplay.GetTalentColorType((int)GuildManager.GetInstance().GetCurrentWorshipMember().iTalent);
            NoticeManager.Instance.PopNotice(string.Empty,
                new LocalizedText2(GuildManager.GetInstance().GetCurrentWorshipMember().strName, color) + new LocalizedText2(17358), NoticeStyle.DefaultParam);//{0}已是普通会员
        }
    }

    void OnSureTranferClick(GameObject go)
    {
        // The target position is passed as 0 for a transfer.
        if (GuildManager.GetInstance().CanPerformGuildAction(GuildAction.TRANSFER_PRESIDENT, GuildManager.GetInstance().GetSelfPosition(), 0))
        {
            // The screen leaves before the request is sent, so the reply is handled on the guild
            // screen.
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.GUILDPART);
            // Only the role id and uin are sent; no position value is passed for a transfer.
            GuildManager.GetInstance().SendGuildRequestR(GuildManager.GetInstance().GetCurrentWorshipMember().iRoleId,
                GuildManager.GetInstance().GetCurrentWorshipMember().iUin);
        }
    }

    void OnCancelTransferClick(GameObject go)
    {
        // Returns to the president part and binds its buttons again, which also restores the close
        // button to OnCloseClick.
        mExitGuildPart.gameObject.SetActive(false);
        mPresidentPart.gameObject.SetActive(true);
        InitPresidentPart();
    }

    void OnTranferClick(GameObject go)
    {
        InitTransforPart();
    }
    void OnKickoutClick(GameObject go)
    {
        // With no selected member, the kick click does nothing, with no notice.
        if (GuildManager.GetInstance().GetCurrentWorshipMember() != null)
        {
            // Checked against the member's current position, so an officer can kick only members
            // the rules allow.
            if (GuildManager.GetInstance().CanPerformGuildAction(GuildAction.KICK_OUT, GuildManager.GetInstance().GetSelfPosition(),
            GuildManager.GetInstance().GetCurrentWorshipMember().iPosition))
            {
                GuildManager.GetInstance().SendGuildRequestP2(GuildManager.GetInstance().GetCurrentWorshipMember().iRoleId,
                    GuildManager.GetInstance().GetCurrentWorshipMember().iUin);
                // Here the request is sent first and then the screen switches, the opposite order
                // from the transfer handler.
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.GUILDPART);

            }
            else
            {
                NoticeManager.Instance.PopNotice(string.Empty, new LocalizedText2(17356), NoticeStyle.DefaultParam);//没有足够的权限
            }
        }
    }
    /// <summary>
    /// Cancel for quit and disband just returns to the guild screen without sending anything.
    /// </summary>
    void OnCancelClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.GUILDPART);
    }
    void OnOkQuitClick(GameObject go)
    {
        // The player's own role id and uin are sent as ints to leave the guild.
        GuildManager.GetInstance().SendGuildRequestQ((int)GameContext.GetInstance().GetRoleId(), (int)GameContext.GetInstance().GetUin());
    }
    void OnOkBrokenClick(GameObject go)
    {
        // The disband request takes no arguments.
        GuildManager.GetInstance().SendGuildRequestV();
    }

    void OnCloseClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.GUILDPART);
    }
    void OnDetailClick(GameObject go)
    {
        // The player data is loaded through the cache, and GetPlayerDetail runs as the callback
        // once it is available.
        PlayerSimpleInfoCache.Instance().Load(GuildManager.GetInstance().GetCurrentWorshipMember().iRoleId,
            GetPlayerDetail);
    }
    void GetPlayerDetail(PlayerData spi)
    {
        // Opens the role info screen with the guild screen as the screen to switch from.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.GUILDPART, SCREEN_TYPE.ROLE_INFO);

        GameObject playerDetailObj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.ROLE_INFO);
        // Initializing is skipped if no role info page object is returned.
        if (playerDetailObj != null)
        {
            //detailscreen初始化新角色信息
            if (BuddyManager.Instance.IsBuddy(spi.VipLevel))
            {
                playerDetailObj.GetComponent<PlayerDetailScreen>().Init(spi.VipLevel, true);
            }
            else
            {
                 playerDetailObj.GetComponent<PlayerDetailScreen>().InitOtherPlayer(spi.VipLevel, true, RobotType.RobotTypeRandom);
            }
        }
    }

    /// <summary>
    /// Called by GuildManager, which holds this screen through RegisterScreen; the text depends on
    /// the last direction sent, and nothing is shown if no change was sent from this screen.
    /// </summary>
    public void ResponeSetPositionSuccess(int newPos)
    {
        // The position name is looked up before the direction check, so it is built even when no
        // notice follows.
        string posName = GuildManager.GetInstance().GetPositionDisplayName(newPos).GetText();
        if (mSetPostionFunc == 1)
        {
            // Text 17386 is formatted with the new position name for a promotion; text 17388 below
            // does the same for a demotion.
            NoticeManager.Instance.PopNotice(string.Empty, new LocalizedText2(TextFormatter.FormatParams(new LocalizedText2(17386).GetText(), new object[] { posName })), NoticeStyle.DefaultParam);
        }
        else if (mSetPostionFunc == -1)
        {
            NoticeManager.Instance.PopNotice(string.Empty, new LocalizedText2(TextFormatter.FormatParams(new LocalizedText2(17388).GetText(), new object[] { posName })), NoticeStyle.DefaultParam);
        }
    }

    /// <summary>
    /// Nothing is undone on disable; the GuildManager registration made in Awake stays in place.
    /// </summary>
    protected override void LogicOnDisable()
    {
    }
}
