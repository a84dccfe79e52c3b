/*
 * Fills one ranking row from a FightInfo entry. Awake and InitSelf cache the row's child widgets.
 * Init stores the entry and calls Show, which draws the row. For the local player's own row, Show
 * reads live main-player data; for any other row it reads the entry's own fields. The rank index
 * then picks either a medal sprite with a coloured background or a sprite number. Taps on the row
 * or its detail button go through DealWithCheckClick, which opens the other-player detail screen,
 * loading the details into PlayerDetailInfoCache first if they are not cached. Show uses the rank
 * sprite, number group and background set only in Awake, so Init must come after Awake.
 */
using UnityEngine;

using System.Reflection;
using Activities;
using Battle2;
using Display;
using GameProtocol;
using Traps;
using PlayerData = Traps.PlayerData;

/// <summary>
/// One row of the ranking list; the player's own row uses live local data and hides the detail
/// button.
/// </summary>
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class FightMasterOrderItem : PlayerInfoItemBasic
{
    /// <summary>
    /// Set only by Init. Show and every click path read its role ID.
    /// </summary>
    private FightInfo mPlayerInfo;

    /// <summary>
    /// Keeps InitSelf's lookups and pointer shift to a single run, so the portrait is moved back by
    /// 5 units only once.
    /// </summary>
    private bool mSelfInited = false;

    private GameObject mCheckBtn;
    /// <summary>
    /// Looked up only in InitSelf; Awake does not find it again.
    /// </summary>
    private QMUILabelExtend mCredit_label;

    /// <summary>
    /// Exactly one of these two is active after Show, chosen by whether the rank is at most 3.
    /// </summary>
    private UISprite mOrder_topThree_sprite;
    private UISpriteNumberGroup mOrder_afterFour_numberGroup;

    /// <summary>
    /// Swapped per rank between the gold, silver, bronze and inactive sprites.
    /// </summary>
    private UISprite mBg;

    /// <summary>
    /// InitSelf does not look up the rank sprite, rank number, background or guild label, so this
    /// second pass must stay; it also rebinds the same click handler, which replaces rather than
    /// adds.
    /// </summary>
    private void Awake()
    {
        if (!mSelfInited)
        {
            InitSelf();
        }

        mHeadIcon_texLoader = transform.FindChild(StringKeysTowerDefense.CHILD_NAME_ATD).GetComponent<QMUITextureLoader>();
        mHeadIconBg_handler = transform.FindChild(StringKeysTowerDefense.CHILD_NAME_ATD_2).GetComponent<HeadIconBgHandler>();
        mLev_label = transform.FindChild(StringKeysTowerDefense.CHILD_NAME_PAGESCROLLBAR1).GetComponent<QMUILabelExtend>();
        mNick_label = transform.FindChild(StringKeysTowerDefense.CHILD_NAME_INFORMATION_LIST2).GetComponent<QMUILabelExtend>();
        mCheckBtn = transform.FindChild(StringKeysTowerDefense.CHILD_NAME_CHECKBOX).gameObject;
        mSocietyName_label = transform.FindChild(StringKeysTowerDefense.CHILD_NAME_MANUAL_TIP15).GetComponent<QMUILabelExtend>();
        mOrder_topThree_sprite = transform.FindChild(StringKeysTowerDefense.CHILD_NAME_UP_2).GetComponent<UISprite>();
        mOrder_afterFour_numberGroup = transform.FindChild(StringKeysTowerDefense.CHILD_NAME_PAGESCROLLBAR).GetComponent<UISpriteNumberGroup>();
        mBg = transform.FindChild(StringKeysTowerDefense.CHILD_NAME_GT).GetComponent<UISprite>();

        UIEventListener.Get(mCheckBtn).onClick = OnCheckBtnClick;
    }

    private void InitSelf()
    {
        if (!mSelfInited)
        {
            // The flag is set before the lookups, so a second call returns at once even if the
            // first has not finished.
            mSelfInited = true;

            mHeadIcon_texLoader = transform.FindChild(StringKeysTowerDefense.CHILD_NAME_ATD).GetComponent<QMUITextureLoader>();
            mHeadIconBg_handler = transform.FindChild(StringKeysTowerDefense.CHILD_NAME_ATD_2).GetComponent<HeadIconBgHandler>();
            mNick_label = transform.FindChild(StringKeysTowerDefense.CHILD_NAME_INFORMATION_LIST2).GetComponent<QMUILabelExtend>();
            mLev_label = transform.FindChild(StringKeysTowerDefense.CHILD_NAME_PAGESCROLLBAR1).GetComponent<QMUILabelExtend>();
            mCheckBtn = transform.FindChild(StringKeysTowerDefense.CHILD_NAME_CHECKBOX).gameObject;
            mCredit_label = transform.FindChild(StringKeysTowerDefense.CHILD_NAME_PANELTWEENER1).GetComponent<QMUILabelExtend>();

            // Pushes the portrait 5 units towards the camera so it draws above its frame.
            Vector3 texPos = mHeadIcon_texLoader.transform.localPosition;
            texPos.z -= 5f;
            mHeadIcon_texLoader.transform.localPosition = texPos;

            UIEventListener.Get(mCheckBtn).onClick = OnCheckBtnClick;
        }
    }

    public void Init(FightInfo playerInfo)
    {
        mPlayerInfo = playerInfo;
        // Drawing right away lets the table reuse this row for another entry by calling Init
        // again.
        Show();
    }

    private void Show()
    {
        // When the role IDs match, live data replaces the ranked snapshot, so the own row shows
        // current level, VIP, talent colour, credit and guild.
        if (mPlayerInfo.iRoleID == GameContext.GetInstance().GetMainPlayerData().GetRoleId())
        {
            PlayerData playerData = GameContext.GetInstance().GetMainPlayerData();
            ShowPlayerLevel(string.Empty, playerData.GetLevel());
            ShowHeadIcon(playerData.ProfileIconOrDefault());
            ShowHeadIconBg(playerData.GetVipLevel());
            ColorTag nickColor = TalentDisplay.GetTalentColorType(playerData.GetTalent());
            ShowNick(playerData.GetNick(), nickColor);
            mCredit_label.SetText(FightMasterState.GetCreditCurrent().ToString());
            // The own row uses the display VIP level, while other rows print the raw iVipLv.
            transform.FindChild(StringKeysTowerDefense.CHILD_NAME_VIP_LABEL).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2("VIP" + playerData.GetDisplayVipLevel().ToString()));
            string societyName = GuildManager.GetInstance().GetSelfGuildName();
            // A null or empty guild name is passed on without brackets, so a player with no guild
            // shows a blank label.
            if (!string.IsNullOrEmpty(societyName))
            {
                societyName = StringKeysTowerDefense.STRING_FORMAT_LEFT_CIRCLE_BRACKET + societyName + StringKeysTowerDefense.STRING_FORMAT_2_CIRCLE_BRACKET;
            }
            ShowSocietyName(societyName);
            // Hiding the button does not stop the row-wide OnClick; DealWithCheckClick filters out
            // the own row instead.
            mCheckBtn.SetActive(false);
        }
        else
        {
            // Other rows show only the snapshot the server sent with the list.
            ShowPlayerLevel(string.Empty, mPlayerInfo.iRoleLv);
            ShowHeadIcon(mPlayerInfo.iPicid);
            ShowHeadIconBg(mPlayerInfo.iVipLv);
            ColorTag nickColor = TalentDisplay.GetTalentColorType(mPlayerInfo.iTalian);
            ShowNick(mPlayerInfo.strName, nickColor);
            mCredit_label.SetText(mPlayerInfo.iScore.ToString());
            transform.FindChild(StringKeysTowerDefense.CHILD_NAME_VIP_LABEL).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2("VIP" + mPlayerInfo.iVipLv.ToString()));
            string societyName = mPlayerInfo.strGuildName;
            if (!string.IsNullOrEmpty(societyName))
            {
                societyName = StringKeysTowerDefense.STRING_FORMAT_LEFT_CIRCLE_BRACKET + societyName + StringKeysTowerDefense.STRING_FORMAT_2_CIRCLE_BRACKET;
            }
            ShowSocietyName(societyName);
            mCheckBtn.SetActive(true);
        }

        // For example, index 2 shows the silver medal, moves its parent to x -373 and uses the
        // silver background. Index 7 hides the medal and shows "7" on the inactive background.
        int index = mPlayerInfo.iIndex;
        // Ranks 1 to 3 use medal sprites and a coloured background; rank 4 and up show the number.
        // A rank of 0 or below also takes the medal sprite without setting its image.
        mOrder_topThree_sprite.gameObject.SetActive(index <= 3);
        mOrder_afterFour_numberGroup.gameObject.SetActive(index > 3);
        switch (index)
        {
            case 1:
                mOrder_topThree_sprite.spriteName = StringKeysTowerDefense.ARRAY_KEY_goldBG;
                // It is the medal's parent that moves, and x differs slightly per medal (-368,
                // -373, -370).
                mOrder_topThree_sprite.transform.parent.localPosition = new Vector3(-368, 8.3f, 0f);
                mBg.spriteName = StringKeysTowerDefense.ARRAY_KEY_ButtonGold;
                break;
            case 2:
                mOrder_topThree_sprite.spriteName = StringKeysTowerDefense.ARRAY_KEY_silverBG;
                mOrder_topThree_sprite.transform.parent.localPosition = new Vector3(-373, 8.3f, 0f);
                mBg.spriteName = StringKeysTowerDefense.ARRAY_KEY_ButtonSilver;
                break;
            case 3:
                mOrder_topThree_sprite.spriteName = StringKeysTowerDefense.ARRAY_KEY_cuBG;
                mOrder_topThree_sprite.transform.parent.localPosition = new Vector3(-370, 8.3f, 0f);
                mBg.spriteName = StringKeysTowerDefense.ARRAY_KEY_ButtonBronze;
                break;
            default:
                // For a rank of 0 or below the number group is hidden, so only the inactive
                // background takes effect.
                mOrder_afterFour_numberGroup.Text = index.ToString();
                mBg.spriteName = StringKeysTowerDefense.ARRAY_KEY_bgInActive;
                break;
        }
    }

    private void OnCheckBtnClick(GameObject go)
    {
        // The clicked object is ignored; every tap leads to the same check.
        DealWithCheckClick();
    }

    /// <summary>
    /// NGUI sends OnClick to the row itself, so tapping anywhere on the row acts like the detail
    /// button.
    /// </summary>
    private void OnClick()
    {
        OnCheckBtnClick(mCheckBtn);
    }

    /// <summary>
    /// Tapping your own row does nothing. Details come from the cache when present; otherwise they
    /// load first and the screen opens in the callback.
    /// </summary>
    private void DealWithCheckClick()
    {
        if (mPlayerInfo.iRoleID == (int)(GameContext.GetInstance().GetMainPlayerData().GetRoleId()))
        {
            return;
        }
        if (!PlayerDetailInfoCache.Instance().Has(mPlayerInfo.iRoleID))
        {
            // Nothing opens until the load calls PlayersDetailInfoLoadOver.
            PlayerDetailInfoCache.Instance().Load(mPlayerInfo.iRoleID, PlayersDetailInfoLoadOver, RobotType.Rivel);
        }
        else
        {
            // On a cache hit the screen opens at once, with the same steps as the load callback.
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.OTHERS);
            GameObject othersHeroDetailObj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.OTHERS);
            // Closing the detail screen returns to this ranking list.
            othersHeroDetailObj.GetComponent<OtherHeroDetailScreen>().SetNeedOpenScreenWhenDisable(SCREEN_TYPE.FIGHT_MASTER_ORDER);
            othersHeroDetailObj.GetComponent<OtherHeroDetailScreen>().Init(mPlayerInfo.iRoleID);
        }
    }

    private void PlayersDetailInfoLoadOver(PlayerDetailInfo info)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.OTHERS);
        GameObject othersHeroDetailObj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.OTHERS);
        othersHeroDetailObj.GetComponent<OtherHeroDetailScreen>().SetNeedOpenScreenWhenDisable(SCREEN_TYPE.FIGHT_MASTER_ORDER);
        // Uses the ID from the loaded record rather than from this row's entry.
        othersHeroDetailObj.GetComponent<OtherHeroDetailScreen>().Init(info.PlayerId());
    }

}
