/*
 * Shows a hero's training level: a basic info card, the current stats, and, below the maximum
 * level, the next level's stats with the cost of one step. Init stores the hero and fills both
 * panels. The two train buttons run IsCanTrain, keep a clone of the hero and the player's fight
 * power, then send a foster request with a count of 1 or 5. The reply comes through the
 * SC_SOLDIER_CHANGE callback, which is registered only while the screen is enabled. On success the
 * callback starts the effect coroutine, which compares the clone with the live hero, and then
 * redraws both panels.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using Traps;
using Display;
using App.Smithy;
using Battle2;
using Strings;
using Game.Requests;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class HeroTrainScreen : BaseUI
{
    //界面组件
    private Transform mTran;
    /// <summary>
    /// Hero being shown, set only by Init and read by every fill method and click handler, so Init
    /// must run before the panels or buttons are used.
    /// </summary>
    private Hero mSoldier;

    /// <summary>
    /// Copy of the hero taken just before each foster request; ShowStepUpEffect compares it with
    /// mSoldier to get the level gain and the attribute changes, and it stays null until the first
    /// train click.
    /// </summary>
    private Hero mCloneSoldier;
    //计算修炼前后战力提升值比较
    private int mOldFightPower;
    /// <summary>
    /// Root of the level-up effect, turned on by ShowStepUpEffect and off at its end or in
    /// LogicOnDisable, so an effect cut short by closing the screen is not visible on the next
    /// open.
    /// </summary>
    private GameObject mEffect;

    //=============================================UI屏幕生命周期函数=============================================
    //=============================================UI屏幕生命周期函数=============================================
    //=============================================UI屏幕生命周期函数=============================================
    void Awake()
    {
        mTran = transform;

        // These labels do not depend on the hero, so they are set once here rather than in Init.
        mTran.FindChild("FightPowerLabel").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15034, ColorTag.DefaultNoticeText));
        mTran.FindChild("FightPowerBg/TotalPowerLabel").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(135801, ColorTag.DefaultNoticeText));
        mEffect = mTran.FindChild("EffectObj").gameObject;
        UIEventListener.Get(mTran.FindChild("TraceBtn").gameObject).onClick = OnTraceBtnClick;
        UIEventListener.Get(mTran.FindChild("AllTraceBtn").gameObject).onClick = OnAllTraceBtnClick;
        // The tip uses onPress rather than onClick, so the press state is handed on to TipsManager
        // on both press and release.
        UIEventListener.Get(mTran.FindChild("TraceTip").gameObject).onPress = OnPromptPress;
        UIEventListener.Get(mTran.FindChild("CloseBtn").gameObject).onClick = OnCloseBtnClick;
    }

    protected override void LogicOnEnable()
    {
        NoticeManager.Instance.EndNoticeByScreenDisable();
        // Registered here and removed in LogicOnDisable as a pair, so a server reply that arrives
        // while the screen is hidden does not redraw it.
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.SC_SOLDIER_CHANGE, TrainSuccess);
    }

    protected override void LogicOnDisable()
    {
        HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.SC_SOLDIER_CHANGE, TrainSuccess);
        if (mEffect != null)
        {
            mEffect.SetActive(false);
        }
    }

    public void Init(Hero soldier)
    {
        mSoldier = soldier;
        // Both panels are filled from mSoldier on every Init, so the same screen instance can be
        // reused for another hero.
        FillHeroBasisMessage();
        FillTrain();
        EndLogic();
    }

    //填充英雄基本信息
    private void FillHeroBasisMessage()
    {
        Transform mHeroInfo = mTran.FindChild("HeroInfoBackground");

        // The unlock config supplies quality and aptitude, which the hero's own Config() does not
        // provide here.
        GameConfig.QMHeroUnlockConfig heroConfig = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(mSoldier.ConfigId());

        HERO_QUALITY_TYPE mQuality = ConfigTypeConverter.ConvertHeroQuality(heroConfig.iHero_quality);
        ColorTag mColor = QMNGUITools.GetFontColorByHeroQuality(mQuality);
        LocalizedText2 mName = new LocalizedText2(mSoldier.Config().SoldierNameID, mColor);
        // The degree stage is appended only when it is positive; for example, stage 2 gives the
        // name followed by " 2" in the same quality colour.
        if( mSoldier.DegreeStage() > 0 )
        {
             mName += new LocalizedText2(" " + mSoldier.DegreeStage().ToString(), mColor);
        }
        
        mHeroInfo.FindChild("HeroStarNameLabel").GetComponent<QMUILabelExtend>().SetText(mName);
        mHeroInfo.FindChild("HeroStarNameLabel").GetComponent<QMUILabelExtend>().effectColor = QMNGUITools.GetHeroQualityEffectColor(mQuality);

        Transform mHeroStar = mHeroInfo.FindChild("HeroStar");

        // Six fixed slots Star1..Star6: slots above MaxStar are hidden, slots up to Star() are
        // lit, and the rest are dark. For example, MaxStar 5 and Star 3 give 1–3 lit, 4–5 dark and
        // 6 hidden.
        for (int i = 1; i <= 6; ++i)
        {
            GameObject mStarGameObj = mHeroStar.FindChild("Star" + i.ToString()).gameObject;

            if (i <= mSoldier.Config().MaxStar)
            {
                mStarGameObj.gameObject.SetActive(true);
                if (i <= mSoldier.Star())
                {
                    mStarGameObj.GetComponent<UISprite>().spriteName = "Icon_Star_Light_01";
                }
                else
                {
                    mStarGameObj.GetComponent<UISprite>().spriteName = "Icon_Star_Dark_01";
                }
            }
            else
            {
                mStarGameObj.gameObject.SetActive(false);
            }
        }

        Vector3 mLocalPos = mHeroStar.localPosition;
        // The row moves 15 units per hidden slot, then 10 down: MaxStar 6 gives y = -10, and
        // MaxStar 4 gives y = 20.
        mLocalPos.y = (6 - mSoldier.Config().MaxStar) * 15 - 10;
        mHeroStar.localPosition = mLocalPos;

        //资质质量背景
        UISprite mBgQuality = mHeroInfo.FindChild("BgQualityQuality").GetComponent<UISprite>();
        QMNGUITools.SetHeroBackByQuality(mBgQuality, mQuality);

        //图标质量背景
        UISprite mKuangQuality = mHeroInfo.FindChild("KuangQuality").GetComponent<UISprite>();
        QMNGUITools.SetHeroCirlceByQuality(mKuangQuality, mQuality); 

        QMUITextureLoader mSoldierHead =mHeroInfo.FindChild("HeroHeadIcon").GetComponent<QMUITextureLoader>();
        string mSpriteName = mSoldier.Config().IconName;
        mSoldierHead.StartLoad(ResourceType.TextureDetail, mSpriteName,
                ResourceType.TextureDetail, "Icon_Soldier_Default");

        //等级
        mHeroInfo.FindChild("DegreeNode").GetComponent<HeroDegreeSign>().Init(mSoldier.DegreeStage());

        //种族
        mHeroInfo.FindChild("RaceBG/RaceIcon").GetComponent<UISprite>().spriteName =
            FightRoleConfig.GetRaceIconName(mSoldier.Config().Race);

        //属性资质
        mHeroInfo.FindChild("QuailtyLabels/TypeLabel").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13485, ColorTag.Tone27) + new LocalizedText2( 
        EncodedStringCache.GetQualityTypeText(), ColorTag.Tone27));
        mHeroInfo.FindChild("QuailtyLabels/QualityLabel").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(heroConfig.iAptitude.ToString(),ColorTag.Tone7));
        // The hero's own power is shown here; the fight power saved for the effect is the
        // player's.
        mHeroInfo.FindChild("FightPowerBg/FightPower").GetComponent<UISpriteNumberGroup>().Text = mSoldier.Power().ToString();
    }
    //填充修炼界面
    private void FillTrain()
    {
        // The config is looked up by the current training level; its first consume item is the
        // price of the next step.
        GameConfig.QMHeroTrainConfig mTraConfig = 
            QMConfigCenter.Instance.HeroTrainConfigManager.GetHeroTrainConfig(mSoldier.TrainLevel());
        int mMaxLevel = QMConfigCenter.Instance.HeroTrainConfigManager.MAX_LEVEL;

        Transform mTrainBg = mTran.FindChild("TrainBg");
        Transform mTrainExplain = mTran.FindChild("TrainExplain");

        Transform mTrainTraceNode = mTrainBg.FindChild("TrainTraceNode");
        Transform mTrainMaxNode = mTrainBg.FindChild("TrainMaxNode");

        // Name is set back to -140 on every fill because the max-level branch moves it to -120;
        // without this, a screen reused for a lower-level hero would keep the shifted position.
        mTrainExplain.FindChild("Name").localPosition = new Vector3(-140, mTrainExplain.FindChild("Name").localPosition.y, 0);

        mTrainExplain.FindChild("CurrentNameLabel").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(11001, ColorTag.DefaultNoticeText));
       
        // The current-value caption depends on the hero's output type: one text for speed, one for
        // energy, and a third for any other type.
        if (mSoldier.SoldierAttribute().OutputType() == SOLDIER_OUTPUT_TYPE.SPEED)//速度
        {
            mTrainExplain.FindChild("CurrentValueLabel").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(11016, ColorTag.DefaultNoticeText));
        }
        else if (mSoldier.SoldierAttribute().OutputType() == SOLDIER_OUTPUT_TYPE.ENERGY) //技能点
        {
            mTrainExplain.FindChild("CurrentValueLabel").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(11003, ColorTag.DefaultNoticeText));
        }
        else
        {
            mTrainExplain.FindChild("CurrentValueLabel").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(11002, ColorTag.DefaultNoticeText));
        }
        mTrainExplain.FindChild("HPNameLabel").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(11004, ColorTag.DefaultNoticeText));
        mTrainExplain.FindChild("HPValueLabel").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(11005, ColorTag.DefaultNoticeText));
        mTrainExplain.FindChild("CostValueLabel").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15194, ColorTag.Tone9));
       
        // Below the maximum, the next-level column and the cost node are shown; at the maximum,
        // only the max node is shown.
        if (mSoldier.TrainLevel() < mMaxLevel)
        {
            mTrainExplain.FindChild("NextBgSprite").gameObject.SetActive(true);
            mTrainExplain.FindChild("CurrentValue").localPosition = new Vector3(-170, mTrainExplain.FindChild("CurrentValue").localPosition.y, 0);
            mTrainExplain.FindChild("NextNameLabel").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15175, ColorTag.Tone12));
            mTrainExplain.FindChild("NextOutNameLabel").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15176, ColorTag.Tone12));
            // The next-level values are read from a clone whose training level is raised by one,
            // not from mSoldier.
            Hero mTransSoldier = mSoldier.Clone();
            mTransSoldier.UpdateTrainLevel(mSoldier.TrainLevel()+1);
            float mHPQua = mTransSoldier.SoldierAttribute().Hp().Value();
            mTrainExplain.FindChild("NextHPLabel").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2 (mHPQua.ToString(),ColorTag.Tone23));
            float mCurrentQua = mTransSoldier.SoldierAttribute().Output().Value();
            mTrainExplain.FindChild("NextOutLabel").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mCurrentQua.ToString(), ColorTag.Tone23));
            float mPhyQua = mTransSoldier.SoldierAttribute().PhysicalDefense().Value();
            mTrainExplain.FindChild("NextPhyLabel").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mPhyQua.ToString(), ColorTag.Tone23));
            float mMagQua = mTransSoldier.SoldierAttribute().MagicDefense().Value();
            mTrainExplain.FindChild("NextMagLabel").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mMagQua.ToString(), ColorTag.Tone23));
            mTrainExplain.FindChild("NextLevelLabel").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2("#{13453}" + (mSoldier.TrainLevel() + 1).ToString(), ColorTag.Tone23));

            mTrainTraceNode.gameObject.SetActive(true);
            mTrainMaxNode.gameObject.SetActive(false);

            //条件
            string mTraceCond = LocalizedText2.GetTextByIdColored(15287, ColorTag.Tone12);
            // The condition line is a coloured caption followed by the hero's current training
            // level.
            mTraceCond += LocalizedText2.ApplyColor("#{15196}" + mSoldier.TrainLevel().ToString(), ColorTag.Tone9);
            mTrainTraceNode.FindChild("NameLabel").GetComponent<QMUILabelExtend>().SetText(mTraceCond);

            //提升
            GameConfig.ConsumeItem mConsumeItem = mTraConfig.astConsumeItemList[0];
            int mCostId = mConsumeItem.iId;
            ECONOMY_RESOURCE_TYPE mGoodsType = ConfigTypeConverter.ConvertResourceType(mConsumeItem.iType);
            int mCount = GameContext.GetInstance().Player().GetItemCount(mCostId);

            mTrainTraceNode.FindChild("ConditionLabel").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13574, ColorTag.DefaultNoticeText));
            LocalizedText2 mCostString = new LocalizedText2(mConsumeItem.iCount.ToString(), ColorTag.Tone9);
            ColorTag mColor = ColorTag.DefaultNoticeText;
            // If the player owns fewer than needed, for example 4 owned against a cost of 10, the
            // owned part is drawn in Tone33 instead of the default colour.
            if(mCount  < mConsumeItem.iCount)//消耗不足则消耗和拥有的颜色为红色
            {
                mColor = ColorTag.Tone33;
            }
            // The text is built in this order: required count, a space, a caption, four spaces,
            // owned count, then "/".
            mCostString += new LocalizedText2(" ",mColor) + new LocalizedText2(15183, mColor);
            mCostString += new LocalizedText2("    " + mCount.ToString(), mColor);
            mCostString += new LocalizedText2("/", mColor);
            mTrainTraceNode.FindChild("CostValueLabel").GetComponent<QMUILabelExtend>().SetText(mCostString);

            //icon
            QMUITextureLoader mProTexture = mTrainTraceNode.FindChild("ProIcon").GetComponent<QMUITextureLoader>();
            PropConfig mPropConfig = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(mCostId);
            // The icon is loaded only when the item has a prop config.
            if (mPropConfig != null)
            {
                string mProtextureName = mPropConfig.Icon;
                mProTexture.StartLoad(ResourceType.TextureLow, mProtextureName);
            }
        }
        else
        {
            // Max-level layout: the next column is hidden and the current column and Name are
            // moved to -120.
            mTrainExplain.FindChild("NextBgSprite").gameObject.SetActive(false);
            mTrainExplain.FindChild("CurrentValue").localPosition = new Vector3(-120, mTrainExplain.FindChild("CurrentValue").localPosition.y, 0);
            mTrainExplain.FindChild("Name").localPosition = new Vector3(-120, mTrainExplain.FindChild("Name").localPosition.y, 0);
            mTrainExplain.FindChild("NextNameLabel").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15177, ColorTag.Tone6));

            mTrainTraceNode.gameObject.SetActive(false);
            mTrainMaxNode.gameObject.SetActive(true);
            mTrainMaxNode.FindChild("NameLabel").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15182, ColorTag.Tone9));
        }
        // The current stats and level are written after both branches, so they are filled at every
        // level, including the maximum.
        mTrainExplain.FindChild("CurrentOutLabel").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mSoldier.SoldierAttribute().Output().Value().ToString(), ColorTag.Tone6));
        mTrainExplain.FindChild("CurrentHPLabel").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mSoldier.SoldierAttribute().Hp().Value().ToString(), ColorTag.Tone6));
        mTrainExplain.FindChild("CurrentPhyLabel").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mSoldier.SoldierAttribute().PhysicalDefense().Value().ToString(), ColorTag.Tone6));
        mTrainExplain.FindChild("CurrentMagLabel").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mSoldier.SoldierAttribute().MagicDefense().Value().ToString(), ColorTag.Tone6));
        mTrainExplain.FindChild("CurrentLevelLabel").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2("#{13453}" + mSoldier.TrainLevel().ToString(), ColorTag.Tone9));

        mTrainBg.FindChild("HeroTainTitle").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15180, ColorTag.Tone24));
    }

    //=============================================逻辑处理=============================================
    //=============================================逻辑处理=============================================
    //=============================================逻辑处理=============================================

    #region 服务器推送
    //修炼结果推送
    private void TrainSuccess(int result, object obj)
    {
        // Only result 0 redraws; other results leave the screen as it was. StopAllCoroutines keeps
        // a second quick success from running two effects over each other.
        if (result == 0)
        {
            StopAllCoroutines();
            // StartCoroutine runs the coroutine up to its first yield at once, so the level gain
            // is computed before the panels below are refilled.
            StartCoroutine(ShowStepUpEffect());

            FillHeroBasisMessage();
            FillTrain();
        }
    }
    #endregion

    #region 响应点击事件
    //提示
    private void OnPromptPress(GameObject go, bool isPress)
    {
        LocalizedText2 mStrMessage = new LocalizedText2(15204, ColorTag.DefaultNoticeText);
        TipsManager.GetInstance().Show(go, isPress, mStrMessage, 22, 300);
    }

    //修炼
    private void OnTraceBtnClick(GameObject go)
    {
        if (!IsCanTrain())
        {
            return;
        }

        mCloneSoldier = mSoldier.Clone();
        mOldFightPower = GameContext.GetInstance().Player().FightPower();

        // Asks for one training step for this hero's Uid; the two lists are sent empty.
        FosterHeroRequest.SendFosterHero(mSoldier.Uid(), 1, new System.Collections.Generic.List<int>(), new System.Collections.Generic.List<int>());
    }

    //一键修炼
    private void OnAllTraceBtnClick(GameObject go)
    {
        if (!IsCanTrain())
        {
            return;
        }

        mCloneSoldier = mSoldier.Clone();
        mOldFightPower = GameContext.GetInstance().Player().FightPower();

        // Same flow as OnTraceBtnClick, but the request count is 5.
        FosterHeroRequest.SendFosterHero(mSoldier.Uid(), 5, new System.Collections.Generic.List<int>(), new System.Collections.Generic.List<int>());
    }

    /// <summary>
    /// Three checks in order, and the first one that fails shows its notice and returns false:
    /// already at the maximum level, not enough of the first consume item, or training level not
    /// below the player's level. For example, a player at level 30 cannot train a hero whose
    /// training level is already 30.
    /// </summary>
    private bool IsCanTrain()
    {
        int mMaxCount = QMConfigCenter.Instance.HeroTrainConfigManager.MAX_LEVEL;
        //已满级
        if (mSoldier.TrainLevel() >= mMaxCount)
        {
            NoticeManager.Instance.PopNotice(string.Empty, 15182, ColorTag.Tone9, NoticeStyle.DefaultParam);
            return false;
        }

        GameConfig.QMHeroTrainConfig mTraConfig = QMConfigCenter.Instance.HeroTrainConfigManager.GetHeroTrainConfig(mSoldier.TrainLevel());

        // Same cost source as FillTrain, so a step the screen shows as affordable also passes this
        // check.
        GameConfig.ConsumeItem mConsumeItem = mTraConfig.astConsumeItemList[0];
        int mCostId = mConsumeItem.iId;
        ECONOMY_RESOURCE_TYPE mGoodsType = ConfigTypeConverter.ConvertResourceType(mConsumeItem.iType);
        int mCount = GameContext.GetInstance().Player().GetItemCount(mCostId);

        //材料不足
        if (mCount < mConsumeItem.iCount)
        {
            NoticeManager.Instance.PopNotice("#{15033}", 15201, ColorTag.Tone8, NoticeStyle.DefaultParam);
            return false;
        }

        //弟子上限
        if (mSoldier.TrainLevel() >= GameContext.GetInstance().Player().Level())
        {
            NoticeManager.Instance.PopNotice("#{15033}", 15427, ColorTag.Tone8, NoticeStyle.DefaultParam);
            return false;
        }
        return true;
    }

    //退出
    private void OnCloseBtnClick(GameObject go)
    {
        // Returns to the hero info screen, and if the hero list page exists and is active,
        // refreshes its level-up red points.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCR_HERO_INFO, SCREEN_TYPE.SCR_NONE);
        GameObject mHeroListScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCR_HEROLIST);
        if (mHeroListScreen != null && mHeroListScreen.activeInHierarchy)
        {
            mHeroListScreen.GetComponent<HeroListScreen>().RefreshHerosLevelsUpRedPoints();
        }
    }

    #endregion

    #region 协助函数
    /// <summary>
    /// Plays a sound and scales in Texture2. AddBG with the gained level count is shown only when
    /// the gain is more than 1; for example, a clone at 3 and a hero at 8 show 5. After 0.3 s the
    /// attribute diff notice pops up, and after 0.5 s per row (4 rows make 2 s) the effect is
    /// hidden.
    /// </summary>
    private IEnumerator ShowStepUpEffect()
    {
        PlayAudio(Palette.Chi);

        mEffect.SetActive(true);
        mEffect.transform.FindChild("AddBG").gameObject.SetActive(false);
        mEffect.transform.FindChild("Texture2").gameObject.SetActive(true);

        {
            TweenScale ts = mEffect.transform.FindChild("Texture2").GetComponent<TweenScale>();
            // Reset before Play makes the tween start from its beginning on each level-up.
            ts.Reset();
            ts.Play(true);
        }

        // mCloneSoldier is the copy taken by the click handler before the request, so the
        // difference is the gain from that request.
        int addLevel = mSoldier.TrainLevel() - mCloneSoldier.TrainLevel();
        if (addLevel > 1)
        {
            mEffect.transform.FindChild("AddBG").gameObject.SetActive(true);

            List<PicTextItem> levelPicList = new List<PicTextItem>();
            levelPicList.Add(new PicTextItem(addLevel.ToString(), Tier.Locked));

            mEffect.transform.FindChild("UpLevelLabel").GetComponent<QMUIPicLabel>().SetTex(levelPicList);

            {
                TweenScale ts = mEffect.transform.FindChild("AddBG").GetComponent<TweenScale>();
                ts.Reset();
                ts.Play(true);
            }
        }

        yield     return new WaitForSeconds(0.3f);

        List<List<PicTextItem>> picTextList = Hero.BuildAttributeDiff(mCloneSoldier, mSoldier, mOldFightPower);

        NoticeManager.Instance.PopNotice("#{15033}", picTextList, new Vector3(0, 90, 0));

        yield     return new WaitForSeconds(0.5f * picTextList.Count);

        mEffect.SetActive(false);
    }

    //音效
    void PlayAudio(Palette audioType)
    {
        // The audio enum value is passed as its integer.
        AudioPlayer.Instance.PlayAudio((int)audioType);
    }

    #endregion
}
