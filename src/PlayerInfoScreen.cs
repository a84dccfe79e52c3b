/*
 * Drives the player profile popup. It finds its child widgets once in Awake and wires the buttons,
 * then on every enable redraws nickname, level, experience bar, VIP badge, avatar, server name and
 * derived levels from the current player's data. Buttons either open in-panel views (settings,
 * gift exchange), switch to other screens through RootUIManager, or open the user center. The
 * nickname and avatar buttons give the target screen SCREEN_PLAYERINFO as the screen to reopen
 * when it is disabled, so those flows come back here; the background mask closes the popup.
 */
using System.Reflection;
using UnityEngine;
using GameProtocol;
using GameConfig;

using App.Smithy;
using Activities;
using Battle2;
using Display;
using Traps;

/// <summary>
/// 玩家个人信息界面
/// </summary>
[Obfuscation(Exclude = true)]
public class PlayerInfoScreen : PopRegisteredInScreenType
{
    #region 操作组件
    /// <summary>
    /// 玩家昵称
    /// </summary>
    public QMUILabelExtend mNickName = null;

    /// <summary>
    /// 玩家等级
    /// </summary>
    public QMUILabelExtend mLev = null;

    /// <summary>
    /// 玩家账号ID
    /// </summary>
    public QMUILabelExtend mAccountId = null;

    /// <summary>
    /// 玩家的头像
    /// </summary>
    public GameObject mProfileIcon = null;

    /// <summary>
    /// 玩家的头像背景
    /// </summary>
    public HeadIconBgHandler mHeadIconBghandler = null;

    /// <summary>
    /// 玩家的VIP
    /// </summary>
    public Transform mVip = null;

    /// <summary>
    /// 改变昵称按钮
    /// </summary>
    public GameObject mChangeNickNameBtn = null;

    /// <summary>
    /// 更改头像按钮
    /// </summary>
    public GameObject mChangeProfileIconBtn = null;

    /// <summary>
    /// Full-screen background; clicking it closes the popup.
    /// </summary>
    public GameObject mMask = null;
    #endregion

    #region UI的文本

    /// <summary>
    /// Static captions. ShowTexts fills each one with a fixed text id on every enable.
    /// </summary>
    public QMUILabelExtend HeroCurrentLevel;

    public QMUILabelExtend EquipCurrentLevel;

    public QMUILabelExtend PlayerIds;

    public QMUILabelExtend PlayerServertext;
    #endregion

    #region 
    // 设置
    private Transform mSetting = null;

    private Transform mHandBook = null;

    private Transform mPackage = null;

    private Transform mNoticeBoard = null;
    #endregion
    #region 
    /// <summary>
    /// 等级
    /// </summary>
    private Transform m_slider_value;
    /// <summary>
    /// 当前服务器名称
    /// </summary>
    private Transform m_CurrentServer;
    /// <summary>
    /// 玩家最高英雄等级
    /// </summary>
    private Transform m_hero_level;

    /// <summary>
    /// 玩家最高装备等级
    /// </summary>
    private Transform m_equip_level;

    /// <summary>
    /// Shown in place by the backpack button; no separate screen is opened.
    /// </summary>
    private Transform mGiftExchangeView = null;

    #endregion

    /// <summary>
    /// Child lookups run once here, and every later method uses these cached transforms.
    /// </summary>
    private void Awake()
    {
        mSetting = transform.FindChild(StringKeysWapper.kSTR_Setting);
        mHandBook = transform.FindChild(StringKeysWapper.kSTR_HandBook);
        mPackage = transform.FindChild(StringKeysWapper.kSTR_Backpack);
        mNoticeBoard = transform.FindChild(StringKeysWapper.kSTR_Bulletin);

        m_slider_value = transform.FindChild(StringKeysWapper.kSTR_Slider_Value);
        m_CurrentServer = transform.FindChild(StringKeysWapper.kSTR_ServerName_Value);
        m_hero_level = transform.FindChild(StringKeysWapper.kSTR_Hero_Level);
        m_equip_level = transform.FindChild(StringKeysWapper.kSTR_Equip_Level);

        mGiftExchangeView = transform.FindChild(StringKeysWapper.kSTR_Gift_Exchange);

        GameObject mUserCenter = transform.FindChild(StringKeysWapper.kSTR_UserCenter).gameObject;

        UIEventListener.Get(mSetting.gameObject).onClick = SettingClick;
        UIEventListener.Get(mHandBook.gameObject).onClick = HandBookClick;
        UIEventListener.Get(mPackage.gameObject).onClick = PackageClick;
        UIEventListener.Get(mNoticeBoard.gameObject).onClick = NoticeBoardClick;
        UIEventListener.Get(mUserCenter).onClick = OnUserCenterClick;
        // Counts the five row buttons and drops one for each of the two optional functions that
        // config has closed, so the count ends at 5, 4 or 3.
        int btnCount = 5;
        if (!QMConfigCenter.Instance.GeneralConfigManager.IsFunctionOpen(FUNC_TYPE.FUNC_TYPE_USER_CENTER))
        {
            mUserCenter.SetActive(false);
            btnCount--;
        }
        transform.FindChild(StringKeysWapper.kSTR_Border).GetComponent<UISprite>().spriteName = StringKeysWapper.kSTR_PlayerInfo;

        if (!QMConfigCenter.Instance.GeneralConfigManager.IsFunctionOpen(FUNC_TYPE.FUNC_TYPE_BACKPACK))
        {
            mPackage.gameObject.SetActive(false);
            btnCount--;
        }

        UITable table = transform.FindChild(StringKeysWapper.kSTR_ButtonTable).GetComponent<UITable>();
        // Fewer buttons get wider padding so they spread across the row: 5 buttons get 5, 4 get 20
        // and 3 get 47. Reposition then lays the table out with the new spacing.
        if (btnCount == 5)
        {
            table.padding.x = 5;
        }
        else if (btnCount == 4)
        {
            table.padding.x = 20;
        }
        else if (btnCount == 3)
        {
            table.padding.x = 47;
        }
        table.Reposition();

        UIEventListener.Get(mChangeNickNameBtn).onClick = ChangeNickNameClick;
        UIEventListener.Get(mChangeProfileIconBtn).onClick = ChangeProfileIconClick;
        UIEventListener.Get(mMask).onClick = MaskClick;

        // The account id is written once here, not on enable.
        mAccountId.SetText(GameContext.GetInstance().GetSelfPlayerData().GetPlayerId().ToString());

    }

