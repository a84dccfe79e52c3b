/*
 * Shows one player's profile as a popup: level, name, power, online status, ID, head icon and up
 * to four heroes, with buttons to view heroes, chat, and add or delete the player as a buddy. Init
 * or InitOtherPlayer starts a chain of loads: the detail-info callback loads the simple info, and
 * its callback runs EndLogic, which reveals Center, sets up the buttons and fills the view. When
 * the profile belongs to the local player, several values come from MainPlayerInfo instead of the
 * loaded data. Deleting goes through a confirmation prompt before DeleteFriendRequest is sent.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Activities;
using App.Smithy;
using Battle2;
using Display;
using GameProtocol;
using ProgressRequests;
using Strings;
using Traps;
using UnityEngine;
using PlayerData = Battle2.PlayerData;

[Obfuscation(Exclude = true)]
public class PlayerDetailScreen : BaseUI
{
    /// <summary>
    /// Prefix for the four hero slot nodes, fight_0 to fight_3.
    /// </summary>
    private const string FiGHT_NAME = "fight_";

    private Transform mTran;
    private Transform mCenter;

    private int mPlayerId;
    private PlayerDetailInfo mPlayerDetailInfo;
    private PlayerData mPlayerSimpleInfo;

    private GameObject mDeletePrompt;
    private GameObject mCheckDetailBtn;
    private GameObject mChatBtn;
    private GameObject mAddOrDeleteBtn;

    /// <summary>
    /// Decides whether EndLogic wires the bottom button to delete (true) or add (false).
    /// </summary>
    private bool mIfMyFriend = true;
    /// <summary>
    /// Remembers the openchat argument, so EndLogic can apply the same chat-button rule after
    /// loading.
    /// </summary>
    private bool mopenChat = false;

    private void Awake()
    {
        this.mTran = base.transform;

        this.mCenter = this.mTran.FindChild("Center");

        Transform promptTran = this.mTran.FindChild("PromptWindow");
        this.mDeletePrompt = promptTran.gameObject;
        // The delete confirmation starts hidden; only OnDeleteBtnClick opens it.
        this.mDeletePrompt.gameObject.SetActive(false);
        promptTran.FindChild("Prompt/Label").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(202134, ColorTag.Tone1));
        Transform affirmTran = promptTran.FindChild("Prompt/Button_Affirm");
        affirmTran.FindChild("Label").GetComponent<QMUILabelExtend>().SetText(15001, ColorTag.Tone1);
        Transform cancelTran = promptTran.FindChild("Prompt/Button_Cancle");
        cancelTran.FindChild("Label").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15135, ColorTag.Tone1));

        UIEventListener.Get(affirmTran.gameObject).onClick = OnPromptAffirmBtnClick;
        UIEventListener.Get(cancelTran.gameObject).onClick = OnPromptCancleBtnClick;

        this.mCheckDetailBtn = this.mTran.FindChild("Button_CheckDetail").gameObject;
        this.mChatBtn = this.mTran.FindChild("Bottom/Button_Chat").gameObject;
        this.mAddOrDeleteBtn = this.mTran.FindChild("Bottom/Button_Add").gameObject;

        UIEventListener.Get(this.mCheckDetailBtn).onClick = this.CheckDetailBtnClick;
        UIEventListener.Get(this.mChatBtn).onClick = this.ChatBtnClick;
        // Clicking the background closes this screen without any other action.
        UIEventListener.Get(this.mTran.FindChild("Bg").gameObject).onClick = this.OnBackgroundClick;

        this.mTran.FindChild("Bottom/Buttons/Label").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13447, ColorTag.Tone1));
    }


    protected override void LogicOnEnable()
    {
        // Center stays hidden until the load chain reaches EndLogic. If a loaded id does not
        // match, it stays hidden.
        this.mCenter.gameObject.SetActive(false);
    }

    protected override void LogicOnDisable()
    {
        // Hides all hero slots on disable, so the next player's profile does not briefly show the
        // old heroes.
        this.ClearFightItem();
    }

    protected override void EndLogic()
    {
        base.EndLogic();
        this.mCenter.gameObject.SetActive(true);

        // Viewing your own profile hides the detail, chat and add/delete buttons.
        this.mCheckDetailBtn.gameObject.SetActive(this.mPlayerId != GameContext.Instance().MainPlayerInfo().GetRoleId());
        if(!mopenChat)
        {
            this.mChatBtn.SetActive(false);
        }
        else
        {
            this.mChatBtn.SetActive(this.mPlayerId != GameContext.Instance().MainPlayerInfo().GetRoleId());
        }
        this.mAddOrDeleteBtn.SetActive(this.mPlayerId != GameContext.Instance().MainPlayerInfo().GetRoleId());
        if (this.mPlayerId != GameContext.Instance().MainPlayerInfo().GetRoleId())
        {
            UISprite sprite = this.mAddOrDeleteBtn.transform.FindChild("Button_Icon").GetComponent<UISprite>();
            QMUILabelExtend text = this.mAddOrDeleteBtn.transform.FindChild("Button_Text").GetComponent<QMUILabelExtend>();
            // onClick is replaced, not added, so switching between friend and non-friend leaves
            // only one handler.
            if(this.mIfMyFriend)
            {
                sprite.spriteName = "Blog_shanchu";
                text.SetText(13460);
                UIEventListener.Get(this.mAddOrDeleteBtn).onClick = OnDeleteBtnClick;
            }
            else
            {
                sprite.spriteName = "Blog_icon";
                text.SetText(13451);
                UIEventListener.Get(this.mAddOrDeleteBtn).onClick = OnAddFriendsBtnClick;
            }

        }
        // The view is filled only after both loads have stored their data, because init reads
        // mPlayerSimpleInfo and mPlayerDetailInfo.
        this.init();
    }


    /// <summary>
    /// In this path, friend status comes from BuddyManager, so the bottom button can become a
    /// delete button.
    /// </summary>
    public void Init(int playerId ,bool openchat)
    {

        DoInit(playerId, openchat);
    }
    public void Init(int playerId, bool openchat, RobotType rType)
    {
        DoInit(playerId, openchat, rType);
    }
    private void DoInit(int playerId,bool openchat,RobotType rType = RobotType.enCOMMON)
    {
        this.mPlayerId = playerId;
        this.mIfMyFriend = BuddyManager.Instance.IsBuddy(mPlayerId);
        // rType defaults to enCOMMON for the overloads that take no RobotType and is passed on to
        // the detail load.
        PlayerDetailInfoCache.Instance().Load(mPlayerId, new PlayerDetailInfoCache.PlayerDetailInfoLoadOver(OnPlayerDetailInfoLoadOver), rType);
        mopenChat = openchat;
        // The chat button is also set here, before data arrives, using the same rule EndLogic
        // applies again later.
        if (!openchat)
        {
            this.mChatBtn.SetActive(false);
        }
        else
        {
            this.mChatBtn.SetActive(this.mPlayerId != GameContext.Instance().MainPlayerInfo().GetRoleId());
        }
    }
    public void InitOtherPlayer(int playerId, bool openchat)
    {
        DoInitOtherPlayer(playerId, openchat);
    }
    public void InitOtherPlayer(int playerId, bool openchat, RobotType rType)
    {
        DoInitOtherPlayer(playerId, openchat, rType);
    }
    private void DoInitOtherPlayer(int playerId, bool openchat, RobotType rType = RobotType.enCOMMON)
    {
        // Forces non-friend, so the bottom button always offers add, even for a current buddy.
        this.mIfMyFriend = false;
        this.mPlayerId = playerId;
        PlayerDetailInfoCache.Instance().Load(mPlayerId, new PlayerDetailInfoCache.PlayerDetailInfoLoadOver(OnPlayerDetailInfoLoadOver), rType);
        mopenChat = openchat;
        if (!openchat)
        {
            this.mChatBtn.SetActive(false);
        }
        else
        {
            this.mChatBtn.SetActive(this.mPlayerId != GameContext.Instance().MainPlayerInfo().GetRoleId());
        }
    }
    private void OnPlayerDetailInfoLoadOver(PlayerDetailInfo info)
    {
        // A reply for another id is logged and ends the chain, so a stale callback cannot
        // overwrite the current player.
        if (this.mPlayerId == info.PlayerId())
        {
            this.mPlayerDetailInfo = info;
            PlayerSimpleInfoCache.Instance().Load(mPlayerId, new PlayerSimpleInfoCache.PlayerSimpleInfoLoadOver(OnPlayerSimpleInfoLoadOver));
        }
        else
        {
            UnityMiddleWare.LogError("Request PlayerDetailInfo " + info.PlayerId());
        }
    }

    private void OnPlayerSimpleInfoLoadOver(PlayerData info)
    {
        // info.VipLevel is compared with the requested id. Only a match stores the info and runs
        // EndLogic.
        if (this.mPlayerId == info.VipLevel)
        {
            this.mPlayerSimpleInfo = info;
            this.EndLogic();
        }
        else
        {
            UnityMiddleWare.LogError("Request OnPlayerSimpleInfoLoadOver " + info.VipLevel);
        }
    }


    private void init()
    {
        Transform infoTran = this.mTran.FindChild("Center/Info");
        // For your own profile, level, name colour, name and power come from MainPlayerInfo.
        if (this.mPlayerSimpleInfo.VipLevel == GameContext.Instance().MainPlayerInfo().GetRoleId())
        {
            infoTran.FindChild("Level").GetComponent<UISpriteNumberGroup>().Text = GameContext.Instance().MainPlayerInfo().GetLevel().ToString();
            ColorTag color = TalentDisplay.GetTalentColorType(GameContext.Instance().MainPlayerInfo().GetTeamTalentInfo().TalentIndex);
            infoTran.FindChild("Name").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(GameContext.Instance().MainPlayerInfo().GetPlayerName(), color));
            infoTran.FindChild("Combat").GetComponent<UISpriteNumberGroup>().Text = GameContext.Instance().MainPlayerInfo().FightPower().ToString();
        }
        else
        {
            // For others, the Level label shows FightValue, the colour comes from Honor, the name
            // from Guild, and the combat value from the detail info's Power().
            infoTran.FindChild("Level").GetComponent<UISpriteNumberGroup>().Text = this.mPlayerSimpleInfo.FightValue.ToString();
            ColorTag color = TalentDisplay.GetTalentColorType(this.mPlayerSimpleInfo.Honor);
            infoTran.FindChild("Name").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(this.mPlayerSimpleInfo.Guild, color));
            infoTran.FindChild("Combat").GetComponent<UISpriteNumberGroup>().Text = this.mPlayerDetailInfo.Power().ToString();
        }

        infoTran.FindChild("AllianceName").GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextById(17402));
        string labelDesc = null;
        if (this.mPlayerSimpleInfo.IsOnline)
        {
            labelDesc = LocalizedText2.GetTextByIdColored(17315, ColorTag.Tone23);
        }
        else
        {
            string offlineDesc = string.Empty;
            // Despite its name, this is a difference in seconds between server time and
            // LastLogoutTime.
            int offlineHour = GameUtility.GetServerTimestamp() - this.mPlayerSimpleInfo.LastLogoutTime;
            float offlineDay = offlineHour * 1f / 3600f / 24f;
            if (offlineDay < 1)
            {
                // Under a day, the hour part is used. For example, 5400 seconds gives floor(1.5) =
                // 1 hour.
                int hour = Mathf.FloorToInt(offlineHour * 1f / 3600f % 24);
                if (hour == 0)
                {
                    int minute = Mathf.FloorToInt(offlineHour * 1f / 60f % 60);
                    // With zero hours, minutes are used. For example, 90 seconds gives 1, which
                    // falls to the one-minute text, and so does 0; 600 seconds gives 10.
                    if (minute > 1)
                    {
                        offlineDesc = minute + LocalizedText2.GetTextById(15231);
                    }
                    else
                    {
                        offlineDesc = EncodedStringCache.GetOneMinuteText() + LocalizedText2.GetTextById(15231);
                    }
                }
                else
                {
                    offlineDesc = hour + LocalizedText2.GetTextById(15230);
                }
            }
            else
            {
                // A day or more rounds up. For example, 200000 seconds is about 2.31 days and
                // shows 3.
                int day = Mathf.CeilToInt(offlineHour * 1f / 3600f / 24);
                offlineDesc = day + LocalizedText2.GetTextById(15234);
            }
            // The offline text is wrapped with a leading text and separator, then coloured Tone33;
            // online players get text 17315 in Tone23 instead.
            labelDesc = LocalizedText2.ApplyColor(LocalizedText2.GetTextById(200040) + EncodedStringCache.GetString226() + offlineDesc, ColorTag.Tone33);
        }
        infoTran.FindChild("LastOnlineTime").GetComponent<QMUILabelExtend>().SetText(labelDesc);

        // The ID label shows the prefix followed by Stamina.
        infoTran.FindChild("AllHead/HeadSprite/IdNumber").GetComponent<QMUILabelExtend>().SetText(EncodedStringCache.GetIdPrefix() + this.mPlayerSimpleInfo.Stamina.ToString());

        QMUITextureLoader headIcon = infoTran.FindChild("AllHead/HeadSprite/HeadIcon").GetComponent<QMUITextureLoader>();
        // The icon comes from Diamond by default. For your own profile it is replaced by the main
        // player's profile icon, and the head background uses your VIP level instead of Stamina.
        string iconName = QMConfigCenter.Instance.ProfileIconMgr.GetIconName(this.mPlayerSimpleInfo.Diamond);
        if (this.mPlayerSimpleInfo.VipLevel == (int)GameContext.Instance().MainPlayerInfo().GetRoleId())
        {
            iconName = QMConfigCenter.Instance.ProfileIconMgr.GetIconName(GameContext.Instance().MainPlayerInfo().ProfileIconOrDefault());
            infoTran.FindChild("AllHead/HeadSprite/HeadBackImage").GetComponent<HeadIconBgHandler>().Show(GameContext.Instance().MainPlayerInfo().GetVipLevel());
        }
        else
        {
            infoTran.FindChild("AllHead/HeadSprite/HeadBackImage").GetComponent<HeadIconBgHandler>().Show(this.mPlayerSimpleInfo.Stamina);
        }
        headIcon.StartLoad(ResourceType.TextureDetail, iconName, ResourceType.TextureDetail, EncodedStringCache.GetBackgroundAtlas());

        FillFightSoldier();
    }

    private void FillFightSoldier()
    {
        Transform tran = this.mTran.FindChild("Center/Player_Info/Player_Line/Player_Par");

        List<Hero> field = new List<Hero>();

        // Your own heroes come from MainPlayerInfo; other players' heroes come from the loaded
        // detail info, both from FIGHT_LIST_ZHENGZHAN.
        if (this.mPlayerDetailInfo.PlayerId() == GameContext.Instance().MainPlayerInfo().GetRoleId())
        {
            field.AddRange(GameContext.Instance().MainPlayerInfo().GetFightHeroes(FIGHT_LIST_TYPE.FIGHT_LIST_ZHENGZHAN));
        }
        else
        {
            field.AddRange(this.mPlayerDetailInfo.GetHeroes(FIGHT_LIST_TYPE.FIGHT_LIST_ZHENGZHAN));
        }

        // Exactly four slots. Slots past the hero count are hidden, and heroes beyond the fourth
        // are not shown.
        for (int i = 0; i < 4; ++i)
        {
            Transform child = tran.FindChild(FiGHT_NAME + i.ToString());
            if (i >= field.Count)
            {
                child.gameObject.SetActive(false);
            }
            else
            {
                child.gameObject.SetActive(true);
                Hero fs = field[i];
                this.FillFightItem(child, fs);
            }
        }
    }

    private void ClearFightItem()
    {
        Transform tran = this.mTran.FindChild("Center/Player_Info/Player_Line/Player_Par");
        for (int i = 0; i < 4; ++i)
        {
            Transform child = tran.FindChild(FiGHT_NAME + i.ToString());
            if (child.gameObject.activeSelf)
            {
                child.gameObject.SetActive(false);
            }
        }
    }

    private void FillFightItem(Transform tran, Hero qs)
    {

        // The card background follows the quality in the hero's unlock config.
        int heroQuality = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(qs.ConfigId()).iHero_quality;
        UISprite spriteBg = tran.FindChild("Card_Bg").GetComponent<UISprite>();
        QMNGUITools.SetHeroBackByQuality(spriteBg, ConfigTypeConverter.ConvertHeroQuality(heroQuality));

        string icon = qs.Config().IconName;

        tran.FindChild("Hero_Icon").gameObject.SetActive(true);
        tran.FindChild("Hero_Icon").GetComponent<QMUITextureLoader>().StartLoad(ResourceType.TextureDetail, icon, ResourceType.TextureDetail, EncodedStringCache.GetCardAtlas());
        int star = qs.Star();
        // A hero with zero stars shows its config's base stars instead.
        if (star == 0)
        {
            GameConfig.QMHeroUnlockConfig curConf = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(qs.ConfigId());
            star = curConf.iBase_stars;
        }

        Transform transStars = tran.FindChild("Hero_Star");
        {
            // Six star objects; those numbered up to the star count are shown and the rest hidden.
            for (int j = 1; j <= 6; ++j)
            {
                GameObject objStar = transStars.FindChild("Star_" + j.ToString()).gameObject;
                if (j <= star)
                {
                    objStar.gameObject.SetActive(true);
                }
                else
                {
                    objStar.gameObject.SetActive(false);
                }
            }
        }

        Vector3 v = transStars.localPosition;
        // The offset uses qs.Star() directly, not the base-star value chosen above. For example, 3
        // stars gives (6-3-1)*8.5 = 17, and 0 stars gives 42.5.
        v.x = (6 - qs.Star() - 1) * 8.5f;
        transStars.localPosition = v;

        tran.FindChild("Info/Level").GetComponent<UISpriteNumberGroup>().Text = qs.TrainLevel().ToString();
        // A DegreeStage of 0 hides Friend_Icon. Otherwise the icon is shown and Friend/Label gets
        // the favor prefix plus the stage.
        if (qs.DegreeStage() == 0)
        {
            tran.FindChild("Friend_Icon").gameObject.SetActive(false);
        }
        else
        {
            tran.FindChild("Friend_Icon").gameObject.SetActive(true);
            tran.FindChild("Friend/Label").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(EncodedStringCache.GetFavorPrefix() + qs.DegreeStage().ToString(), ColorTag.Tone23));
        }

    }

    private void CheckDetailBtnClick(GameObject go)
    {
        // Switches from this screen to the other-hero detail screen, then gets that screen's
        // object and initialises it with this player's id.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_PLAYER_DETAIL, SCREEN_TYPE.SCREEN_OTHERHERO_DETAIL);

        GameObject otherHeroDetailGo = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_OTHERHERO_DETAIL);
        OtherHeroDetailScreen detailScreen = otherHeroDetailGo.GetComponent<OtherHeroDetailScreen>();
        detailScreen.Init(mPlayerId);
    }

    private void ChatBtnClick(GameObject go)
    {
        // Does nothing for your own id. The sender's name is taken from Guild.
        if (this.mPlayerId != GameContext.Instance().MainPlayerInfo().GetRoleId())
        {
            ChatMessage sender = new ChatMessage(new TalkInfo { iSenderId = this.mPlayerId, strSenderName = this.mPlayerSimpleInfo.Guild });

            GameObject chatScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_CHAT);
            // If chat is already showing, this screen closes and the private channel opens
            // directly.
            if ((chatScreen != null) && chatScreen.activeInHierarchy)
            {
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_PLAYER_DETAIL, SCREEN_TYPE.SCREEN_UNKNOWN);
                chatScreen.GetComponent<ChatScreen>().EnterPrivateChannal(sender);
            }
            else
            {
                // Otherwise every screen except home closes, home and then chat are opened, and
                // the chat object is fetched again before entering the channel.
                RootUIManager.Instance.CloseAllScreenButOne(SCREEN_TYPE.SCREEN_HOME);
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_UNKNOWN, SCREEN_TYPE.SCREEN_HOME);
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_UNKNOWN, SCREEN_TYPE.SCREEN_CHAT);
                chatScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_CHAT);
                chatScreen.GetComponent<ChatScreen>().EnterPrivateChannal(sender);
            }
        }
    }

    void OnAddFriendsBtnClick(GameObject go)
    {
        // Checks run in order, and the first one that fails shows its notice and stops. The
        // blacklist check and the pending-apply check show the same notice.
        if (BuddyManager.Instance.IsBuddy(this.mPlayerId))
        {
            //该玩家已在我的伙伴列表
            NoticeManager.Instance.PopNotice(string.Empty, 134507, ColorTag.Tone9, NoticeStyle.DefaultParam);
            return;
        }

        if (GameContext.Instance().MainPlayerInfo().GetRoleId() == this.mPlayerId)
        {
            NoticeManager.Instance.PopNotice("", 13648, ColorTag.Tone9, NoticeStyle.DefaultParam);
            return;
        }

        if (GameContext.Instance().IfBlackPlayer(this.mPlayerId))
        {
            NoticeManager.Instance.PopNotice("", 13436, ColorTag.Tone9, NoticeStyle.DefaultParam);
            return;
        }

        if (BuddyManager.Instance.HasSentApply(this.mPlayerId))
        {
            NoticeManager.Instance.PopNotice("", 13436, ColorTag.Tone9, NoticeStyle.DefaultParam);
            return;
        }

        //加为buddy
        ApplyAddFriendRequest.Send(this.mPlayerId);
    }

    void OnDeleteBtnClick(GameObject go)
    {
        // Deletion happens only through the prompt's affirm button.
        mDeletePrompt.SetActive(true);
    }

    void OnBackgroundClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_PLAYER_DETAIL, SCREEN_TYPE.SCREEN_UNKNOWN);
    }

    void OnPromptAffirmBtnClick(GameObject go)
    {
        //此处做删除
        DeleteFriendRequest.Send(this.mPlayerId);
        // The prompt hides and the screen closes right after the request is sent, without waiting
        // for the reply.
        mDeletePrompt.SetActive(false);
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_PLAYER_DETAIL, SCREEN_TYPE.SCREEN_UNKNOWN);
    }

    void OnPromptCancleBtnClick(GameObject go)
    {
        // Cancel only hides the prompt; the profile stays open.
        mDeletePrompt.SetActive(false);
    }
}
