/*
 * Drives one row of the mystery layer list: name and difficulty level, a progress-based reward
 * line, a hero portrait on a quality background, and a live countdown. MysteryLayerScreen calls
 * Init for each row. The layer number is used both as the mystery-layer config key and as the
 * small-level ID. FixedUpdate refreshes the countdown and asks the parent screen to rebuild the
 * list once time runs out, and the fight button starts team selection for the level's big level.
 */
using UnityEngine;
using App.Smithy;
using Battle2;
using Display;
using Strings;
using Traps;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class MysteryLayerItem : MonoBehaviour
{
    private Transform mTran;
    private MysteryLayerInfo mMysteryLayerInfo;
    private GameConfig.QMSmallLevelConfig mMysteryLevel;
    private QMUILabelExtend mRemainTimeLabel;
    private GameConfig.QMConquestTowerMysteryLayerConfig mMysteryLayerConfig;
    MysteryLayerScreen mParent;

    /// <summary>
    /// Runs once per object: sets the fight button's fixed text and hooks its click.
    /// </summary>
    void Awake()
    {
        mTran = transform;
        Transform btnTran = mTran.FindChild("FightBtn");
        QMUILabelExtend fightLab = btnTran.FindChild("Label").GetComponent<QMUILabelExtend>();
        fightLab.SetText(new LocalizedText2(13797, ColorTag.DefaultNoticeText));
        UIEventListener.Get(btnTran.gameObject).onClick = OnFightBtnClick;
    }
    /// <summary>
    /// 初始化奇妙副本的内容
    /// </summary>
    public void Init(MysteryLayerInfo mli, MysteryLayerScreen mls)
    {
        // Init can run before Awake on a freshly cloned row, so the transform is cached here as
        // well.
        if (mTran == null)
        {
            mTran = transform;
        }
        mMysteryLayerInfo = mli;
        mParent = mls;
        mMysteryLayerConfig = QMConfigCenter.Instance.ConquestTowerMaysteryLayerManager.GetConquestTowerMysteryLayer(mMysteryLayerInfo.Layer);
        // The layer number is used directly as a small-level ID. A null result marks the level as
        // not opened; Init skips the title text and the fight button shows the not-opened notice.
        mMysteryLevel = QMConfigCenter.Instance.SmallLevelConfigManager.GetSmallLevelConfByID(mMysteryLayerInfo.Layer);
        mRemainTimeLabel = mTran.FindChild("RemainTime").GetComponent<QMUILabelExtend>();
        Init();
    }
    private void Init()
    {
        Transform titleTran = mTran.FindChild("Title");
        QMUILabelExtend titleLabel = titleTran.FindChild("MysteryLayerName").GetComponent<QMUILabelExtend>();
        if (mMysteryLevel != null)
        {
            titleLabel.SetText(new LocalizedText2(mMysteryLevel.iINameID, ColorTag.DefaultNoticeText));
            QMUILabelExtend levelLabel = titleTran.FindChild("Level").GetComponent<QMUILabelExtend>();
            levelLabel.SetText(new LocalizedText2("Lv." + mMysteryLevel.iLevelDifficultyLevel.ToString(), ColorTag.DefaultNoticeText));
        }
        LocalizedText2 reward = new LocalizedText2(13780, ColorTag.DefaultNoticeText);
        reward += new LocalizedText2(mMysteryLayerInfo.Progress.ToString(), ColorTag.Tone9);
        mTran.FindChild("RewardPerHour").GetComponent<QMUILabelExtend>().SetText(reward);

        // The hero comes from the mystery layer config. Neither that config nor the two hero
        // configs are checked for null before use.
        GameConfig.QMHeroUnlockConfig heroConfig = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(mMysteryLayerConfig.iHeroId);
        HeroConfig headerConfig = QMConfigCenter.Instance.HeroConfigManager.GetHeroConfig(mMysteryLayerConfig.iHeroId);
        HERO_QUALITY_TYPE quality = ConfigTypeConverter.ConvertHeroQuality(heroConfig.iHero_quality);
        QMUITextureLoader loader = mTran.FindChild("Hero").GetComponent<QMUITextureLoader>();
        UISprite SpriteBackground = mTran.FindChild("Background").GetComponent<UISprite>();
        QMNGUITools.SetHeroBackByQuality(SpriteBackground, quality);

        loader.StartLoad(ResourceType.TextureDetail, headerConfig.IconName, ResourceType.TextureDetail, "Texture/Icon/clip_btn_hp");
    }
    /// <summary>
    /// Rebuilds the countdown text every fixed step. Once the remaining time is zero or less, the
    /// parent reloads the layer list and reinitialises every row.
    /// </summary>
    void FixedUpdate()
    {
        if (mTran != null && mMysteryLayerInfo != null)
        {
            LocalizedText2 remaining = new LocalizedText2(13798, ColorTag.DefaultNoticeText);
            remaining += new LocalizedText2(GameUtility.FormatHoursMinutesSeconds(mMysteryLayerInfo.GetRemainingTime()));
            mRemainTimeLabel.SetText(remaining);
            if (mMysteryLayerInfo.GetRemainingTime() <= 0)
            {
                mParent.Refresh();
            }
        }
    }
    /// <summary>
    /// A missing level shows the not-opened notice, and a full PVE reward bag shows the bag-full
    /// notice. Otherwise the current big level is set and team selection starts, with
    /// SendFightMessage called afterwards.
    /// </summary>
    void OnFightBtnClick(GameObject go)
    {
        if (mMysteryLevel != null)
        {
            //判断背包是否已满
            if (!GameContext.GetInstance().GetUserPackageData().GetBagManager().IsBagFull(GameConfig.QMBagType.PVE_REWARD_BAG))
            {
                GameContext.GetInstance().BigLevelId(mMysteryLevel.iIPinstanceID);//当前关卡
                GameContext.GetInstance().StartBigLevelTeamSelect(mMysteryLevel.iIPinstanceID, SendFightMessage, null);//检查关卡队伍阵容
            }
            else
                NoticeManager.Instance.PopNotice(EncodedStringCache.GetPromptText(), LocalizedText2.GetTextById(202094), ColorTag.Tone6,
                    NoticeStyle.DefaultParam);//背包已满
        }
        else
        {
            NoticeManager.Instance.PopNotice(EncodedStringCache.GetPromptText(),
                                             EncodedStringCache.GetNotOpenedText(), ColorTag.Tone6,
                                             NoticeStyle.DefaultParam);//关卡未开启
        }
    }
    void SendFightMessage()
    {
        // Entry uses the level's cross ID, not the layer number.
        GameContext.GetInstance().EnterSmallLevel(mMysteryLevel.iICrossID);
    }
}
