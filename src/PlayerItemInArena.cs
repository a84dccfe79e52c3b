/*
 * Renders one row of the arena opponent list and handles its interactions. Init stores the row's
 * player info and redraws it: the player's own row is filled from local player data and shows a
 * countdown to the next daily schedule trigger, while other rows use the fields of the received
 * info. The confirm button starts a challenge: it opens the cooldown reset on ArenaScreen, the
 * enemy-team screen, or the challenge-count purchase, depending on the player's remaining counts
 * and arena state. Tapping another player's row opens their detail screen, loading the details
 * into a cache first when they are missing.
 */
using System.Reflection;
using GameProtocol;
using UnityEngine;
using App.Smithy;
using Traps;
using ProgressRequests;
using Activities;
using Battle2;
using Display;
using PlayerData = Traps.PlayerData;

[Obfuscation(Exclude = true)]
public class PlayerItemInArena : PlayerInfoItemBasic
{
    public QMUILabelExtend m_order;
    public QMUILabelExtend m_refreshTCD;
    public GameObject m_otherPlayer;
    public GameObject m_self;
    public UISprite m_bg;
    public GameObject m_ConfirmBtn;

    private FightPlayerList.PlayerInfo m_playerInfo;
    public FightPlayerList.PlayerInfo PlayerInfo
    {
        get { return m_playerInfo; }
    }

    bool mSelfInited = false;

    void Awake()
    {
        if (!mSelfInited)
        {
            InitSelf();
        }
    }

    /// <summary>
    /// Assigns the label and icon fields inherited from PlayerInfoItemBasic; the flag keeps these
    /// child lookups to a single run.
    /// </summary>
    void InitSelf()
    {
        if (!mSelfInited)
        {
            mSelfInited = true;

            mHeadIcon_texLoader = transform.FindChild("Image_Icon/Texture_Hero").GetComponent<QMUITextureLoader>();
            mHeadIconBg_handler = transform.FindChild("Image_IconBg").GetComponent<HeadIconBgHandler>();

            mLev_label = transform.FindChild("Image_Icon/Text_Lv").GetComponent<QMUILabelExtend>();
            mNick_label = transform.FindChild("Text_Name").GetComponent<QMUILabelExtend>();
            mFightValue_label = transform.FindChild("Image_Info/Text_Power").GetComponent<QMUILabelExtend>();
            mSocietyName_label = transform.FindChild("Text_FactionName/Text_HangFenShow").GetComponent<QMUILabelExtend>();
        }
    }

    /// <summary>
    /// Adding here and removing in OnDisable keeps exactly one handler attached across repeated
    /// enable and disable cycles.
    /// </summary>
    void OnEnable()
    {
        if (null != m_ConfirmBtn)
        {
            UIEventListener.Get(m_ConfirmBtn).onClick += ConfirmBtnClick;
        }
    }

    void OnDisable()
    {
        if (null != m_ConfirmBtn)
        {
            UIEventListener.Get(m_ConfirmBtn).onClick -= ConfirmBtnClick;
        }
    }

