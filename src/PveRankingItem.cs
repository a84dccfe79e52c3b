/*
 * Shows one row of a ranking list. Init stores the rank entry and asks a player info cache for
 * that player's data, and the row is filled only when the cache callback passes the result to the
 * private Init. A row for the local player hides the look button and takes its nick, icon and VIP
 * display from the local player data. Any other row takes them from the cached info and keeps the
 * button. Clicking the button opens the other-hero detail screen, loading that player's detail
 * info first when it is not already cached.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Reflection;
using App.Smithy;
using Battle2;
using Display;
using Traps;
using Activities;
using GameConfig;
using GameProtocol;
using PlayerData = Battle2.PlayerData;

[Obfuscation(Exclude = true)]
public class PveRankingItem : MonoBehaviour {
    private Transform mTran;
    /// <summary>
    /// Entry this row stands for; set by Init(RankEntry) and read again by the info callback and
    /// the click handler.
    /// </summary>
    private RankEntry mPveOrder;
    /// <summary>
    /// Stays null until the info callback accepts a result; the private Init only fills the row
    /// when it is set.
    /// </summary>
    private PlayerData mPlayerSimpleInfo;

    /// <summary>
    /// Sets the fixed header text and wires the look button once; Init(RankEntry) may then be
    /// called for the entry to show.
    /// </summary>
    private void Awake()
    {
        mTran = transform;
        mTran.FindChild("label_order_head").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15418, ColorTag.Tone1));
        UIEventListener.Get(mTran.FindChild("btn_look").gameObject).onClick = OnBtnClick;
    }

    public void Init(RankEntry po)
    {
        mPveOrder = po;
        // Nothing is drawn here; the row is filled in OnPlayerSimpleInfoLoadOver.
        PlayerSimpleInfoCache.Instance().Load(po.PlayerId(), OnPlayerSimpleInfoLoadOver);
    }

    private void OnPlayerSimpleInfoLoadOver(PlayerData info)
    {
        // A result is kept only when this comparison holds; otherwise it is dropped and the row
        // keeps whatever it showed before.
        if (mPveOrder.PlayerId() == info.VipLevel)
        {
            mPlayerSimpleInfo = info;
            Init();
        }
    }

    private void Init()
    {
        // Reached only through the callback after the field is set, so the else branch just logs.
        if (mPlayerSimpleInfo != null)
        {
            UISprite bgSprite = mTran.FindChild("sprite_item_bg").GetComponent<UISprite>();
            GameObject trophySprite = mTran.FindChild("sprite_trophy").gameObject;
            GameObject num = mTran.FindChild("label_num").gameObject;
            QMUILabelExtend level = transform.FindChild("label_item_level").GetComponent<QMUILabelExtend>();
            level.SetText(new LocalizedText2("$(level:" + mPlayerSimpleInfo.Stamina.ToString()));
            int order = mPveOrder.RankIndex();
            // Ranks 1 to 3 get a gold, silver or copper background with a trophy and no number.
            // Any other rank, e.g. 7, gets the normal background, no trophy and a number label
            // built from "7".
            switch (order)
            {
                case 1:
                    bgSprite.spriteName = "pve_order_gold";
                    trophySprite.SetActive(true);
                    trophySprite.GetComponent<UISprite>().spriteName = "pve_order_gold_trophy";
                    num.SetActive(false);
                    break;
                case 2:
                    bgSprite.spriteName = "pve_order_silver";
                    trophySprite.SetActive(true);
                    trophySprite.GetComponent<UISprite>().spriteName = "pve_order_silver_trophy";
                    num.SetActive(false);
                    break;
                case 3:
                    bgSprite.spriteName = "pve_order_copper";
                    trophySprite.SetActive(true);
                    trophySprite.GetComponent<UISprite>().spriteName = "pve_order_copper_trophy";
                    num.SetActive(false);
                    break;
                default:
                    bgSprite.spriteName = "pve_order_normal";
                    trophySprite.SetActive(false);
                    num.SetActive(true);
                    List<PicTextItem> cells = new List<PicTextItem>();
                    cells.Add(new PicTextItem(mPveOrder.RankIndex().ToString(), Tier.Unlocked));
                    num.GetComponent<QMUIPicLabel>().SetTex(cells);
                    break;
            }

            QMUILabelExtend soulNuberLabel = mTran.FindChild("label_soul_num").GetComponent<QMUILabelExtend>();
            soulNuberLabel.SetText(mPlayerSimpleInfo.FightValue.ToString());
            QMUITextureLoader headLoader = mTran.FindChild("texture_item_head").GetComponent<QMUITextureLoader>();
            string iconName = QMConfigCenter.Instance.ProfileIconMgr.GetIconName(mPlayerSimpleInfo.Diamond);
            // The entry id is compared with the local player's id cast to int; a match makes this
            // the local player's own row.
            if (mPveOrder.PlayerId() == (int)GameContext.GetInstance().GetSelfPlayerData().GetPlayerId())
            {
                //是自己
                mTran.FindChild("btn_look").gameObject.SetActive(false);
                TeamTalentData talentData = GameContext.GetInstance().GetSelfPlayerData().GetTeamTalentInfo();
                ColorTag nickColor = TalentDisplay.GetTalentColorType(talentData.TalentIndex);
                mTran.FindChild("label_item_nick").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(GameContext.GetInstance().GetSelfPlayerData().GetNick(), nickColor));
                // Overwrites the icon picked above, so the head loader below shows the local
                // player's own icon.
                iconName = QMConfigCenter.Instance.ProfileIconMgr.GetIconName(GameContext.GetInstance().GetSelfPlayerData().ProfileIconOrDefault());
                mTran.FindChild("sprite_vip").GetComponent<HeadIconBgHandler>().Show(GameContext.GetInstance().GetSelfPlayerData().GetVipLevel());
            }
            else
            {
                //非自己
                mTran.FindChild("btn_look").gameObject.SetActive(true);
                ColorTag nickColor1 = TalentDisplay.GetTalentColorType(mPlayerSimpleInfo.Honor);
                mTran.FindChild("label_item_nick").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mPlayerSimpleInfo.Guild, nickColor1));
                mTran.FindChild("sprite_vip").GetComponent<HeadIconBgHandler>().Show(mPlayerSimpleInfo.Stamina);
            }
            // Runs after both branches, so it loads whichever icon name the branch left.
            headLoader.StartLoad(ResourceType.TextureDetail, iconName, ResourceType.TextureDetail, "sprite_mask_frame");

            mTran.FindChild("label_item_power_num").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mPlayerSimpleInfo.Gold.ToString(), ColorTag.Tone1));

            string smallLevelName = null;
            // A nonzero Prestige is looked up as a small level config, whose iIPinstanceID selects
            // a big level config whose name is shown. Zero shows the fixed text 200045 instead.
            if (mPlayerSimpleInfo.Prestige != 0)
            {
                QMSmallLevelConfig smallLevelConfig = QMConfigCenter.Instance.SmallLevelConfigManager.GetSmallLevelConfByID(mPlayerSimpleInfo.Prestige);
                QMBigLevelConfig bigLevelConfig = QMConfigCenter.Instance.BigLevelConfigManager.GetBigLevelConfByID(smallLevelConfig.iIPinstanceID);
                smallLevelName += LocalizedText2.GetTextByIdColored(bigLevelConfig.iINameID, ColorTag.Tone1);
            }
            else
            {
                smallLevelName = LocalizedText2.GetTextByIdColored(200045, ColorTag.Tone1);
            }

            mTran.FindChild("label_item_proceed").GetComponent<QMUILabelExtend>().SetText(smallLevelName);

            string guildName = (mPlayerSimpleInfo.VipLevel == (long)GameContext.GetInstance().GetSelfPlayerData().GetPlayerId()) ? GuildManager.GetInstance().GetSelfGuildName() : mPlayerSimpleInfo.Signature;
            // Only a non-empty name gets the guild tag; a null or empty name reaches the label
            // unchanged.
            if (!string.IsNullOrEmpty(guildName))
            {
                guildName = "$(guild:" + guildName + ")";
            }
            mTran.FindChild("label_order_guildname").GetComponent<QMUILabelExtend>().SetText(guildName);
        }
        else
        {
            UnityMiddleWare.LogError("info = null in hero order!");
        }
    }

    private void OnBtnClick(GameObject go)
    {
        DealWithClick();
    }

    /// <summary>
    /// Uses the same handler as the button, so both click paths behave alike.
    /// </summary>
    private void OnClick()
    {
        DealWithClick();
    }

    private void DealWithClick()
    {
        // Clicking the local player's own row does nothing.
        if (mPveOrder.PlayerId() == (int)GameContext.GetInstance().GetSelfPlayerData().GetPlayerId())
        {
            return;
        }
        // Without cached detail info the screen opens in the load callback; with it, the screen
        // opens at once. Both paths switch screens and then initialise the page by player id.
        if (!PlayerDetailInfoCache.Instance().Has(mPveOrder.PlayerId()))
        {
            PlayerDetailInfoCache.Instance().Load(mPveOrder.PlayerId(), PlayersDetailInfoLoadOver, RobotType.ROBOT_TYPE_PLAYER);
        }
        else
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_NULL, SCREEN_TYPE.SCREEN_OTHER_HERO_DETAIL);
            GameObject page = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_OTHER_HERO_DETAIL);
            page.GetComponent<OtherHeroDetailScreen>().Init(mPveOrder.PlayerId());
        }
    }

    /// <summary>
    /// The loaded info argument is not used; the detail page is given only the player id.
    /// </summary>
    private void PlayersDetailInfoLoadOver(PlayerDetailInfo info)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_NULL, SCREEN_TYPE.SCREEN_OTHER_HERO_DETAIL);
        GameObject page = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_OTHER_HERO_DETAIL);
        page.GetComponent<OtherHeroDetailScreen>().Init(mPveOrder.PlayerId());
    }
}
