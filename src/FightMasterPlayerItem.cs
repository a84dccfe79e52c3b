/*
 * Drives one row of the fight event's player list. The row has two child panels, one with a
 * challenge button and one with a details button; Init picks the visible panel, points the base
 * class's head icon, nick and level fields at that panel, then fills them from a FightInfo. The
 * challenge button checks FightMasterState's schedule and remaining count, then either opens a
 * fight-list picker whose callback sends the challenge or opens a purchase screen for more
 * attempts. The details button opens the player's detail screen, loading the player's details
 * first when they are not cached.
 */
using UnityEngine;
using GameProtocol;
using Activities;
using Display;
using GameConfig;
using Battle2;
using ZoneRequests;
using App.Smithy;
using Traps;
using Strings;

[System.Reflection.Obfuscation(Exclude = true)]
public class FightMasterPlayerItem : PlayerInfoItemBasic
{
    /// <summary>
    /// Guards InitSelf so child lookups and click hookups run once, whichever of Awake or Init
    /// reaches it first.
    /// </summary>
    private bool mSelfInited = false;
    private FightInfo mPlayerInfo;
    private QMUILabelExtend mOrder_label;
    private Transform mInfos_canFight_trans;
    private Transform mInfos_calculate_trans;
    public FightMasterScreen mScreen;

    public FightMasterPlayerItem()
        : base()
    {
    }

    void Awake()
    {
        if (!mSelfInited)
        {
            InitSelf();
        }
    }

    private void InitSelf()
    {
        if (!mSelfInited)
        {
            mSelfInited = true;

            mInfos_canFight_trans = transform.FindChild("Infos_canFight");
            mInfos_calculate_trans = transform.FindChild("Infos_calculate");

            //--------------mInfos_canFight_trans---------------------------------
            mFightValue_label = mInfos_canFight_trans.FindChild("FightValue_label").GetComponent<QMUILabelExtend>();
            mOrder_label = mInfos_canFight_trans.FindChild("Order_label").GetComponent<QMUILabelExtend>();
            mSocietyName_label = mInfos_canFight_trans.FindChild("SocietyName_label").GetComponent<QMUILabelExtend>();

            UIEventListener.Get(mInfos_canFight_trans.FindChild("Confirm_btn").gameObject).onClick = OnConfirmBtnClick;

            //------------------mInfos_calculate_trans-------------------------
            UIEventListener.Get(mInfos_calculate_trans.FindChild("Check_btn").gameObject).onClick = OnCheckBtnClick;
        }
    }

    /// <summary>
    /// The data is stored and the shared widgets rebound before Show, because Show writes into
    /// whatever fields SetDiffientInit just bound.
    /// </summary>
    public void Init(FightInfo playerInfo, bool ifCanFight)
    {
        mPlayerInfo = playerInfo;
        SetDiffientInit(ifCanFight);
        Show(ifCanFight);
    }

    //ifCanFight: 有无挑战按钮
    private void SetDiffientInit(bool ifCanFight)
    {
        // The four widgets are looked up again on every call, so a row that switches mode writes
        // into the panel now shown.
        if (!mSelfInited)
        {
            InitSelf();
        }

        if (ifCanFight)
        {
            mHeadIcon_texLoader = mInfos_canFight_trans.FindChild("HeadIcon").GetComponent<QMUITextureLoader>();
            mHeadIconBg_handler = mInfos_canFight_trans.FindChild("HeadIconBg").GetComponent<HeadIconBgHandler>();
            mNick_label = mInfos_canFight_trans.FindChild("Nick_label").GetComponent<QMUILabelExtend>();
            mLev_label = mInfos_canFight_trans.FindChild("Lev_label").GetComponent<QMUILabelExtend>();
        }
        else
        {
            mHeadIcon_texLoader = mInfos_calculate_trans.FindChild("HeadIcon").GetComponent<QMUITextureLoader>();
            mHeadIconBg_handler = mInfos_calculate_trans.FindChild("HeadIconBg").GetComponent<HeadIconBgHandler>();
            mNick_label = mInfos_calculate_trans.FindChild("Nick_label").GetComponent<QMUILabelExtend>();
            mLev_label = mInfos_calculate_trans.FindChild("Lev_label").GetComponent<QMUILabelExtend>();
        }
    }

