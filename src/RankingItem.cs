/*
 * Fills one row of a ranking list and opens another player's detail screen when the row is
 * clicked. Each public Init method records the list kind in mCurrentRankType, shows either the
 * player layout or the guild layout, and stores its entry. Guild and arena rows are filled at
 * once, and fight rows go through OnPlayerFightLoadOver. The other player lists wait until
 * PlayerSimpleInfoCache hands data to OnPlayerSimpleInfoLoadOver. Shared fill code sets the rank
 * badge, level, name, icon and VIP frame; a click then reads the stored entry for the current kind
 * to pick a player id. Awake must run before any Init call, because it finds the child transforms
 * that every other method uses.
 */
using UnityEngine;
using GameProtocol;
using System.Reflection;
using App.Smithy;
using Battle2;
using Activities;
using Traps;
using Display;
using PlayerData = Battle2.PlayerData;

/// <summary>
/// One component serves every ranking list. An Init call overwrites the stored entry and kind, so
/// the row can be filled again for another list, but any widget the new fill does not touch keeps
/// what an earlier fill put there.
/// </summary>
[Obfuscation(Exclude = true)]
public class RankingItem : MonoBehaviour
{
    /// <summary>
    /// Root of the player layout (level, name, icon, button and the per-list detail blocks); it is
    /// hidden only for guild rows, which use mSociety instead.
    /// </summary>
    private Transform mCenters;

    /// <summary>
    /// 公会
    /// </summary>
    private Transform mSociety;

    /// <summary>
    /// 养成的功力区别部分
    /// </summary>
    private Transform mDifferenceFirst;

    /// <summary>
    /// 副本的差别部分
    /// </summary>
    private Transform mDifferenceSecond;

    /// <summary>
    /// 战力差别部分
    /// </summary>
    private Transform mDifferenceFight;
    /// <summary>
    /// Button whose click opens the detail screen; it is hidden on the local player's own row.
    /// </summary>
    private Transform mBtn;
    private Transform mLev;
    private Transform mNickName;
    /// <summary>
    /// Digit group that shows the rank as a number for ranks other than 1 to 3.
    /// </summary>
    private Transform mOrderTexture;
    /// <summary>
    /// Single sprite badge used for ranks 1, 2 and 3 instead of mOrderTexture.
    /// </summary>
    private Transform mOrderSprite;
    private Transform mPlayerIcon;
    /// <summary>
    /// Entry shared by the POWER, COPYS, RANKS and QUALIFYING lists; its PlayerId() decides which
    /// loaded info is accepted and whose details a click opens.
    /// </summary>
    private RankEntry mOrder;
    /// <summary>
    /// Container for the qualifying division icon and label, shown only by the QUALIFYING branch.
    /// </summary>
    private Transform mqualify;

    /// <summary>
    /// Rank stored for FillRankItem, which runs later from the cache callback rather than from the
    /// Init call.
    /// </summary>
    private int mRanks;
    /// <summary>
    /// Rank stored for FillFightItem, kept apart from mRanks for the FIGHT list.
    /// </summary>
    private int mFightRanks;
    private ArenaData.ArenaOrder mArena;
    /// <summary>
    /// Info returned by PlayerSimpleInfoCache; FillRankItem and DealWithClick read its fields after
    /// the callback has stored it.
    /// </summary>
    private PlayerData mPlayerSimpleInfo;
    private GameProtocol.FightInfo mFightOrder;

    /// <summary>
    /// Id chosen by DealWithClick and read again in PlayersDetailInfoLoadOver, so it must stay
    /// unchanged until that load finishes.
    /// </summary>
    private int m_player_id;
    /// <summary>
    /// Kind of list this row shows; the callbacks and DealWithClick branch on it, so each Init
    /// method sets it before it starts any load.
    /// </summary>
    private RANKTYPE mCurrentRankType
    {
        get;
        set;
    }
    /// <summary>
    /// One value per Init method; SOCIETY rows cannot be clicked through, and QUALIFYING rows use
    /// world-aware loads.
    /// </summary>
    private enum RANKTYPE
    {
        POWER,
        ATHELETICS,
        COPYS,
        RANKS,
        FIGHT,
        SOCIETY,
        QUALIFYING
    }
    /// <summary>
    /// Every lookup is by child name, so a renamed child in the prefab leaves its field null and
    /// the first use of that field throws.
    /// </summary>
    private void Awake()
    {
        mCenters = transform.Find("centers");
        mSociety = transform.Find("society");
        mDifferenceFirst = mCenters.Find("differenceFirst");
        mDifferenceSecond = mCenters.Find("differenceSecond");
        mDifferenceFight = mCenters.Find("differenceFight");
        mBtn = mCenters.Find("Button_Return");
        mLev = mCenters.Find("playerLev");
        mNickName = mCenters.Find("nickName");
        mOrderSprite = transform.Find("order1Image");
        mOrderTexture = transform.Find("ordertexture");
        mPlayerIcon = mCenters.Find("playerIcon");
        mqualify = mCenters.Find("qualifyContainer");

        // Clicks on the button and clicks sent to the row itself (OnClick) both lead to
        // DealWithClick.
        UIEventListener.Get(mBtn.gameObject).onClick = this.CheckOnClick;
    }