    private void ShowTexts()
    {
        HeroCurrentLevel.SetText(15348);
        EquipCurrentLevel.SetText(15349);
        PlayerIds.SetText(135952);
        PlayerServertext.SetText(135951);
        mChangeNickNameBtn.transform.Find(StringKeysWapper.kSTR_Label).GetComponent<QMUILabelExtend>().SetText(135954);
        mChangeProfileIconBtn.transform.Find(StringKeysWapper.kSTR_Label).GetComponent<QMUILabelExtend>().SetText(135953);
    }



    /// <summary>
    /// 设置按钮的响应
    /// </summary>
    /// <param name="go"></param>
    private void SettingClick(GameObject go)
    {
        // Shows the settings popup child in place. SettingShowScreen hides it again from its own
        // mask.
        transform.FindChild(StringKeysWapper.kSTR_SettingShow).gameObject.SetActive(true);
    }

    /// <summary>
    /// 图鉴按钮的响应
    /// </summary>
    /// <param name="go"></param>
    private void HandBookClick(GameObject go)
    {
        // Passes SCREEN_NULL as the source, unlike the nickname and avatar handlers, which pass
        // this screen.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_NULL, SCREEN_TYPE.SCREEN_COLLECTING);
    }

    /// <summary>
    /// 打开背包按钮的响应
    /// </summary>
    /// <param name="go"></param>
    private void PackageClick(GameObject go)
    {
        mGiftExchangeView.gameObject.SetActive(true);
    }