    private void Show(bool ifCanFight)
    {
        mInfos_canFight_trans.gameObject.SetActive(ifCanFight);
        mInfos_calculate_trans.gameObject.SetActive(!ifCanFight);

        ShowHeadIcon(mPlayerInfo.iPicid);

        ShowHeadIconBg(mPlayerInfo.iVipLv);

        ShowFightValue(mPlayerInfo.iFightValue);

        // Only the details panel gets a prefix before the level; the challenge panel shows the
        // bare level.
        if (ifCanFight)
        {
            ShowPlayerLevel(string.Empty, mPlayerInfo.iRoleLv);
        }
        else
        {
            ShowPlayerLevel(EncodedStringCache.GetString272(), mPlayerInfo.iRoleLv);
        }

        ColorTag talentColor = TalentDisplay.GetTalentColorType(mPlayerInfo.iTalian);
        ShowNick(mPlayerInfo.strName, talentColor);

        // Order, fight value and guild labels belong to the challenge panel only, so in details
        // mode they are filled but hidden.
        mOrder_label.SetText(mPlayerInfo.iIndex.ToString());

        //公会名字
        string sociatyName = mPlayerInfo.strGuildName;
        // A null or empty guild name stays as it is, so no empty brackets appear.
        if (!string.IsNullOrEmpty(sociatyName))
        {
            sociatyName = "[" + sociatyName + "]";
        }
        ShowSocietyName(sociatyName);
    }

    private void OnConfirmBtnClick(GameObject go)
    {
        // A challenge can start only when FightMasterState reports the time outside its schedule
        // window; inside it a notice is shown instead.
        if (FightMasterState.IsOutsideSchedule())
        {
            if (FightMasterState.GetRestChallengeCount() > 0)
            {
                RootUIManager.Instance.LoadMainUINeedOpen = SCREEN_TYPE.SETFIGHTLIST;

                GameContext.Instance().OpenFightListFromFightMaster(FIGHT_LIST_TYPE.FIGHT_MASTER, SendFightMessage, null);
            }
            else
            {
                // No attempts left, so the purchase screen opens set up for adding fight-master
                // attempts.
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.FUNCBUY);
                GameObject pageGo = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.FUNCBUY);
                if (pageGo != null)
                {
                    FuncBuyScreen funcBuyScreen = pageGo.GetComponent<FuncBuyScreen>();
                    funcBuyScreen.Init(QMFuncType.QMFT_FIGHTMASTER_ADDCOUNT, 0, false);
                }
            }
        }
        else
        {
            NoticeManager.Instance.PopNotice(string.Empty, 13819, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
        }
    }

    //挑战玩家
    private void SendFightMessage()
    {
        // Runs as the fight-list callback rather than on the click itself; it sends the target
        // role id with 0 as the second argument.
        MasterFightSomeOneRequest.Send(mPlayerInfo.iRoleID, 0);
    }

    private void OnCheckBtnClick(GameObject go)
    {
        // Tapping one's own row does nothing.
        if (mPlayerInfo.iRoleID == GameContext.Instance().ActiveRole.GetRoleId())
        {
            return;
        }
        // Cached details open the screen at once; otherwise PlayersDetailInfoLoadOver opens it
        // when the load completes.
        if (!PlayerDetailInfoCache.Instance().Has(mPlayerInfo.iRoleID))
        {
            PlayerDetailInfoCache.Instance().Load(mPlayerInfo.iRoleID, PlayersDetailInfoLoadOver, RobotType.FIGHT_MASTER);
        }
        else
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.USERHEROINFO);
            GameObject pageGo = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.USERHEROINFO);

            OtherHeroDetailScreen infoScreen = pageGo.GetComponent<OtherHeroDetailScreen>();
            infoScreen.Init(mPlayerInfo.iRoleID);
        }
    }

    /// <summary>
    /// NGUI sends OnClick to the clicked object, so tapping the row body takes the same path as the
    /// details button.
    /// </summary>
    private void OnClick()
    {
        OnCheckBtnClick(null);
    }

    /// <summary>
    /// Opens the detail screen with the id carried by the loaded info.
    /// </summary>
    private void PlayersDetailInfoLoadOver(PlayerDetailInfo info)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.USERHEROINFO);
        GameObject pageGo = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.USERHEROINFO);

        OtherHeroDetailScreen infoScreen = pageGo.GetComponent<OtherHeroDetailScreen>();
        infoScreen.Init(info.PlayerId());
    }
}