    /// <summary>
    /// Does nothing until Init has set the player info. With challenges remaining, it either hands
    /// off to ArenaScreen.ResetBtnClick, found through the SCREEN_COLOSSEUM_MAIN page, or opens the
    /// enemy-team screen with SendFightMessage as its callback. With none remaining, it opens the
    /// purchase screen instead.
    /// </summary>
    void ConfirmBtnClick(GameObject go)
    {
        if (m_playerInfo != null)
        {
            if (GameContext.GetInstance().GetPlayerData().RestPvpChallengeCount() > 0)
            {
                if (ArenaState.HasChallengesLeft())
                {
                    ArenaScreen mScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_COLOSSEUM_MAIN).GetComponent<ArenaScreen>();
                    mScreen.ResetBtnClick(null);
                }
                else
                {
                    GameContext.GetInstance().OpenPvpTeamScreen(FIGHT_LIST_TYPE.FLI_PVP_ENEMY, SendFightMessage, null);
                }
            }
            else
            {
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_ERROR,
                                                  SCREEN_TYPE.SCREEN_FUNCBUY);
                GameObject theObj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_FUNCBUY);
                if (theObj != null)
                {
                    FuncBuyScreen screen = theObj.GetComponent<FuncBuyScreen>();
                    screen.Init(GameConfig.QMFuncType.QM_FUNC_PVP_COUNT, 0, false);
                }
            }
        }
    }

    /// <summary>
    /// Identifies the target by the row's rank Order, not by player id, and reads m_playerInfo when
    /// the callback runs.
    /// </summary>
    void SendFightMessage()
    {
        FightSomeOneRequest.Send(m_playerInfo.Order);
    }

    /// <summary>
    /// Only the player's own row runs the countdown, and it recomputes it every frame.
    /// </summary>
    private void Update()
    {
        if (m_playerInfo != null)
        {
            if (m_playerInfo.PlayerId == GameContext.GetInstance().GetPlayerData().GetPlayerId())
            {
                ShowTCD();
            }
        }



    }

    /// <summary>
    /// Parses the first trigger time of the schedule linked to EN_TRIG_FUNC_GET_ORDER_ROLE,
    /// converts it to seconds of the day, and subtracts the server's current second of the day,
    /// wrapping past midnight. A trigger at 21:00:00 (75600) at a server time of 22:00:00 (79200)
    /// gives -3600, then 82800, shown as 23:00:00. Convert.ToDateTime throws on a string it cannot
    /// parse.
    /// </summary>
    void ShowTCD()
    {
        var config = QMConfigCenter.Instance.ModuleResetTimeMagager.GetConfig(GameConfig.QMTrigFuncType.EN_TRIG_FUNC_GET_ORDER_ROLE);
        var config1 = QMConfigCenter.Instance.ScheduleConfigMgr.GetConfig(config.iIFunctionID);
        string timeStr = CommonTools.GetStringFromByteArr(config1.astTriggerTimeList[0].szTrigTime);

        System.DateTime dtm1 = System.Convert.ToDateTime(timeStr);

        int sTime = dtm1.Hour * 3600 + dtm1.Minute * 60 + dtm1.Second;

        int timeCounter = sTime - GameUtility.GetServerSecondOfDay();

        if (timeCounter < 0)
        {
            timeCounter += 86400;
        }

        m_refreshTCD.SetText(GameUtility.FormatHoursMinutesSeconds(timeCounter));
    }

    public void Init(FightPlayerList.PlayerInfo playerInfo)
    {
        m_playerInfo = playerInfo;
        Show();
    }

    /// <summary>
    /// Requires a non-null m_playerInfo. The own row takes level, icon, nick, VIP and guild name
    /// from local player data and does not call ShowFightValue; other rows take every field from
    /// m_playerInfo. A non-empty guild name is wrapped in brackets, and an empty or null one is
    /// passed through unchanged.
    /// </summary>
    void Show()
    {
        m_order.SetText(m_playerInfo.Order.ToString());
        m_self.SetActive(m_playerInfo.PlayerId == GameContext.GetInstance().GetPlayerData().GetPlayerId());
        m_otherPlayer.SetActive(m_playerInfo.PlayerId != GameContext.GetInstance().GetPlayerData().GetPlayerId());
        if (m_playerInfo.PlayerId == GameContext.GetInstance().GetPlayerData().GetPlayerId())
        {
            m_bg.spriteName = QMCommonUITextureConfig.TextureName_NewWhiteTitleBg;
            PlayerData playerPool = GameContext.GetInstance().GetPlayerData();
            ShowHeadIconBg(playerPool.GetVipLevel());
            ShowPlayerLevel(string.Empty, playerPool.GetLevel());
            ShowHeadIcon(playerPool.ProfileIconOrDefault());
            ColorTag nickColour = TalentDisplay.GetTalentColorType(GameContext.GetInstance().GetPlayerData().GetTeamTalentInfo().TalentIndex);
            ShowNick(playerPool.GetNick(), nickColour);
            string societyName = GuildManager.GetInstance().GetSelfGuildName();
            if (!string.IsNullOrEmpty(societyName))
            {
                societyName = "【" + societyName + "】";
            }
            ShowSocietyName(societyName);

        }
        else
        {
            m_bg.spriteName = QMCommonUITextureConfig.TextureName_NewWhiteBg;
            ShowHeadIconBg(m_playerInfo.VipLev);
            ShowPlayerLevel(string.Empty, m_playerInfo.Lev);
            ShowFightValue(m_playerInfo.FightValue);
            ShowHeadIcon(m_playerInfo.PlayerIcon);
            ColorTag nickColour = TalentDisplay.GetTalentColorType(m_playerInfo.TalentIndex);
            ShowNick(m_playerInfo.Name, nickColour);
            string societyName = m_playerInfo.SocietyName;
            if (!string.IsNullOrEmpty(societyName))
            {
                societyName = "【" + societyName + "】";
            }
            ShowSocietyName(societyName);
        }
    }

    /// <summary>
    /// Ignores taps on the player's own row. If the detail cache lacks this player, the detail
    /// screen opens only from the load callback.
    /// </summary>
    void OnClick()
    {
        if (m_playerInfo != null)
        {
            if (m_playerInfo.PlayerId == GameContext.GetInstance().GetPlayerData().GetPlayerId())
            {
                return;
            }
            if (!PlayerDetailInfoCache.Instance().Has(m_playerInfo.PlayerId))
            {
                PlayerDetailInfoCache.Instance().Load(m_playerInfo.PlayerId, PlayersDetailInfoLoadOver, RobotType.RT_Player);
            }
            else
            {
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_ERROR, SCREEN_TYPE.SCREEN_OTHERHERO_DETAIL);
                GameObject temp = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_OTHERHERO_DETAIL);
                temp.GetComponent<OtherHeroDetailScreen>().Init(m_playerInfo.PlayerId);
            }
        }
    }

    /// <summary>
    /// The loaded info argument is not read; the screen is initialised with the row's current
    /// player id.
    /// </summary>
    private void PlayersDetailInfoLoadOver(PlayerDetailInfo info)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_ERROR, SCREEN_TYPE.SCREEN_OTHERHERO_DETAIL);
        GameObject temp = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_OTHERHERO_DETAIL);
        temp.GetComponent<OtherHeroDetailScreen>().Init(m_playerInfo.PlayerId);
    }
}
