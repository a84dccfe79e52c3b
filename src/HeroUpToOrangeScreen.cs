/*
 * Shows the screen that promotes a hero to the orange tier, with the current hero beside a preview
 * of the promoted one, the cost of the step, and a confirm button that sends the promotion
 * request. Init clones the given hero, builds the preview from the config matched to its star
 * level, fills both hero panels and then the cost area through FillStar. Consume-item widgets
 * report shortages back through ConsumeItemNotEnough, and the confirm button checks stars, silver
 * and items in turn before sending. The mIsStar flag blocks a second request until a failure
 * reply, the end of the success effect, or a relogin clears it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using GameConfig;

using Traps;
using Display;
using App.Smithy;
using Activities;
using GameRequests;
using Battle2;

[System.Reflection.Obfuscation(Exclude = true)]
public class HeroUpToOrangeScreen : BaseUI
{
    #region 成员变量

    /// <summary>
    /// 界面上使用的
    /// </summary>
    private Transform mTran;

    /// <summary>
    /// 升阶到橙色前的干员
    /// </summary>
    private Hero mSoldier;
    
    /// <summary>
    /// 升阶到橙阶后的干员(预览)
    /// </summary>
    private Hero mSoldier_next;

    /// <summary>
    /// 如果干员数量不够会记下来一个数量不够的
    /// 最后统一弹出一个数量不够提示（假如有两个不够，会显示第一个）
    /// </summary>
    private ECONOMY_RESOURCE_TYPE mConsumeItemNotEnougy = ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_NONE;

    /// <summary>
    /// Non-silver cost entries from the config, in config order; one widget slot is filled per
    /// entry.
    /// </summary>
    private List<ConsumeItem> mConsumeList;
    private GameObject mLight;
    /// <summary>
    /// Silver cost of the step; OnConfirmBtnClick compares it with the player's silver.
    /// </summary>
    private int mConsumeGoldCount;

    /// <summary>
    /// True while no promotion request is pending; set false when a request is sent.
    /// </summary>
    private bool mIsStar = true;

    #endregion

    /// <summary>
    /// 当前页面对应的升阶橙色配置
    /// </summary>
    private QMHerosUpToOrangeConfig mUpToOrange_config 
    {
        // Looks up the config with the hero's star level raised to the configured minimum. For
        // example, with a minimum of 5, a 3-star hero uses the 5-star row and a 6-star hero uses
        // the 6-star row, so a preview can be built even before the hero qualifies.
        get 
        {
            QMHerosUpToOrangeConfig temp_upToOrangeCFG = null;
            int config_minStarLevel = QMConfigCenter.Instance.HerosUpToOrangeConfigManager.GetMinStarLevel(mSoldier.ConfigId());

            //如果主将星级超过最小星级
            if (mSoldier.Star() >= config_minStarLevel)
            {
                temp_upToOrangeCFG = QMConfigCenter.Instance.HerosUpToOrangeConfigManager.GetConfig(mSoldier.ConfigId(), mSoldier.Star());
            }
            else
            {
                temp_upToOrangeCFG = QMConfigCenter.Instance.HerosUpToOrangeConfigManager.GetConfig(mSoldier.ConfigId(), config_minStarLevel);
            }

            return temp_upToOrangeCFG;
        }
    }

    #region UI相关
    private void Awake()
    {
        // Cached here because Init, FillStar and PlayEffect all look up children through mTran, so
        // Awake must run before Init.
        mTran = transform;
        mTran.FindChild(Pram.ScreenLabelName_label).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(202129, ColorTag.DefaultNoticeText));
        UIEventListener.Get(mTran.FindChild(Pram.UpToOrangeCommitBtnName).gameObject).onClick = OnConfirmBtnClick;
        UIEventListener.Get(mTran.FindChild(Pram.PromptBtnName).gameObject).onPress = OnPromptPress;
        
        UIEventListener.Get(mTran.FindChild(Pram.CloseBtnName).gameObject).onClick = OnCloseBtnClick;

        mLight = mTran.FindChild(Pram.TestLight).gameObject;
        // The light effect stays hidden until PlayEffect turns it on for a successful promotion.
        mLight.SetActive(false);

        mTran.FindChild(Pram.FailTip).GetComponent<QMUILabelExtend>().SetText(152001);
    }

    protected override void LogicOnEnable()
    {
        NoticeManager.Instance.EndNoticeByScreenDisable();

        // Paired with the removal in LogicOnDisable, so the reply handler is registered only while
        // the screen is enabled and is not added twice across enable cycles.
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.MSG_PRO_LVLUP_LUCKY_IDOL_SEND, OnRecUpToOrangeMsg);
    }

    protected override void LogicOnDisable()
    {
        HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.MSG_PRO_LVLUP_LUCKY_IDOL_SEND, OnRecUpToOrangeMsg);

        if (mLight != null)
        {
            mLight.SetActive(false);
        }
    }

    protected override void ReloginRefresh()
    {
        // After a relogin any pending request is dropped, so the confirm button is unlocked again.
        mIsStar = true;
    }
    #endregion

    #region 填数据
    /// <summary>
    /// 初始化界面数据（主界面）
    /// </summary>
    /// <param name="soldier"></param>
    public void Init(Hero soldier)
    {
        // The screen keeps its own copy, so rebuilding the panels works on that copy and not on
        // the caller's object.
        mSoldier = soldier.Clone();
        mConsumeItemNotEnougy = ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_NONE;

        Transform oldSoldierMessageTran = mTran.FindChild(Pram.OldSoldierMessageName);
        Transform newSoldierMessageTran = mTran.FindChild(Pram.NewSoldierMessageName);

        //前后英雄移到一起。
        Vector3 pos = oldSoldierMessageTran.localPosition;
        newSoldierMessageTran.gameObject.SetActive(true);
        // The new x value goes to the old panel only when the position is written back after the
        // preview is filled.
        pos.x = -195;

        //新干员（干员预览）
        QMHerosUpToOrangeConfig upToOrangeData = mUpToOrange_config;
        // The preview keeps the uid, train level, degree stage and owner of the current hero and
        // takes its hero id and star level from the orange config.
        mSoldier_next = new Hero(mSoldier.Uid(), upToOrangeData.iOrangeHeroID, null, mSoldier.TrainLevel(), mSoldier.DegreeStage(), upToOrangeData.iOrangeHeroStarLevel, mSoldier.Owner());

        FillHeroBasisMessage(newSoldierMessageTran, mSoldier_next);
        oldSoldierMessageTran.localPosition = pos;


        //旧干员
        FillHeroBasisMessage(oldSoldierMessageTran, mSoldier);

        //只在满足最小升阶星级时显示升阶区域
        Transform stepUpToOrangeTran = mTran.FindChild(Pram.StepUpTableName);
        // The upgrade area is shown only when the hero has reached the minimum star level for the
        // promotion.
        stepUpToOrangeTran.gameObject.SetActive(mSoldier.Star() >= QMConfigCenter.Instance.HerosUpToOrangeConfigManager.GetMinStarLevel(mSoldier.ConfigId()));
        FillStar();
        // Init also runs after a successful reply, so this unlocks the confirm button for the
        // rebuilt screen.
        mIsStar = true;
        base.EndLogic();
    }

    /// <summary>
    /// 填干员基础信息
    /// </summary>
    private void FillHeroBasisMessage(Transform parentTran, Hero soldier)
    {
        Transform soldierMessageTran = parentTran;

        //英雄品质需要读配置表字段
        QMHeroUnlockConfig herounlockData = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(soldier.ConfigId());
        // Quality comes from the unlock config and sets the name colour, the outline colour and
        // the icon backing.
        HERO_QUALITY_TYPE quality = ConfigTypeConverter.ConvertHeroQuality(herounlockData.iHero_quality);

        //填名字
        ColorTag colorType = QMNGUITools.GetFontColorByHeroQuality(quality);
        LocalizedText2 fullName = new LocalizedText2(soldier.Config().SoldierNameID, colorType);
        //有后缀的时候
        if (soldier.DegreeStage() > 0)
        {
            // A degree stage above zero adds a suffix; stage 2 gives "Name-2".
            fullName += new LocalizedText2("-" + soldier.DegreeStage().ToString(), colorType);
        }
        soldierMessageTran.FindChild(Pram.NameLabelName).GetComponent<QMUILabelExtend>().SetText(fullName);
        soldierMessageTran.FindChild(Pram.NameLabelName).GetComponent<QMUILabelExtend>().effectColor = QMNGUITools.GetHeroQualityEffectColor(quality);


        //星级(6星以下的星级，星会打开，位置会稍微上移)
        Transform starTran = soldierMessageTran.FindChild(Pram.StarTableName);
        for (int i = 1; i <= 6; ++i)
        {
            GameObject starObj = starTran.FindChild(Pram.StarNameString + i.ToString()).gameObject;
            // Six star slots exist; slots past the config's MaxStar are hidden, and slots up to
            // the current star level are yellow while the rest are gray.
            if (i <= soldier.Config().MaxStar)
            {
                starObj.gameObject.SetActive(true);
                //超过当前星级的部分变灰
                if (i <= soldier.Star())
                {
                    starObj.GetComponent<UISprite>().spriteName = Pram.YellowStarSpriteName;
                }
                else
                {
                    starObj.GetComponent<UISprite>().spriteName = Pram.GrayStarSpriteName;
                }
            }
            else
            {
                starObj.gameObject.SetActive(false);
            }
        }
        Vector3 starPos = starTran.localPosition;
        // Fewer stars move the row up; MaxStar 6 gives y = -10 and MaxStar 5 gives y = 5.
        starPos.y = (6 - soldier.Config().MaxStar) * 15 - 10;
        starTran.localPosition = starPos;


        //填底板
        UISprite backSp = soldierMessageTran.FindChild(Pram.SoldierIconBackName).GetComponent<UISprite>();
        QMNGUITools.SetHeroBackByQuality(backSp, quality);

        //填图标
        QMUITextureLoader icon = soldierMessageTran.FindChild(Pram.SoldierIconName).GetComponent<QMUITextureLoader>();
        string iconName = soldier.Config().IconName;
        icon.StartLoad(ResourceType.TextureDetail, iconName, ResourceType.TextureDetail, Pram.backIconPath);


        //填品级
        soldierMessageTran.FindChild(Pram.DegreeTable).GetComponent<HeroDegreeSign>().Init(soldier.DegreeStage());


        //填职业种族
        soldierMessageTran.FindChild(Pram.RaceIconName).GetComponent<UISprite>().spriteName =
            FightRoleConfig.GetRaceIconName(soldier.Config().Race);


        //填属性
        soldierMessageTran.FindChild(Pram.AptitudeLabelName).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13485, ColorTag.Tone27) + new LocalizedText2(Pram.colonString, ColorTag.Tone27));
        // Aptitude is read from the unlock config of the hero's ConfigId, so the preview shows the
        // aptitude of the orange hero id.
        soldierMessageTran.FindChild(Pram.AptitudeCountLabelName).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(herounlockData.iAptitude.ToString(), ColorTag.Tone7));
        //填养成百分比
        soldierMessageTran.FindChild(Pram.RaisePercentTableName).GetComponent<UISpriteNumberGroup>().Text = soldier.Power().ToString();
    }

    /// <summary>
    /// 填升阶升星
    /// </summary>
    private void FillStar()
    {
        Transform stepUpToOrangeTran = mTran.FindChild(Pram.StepUpTableName);
        int config_minStarLevel = QMConfigCenter.Instance.HerosUpToOrangeConfigManager.GetMinStarLevel(mSoldier.ConfigId());

        //满足最低星级升阶橙色
        Transform commitStarUpToOrange = stepUpToOrangeTran.FindChild(Pram.CommitStarUpTableName);
        commitStarUpToOrange.gameObject.SetActive(mSoldier.Star() >= config_minStarLevel);

        //不满足最低星级升阶橙色
        Transform cannotStarUpToOrange = stepUpToOrangeTran.FindChild(Pram.CannotStarUpTableName);
        // Exactly one of the two tables is active: the cost table when the minimum star level is
        // met, otherwise the hint table.
        cannotStarUpToOrange.gameObject.SetActive(config_minStarLevel > mSoldier.Star());

        if (config_minStarLevel > mSoldier.Star())
        {
            cannotStarUpToOrange.FindChild(Pram.UpToNextLabel).GetComponent<QMUILabelExtend>().SetText(GetUpToNextTip());
        }

        else
        {
            //升阶橙色消耗匹配配置
            QMHerosUpToOrangeConfig config = mUpToOrange_config;
            Transform consumeListTran = stepUpToOrangeTran.FindChild(Pram.CostListTableName);

            // Rebuilt on each call, so the list and the silver count always match the current
            // config row.
            mConsumeList = new List<ConsumeItem>();
            mConsumeGoldCount = 0;

            for (int i = 0; i < config.iCostResourcesNumber; i++)
            {
                ConsumeItem item = config.astCostResourcesList[i];

                if (ConfigTypeConverter.ConvertResourceType(item.iType).Equals(ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_SILVER))
                {
                    // Silver entries are taken out of the item list; if several appear, the last
                    // one's count is kept.
                    mConsumeGoldCount = item.iCount;
                }
                else
                {
                    mConsumeList.Add(item);
                }
            }

            // Five widget slots exist, so entries past the fifth are not shown; with an empty list
            // every slot is hidden.
            for (int i = 1; i <= 5; i++)
            {
                Transform consumeItem = consumeListTran.FindChild(Pram.ConsumeItemNameString + i.ToString());

                if (i <= mConsumeList.Count)
                {
                    consumeItem.gameObject.SetActive(true);
                    //调整位置
                    switch (mConsumeList.Count)
                    {
                        case 1:
                            consumeItem.localPosition = new Vector3(30, 0, 0);
                            break;
                        case 2:
                            // Positions are spread by item count; two items sit at x = -80 and
                            // 130, three at -120, 30 and 180.
                            consumeItem.localPosition = new Vector3(-80 + (i - 1) * 210, 0, 0);
                            break;
                        case 3:
                            consumeItem.localPosition = new Vector3(-120 + (i - 1) * 150, 0, 0);
                            break;
                        case 4:
                            consumeItem.localPosition = new Vector3(-120 + (i - 1) * 100, 0, 0);
                            break;
                        case 5:
                            consumeItem.localPosition = new Vector3(-150 + (i - 1) * 90, 0, 0);
                            break;
                    }

                    // Each widget gets the ConsumeItemNotEnough callback, through which it reports
                    // a shortage back to this screen.
                    HeroDegreeConsumeItem component = UnityMiddleWare.AddOnlyComponent<HeroDegreeConsumeItem>(consumeItem.gameObject);
                    component.Init(mConsumeList[i - 1], mSoldier, ConsumeItemNotEnough);
                }
                else
                {
                    consumeItem.gameObject.SetActive(false);
                }
            }

            //消耗银币
            Transform silverTran = stepUpToOrangeTran.FindChild(Pram.SilverTableName);
            silverTran.FindChild(Pram.Label).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15291));
            silverTran.FindChild(Pram.SilverCountLabelName).GetComponent<QMUILabelExtend>()
                .SetText(LocalizedText2.ApplyColor(Pram.typeNPCString + mConsumeGoldCount.ToString(), ColorTag.Tone9));
        }
    }

    private string GetUpToNextTip()
    {
        // Returns an empty string until both the current hero and the preview are set, which Init
        // does before FillStar calls this.
        if (mSoldier != null && mSoldier_next != null)
        {
            int minStarLevel = QMConfigCenter.Instance.HerosUpToOrangeConfigManager.GetMinStarLevel(mSoldier.ConfigId());
            string actionString = new LocalizedText2(152004, ColorTag.Tone0, new object[] { minStarLevel.ToString() }).GetText();
            HERO_QUALITY_TYPE oldMinQuality = mSoldier.Config().Quality;
            HERO_QUALITY_TYPE nextMinQuality = mSoldier_next.Config().Quality;

            
            string oldHeroName = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(QMNGUITools.GetQualityHeroTextID(oldMinQuality));
            string nextHeroName = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(QMNGUITools.GetQualityHeroTextID(nextMinQuality));
            // The hint is the current quality's name, then the action text filled with the minimum
            // star level, then the next quality's name.
            return oldHeroName + actionString + nextHeroName;
        }

        return string.Empty;
    }
    #endregion

    #region 回调
    private void ConsumeItemNotEnough(ECONOMY_RESOURCE_TYPE type)
    {
        // Only the first reported shortage is kept, so the notice refers to the first short item.
        if (mConsumeItemNotEnougy.Equals(ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_NONE))
        {
            mConsumeItemNotEnougy = type;
        }
    }

    private void StarSuccess(int result, object obj)
    {
        if (result == 0)
        {
            StartCoroutine(ShowStepUpEffect());

            // Init runs again with the cloned hero, which rebuilds both panels and the cost area.
            Init(mSoldier);
            //播放升阶星级成功的音效

            AudioPlayer.Instance.PlayAudio(100);
        }
        else
        {
          
            // On a failed reply the confirm button is unlocked so the player can retry.
            mIsStar = true;
        }
    }

    private void ComposeSuccess(int result, object obj)
    {
        if (result == 0)
        {
            // The shortage state is cleared before FillStar rebuilds the widgets, so they can
            // report again against current stock.
            mConsumeItemNotEnougy = ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_NONE;
            FillStar();
        }
    }
    private void OnPromptPress(GameObject go, bool isPress)
    {
        LocalizedText2 content = new LocalizedText2(152001, ColorTag.DefaultNoticeText);
        // The tip shows while the button is held, using the same text id as the fail tip label set
        // in Awake.
        TipsManager.GetInstance().Show(go, isPress,content,22,300);
    }

    //确认按钮点击事件
    private void OnConfirmBtnClick(GameObject go)
    {
        // Checks run in order: minimum star level, then silver, then item shortages, then the
        // pending-request flag; the first failing check stops the click.
        int config_minStarLevel = QMConfigCenter.Instance.HerosUpToOrangeConfigManager.GetMinStarLevel(mSoldier.ConfigId());

        //升阶的最低星级
        if (config_minStarLevel > mSoldier.Star())
        {
            NoticeManager.Instance.PopNotice(string.Empty, GetUpToNextTip(), ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
            return;
        }

        // 钱不够
        if (GameContext.GetInstance().GetUserData().GetSilver() < mConsumeGoldCount)
        {
            // With too little silver, the storage exchange screen opens.
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.STORAGE_EXCHANGE);
            return;
        }
        
        //干员数量不够
        if (mConsumeItemNotEnougy != ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_NONE)
        {
            //显示干员数量不够
            NoticeManager.Instance.PopNotice(string.Empty, LocalizedText2.GetTextById(202130), ColorTag.Tone8, NoticeStyle.DefaultParam);
            return;
        }

        //当前什么也没有做的时候，为了防止了连续发送两个提交请求
        if (mIsStar)
        {
            AnalyticsManager.Instance().SetGoldConsume(AnalyticsCategory.HeroUpToOrange, string.Empty);
            AnalyticsManager.Instance().SetItemConsume(AnalyticsAction.HeroUpToOrange, string.Empty);
            // The flag stays false until a failure reply, the end of ShowStepUpEffect, or
            // ReloginRefresh sets it back to true.
            HeroBreachRequest.Send(mSoldier.Uid());
            mIsStar = false;
        }
    }

    public void OnCloseBtnClick(GameObject go)
    {
        //关闭时判断切换到何页面
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.HERO_UP_TO_ORANGE, SCREEN_TYPE.INVALID);

        GameObject heroListScreen_go = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.HERO_LIST);
        // The hero list's red points are refreshed only when that page exists and is active.
        if (heroListScreen_go != null && heroListScreen_go.activeInHierarchy)
        {
            heroListScreen_go.GetComponent<HeroListScreen>().RefreshHerosLevelsUpRedPoints();
        }
    }

    private void OnRecUpToOrangeMsg(int result, object res)
    {
        if (result == 0)
        {
            // On success the flag stays false until the effect coroutine ends, so the button
            // cannot send again during the animation.
            StartCoroutine(ShowStepUpEffect());
            //播放升阶星级成功的音效

            AudioPlayer.Instance.PlayAudio(100);
        }
        else
        {
            mIsStar = true;
        }
    }
    #endregion


    IEnumerator ShowStepUpEffect()
    {
        PlayEffect();
        // After the 1.2 second effect the light is hidden, the button is unlocked, and the success
        // screen opens with the cloned hero held in mSoldier.
        yield return new WaitForSeconds(1.2f);
        mLight.SetActive(false);
        mIsStar = true;
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.HERO_UP_TO_ORANGE_SUCCESS);
        GameObject upToOrangeSuccessScreen_go = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.HERO_UP_TO_ORANGE_SUCCESS);
        if (upToOrangeSuccessScreen_go != null)
        {
            upToOrangeSuccessScreen_go.GetComponent<HeroUpToOrangeSuccessScreen>().Init(mSoldier);
        }
    }

    private void PlayEffect()
    {
        mLight.SetActive(true);
        // Calling Stop before Play restarts each particle system from its beginning, for the root
        // light, the light child and the smoke child.
        mLight.GetComponent<ParticleSystem>().Stop();
        mLight.GetComponent<ParticleSystem>().Play();
        mLight.transform.FindChild(Pram.lightName).GetComponent<ParticleSystem>().Stop();
        mLight.transform.FindChild(Pram.lightName).GetComponent<ParticleSystem>().Play();
        mLight.transform.FindChild(Pram.smokeName).GetComponent<ParticleSystem>().Stop();
        mLight.transform.FindChild(Pram.smokeName).GetComponent<ParticleSystem>().Play();
    }

}
