/*
 * Shows the guild management panel: the flag, the notice and the declaration, each with a way to
 * change it. Awake caches child transforms and registers the screen with GuildManager; every
 * enable redraws the flag and both text panels and wires the buttons. The notice and declaration
 * buttons open the same change screen, first recording the chosen action with
 * GuildManager.SetCurrentEvent. ResponeNoticeChange and ResponeChangeFlag redraw after an edit,
 * and the flag one also closes the flag-change screen.
 */
using System.Reflection;
using UnityEngine;
using Strings;
using Display;
using Activities;
using GameConfig;
using Battle2;
using GameProtocol;
using App.Smithy;
using Traps;

/// <summary>
/// @brief 公会管理界面
/// <summary>
[Obfuscation(Exclude = true)]
public class GuildManagerScreen : BaseUI
{
    Transform mTran;
    Transform mFlagObj;
    Transform mNoticeObj;
    Transform mDesribution;
    Transform mChangeNoticeBtn;
    Transform mChangeDestributionBtn;
    Transform mApplyMgrBtn;

    void Awake ()
    {
        mTran = transform;
        mFlagObj = mTran.FindChild(UIConstString.mFlagObj);
        mNoticeObj = mTran.FindChild(UIConstString.mNoticeObj);
        mDesribution = mTran.FindChild(UIConstString.mDesribution);
        mChangeNoticeBtn = mTran.FindChild(UIConstString.mChangeNoticeBtn);
        mChangeDestributionBtn = mTran.FindChild(UIConstString.mChangeDestributionBtn);
        mApplyMgrBtn = mTran.FindChild(UIConstString.mApplyMgrBtn);

        GuildManager.GetInstance().RegisterScreen(this);
    }

    #region ScreenManager Logic

    /// <summary>
    /// EndLogic runs before the panels are drawn and the handlers assigned.
    /// </summary>
    protected override void LogicOnEnable()
    {
        EndLogic();
        InitFlag();
        InitNoticeAndDes();

        UIEventListener.Get(mApplyMgrBtn.gameObject).onClick = OnApplyMgrClick;
        UIEventListener.Get(mTran.FindChild(UIConstString.mCloseBtn).gameObject).onClick = OnCloseClick;
    }

    /// <summary>
    /// Without a matching flag config the texture is left unchanged, but the caption and click
    /// handler are still set.
    /// </summary>
    void InitFlag()
    {
        if (mFlagObj != null)
        {
            GameConfig.QMGuildFlagConfig config = QMConfigCenter.Instance.GuildFlagConfigManager.GetFlagConfigByID(GuildManager.GetInstance().GetSelfGuildFlagId());
            if (config != null)
            {
                mFlagObj.FindChild(UIConstString.mObjTexture).GetComponent<QMUITextureLoader>().StartLoad(ResourceType.TextureMask,
                        CommonTools.GetStringFromByteArr(config.szFlagPicName));
            }
            mFlagObj.GetComponentInChildren<QMUILabelExtend>().SetText(new LocalizedText2(17303));
            UIEventListener.Get(mFlagObj.gameObject).onClick = OnFlagClick;
        }
    }

    /// <summary>
    /// Each panel's title joins two text ids, and its change button is wired only when that panel
    /// exists.
    /// </summary>
    void InitNoticeAndDes()
    {
        if (mNoticeObj != null)
        {
            mNoticeObj.FindChild(UIConstString.mTitle).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(17332) + new LocalizedText2(17343));
            mNoticeObj.FindChild(UIConstString.mContent).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(GuildManager.GetInstance().GetSelfGuildNotice()));
            UIEventListener.Get(mChangeNoticeBtn.gameObject).onClick = OnNoticeBtnClick;
        }

        if (mDesribution != null)
        {
            mDesribution.FindChild(UIConstString.mTitle).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(17320) + new LocalizedText2(17344));
            mDesribution.FindChild(UIConstString.mContent).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(GuildManager.GetInstance().GetSelfGuildDeclare()));
            UIEventListener.Get(mChangeDestributionBtn.gameObject).onClick = OnDestriBtnClick;
        }
    }

    void OnFlagClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_UI_COMMON_MIDDLE, SCREEN_TYPE.SCREEN_UI_GUILD_FLAG_CHANGE);
    }

    /// <summary>
    /// The notice and declaration buttons differ only in the action recorded here before the shared
    /// change screen opens.
    /// </summary>
    void OnNoticeBtnClick(GameObject go)
    {
        GuildManager.GetInstance().SetCurrentEvent(GuildAction.NOTICE);
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_UI_COMMON_MIDDLE, SCREEN_TYPE.SCREEN_UI_GUILD_NOTICE_CHANGE);
    }

    void OnDestriBtnClick(GameObject go)
    {
        GuildManager.GetInstance().SetCurrentEvent(GuildAction.DESP);
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_UI_COMMON_MIDDLE, SCREEN_TYPE.SCREEN_UI_GUILD_NOTICE_CHANGE);
    }

    void OnApplyMgrClick(GameObject go)
    {
    }

    /// <summary>
    /// Returns from this screen to the common middle screen.
    /// </summary>
    void OnCloseClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_UI_GUILD_MANAGER, SCREEN_TYPE.SCREEN_UI_COMMON_MIDDLE);
    }

    #endregion

    #region result

    public void ResponeNoticeChange()
    {
        InitNoticeAndDes();
    }

    /// <summary>
    /// After redrawing the flag, closes the flag-change screen and returns to the common middle
    /// screen.
    /// </summary>
    public void ResponeChangeFlag()
    {
        InitFlag();
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_UI_GUILD_FLAG_CHANGE, SCREEN_TYPE.SCREEN_UI_COMMON_MIDDLE);
    }
    #endregion

    protected override void LogicOnDisable ()
    {
    	
    }
}
