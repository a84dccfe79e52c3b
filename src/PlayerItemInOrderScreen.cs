/*
 * Fills one row of the arena ranking list and opens another player's detail screen when the row is
 * tapped. Init stores the ranking record and calls Show. Show takes the live local player's data
 * when the record's id matches that player, and the record's own fields otherwise. It then picks
 * trophy or digit rank graphics and the row background. InitSelf may run from Awake or from Show,
 * whichever comes first, and the flag makes it run once. Tapping a row first checks the player
 * detail cache, loads it if needed, and then opens the detail panel.
 */
using UnityEngine;
using System.Reflection;
using Activities;
using App.Smithy;
using Battle2;
using Display;
using Traps;
using PlayerData = Traps.PlayerData;

[Obfuscation(Exclude = true)]
public class PlayerItemInOrderScreen : PlayerInfoItemBasic
{
    private GameObject mCheckBtn;
    private UISprite mOrder_topThree_sprite;
    private UISpriteNumberGroup mOrder_afterFour_numberGroup;
    private UISprite mBg;
    /// <summary>
    /// Set by Init and read later by Show and by the click handling, so Init must run before the
    /// row is shown or tapped.
    /// </summary>
    private ArenaData.ArenaOrder mPlayerInfo;
    private bool mSelfInited = false;
    /// <summary>
    /// Init can run before Awake on an inactive row, so lookups are guarded to happen exactly once.
    /// </summary>
    private void Awake()
    {
        if(!mSelfInited)
        {
            InitSelf();
        }
    }
    private void InitSelf()
    {
        // The flag is set before the lookups, so the guards in Awake and Show skip any later call.
        mSelfInited = true;
        mHeadIcon_texLoader = transform.FindChild("HeadIcon").GetComponent<QMUITextureLoader>();
        mHeadIconBg_handler = transform.FindChild("HeadIconBg").GetComponent<HeadIconBgHandler>();
        mLev_label = transform.FindChild("Lev_Label").GetComponent<QMUILabelExtend>();
        mNick_label = transform.FindChild("Nick_Label").GetComponent<QMUILabelExtend>();
        mFightValue_numberGroup = transform.FindChild("FightValue_NumberGroup").GetComponent<UISpriteNumberGroup>();
        mCheckBtn = transform.FindChild("Check_Btn").gameObject;
        mOrder_topThree_sprite = transform.FindChild("Order_TopThree_Sprite").GetComponent<UISprite>();
        mOrder_afterFour_numberGroup = transform.FindChild("Order_AfterFour_NumberGroup").GetComponent<UISpriteNumberGroup>();
        mBg = transform.FindChild("BG").GetComponent<UISprite>();
        mSocietyName_label = transform.FindChild("SocietyName_Label").GetComponent<QMUILabelExtend>();
        // Both the check button and a tap on the row (OnClick) end in DealWithClick.
        UIEventListener.Get(mCheckBtn).onClick = CheckBtnClick;
    }

    public void Init(ArenaData.ArenaOrder player)
    {
        mPlayerInfo = player;
        Show();
    }