    /// <summary>
    /// 公告板按钮的响应
    /// </summary>
    /// <param name="go"></param>
    private void NoticeBoardClick(GameObject go)
    {
        // With no boards, a notice with a fixed text id is popped instead of opening the bulletin
        // screen.
        if (LoginBoardManager.Instance().HasBoards())
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_NULL, SCREEN_TYPE.SCREEN_BULLETIN_BOARD);
        }
        else
        {
            NoticeManager.Instance.PopNotice(StringKeysWapper.kSTR_NULL, 29003, ColorTag.Tone1, NoticeStyle.DefaultParam);
        }
        
    }

    /// <summary>
    /// 点击打开用户中心
    /// </summary>
    void OnUserCenterClick(GameObject go)
    {
        A.GameRuntime.ShowUserCenter();
    }

    /// <summary>
    /// 点击修改昵称按钮的响应
    /// </summary>
    /// <param name="go"></param>
    private void ChangeNickNameClick(GameObject go)
    {
        // The page object is fetched after the switch and told to reopen this screen when it is
        // disabled, so closing the nickname screen returns to the profile.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_PLAYERINFO, SCREEN_TYPE.SCREEN_CHANGENICKNAME);
        GameObject nicknameui = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_CHANGENICKNAME);
        nicknameui.GetComponent<ChangeNickNameScreen>().SetNeedOpenScreenWhenDisable(SCREEN_TYPE.SCREEN_PLAYERINFO);
    }

    /// <summary>
    /// 点击修改头像按钮的响应
    /// </summary>
    /// <param name="go"></param>
    private void ChangeProfileIconClick(GameObject go)
    {
        // Same pattern as the nickname flow, applied to the avatar screen.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_PLAYERINFO, SCREEN_TYPE.SCREEN_CHANGEPROFILEICON);
        GameObject nicknameui = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_CHANGEPROFILEICON);
        nicknameui.GetComponent<ChangeProfileIconScreen>().SetNeedOpenScreenWhenDisable(SCREEN_TYPE.SCREEN_PLAYERINFO);
    }

    /// <summary>
    /// 点击背景处，返回主菜单的响应
    /// </summary>
    /// <param name="go"></param>
    private void MaskClick(GameObject go)
    {
        // Closes this popup first, then calls the inherited OpenNeedOpenScreen.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_PLAYERINFO, SCREEN_TYPE.SCREEN_NULL);
        OpenNeedOpenScreen();
    }

    protected override void LogicOnEnable()
    {
        base.LogicOnEnable();
        // Each enable redraws every field, so changes made in the nickname or avatar screens show
        // when the popup comes back.
        EndLogic();
        ShowInfo();
    }

    protected override void LogicOnDisable()
    {
        base.LogicOnDisable();
    }

    /// <summary>
    /// 显示个人信息
    /// </summary>
    private void ShowInfo()
    {
        // 头像
        mHeadIconBghandler.Show(GameContext.GetInstance().GetSelfPlayerData().GetVipLevel());


        // 昵称
        TeamTalentData accountGroup = GameContext.GetInstance().GetSelfPlayerData().GetTeamTalentInfo();
        // The nickname colour follows the team talent index through TalentDisplay.
        ColorTag authority = TalentDisplay.GetTalentColorType(accountGroup.TalentIndex);
        mNickName.SetText(new LocalizedText2(GameContext.GetInstance().GetSelfPlayerData().GetNick(), authority));

        // 等级
        mLev.SetText(UsefulWordsConst.kstrLevel + GameContext.GetInstance().GetSelfPlayerData().GetLevel().ToString());

        // 经验
        ShowExp();
        //玩家的VIP
        ShowVip();
        //玩家的头像
        ShowProfileIcon();
        // 一些其他的东西
        ShowOtherThings();

        ShowTexts();
    }

    /// <summary>
    /// 显示经验
    /// </summary>
    private void ShowExp()
    {
        int exp = GameContext.GetInstance().GetSelfPlayerData().GetExp();
        int maxExp = QMConfigCenter.Instance.PlayerExpConfigManager.GetPlayerMaxEXP(GameContext.GetInstance().GetSelfPlayerData().GetLevel());
        float sliderValue = 0.0f;

        if (maxExp != 0)
        {
            // Float division. Example: 150 exp out of 600 gives 0.25. When maxExp is 0 the bar
            // stays at 0 and no division happens.
            sliderValue = exp * 1f / (maxExp * 1f);
        }

        // The label reads as exp, slash, max, for example 150/600.
        m_slider_value.FindChild(StringKeysWapper.kSTR_Value).GetComponent<QMUILabelExtend>().SetText(exp.ToString() + UsefulWordsConst.kstrSlash + maxExp.ToString());
        m_slider_value.GetComponent<UISlider>().sliderValue = sliderValue;
    }

    /// <summary>
    /// 显示Vip
    /// </summary>
    private void ShowVip()
    {
        int lv = GameContext.GetInstance().GetSelfPlayerData().GetDisplayVipLevel();
        // Negative display levels hide the badge; 0 and above are shown with the VIP prefix.
        if (lv >= 0)
        {
            mVip.gameObject.SetActive(true); ;
            mVip.FindChild(StringKeysWapper.kSTR_Vip).GetComponent<QMUILabelExtend>().SetText(UsefulWordsConst.kstrVipLv + lv.ToString());
        }
        else
        {
            mVip.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 显示玩家的头像
    /// </summary>
    void ShowProfileIcon()
    {
        // The icon id comes from ProfileIconOrDefault, and the loader is also given a default
        // texture key alongside the icon name.
        int profileIconID = GameContext.GetInstance().GetSelfPlayerData().ProfileIconOrDefault();
        string profileIconName = QMConfigCenter.Instance.ProfileIconMgr.GetIconName(profileIconID);
        mProfileIcon.GetComponent<QMUITextureLoader>().StartLoad(ResourceType.TextureDetail, profileIconName, ResourceType.TextureDetail, StringKeysWapper.kSTR_Default_Texture);
    }

    /// <summary>
    /// 显示其他的东西
    /// </summary>
    private void ShowOtherThings()
    {
        // 当前服务器名称
        m_CurrentServer.GetComponent<QMUILabelExtend>().SetText(GameContext.GetInstance().ServerName());
        // 最高英雄等级
        m_hero_level.GetComponent<QMUILabelExtend>().SetText(GameContext.GetInstance().GetSelfPlayerData().GetLevel().ToString());
        // 最高装备等级
        m_equip_level.GetComponent<QMUILabelExtend>().SetText((GameContext.GetInstance().GetSelfPlayerData().GetLevel() * 2).ToString());
    }
}
