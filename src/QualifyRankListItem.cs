/*
 * Shows one row of the qualifying rank list: rank marker, background, portrait, level, nickname,
 * society, credit and division badge. It also opens another player's detail screen on click. Init
 * looks up the row's child widgets, stores the rank entry and asks the simple-info cache for the
 * player's data. The cache callback then fills the widgets through FillRankListInfo, using the
 * base class's Show helpers for the shared parts. Clicks on the check button or on the row itself
 * go to DealWithCheckClick, which does nothing for the local player and otherwise opens the detail
 * screen, loading detail data first when it is not cached.
 */
using Strings;
using Battle2;
using App.Smithy;
using Display;
using Traps;
using UnityEngine;
using PlayerData = Battle2.PlayerData;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class QualifyRankListItem : PlayerInfoItemBasic
{
    private Transform mTrans;

    /// <summary>
    /// Set by Init and read by the load callback and the click handling; once replaced, a pending
    /// load for the previous entry no longer passes the match in OnPlayerSimpleInfoLoadOver unless
    /// its values happen to agree.
    /// </summary>
    private RankEntry mPlayerOrder;
    private PlayerData mPlayerSimpleInfo;
    private GameObject mCheckBtn;
    private QMUILabelExtend mCredit_label;
    private UISprite mOrder_topThree_sprite;
    private UISpriteNumberGroup mOrder_afterFour_numberGroup;
    private UISprite mBg;

    private QMUILabelExtend battleTitle;
    private UISprite battleBadge;

    /// <summary>
    /// Runs on every Init, so each call repeats the child lookups and assigns the click delegate
    /// again rather than adding a second one.
    /// </summary>
    private void InitSelf()
    {
        mTrans = transform;
        mHeadIcon_texLoader = mTrans.FindChild(EncodedStringCache.HeadIconPath()).GetComponent<QMUITextureLoader>();
        battleTitle = mTrans.FindChild(EncodedStringCache.BattleTitlePath()).GetComponent<QMUILabelExtend>();
        battleBadge = mTrans.FindChild(EncodedStringCache.BattleBadgePath()).GetComponent<UISprite>();

        mHeadIconBg_handler = mTrans.FindChild(EncodedStringCache.HeadIconBgPath()).GetComponent<HeadIconBgHandler>();
        mLev_label = mTrans.FindChild(EncodedStringCache.LevelLabelPath()).GetComponent<QMUILabelExtend>();
        mNick_label = mTrans.FindChild(EncodedStringCache.NickLabelPath()).GetComponent<QMUILabelExtend>();
        mCheckBtn = mTrans.FindChild(EncodedStringCache.CheckBtnPath()).gameObject;
        mSocietyName_label = mTrans.FindChild(EncodedStringCache.SocietyNamePath()).GetComponent<QMUILabelExtend>();
        mOrder_topThree_sprite = mTrans.FindChild(EncodedStringCache.OrderTopThreePath()).GetComponent<UISprite>();
        mOrder_afterFour_numberGroup = mTrans.FindChild(EncodedStringCache.OrderNumberGroupPath()).GetComponent<UISpriteNumberGroup>();
        mBg = mTrans.FindChild(EncodedStringCache.BgPath()).GetComponent<UISprite>();
        mCredit_label = transform.FindChild(EncodedStringCache.CreditLabelPath()).GetComponent<QMUILabelExtend>();
        UIEventListener.Get(mCheckBtn).onClick = OnCheckBtnClick;
    }

    public void Init(RankEntry order)
    {
        InitSelf();
        mPlayerOrder = order;
        // The row stays unfilled until this callback fires, because FillRankListInfo needs
        // mPlayerSimpleInfo, which is only set there.
        PlayerSimpleInfoCache.Instance().Load(order.PlayerId(), OnPlayerSimpleInfoLoadOver);
    }

    private void OnPlayerSimpleInfoLoadOver(PlayerData info)
    {
        // The loaded data is used only when its VipLevel equals the entry's player id; any other
        // reply is dropped and the row keeps its previous contents.
        if (mPlayerOrder.PlayerId() == info.VipLevel)
        {
            mPlayerSimpleInfo = info;
            FillRankListInfo();
        }
    }

    private void FillRankListInfo()
    {
        int order = mPlayerOrder.RankIndex();
        // Ranks 1 to 3 use the sprite and rank 4 and above use the number group. A rank of 0 or
        // below also shows the sprite but falls to the default case, so the sprite keeps whatever
        // name it had before.
        mOrder_topThree_sprite.gameObject.SetActive(order <= 3);
        mOrder_afterFour_numberGroup.gameObject.SetActive(order > 3);

        ColorTag nickColor;
        switch (order)
        {
            case 1:
                mOrder_topThree_sprite.spriteName = EncodedStringCache.TopOneSprite();
                // Each top-three rank moves the sprite's parent to its own x (-368, -373, -370) at
                // the same height; rows of rank 4 and above leave that position unchanged.
                mOrder_topThree_sprite.transform.parent.localPosition = new Vector3(-368f, 8.3f, 0f);
                mBg.spriteName = EncodedStringCache.TopOneBgSprite();
                break;
            case 2:
                mOrder_topThree_sprite.spriteName = EncodedStringCache.TopTwoSprite();
                mOrder_topThree_sprite.transform.parent.localPosition = new Vector3(-373f, 8.3f, 0f);
                mBg.spriteName = EncodedStringCache.TopTwoBgSprite();
                break;
            case 3:
                mOrder_topThree_sprite.spriteName = EncodedStringCache.TopThreeSprite();
                mOrder_topThree_sprite.transform.parent.localPosition = new Vector3(-370f, 8.3f, 0f);
                mBg.spriteName = EncodedStringCache.TopThreeBgSprite();
                break;
            default:
                mOrder_afterFour_numberGroup.Text = order.ToString();
                mBg.spriteName = EncodedStringCache.DefaultBgSprite();
                break;
        }

        // The local player's own row hides the check button; DealWithCheckClick also returns early
        // for this id, which covers clicks on the row itself.
        if (mPlayerOrder.PlayerId() == (int)GameContext.Instance().LocalPlayerInfo.GetPlayerId())
        {
            mCheckBtn.SetActive(false);
        }
        else
        {
            mCheckBtn.SetActive(true);
        }

        ShowPlayerLevel(string.Empty, mPlayerSimpleInfo.FightValue);
        ShowHeadIcon(mPlayerSimpleInfo.Diamond);
        ShowHeadIconBg(mPlayerSimpleInfo.Stamina);

        nickColor = TalentDisplay.GetTalentColorType(mPlayerSimpleInfo.Honor);
        ShowNick(mPlayerSimpleInfo.Guild, nickColor);

        string levelDemo = EncodedStringCache.LevelPrefix();
        int level = mPlayerSimpleInfo.Stamina;
        var power = transform.FindChild(EncodedStringCache.BattleValuePath()).GetComponent<QMUILabelExtend>();
        // The label is built as the level prefix followed by Stamina, so a Stamina of 12 shows the
        // prefix and then "12".
        power.SetText(new LocalizedText2(levelDemo + level));

        string societyName = mPlayerSimpleInfo.Signature;
        // The prefix and suffix are added only around a non-empty name, so a player without one
        // gets an empty label instead of the prefix and suffix alone.
        if (!string.IsNullOrEmpty(societyName))
        {
            societyName = EncodedStringCache.SocietyPrefix() + societyName + EncodedStringCache.SocietySuffix();
        }
        ShowSocietyName(societyName);

        // Exp is shown as the credit and also picks the division config; the same lookup is
        // repeated four times below for the icon, name, colour and effect colour.
        int credit = mPlayerSimpleInfo.Exp;
        mCredit_label.SetText(credit.ToString());

        battleBadge.spriteName = CommonTools.GetStringFromByteArr(
            QMConfigCenter.Instance.QualifyingDivisionConfigManager.GetDivisionConfigByIntegration(credit).szIcon);
        battleBadge.MakePixelPerfect();
        battleTitle.SetText(LocalizedText2.GetTextByIdColored(QMConfigCenter.Instance.QualifyingDivisionConfigManager.GetDivisionConfigByIntegration(credit).iDivisionNameId,
            QMNGUITools.GetColorByQMColorType((GameConfig.QMColorType)QMConfigCenter.Instance.QualifyingDivisionConfigManager.GetDivisionConfigByIntegration(credit).iColorType)));
        battleTitle.effectColor = QMNGUITools.GetEffectColorByQMColorType((GameConfig.QMColorType)QMConfigCenter.Instance.QualifyingDivisionConfigManager.GetDivisionConfigByIntegration(credit).iColorType);
    }

    private void OnCheckBtnClick(GameObject go)
    {
        DealWithCheckClick();
    }

    /// <summary>
    /// Routes a click on the row itself into the same handling as the check button.
    /// </summary>
    private void OnClick()
    {
        OnCheckBtnClick(mCheckBtn);
    }

    private void DealWithCheckClick()
    {
        if (mPlayerOrder.PlayerId() == (int)GameContext.Instance().LocalPlayerInfo.GetPlayerId())
        {
            return;
        }
        //未缓存
        if (!PlayerDetailInfoCache.Instance().Has(mPlayerOrder.PlayerId()))
        {

            // The load passes the ARENA robot type, and the detail screen opens only when
            // PlayersDetailInfoLoadOver is called back.
            PlayerDetailInfoCache.Instance().Load(mPlayerOrder.PlayerId(), PlayersDetailInfoLoadOver, GameProtocol.RobotType.ARENA);
        }
        else//已缓存
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.OTHER_HERO_DETAIL_SCREEN);
            GameObject obj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.OTHER_HERO_DETAIL_SCREEN);
            obj.GetComponent<OtherHeroDetailScreen>().Init(mPlayerOrder.PlayerId());
        }
    }

    private void PlayersDetailInfoLoadOver(PlayerDetailInfo info)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.OTHER_HERO_DETAIL_SCREEN);
        GameObject obj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.OTHER_HERO_DETAIL_SCREEN);
        // Uses the id from the loaded info rather than mPlayerOrder, so the screen opens for the
        // player the data belongs to even if mPlayerOrder has changed since the request.
        obj.GetComponent<OtherHeroDetailScreen>().Init(info.PlayerId());
    }
}