    /// <summary>
    /// 主城选手 战力表
    /// </summary>
    public void InitsPower(RankEntry po, int ranks)
    {
        // Turns the player layout on and the guild and qualifying parts off, because a row reused
        // from another list may still show them.
        mCenters.gameObject.SetActive(true);
        mSociety.gameObject.SetActive(false);
        mqualify.gameObject.SetActive(false);
        mCurrentRankType = RANKTYPE.POWER;
        mOrder = po;
        mRanks = ranks;
        // Nothing is drawn here. mOrder and mRanks must be set before this call, because the
        // callback reads them whenever the cache delivers the data.
        PlayerSimpleInfoCache.Instance().Load(po.PlayerId(), OnPlayerSimpleInfoLoadOver);
    }
    /// <summary>
    /// 战力排行榜
    /// </summary>
    public void InitFight(FightInfo po, int ranks)
    {
        mCenters.gameObject.SetActive(true);
        mSociety.gameObject.SetActive(false);
        mqualify.gameObject.SetActive(false);

        mCurrentRankType = RANKTYPE.FIGHT;
        // The fight entry already carries every value the row shows, so the row is filled directly
        // with no cache load.
        mFightOrder = po;
        mFightRanks = ranks;
        OnPlayerFightLoadOver(mFightOrder);

    }
    /// <summary>
    /// 公会排行榜
    /// </summary>
    public void InitSociety(GuildData datas, int ranks)
    {

        // Guild rows use only the mSociety layout; the player layout and its click target are
        // hidden.
        mCenters.gameObject.SetActive(false);
        mSociety.gameObject.SetActive(true);

        mqualify.gameObject.SetActive(false);

        mCurrentRankType = RANKTYPE.SOCIETY;

        UISprite downSprite = transform.Find("smallBottomBG").GetComponent<UISprite>();

        // Same badge rule as the other fills: ranks 1 to 3 get their own background and sprite,
        // any other value (including 0 or a negative number) gets ranking_bg04 and the digit
        // group. For example, rank 7 shows ranking_bg04 with the text "7".
        switch (ranks)
        {
            case 1:
                downSprite.spriteName = "ranking_bg01";
                mOrderSprite.gameObject.SetActive(true);
                mOrderSprite.GetComponent<UISprite>().spriteName = "1";
                mOrderTexture.gameObject.SetActive(false);

                break;
            case 2:
                downSprite.spriteName = "ranking_bg02";
                mOrderSprite.gameObject.SetActive(true);
                mOrderSprite.GetComponent<UISprite>().spriteName = "2r";
                mOrderTexture.gameObject.SetActive(false);
                break;
            case 3:
                downSprite.spriteName = "ranking_bg03";
                mOrderSprite.gameObject.SetActive(true);
                mOrderSprite.GetComponent<UISprite>().spriteName = "3";
                mOrderTexture.gameObject.SetActive(false);
                break;
            default:
                downSprite.spriteName = "ranking_bg04";
                mOrderSprite.gameObject.SetActive(false);
                mOrderTexture.gameObject.SetActive(true);
                // The sprite list is refreshed before Text is assigned, so the digits are built
                // from current sprites.
                mOrderTexture.GetComponent<UISpriteNumberGroup>().RefreshSpriteList();
                mOrderTexture.GetComponent<UISpriteNumberGroup>().Text = ranks.ToString();
                break;
        }
        QMUITextureLoader iconLoad = mSociety.FindChild("image1").GetComponent<QMUITextureLoader>();

        // The guild's Flag id picks the flag picture; if no config matches, no load starts and the
        // image keeps whatever it showed before.
        GameConfig.QMGuildFlagConfig flagConfig = QMConfigCenter.Instance.GuildFlagConfigManager.GetFlagConfigByID(datas.Flag);


        if (flagConfig != null)
        {
            iconLoad.StartLoad(ResourceType.TextureMask, CommonTools.GetStringFromByteArr(flagConfig.szFlagPicName));
        }
        mSociety.FindChild("label1").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(datas.GuildName));