    private void Show()
    {
        // This guard lets Init work on a row whose Awake has not run yet.
        if (!mSelfInited)
        {
            InitSelf();
        }
        //如果您就是本身
        if (mPlayerInfo.PlayerId == (long)GameContext.GetInstance().GetPlayerData().GetPlayerId())
        {
            // For the player's own row, the current local data replaces the ranking record's
            // fields, and the check button is hidden below.
            PlayerData mainPlayerData = GameContext.GetInstance().GetPlayerData();
            // The label key is "Level_Text" followed by the level number. This branch uses the
            // display VIP level for the label, while the head icon background uses GetVipLevel.
            transform.FindChild("Level_Label").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2("Level_Text" + mainPlayerData.GetDisplayVipLevel().ToString()));
            ShowHeadIconBg(mainPlayerData.GetVipLevel());
            ShowPlayerLevel(string.Empty, mainPlayerData.GetLevel());
            ShowHeadIcon(mainPlayerData.ProfileIconOrDefault());
            ShowFightValue(mainPlayerData.FightPower());
            ColorTag talentColor = TalentDisplay.GetTalentColorType(mainPlayerData.GetTeamTalentInfo().TalentIndex);
            ShowNick(mainPlayerData.GetNick(), talentColor);
            string societyName = GuildManager.GetInstance().GetSelfGuildName();
            // The name is wrapped in the special prefix and postfix only when it is non-empty, so
            // a player with no guild shows an empty label.
            if (!string.IsNullOrEmpty(societyName))
            {
                societyName = TableCommonTextConfigProvider.societyNameSpecialPrefix + societyName + TableCommonTextConfigProvider.societyNameSpecialPostfix;
            }
            ShowSocietyName(societyName);
            transform.FindChild("Check_Btn").gameObject.SetActive(false);
        }
        else
        {
            // Other players' rows take every shown value from the ranking record and show the
            // check button.
            ShowHeadIconBg(mPlayerInfo.VipLev);
            ShowPlayerLevel(string.Empty, mPlayerInfo.Lev);
            ShowHeadIcon(mPlayerInfo.PlayerIcon);
            ShowFightValue(mPlayerInfo.FightValue);
            transform.FindChild("Level_Label").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2("Level_Text" + mPlayerInfo.VipLev.ToString()));
            ColorTag talentColor = TalentDisplay.GetTalentColorType(mPlayerInfo.TalentIndex);
            ShowNick(mPlayerInfo.Name, talentColor);
            string societyName = mPlayerInfo.SocietyName;
            if (!string.IsNullOrEmpty(societyName))
            {
                societyName = TableCommonTextConfigProvider.societyNameSpecialPrefix + societyName + TableCommonTextConfigProvider.societyNameSpecialPostfix;
            }
            ShowSocietyName(societyName);
            transform.FindChild("Check_Btn").gameObject.SetActive(true);
        }

        int order = mPlayerInfo.Order;
        // Ranks 1 to 3 use a trophy sprite. Every other rank uses sprite digits.
        mOrder_topThree_sprite.gameObject.SetActive(order <= 3);
        mOrder_afterFour_numberGroup.gameObject.SetActive(order > 3);

        //显示前3需要的表现和显示4开始需要的表现
        switch (order)
        {
            case 1:
                mOrder_topThree_sprite.spriteName = "arena_trophy_1";
                // Each trophy sprite has a different width, so the x offset is set separately for
                // each rank.
                mOrder_topThree_sprite.transform.parent.localPosition = new Vector3(-368, 8.3f, 0);
                mBg.spriteName = "arena_position_bg_1";
                break;
            case 2:
                mOrder_topThree_sprite.spriteName = "arena_trophy_2";
                mOrder_topThree_sprite.transform.parent.localPosition = new Vector3(-373, 8.3f, 0);
                mBg.spriteName = "arena_position_bg_2";
                break;
            case 3:
                mOrder_topThree_sprite.spriteName = "arena_trophy_3";
                mOrder_topThree_sprite.transform.parent.localPosition = new Vector3(-370, 8.3f, 0);
                mBg.spriteName = "arena_position_bg_3";
                break;
            default:
                // Ranks from 4 up are drawn as sprite digits. For example, rank 12 sets the text
                // "12" and uses the shared fourth background.
                mOrder_afterFour_numberGroup.Text = order.ToString();
                mBg.spriteName = "arena_position_bg_4";
                break;
        }
    }

    /// <summary>
    /// A click anywhere on the row acts like the check button.
    /// </summary>
    private void OnClick()
    {
        CheckBtnClick(mCheckBtn);
    }

    private void CheckBtnClick(GameObject go)
    {
        DealWithClick();
    }

    private void DealWithClick()
    {
        // Clicking the player's own row does nothing.
        if (mPlayerInfo.PlayerId == (int)GameContext.GetInstance().GetPlayerData().GetPlayerId())
        {
            return;
        }
        else if (!PlayerDetailInfoCache.Instance().Has(mPlayerInfo.PlayerId))
        {
            // When the details are not cached, they are loaded as a real player, and the panel
            // opens later in ItemPlayersDetailInfoLoadOver.
            PlayerDetailInfoCache.Instance().Load(mPlayerInfo.PlayerId, new PlayerDetailInfoCache.PlayerDetailInfoLoadOver(ItemPlayersDetailInfoLoadOver), GameProtocol.RobotType.REAL_PLAYER);
        }
        else
        {
            // When the details are cached, the detail panel is switched in and initialised with
            // this row's player id straight away.
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.HERO_DETAIL_INFO_PANEL);
            GameObject panel = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.HERO_DETAIL_INFO_PANEL);
            panel.GetComponent<OtherHeroDetailScreen>().Init(mPlayerInfo.PlayerId);
        }
    }

    private void ItemPlayersDetailInfoLoadOver(PlayerDetailInfo info)
    {
        // This runs when the load completes and repeats the same three steps as the cached path.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.HERO_DETAIL_INFO_PANEL);
        GameObject panel = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.HERO_DETAIL_INFO_PANEL);
        panel.GetComponent<OtherHeroDetailScreen>().Init(mPlayerInfo.PlayerId);
    }
}
