/*
 * Displays one friend in the friend list and handles its click and spar button. Init keeps the
 * player ID and loads that player's data. The load callback then fills the labels, the online or
 * last-seen text, the name, the icon and the frame. For the user's own row, the name, icon and
 * frame come from local user data, and the spar button is hidden. Tapping another player's row
 * opens the detail screen, and it loads detail data first when the cache lacks it. The spar button
 * runs three limit checks before it opens the PVP team screen, which sends the fight request
 * through a callback.
 */
using System;
using UnityEngine;

using Traps;
using Battle2;
using ProgressRequests;
using GameRequests;
using App.Smithy;
using Display;
using Strings;
using PlayerData = Battle2.PlayerData;

[System.Reflection.Obfuscation(Exclude = true)]
public class PlayerBuddyItem : MonoBehaviour
{
    public PlayerBuddyItem()
    { }

    private void Awake()
    {
        mTran = transform;

        Transform label = mTran.FindChild(EncodedStringCache.GetString1628());
        label.GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(202164, ColorTag.Tone1));

        // The spar button's click is wired once here. Init later shows or hides the same child.
        UIEventListener.Get(mTran.FindChild(EncodedStringCache.GetString878()).gameObject).onClick = OnSendBtnClick;
    }

    private void OnEnable()
    { }

    private void OnDisable()
    { }

    /// <summary>
    /// The index argument is not read by this method.
    /// </summary>
    public void Init(int playerId, int index)
    {
        mPlayerId = playerId;
        // The row's labels are filled only when this load calls OnPlayerSimpleInfoLoadOver.
        PlayerSimpleInfoCache.Instance().Load(mPlayerId, OnPlayerSimpleInfoLoadOver);
    }

    /// <summary>
    /// Init runs without a null check, so a failed load here would throw.
    /// </summary>
    private void OnPlayerSimpleInfoLoadOver(PlayerData info)
    {
        mSimpleInfo = info;
        Init();
    }

    void RefrashStatus()
    {

    }

    private void Init()
    {
        mTran.FindChild(EncodedStringCache.GetString793()).GetComponent<QMUILabelExtend>().SetText(mSimpleInfo.FightValue.ToString());
        mTran.FindChild(EncodedStringCache.GetString1283()).GetComponent<UISpriteNumberGroup>().Text = mSimpleInfo.Energy.ToString();
        // This label is cleared on every fill, so text set earlier on the same row does not stay.
        mTran.FindChild(EncodedStringCache.GetString1624()).GetComponent<QMUILabelExtend>().SetText(string.Empty);
        mTran.FindChild(EncodedStringCache.GetString1612()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(EncodedStringCache.GetString447() + mSimpleInfo.Stamina.ToString()));

        string guildName = mSimpleInfo.Signature;
        // A blank or whitespace-only signature is shown unwrapped.
        if (!string.IsNullOrEmpty(guildName.Trim()))
        {
            guildName = EncodedStringCache.GetString714() + guildName + EncodedStringCache.GetString715();
        }
        mTran.FindChild(EncodedStringCache.GetString808()).GetComponent<QMUILabelExtend>().SetText(guildName);

        string onlineStr = null;
        if (mSimpleInfo.IsOnline)
        {
            onlineStr = LocalizedText2.GetTextByIdColored(17315, ColorTag.Tone23);
        }
        else
        {
            string unit = string.Empty;
            // This is the number of seconds since logout, measured against server time.
            int intervalSecond = GameUtility.GetServerTimestamp() - mSimpleInfo.LastLogoutTime;
            float day = intervalSecond * 1.0f / 3600.0f / 24.0f;
            // Under a day, whole hours are shown, or whole minutes when under an hour.
            if (day < 1.0f)
            {
                // Example: 7300 seconds is about 2.03 hours, which floors to 2.
                int h = Mathf.FloorToInt((intervalSecond * 1.0f / 3600.0f % 24.0f));
                if (h == 0)
                {
                    int m = Mathf.FloorToInt((intervalSecond * 1.0f / 60.0f % 60.0f));
                    // Example: 120 seconds gives 2 minutes. Exactly 60 seconds gives 1, so the
                    // fixed prefix is used instead.
                    if (m > 1)
                        unit = m.ToString() + LocalizedText2.GetTextById(15231);
                    else
                        unit = EncodedStringCache.GetString567() + LocalizedText2.GetTextById(15231);
                }
                else
                {
                    unit = h.ToString() + LocalizedText2.GetTextById(15230);
                }
            }
            else
            {
                // A day or more rounds up. Example: exactly 86400 seconds gives a day value of
                // 1.0, which fails the under-a-day test, and the ceiling gives 1.
                int d = Mathf.CeilToInt(intervalSecond * 1.0f / 3600.0f / 24.0f);
                unit = d.ToString() + LocalizedText2.GetTextById(15234);
            }
            // Here the whole text, the 200040 prefix included, is coloured. In CommendPlayerItem
            // only the elapsed part is coloured.
            onlineStr = LocalizedText2.ApplyColor(LocalizedText2.GetTextById(200040) + EncodedStringCache.GetString226() + unit, ColorTag.Tone33);
        }
        mTran.FindChild(EncodedStringCache.GetString1625()).GetComponent<QMUILabelExtend>().SetText(onlineStr);

        QMUITextureLoader icon = mTran.FindChild(EncodedStringCache.GetString1075()).GetComponent<QMUITextureLoader>();
        // This name comes from the loaded data. The own-row branch below replaces it with the
        // local user's icon.
        string iconName = QMConfigCenter.Instance.ProfileIconMgr.GetIconName(mSimpleInfo.Diamond);

        // The player's own row uses local user data for name, icon and frame, and hides the spar
        // button.
        if (mPlayerId == (int)GameContext.Instance().CurrentUser().GetRoleId())
        {
            // For the own row, the name colour comes from the local team talent index, not from
            // Honor.
            TeamTalentData mFighterInfo = GameContext.Instance().CurrentUser().GetTeamTalentInfo();
            ColorTag color = TalentDisplay.GetTalentColorType(mFighterInfo.TalentIndex);
            mTran.FindChild(EncodedStringCache.GetString794()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(GameContext.Instance().CurrentUser().GetNick(), color));

            // The spar button's active state is set in both branches, so a state from an earlier
            // fill on this row does not carry over.
            mTran.FindChild(EncodedStringCache.GetString878()).gameObject.SetActive(false);

            iconName = QMConfigCenter.Instance.ProfileIconMgr.GetIconName(GameContext.Instance().CurrentUser().ProfileIconOrDefault());
            mTran.FindChild(EncodedStringCache.GetString1074()).GetComponent<HeadIconBgHandler>().Show(GameContext.Instance().CurrentUser().VipLevel());
        }
        else
        {
            ColorTag color = TalentDisplay.GetTalentColorType(mSimpleInfo.Honor);
            mTran.FindChild(EncodedStringCache.GetString794()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mSimpleInfo.Guild, color));

            mTran.FindChild(EncodedStringCache.GetString878()).gameObject.SetActive(true);
            mTran.FindChild(EncodedStringCache.GetString1074()).GetComponent<HeadIconBgHandler>().Show(mSimpleInfo.Stamina);
        }
        // The icon load starts after the branch, so it uses whichever icon name the branch chose.
        icon.StartLoad(ResourceType.TextureDetail, iconName, ResourceType.TextureDetail, EncodedStringCache.GetString820());
    }

    void OnClick()
    {
        DealWithClick();
    }

    void DealWithClick()
    {
        // Tapping your own row does nothing.
        if (mPlayerId == (int)GameContext.Instance().CurrentUser().GetRoleId())
        {
            return;
        }

        //判断是否已经查看过，如果没有，先请求协议
        if (!PlayerDetailInfoCache.Instance().Has(mPlayerId))
        {
            // Detail data is loaded first when not cached. Both paths open the same screen, which
            // returns to the friend screen when closed.
            PlayerDetailInfoCache.Instance().Load(mPlayerId, PlayersDetailInfoLoadOver, default(GameProtocol.RobotType));
        }
        else
        {
            // The screen is switched before its page object is fetched. The return screen is set
            // before Init is called on it.
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.PLAYER_DETAIL_INFO);
            GameObject target = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.PLAYER_DETAIL_INFO);
            target.GetComponent<OtherHeroDetailScreen>().SetNeedOpenScreenWhenDisable(SCREEN_TYPE.NEW_BUDDY_NEW);
            target.GetComponent<OtherHeroDetailScreen>().Init(mPlayerId);
        }
    }

    /// <summary>
    /// The loaded detail argument is not read. The detail screen is set up from mPlayerId alone.
    /// </summary>
    void PlayersDetailInfoLoadOver(PlayerDetailInfo info)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.PLAYER_DETAIL_INFO);
        GameObject target = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.PLAYER_DETAIL_INFO);
        target.GetComponent<OtherHeroDetailScreen>().SetNeedOpenScreenWhenDisable(SCREEN_TYPE.NEW_BUDDY_NEW);
        target.GetComponent<OtherHeroDetailScreen>().Init(mPlayerId);
    }

    void OnAskBtnClick(GameObject go)
    {
        if (mSimpleInfo != null && mSimpleInfo.VipLevel == mPlayerId)
        { 
        }
    }

    /// <summary>
    /// This is passed as the callback to OpenPvpTeamScreen. It sends whatever mPlayerId holds when
    /// it runs.
    /// </summary>
    void SendFightMessage()
    {
        StartFightFriendRequest.Send(mPlayerId);
    }

    void OnSendBtnClick(GameObject go)
    {
        // The limits are checked in order: the daily total across all friends, then the count for
        // this friend, then the friend's required value. Each failure shows its own notice.
        if (RootUIManager.Instance.ModuleUnlockCheck(GameConfig.QMModuleType.BUDDY_FIGHT, true))
        {
            // The limit config is read once per click and used by the first two checks.
            GameConfig.QMBuddyEnergyLimitConfig limitInfo = QMConfigCenter.Instance.BuddyEnergyLimitConfigManager.GetBuddyEnergyLimitConfig();

            // 每日同好切磋次数限制判断
            if (BuddyManager.Instance.SendTimes >= limitInfo.iTotalFightCount)
            {
                NoticeManager.Instance.PopNotice(string.Empty, 134513, ColorTag.Tone9, NoticeStyle.DefaultParam);
                return;
            }

            // 个人与某同好切磋次数限制判断
            PlayerRecord ffc = BuddyManager.Instance.GetRecord(mPlayerId);
            // A friend with no record has not been sparred with yet and passes the per-friend
            // limit.
            if (ffc != null && ffc.Count >= limitInfo.iEachFightCount)
            {
                NoticeManager.Instance.PopNotice(string.Empty, 134512, ColorTag.Tone9, NoticeStyle.DefaultParam);
                return;
            }

            // 同好等级限制判断
            GameConfig.QMModuleOpenConfig config = QMConfigCenter.Instance.ModuleUnlockConfigMgr.GetModuleUnlockConf(GameConfig.QMModuleType.BUDDY_FIGHT);
            // With no unlock config for the module, this check is skipped. Example: a required
            // value of 20 blocks a friend whose FightValue is 19.
            if (config != null && mSimpleInfo.FightValue < config.iIModuleOpenLevel)
            {
                NoticeManager.Instance.PopNotice(string.Empty, 134514, ColorTag.Tone9, NoticeStyle.DefaultParam);
                return;
            }

            // The fight request is sent only through the callback, after the fight list has been
            // set.
            GameContext.Instance().OpenPvpTeamScreen(FIGHT_LIST_TYPE.BUDDY_FIGHT, SendFightMessage, null);
        }
    }

    private Transform mTran;

    /// <summary>
    /// Set by Init. It is compared with the local user's role ID to decide whether this is the own
    /// row.
    /// </summary>
    private int mPlayerId;
    /// <summary>
    /// Set only by the load callback, so it is null until the first load reports back.
    /// </summary>
    private PlayerData mSimpleInfo;
}