        int memberAmount = datas.MemberAmount;
        int memberMax = datas.MemberMax;
        // The member label is joined from a fixed prefix, localized text 17319, memberAmount and
        // memberMax; with 12 members out of 30, both numbers appear in that order around the fixed
        // pieces.
        LocalizedText2 memberText = new LocalizedText2("lv" + LocalizedText2.GetTextById(17319) + "[" + memberAmount + "线]" + memberMax);
        mSociety.FindChild("label2").GetComponent<QMUILabelExtend>().SetText(memberText);

        mSociety.FindChild("num").GetComponent<UISpriteNumberGroup>().Text = datas.FightValue.ToString();
    }
    void OnPlayerFightLoadOver(FightInfo info)
    {
        // Runs only when the row is still set up as a FIGHT row.
        if (mCurrentRankType == RankingItem.RANKTYPE.FIGHT)
        {
            // Badge, level, name, icon and VIP frame come first; only the fight score block is
            // switched on afterwards.
            FillFightItem(mFightRanks); ;
            mDifferenceFirst.gameObject.SetActive(false);
            mDifferenceSecond.gameObject.SetActive(false);
            mDifferenceFight.gameObject.SetActive(true);
            mqualify.gameObject.SetActive(false);

            mDifferenceFight.Find("number1").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(143290));
            // The score is shown in the fight block, under the fixed localized caption set on the
            // line above.
            mDifferenceFight.Find("sta1").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(info.iScore.ToString()));
            // For the local player, the guild name comes from GuildManager rather than from the
            // entry, so a recent guild change shows up even if the ranking data is older.
            string guildName = info.iRoleID == GameContext.GetInstance().GetSelfPlayer().GetRoleId() ? GuildManager.GetInstance().GetSelfGuildName() : info.strGuildName;
            // Only a non-empty name is wrapped in the bracket strings, so a player without a guild
            // shows a blank label instead of empty brackets.
            if (!string.IsNullOrEmpty(guildName))
            {
                guildName = "&lt;&lt;" + guildName + "&gt;&gt;";
            }
            transform.FindChild("othername").GetComponent<QMUILabelExtend>().SetText(guildName);
        }
    }
    void OnPlayerSimpleInfoLoadOver(PlayerData info)
    {
        // The callback is used only if the loaded info's VipLevel equals the current entry's
        // PlayerId(); data for any other id is ignored and the row stays as it was.
        if (mOrder.PlayerId() == info.VipLevel)
        {
            // The same self-or-entry guild rule as in the fight and arena rows, here taking the
            // other player's name from info.Signature.
            string guildName = info.VipLevel == GameContext.GetInstance().GetSelfPlayer().GetRoleId() ? GuildManager.GetInstance().GetSelfGuildName() : info.Signature;
            if (!string.IsNullOrEmpty(guildName))
            {
                guildName = "&lt;&lt;" + guildName + "&gt;&gt;";
            }
            transform.FindChild("othername").GetComponent<QMUILabelExtend>().SetText(guildName);

            mDifferenceFight.gameObject.SetActive(false);
            // Stored before FillRankItem runs, because that method and a later click both read
            // mPlayerSimpleInfo.
            mPlayerSimpleInfo = info;
            FillRankItem(mRanks);

            // Only POWER, COPYS, RANKS and QUALIFYING have a branch; other kinds that reach here
            // get the shared fill and nothing more.
            switch (mCurrentRankType)
            {
                case RANKTYPE.POWER:
                    if (mPlayerSimpleInfo != null)
                    {
                        mDifferenceFirst.gameObject.SetActive(true);
                        mDifferenceSecond.gameObject.SetActive(false);
                        // POWER and RANKS fill the same block in the same way, showing info.Energy
                        // in the digit group.
                        mDifferenceFirst.Find("sta1").GetComponent<UISpriteNumberGroup>().Text = mPlayerSimpleInfo.Energy.ToString();
                    }

                    break;
                case RANKTYPE.COPYS:
                    if (mPlayerSimpleInfo != null)
                    {
                        mDifferenceFirst.gameObject.SetActive(false);
                        mDifferenceSecond.gameObject.SetActive(true);

                        // The COPYS row shows info.Gold in the first label and a stage name in the
                        // second.
                        mDifferenceSecond.Find("star1").GetComponent<QMUILabelExtend>().SetText(
                            new LocalizedText2((mPlayerSimpleInfo.Gold.ToString()), ColorTag.DefaultNoticeText));

                        string stageText = null;
                        // A non-zero Prestige is looked up as a small-level id, then its
                        // iIPinstanceID as a big-level id, and the big level's name is shown; if
                        // either lookup fails, text 200044 is used instead. A Prestige of 0 skips
                        // the lookups and shows text 200045.
                        if (mPlayerSimpleInfo.Prestige != 0)
                        {
                            GameConfig.QMSmallLevelConfig scfg =
                               QMConfigCenter.Instance.SmallLevelConfigManager.GetSmallLevelConfByID(
                                   mPlayerSimpleInfo.Prestige);

                            if (scfg != null)
                            {
                                GameConfig.QMBigLevelConfig bcfg =
                                    QMConfigCenter.Instance.BigLevelConfigManager.GetBigLevelConfByID(scfg.iIPinstanceID);
                                if (bcfg != null)
                                {
                                    stageText = LocalizedText2.GetTextByIdColored(bcfg.iINameID, ColorTag.DefaultNoticeText);
                                }
                            }

                            if (stageText == null)
                            {
                                stageText = LocalizedText2.GetTextByIdColored(200044, ColorTag.DefaultNoticeText);
                            }
                        }
                        else
                        {
                            stageText = LocalizedText2.GetTextByIdColored(200045, ColorTag.DefaultNoticeText);
                        }

                        mDifferenceSecond.Find("stage2").GetComponent<QMUILabelExtend>().SetText(stageText);
                    }

                    break;
                case RANKTYPE.RANKS:
                    if (mPlayerSimpleInfo != null)
                    {
                        mDifferenceFirst.gameObject.SetActive(true);
                        mDifferenceSecond.gameObject.SetActive(false);
                        mDifferenceFirst.Find("sta1").GetComponent<UISpriteNumberGroup>().Text = mPlayerSimpleInfo.Energy.ToString();
                    }

                    break;
                case RANKTYPE.QUALIFYING:
                    if (mPlayerSimpleInfo != null)
                    {
                        mDifferenceFirst.gameObject.SetActive(false);
                        mDifferenceSecond.gameObject.SetActive(false);
                        mqualify.gameObject.SetActive(true);


                        QMUILabelExtend staff = mqualify.FindChild("StaffLabel").GetComponent<QMUILabelExtend>();

                        UISprite bigIconSprite = mqualify.FindChild("levelRankSprite").GetComponent<UISprite>();

                        // Exp selects the division config. The same lookup is repeated for the
                        // icon, the name, the text colour and the effect colour, so all four come
                        // from one division.
                        int integration = mPlayerSimpleInfo.Exp;

                        bigIconSprite.spriteName =
                            CommonTools.GetStringFromByteArr(
                                QMConfigCenter.Instance.QualifyingDivisionConfigManager.GetDivisionConfigByIntegration(integration).szIcon);
                        // Resizes the sprite to the new icon's own pixel size, because the icons
                        // may differ in size.
                        bigIconSprite.MakePixelPerfect();

                        staff.SetText(LocalizedText2.GetTextByIdColored(QMConfigCenter.Instance.QualifyingDivisionConfigManager.GetDivisionConfigByIntegration(integration).iDivisionNameId, QMNGUITools.GetColorByQMColorType((GameConfig.QMColorType)QMConfigCenter.Instance.QualifyingDivisionConfigManager.GetDivisionConfigByIntegration(integration).iColorType)));

                        // The outline colour is derived from the same colour type as the label
                        // text, so the text and its outline match.
                        staff.effectColor = QMNGUITools.GetEffectColorByQMColorType((GameConfig.QMColorType)QMConfigCenter.Instance.QualifyingDivisionConfigManager.GetDivisionConfigByIntegration(integration).iColorType);
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Fills the shared player widgets from the fight entry: the badge, iRoleLv as the level, the
    /// name with its talent colour, the icon and the VIP frame.
    /// </summary>
    void FillFightItem(int ranks)
    {
        if (mFightOrder != null)
        {
            UISprite downSprite = transform.Find("smallBottomBG").GetComponent<UISprite>();

            switch (ranks)
            {
                case 1:
                    downSprite.spriteName = "ranking_bg01";
                    mOrderSprite.gameObject.SetActive(true);
                    mOrderSprite.GetComponent<UISprite>().spriteName = "1";
                    mOrderTexture.gameObject.SetActive(false);

                    break;
                case 2:
                    downSprite.spriteName = "ranking_bg02";
                    mOrderSprite.gameObject.SetActive(true);
                    mOrderSprite.GetComponent<UISprite>().spriteName = "2r";
                    mOrderTexture.gameObject.SetActive(false);
                    break;
                case 3:
                    downSprite.spriteName = "ranking_bg03";
                    mOrderSprite.gameObject.SetActive(true);
                    mOrderSprite.GetComponent<UISprite>().spriteName = "3";
                    mOrderTexture.gameObject.SetActive(false);
                    break;
                default:
                    downSprite.spriteName = "ranking_bg04";
                    mOrderSprite.gameObject.SetActive(false);
                    mOrderTexture.gameObject.SetActive(true);
                    mOrderTexture.GetComponent<UISpriteNumberGroup>().RefreshSpriteList();
                    mOrderTexture.GetComponent<UISpriteNumberGroup>().Text = ranks.ToString();
                    break;
            }
            mLev.GetComponent<QMUILabelExtend>().SetText(mFightOrder.iRoleLv.ToString());
            // The star under the icon is scaled to 0.48 on x and y.
            mPlayerIcon.Find("star").transform.localScale = new Vector3(0.48f, 0.48f, 0f);
            QMUITextureLoader playerIcon = mPlayerIcon.Find("icon").GetComponent<QMUITextureLoader>();
            // The icon defaults to the entry's iPicid and is replaced below when the row is the
            // local player's own.
            string icon = QMConfigCenter.Instance.ProfileIconMgr.GetIconName(mFightOrder.iPicid);

            // On the local player's own row the button is hidden, and the name, talent colour and
            // icon come from the live self player, so they are current even if the ranking data is
            // not.
            if (mFightOrder.iRoleID == (int)GameContext.GetInstance().GetSelfPlayer().GetRoleId())
            {
                mBtn.gameObject.SetActive(false);

                TeamTalentData talent = GameContext.GetInstance().GetSelfPlayer().GetTeamTalentInfo();

                ColorTag colorType = TalentDisplay.GetTalentColorType(talent.TalentIndex);
                mNickName.GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(GameContext.GetInstance().GetSelfPlayer().GetRoleName(), colorType));
                icon = QMConfigCenter.Instance.ProfileIconMgr.GetIconName(GameContext.GetInstance().GetSelfPlayer().GetIconId());
            }
            else
            {
                mBtn.gameObject.SetActive(true);
                ColorTag colorType = TalentDisplay.GetTalentColorType(mFightOrder.iTalian);
                mNickName.GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mFightOrder.strName, colorType));
            }
            ShowByVip(mFightOrder.iVipLv);
            // Loads the chosen icon, with item_fashion_goldenframe2 passed as the second texture.
            playerIcon.StartLoad(ResourceType.TextureDetail, icon, ResourceType.TextureDetail, "item_fashion_goldenframe2");
        }
    }
    /// <summary>
    /// Same steps as FillFightItem, but reads the loaded simple info: FightValue goes into the
    /// level label, Diamond is the icon id, Honor the talent index, Guild the name, and Stamina the
    /// VIP level passed to ShowByVip.
    /// </summary>
    void FillRankItem(int ranks)
    {
        if (mOrder != null)
        {
            UISprite downSprite = transform.Find("smallBottomBG").GetComponent<UISprite>();

            switch (ranks)
            {
                case 1:
                    downSprite.spriteName = "ranking_bg01";
                    mOrderSprite.gameObject.SetActive(true);
                    mOrderSprite.GetComponent<UISprite>().spriteName = "1";
                    mOrderTexture.gameObject.SetActive(false);

                    break;
                case 2:
                    downSprite.spriteName = "ranking_bg02";
                    mOrderSprite.gameObject.SetActive(true);
                    mOrderSprite.GetComponent<UISprite>().spriteName = "2r";
                    mOrderTexture.gameObject.SetActive(false);
                    break;
                case 3:
                    downSprite.spriteName = "ranking_bg03";
                    mOrderSprite.gameObject.SetActive(true);
                    mOrderSprite.GetComponent<UISprite>().spriteName = "3";
                    mOrderTexture.gameObject.SetActive(false);
                    break;
                default:
                    downSprite.spriteName = "ranking_bg04";
                    mOrderSprite.gameObject.SetActive(false);
                    mOrderTexture.gameObject.SetActive(true);
                    mOrderTexture.GetComponent<UISpriteNumberGroup>().RefreshSpriteList();
                    mOrderTexture.GetComponent<UISpriteNumberGroup>().Text = ranks.ToString();
                    break;
            }
            // This runs after the mOrder check only, so mPlayerSimpleInfo must already be stored,
            // as OnPlayerSimpleInfoLoadOver does just before calling here.
            mLev.GetComponent<QMUILabelExtend>().SetText(mPlayerSimpleInfo.FightValue.ToString());
            mPlayerIcon.Find("star").transform.localScale = new Vector3(0.48f, 0.48f, 0f);
            QMUITextureLoader playerIcon = mPlayerIcon.Find("icon").GetComponent<QMUITextureLoader>();
            string icon = QMConfigCenter.Instance.ProfileIconMgr.GetIconName(mPlayerSimpleInfo.Diamond);

            if (mOrder.PlayerId() == (int)GameContext.GetInstance().GetSelfPlayer().GetRoleId())
            {
                mBtn.gameObject.SetActive(false);

                TeamTalentData talent = GameContext.GetInstance().GetSelfPlayer().GetTeamTalentInfo();

                ColorTag colorType = TalentDisplay.GetTalentColorType(talent.TalentIndex);
                mNickName.GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(GameContext.GetInstance().GetSelfPlayer().GetRoleName(), colorType));
                icon = QMConfigCenter.Instance.ProfileIconMgr.GetIconName(GameContext.GetInstance().GetSelfPlayer().GetIconId());
            }
            else
            {
                mBtn.gameObject.SetActive(true);
                ColorTag colorType = TalentDisplay.GetTalentColorType(mPlayerSimpleInfo.Honor);
                mNickName.GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mPlayerSimpleInfo.Guild, colorType));
            }
            ShowByVip(mPlayerSimpleInfo.Stamina);
            playerIcon.StartLoad(ResourceType.TextureDetail, icon, ResourceType.TextureDetail, "item_fashion_goldenframe2");
        }
    }

    /// <summary>
    /// 主城选手 副本排行
    /// </summary>
    public void InitsCopy(RankEntry po, int ranks)
    {
        mCenters.gameObject.SetActive(true);
        mSociety.gameObject.SetActive(false);
        mqualify.gameObject.SetActive(false);
        // COPYS rows go through the same cache callback as POWER; only the switch branch there
        // differs.
        mCurrentRankType = RANKTYPE.COPYS;
        mOrder = po;
        mRanks = ranks;
        PlayerSimpleInfoCache.Instance().Load(po.PlayerId(), OnPlayerSimpleInfoLoadOver);
    }
    public void InitsLevel(RankEntry po, int ranks)
    {

        mCenters.gameObject.SetActive(true);
        mSociety.gameObject.SetActive(false);
        mqualify.gameObject.SetActive(false);
        // The level list is stored as RANKS and uses the same Energy block as POWER.
        mCurrentRankType = RANKTYPE.RANKS;
        mOrder = po;
        mRanks = ranks;

        PlayerSimpleInfoCache.Instance().Load(po.PlayerId(), OnPlayerSimpleInfoLoadOver);


    }
    /// <summary>
    /// 竞技场区别于其他系统
    /// </summary>
    public void InitsAtheletic(ArenaData.ArenaOrder po)
    {

        // Arena entries carry every shown value themselves, so the row is filled right away
        // without a cache load.
        mCenters.gameObject.SetActive(true);
        mSociety.gameObject.SetActive(false);
        mqualify.gameObject.SetActive(false);
        mCurrentRankType = RANKTYPE.ATHELETICS;
        mArena = po;
        // For a null entry only the layout and the kind are set, and the rest of the row keeps its
        // previous contents.
        if (po != null)
        {
            UISprite downSprite = transform.Find("smallBottomBG").GetComponent<UISprite>();

            switch (po.Order)
            {
                case 1:
                    downSprite.spriteName = "ranking_bg01";
                    mOrderSprite.gameObject.SetActive(true);
                    mOrderSprite.GetComponent<UISprite>().spriteName = "1";
                    mOrderTexture.gameObject.SetActive(false);

                    break;
                case 2:
                    downSprite.spriteName = "ranking_bg02";
                    mOrderSprite.gameObject.SetActive(true);
                    mOrderSprite.GetComponent<UISprite>().spriteName = "2r";
                    mOrderTexture.gameObject.SetActive(false);
                    break;
                case 3:
                    downSprite.spriteName = "ranking_bg03";
                    mOrderSprite.gameObject.SetActive(true);
                    mOrderSprite.GetComponent<UISprite>().spriteName = "3";
                    mOrderTexture.gameObject.SetActive(false);
                    break;
                default:
                    downSprite.spriteName = "ranking_bg04";
                    mOrderSprite.gameObject.SetActive(false);
                    mOrderTexture.gameObject.SetActive(true);
                    mOrderTexture.GetComponent<UISpriteNumberGroup>().RefreshSpriteList();
                    mOrderTexture.GetComponent<UISpriteNumberGroup>().Text = po.Order.ToString();
                    break;
            }
            mLev.GetComponent<QMUILabelExtend>().SetText(po.Lev.ToString());
            mPlayerIcon.Find("star").transform.localScale = new Vector3(0.48f, 0.48f, 0f);
            QMUITextureLoader playerIcon = mPlayerIcon.Find("icon").GetComponent<QMUITextureLoader>();
            string icon = QMConfigCenter.Instance.ProfileIconMgr.GetIconName(po.PlayerIcon);

            if (po.PlayerId == (int)GameContext.GetInstance().GetSelfPlayer().GetRoleId())
            {
                mBtn.gameObject.SetActive(false);

                TeamTalentData talent = GameContext.GetInstance().GetSelfPlayer().GetTeamTalentInfo();

                ColorTag colorType = TalentDisplay.GetTalentColorType(talent.TalentIndex);
                mNickName.GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(GameContext.GetInstance().GetSelfPlayer().GetRoleName(), colorType));
                icon = QMConfigCenter.Instance.ProfileIconMgr.GetIconName(GameContext.GetInstance().GetSelfPlayer().GetIconId());
            }
            else
            {
                mBtn.gameObject.SetActive(true);
                ColorTag colorType = TalentDisplay.GetTalentColorType(po.TalentIndex);
                mNickName.GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(po.Name, colorType));
            }
            ShowByVip(po.VipLev);
            playerIcon.StartLoad(ResourceType.TextureDetail, icon, ResourceType.TextureDetail, "item_fashion_goldenframe2");

            mDifferenceFirst.gameObject.SetActive(true);
            mDifferenceSecond.gameObject.SetActive(false);

            mDifferenceFight.gameObject.SetActive(false);

            // The arena row shows the entry's FightValue in the first detail block.
            mDifferenceFirst.Find("sta1").GetComponent<UISpriteNumberGroup>().Text = po.FightValue.ToString();
            string guildName = po.PlayerId == GameContext.GetInstance().GetSelfPlayer().GetRoleId() ? GuildManager.GetInstance().GetSelfGuildName() : po.SocietyName;
            if (!string.IsNullOrEmpty(guildName))
            {
                guildName = "&lt;&lt;" + guildName + "&gt;&gt;";
            }
            transform.FindChild("othername").GetComponent<QMUILabelExtend>().SetText(guildName);

        }
    }
    /// <summary>
    /// Unlike the other Init methods, this passes the entry's WorldId so that the player is looked
    /// up in that world. The qualifying container is shown later by the callback.
    /// </summary>
    public void InitQualify(RankEntry po, int ranks)
    {

        mCenters.gameObject.SetActive(true);
        mSociety.gameObject.SetActive(false);
        mCurrentRankType = RANKTYPE.QUALIFYING;
        mOrder = po;
        mRanks = ranks;
        PlayerSimpleInfoCache.Instance().LoadInWorld(po.WorldId, po.PlayerId(), OnPlayerSimpleInfoLoadOver);
    }
    /// <summary>
    /// Sets the VIP label and chooses the icon frame sprites from the VIP config's head-image
    /// background type.
    /// </summary>
    void ShowByVip(int vipLev)
    {
        // The label is localized text 200026 followed by the level number; for example, level 5
        // appends "5".
        transform.FindChild("Vip").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(Display.LocalizedText2.GetTextById(200026) + vipLev.ToString()));

        UISprite iconbg = null;
        UISprite sideoftopsprite = null;

        iconbg = mPlayerIcon.Find("sideofbottomsprite").GetComponent<UISprite>();
        sideoftopsprite = mPlayerIcon.Find("sideoftopsprite").GetComponent<UISprite>();

        if (iconbg != null && sideoftopsprite != null)
        {
            GameConfig.QMVipConfig vipConfig = QMConfigCenter.Instance.VIPConfigManager.GetVIPConfig(vipLev);

            // Three background types map to blue, yellow and red sprites; any other type leaves
            // both sprite names as they were.
            GameConfig.QMHeadImgBgType bgType = (GameConfig.QMHeadImgBgType)vipConfig.iHeadImgBgType;

            if (bgType == GameConfig.QMHeadImgBgType.E_HEAD_IMG_BG_TYPE_VIP_COMMON)
            {
                iconbg.spriteName = "portrait_bg_blue";
                sideoftopsprite.spriteName = "sideofbottomblue";
            }
            else if (bgType == GameConfig.QMHeadImgBgType.E_HEAD_IMG_BG_TYPE_VIP_LEVEL_2)
            {
                iconbg.spriteName = "portrait_bg_yellow";
                sideoftopsprite.spriteName = "sideofbottomyellow";
            }
            else if (bgType == GameConfig.QMHeadImgBgType.E_HEAD_IMG_BG_TYPE_VIP_LEVEL_3)
            {
                iconbg.spriteName = "portrait_bg_red";
                sideoftopsprite.spriteName = "sideofbottomred";
            }
            // Resized after the name change, because each coloured variant may have its own size.
            sideoftopsprite.MakePixelPerfect();
        }
        else
        {
            // Logged if either frame sprite component is missing; the row still shows the other
            // fields.
            UnityMiddleWare.LogError("vip图片断了");
        }
    }

    /// <summary>
    /// Handler for the button registered in Awake; the GameObject argument is not needed.
    /// </summary>
    void CheckOnClick(GameObject go)
    {
        DealWithClick();
    }
    /// <summary>
    /// Click delivered to the row object itself; it follows the same path as the button.
    /// </summary>
    void OnClick()
    {
        DealWithClick();
    }
    /// <summary>
    /// Chooses the player id from the entry that matches the current kind, ignores guild rows and
    /// the player's own row, then shows the detail screen either at once from the cache or after a
    /// load.
    /// </summary>
    void DealWithClick()
    {
        //得到玩家id作为唯一标识去加载玩家详细信息,如果存在再另外处理，不需要再次加载
        if (mCurrentRankType == RANKTYPE.ATHELETICS)
        {
            // Arena rows take the id from mArena, fight rows from mFightOrder, and the four
            // cache-backed kinds from mOrder.
            m_player_id = mArena.PlayerId;
        }
        else if (mCurrentRankType == RANKTYPE.COPYS || mCurrentRankType == RANKTYPE.POWER || mCurrentRankType == RANKTYPE.RANKS || mCurrentRankType == RANKTYPE.QUALIFYING)
        {
            m_player_id = mOrder.PlayerId();
        }
        else if (mCurrentRankType == RANKTYPE.FIGHT)
        {
            m_player_id = mFightOrder.iRoleID;
        }
        else if (mCurrentRankType == RANKTYPE.SOCIETY)
        {
            return;
        }
        // Clicking one's own row does nothing, which matches the button being hidden on that row.
        if (m_player_id == (int)GameContext.GetInstance().GetSelfPlayer().GetRoleId())
        {
            return;
        }

        // If the details are already cached, they are not requested again; otherwise the load
        // passes a robot type that matches the list, and PlayersDetailInfoLoadOver opens the
        // screen when the load finishes.
        if (!PlayerDetailInfoCache.Instance().Has(m_player_id))
        {
            if (mCurrentRankType == RANKTYPE.FIGHT)
            {
                PlayerDetailInfoCache.Instance().Load(
                    m_player_id, PlayersDetailInfoLoadOver, RobotType.RobotType_FightRank);
            }
            else if (mCurrentRankType == RANKTYPE.ATHELETICS)
            {
                PlayerDetailInfoCache.Instance().Load(
                    m_player_id, PlayersDetailInfoLoadOver, RobotType.RobotType_ArenaRank);
            }
            else if (mCurrentRankType == RANKTYPE.QUALIFYING)
            {
                // Qualifying players are loaded per world, with mPlayerSimpleInfo.Level passed as
                // the world argument, so this needs the simple info stored by the earlier
                // callback.
                PlayerDetailInfoCache.Instance().LoadInWorld(mPlayerSimpleInfo.Level,
                                                                                   m_player_id, PlayersDetailInfoLoadOver, RobotType.RobotType_QualifyingRank);
            }
            else
            {
                PlayerDetailInfoCache.Instance().Load(
                    m_player_id, PlayersDetailInfoLoadOver, RobotType.RobotType_None);
            }

        }
        else
        {
            // The page is switched first, so that its GameObject can be fetched and given the
            // player id.
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.PLAYER_DETAIL_INFO);
            GameObject obj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.PLAYER_DETAIL_INFO);

            // Qualifying rows pass false as the second argument to Init; all other kinds use the
            // one-argument overload.
            if (mCurrentRankType == RANKTYPE.QUALIFYING)
            {
                obj.GetComponent<OtherHeroDetailScreen>().Init(m_player_id, false);
            }
            else
            {
                obj.GetComponent<OtherHeroDetailScreen>().Init(m_player_id);
            }
        }
    }

    /// <summary>
    /// Reads m_player_id from the field instead of from info, so the id chosen at click time is the
    /// one shown, and the qualifying/other split matches the cached branch in DealWithClick.
    /// </summary>
    private void PlayersDetailInfoLoadOver(PlayerDetailInfo info)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.PLAYER_DETAIL_INFO);
        GameObject obj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.PLAYER_DETAIL_INFO);
        if (mCurrentRankType == RANKTYPE.QUALIFYING)
        {
            obj.GetComponent<OtherHeroDetailScreen>().Init(m_player_id, false);
        }
        else
        {
            obj.GetComponent<OtherHeroDetailScreen>().Init(m_player_id);
        }
    }
}
