/*
 * Drives the world boss entry screen. Each enable registers seven protocol callbacks and resets
 * the flags. After an optional one-second wait, it either sends BareRequestFour or, if one was
 * sent within SEND_GAP seconds, builds the view at once from the WorldBossManager data. Building
 * the view loads the map background, loads or reuses the boss model and effect, and shows either
 * the can-fight part or the cannot-fight part, but only once isServerOK is set. Update ticks once
 * per second to refresh the cooldown, blood and countdown text, and it flashes the blood backing
 * when blood is low. Disabling removes the callbacks.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GameConfig;
using GameProtocol;
using SmoothMoves;
using App.Smithy;
using Display;
using Traps;
using ProgressRequests;
using Strings;
using Battle2;

[System.Reflection.Obfuscation(Exclude = true)]
public class WorldBossEnterScreen : BaseUI
{
    /// <summary>
    /// Seconds that must pass since the manager's pending value before TimeDelayInit sends another
    /// BareRequestFour; otherwise the cached manager data is used.
    /// </summary>
    private const int SEND_GAP = 5;
    /// <summary>
    /// Seconds of accumulated updateBloodTime before Update sends BareRequestSix.
    /// </summary>
    private const int BLOOD_UPDATE_GAP = 5;

    private Transform mTran;
    private Transform mCanFightPart;
    private Transform mCannotFightPart;
    private UISlider mBossBloodBar;
    private QMUILabelExtend mBossBloodBarValue;
    private QMUILabelExtend mBossName;
    private QMUILabelExtend mBossLevel;
    private Transform mMurderPart;
    private Transform mModelPos;
    private Transform mMonsterEffectPos;
    private Transform mFightBtn;
    private QMUILabelExtend mCDTimeLabel;
    private GameObject mClearCDWindow;
    private QMUILabelExtend mDesTimeLabel;

    private GameObject mBossModel;
    private GameObject mBossEffect;
    private string mModelName = string.Empty;

    private UISprite mBloodBack;
    //WorldBoss场景的root大图
    private QMUITextureLoader mBackRootLoader;

    /// <summary>
    /// isServerOK gates OpenScreen, so neither fight part is shown until the server response
    /// arrives or the cached path sets it.
    /// </summary>
    private bool isModelOK = false;
    private bool isServerOK = false;
    private bool hasGetCacheModel = false;
    private bool needBloodFlash = false;
    /// <summary>
    /// Server timestamp from the last cooldown check; FightHasCDClick compares the cooldown against
    /// this stored value rather than reading the clock again.
    /// </summary>
    private int mLocalTime = 0;
    private int mCurBlood = 0;
    /// <summary>
    /// Set only when the cannot-fight part opens; it lets Update keep rewriting the next-open
    /// countdown. GetDesOpenTime clears it once the next open time has passed.
    /// </summary>
    private bool mCanCountdown = false;
    /// <summary>
    /// Schedule ID captured when the fight button is clicked; SendFightMessage passes it on later,
    /// after team selection.
    /// </summary>
    private int mActiveId;

	/// <summary>
	/// 计时器自动计时的最小时间间隔
	/// </summary>
	private float timeGap = 0.0f;
    /// <summary>
    /// Keeps growing every frame and is reset only when a blood sync request is actually sent.
    /// </summary>
    private float updateBloodTime = 0.0f;
    private float bloodFlashTime = 0.0f;
    /// <summary>
    /// Ensures OpenScreen runs only once after the fight cooldown has expired. It is cleared again
    /// whenever a cooldown is active.
    /// </summary>
    private bool hasClearZero = false;

    public WorldBossEnterScreen() { }

    #region UI 生命周期

    /// <summary>
    /// Caches the child references and wires the buttons. The two rank buttons share a child name,
    /// one under each part, and both open the rank screen.
    /// </summary>
    void Awake()
    {
        mTran = this.transform;

        mCanFightPart = transform.FindChild(EncodedStringCache.GetString4574());
        mCannotFightPart = transform.FindChild(EncodedStringCache.GetString4575());

        mBossBloodBar = mCanFightPart.FindChild(EncodedStringCache.GetString4576()).GetComponent<UISlider>();
        mBossBloodBarValue = mCanFightPart.FindChild(EncodedStringCache.GetString4577()).GetComponent<QMUILabelExtend>();
        mBossName = mCanFightPart.FindChild(EncodedStringCache.GetString4578()).GetComponent<QMUILabelExtend>();
        mBossLevel = mCanFightPart.FindChild(EncodedStringCache.GetString4579()).GetComponent<QMUILabelExtend>();
        mBloodBack = mCanFightPart.FindChild(EncodedStringCache.GetString4580()).GetComponent<UISprite>();
        mMurderPart = mCanFightPart.FindChild(EncodedStringCache.GetString4581());

        mModelPos = transform.FindChild(EncodedStringCache.GetString4582());
        mMonsterEffectPos = transform.FindChild(EncodedStringCache.GetString4583());

        mFightBtn = mCanFightPart.FindChild(EncodedStringCache.GetString4584());
        mCDTimeLabel = mFightBtn.FindChild(EncodedStringCache.GetString4585()).GetComponent<QMUILabelExtend>();
        mClearCDWindow = mTran.FindChild(EncodedStringCache.GetString4586()).gameObject;

        mDesTimeLabel = mCannotFightPart.FindChild(EncodedStringCache.GetString4587()).GetComponent<QMUILabelExtend>();
        mBackRootLoader = mTran.FindChild(EncodedStringCache.GetString4588()).GetComponent<QMUITextureLoader>();

        UIEventListener.Get(mTran.FindChild(EncodedStringCache.GetString1515()).gameObject).onClick = OnCloseClick;
        GameObject btnBossRank = mCanFightPart.FindChild(EncodedStringCache.GetString4589()).gameObject;
        UIEventListener.Get(btnBossRank).onClick = OnRankBtnClick;
        GameObject btnBossRank1 = mCannotFightPart.FindChild(EncodedStringCache.GetString4589()).gameObject;
        UIEventListener.Get(btnBossRank1).onClick = OnRankBtnClick;

        // When the world boss function is closed, the rank buttons are scaled to zero on x and y
        // (z stays 1), which hides them without deactivating them.
        bool isOpen = QMConfigCenter.Instance.GeneralConfigManager.IsFunctionOpen(FUNC_TYPE.WORLDBOSS);
        Vector3 targetScale = Vector3.one;
        if (isOpen == false)
        {
            targetScale = Vector3.zero;
            targetScale.z = 1.0f;
        }
        btnBossRank.transform.localScale = targetScale;
        btnBossRank1.transform.localScale = targetScale;

        UIEventListener.Get(transform.FindChild(EncodedStringCache.GetString4590()).gameObject).onPress = OnTipPress;
    }

    protected override void LogicOnEnable()
    {
        InitScreen();
    }

    /// <summary>
    /// Clears every readiness flag and hides both parts, so nothing stale shows until OpenScreen
    /// runs again. The blood backing is made transparent until ChangeBossBloodState and Update
    /// decide to flash it.
    /// </summary>
    private void InitScreenParams()
    {
        isModelOK = false;
        isServerOK = false;
        hasGetCacheModel = false;
        needBloodFlash = false;
        mCanCountdown = false;

        mCanFightPart.gameObject.SetActive(false);
        mCannotFightPart.gameObject.SetActive(false);

        if (mBloodBack != null)
        {
            mBloodBack.alpha = 0.0f;
        }
    }

    private void InitScreen()
    {
        RegisterProtocol();

        InitScreenParams();

        // Waits one second only when the boss is between 0 and 1 second away. For example, 1 gives
        // a 1-second wait, while 0, a negative value or 300 give no wait.
        int delayTime = WorldBossManager.Instance().GetSecondsUntilBoss();
        if (delayTime > 0 && delayTime <= 1)
        {
            delayTime = 1;
        }
        else
        {
            delayTime = 0;
        }
		StartCoroutine(TimeDelayInit(delayTime));
    }

    /// <summary>
    /// Decides between asking the server and reusing cached data. For example, with a pending value
    /// of 1000, a now of 1004 gives a gap of 4, which is not greater than 5, so the cache is used;
    /// a now of 1006 sends the request and stores 1006.
    /// </summary>
    private IEnumerator TimeDelayInit(float delayTime)
    {
        yield return new WaitForSeconds(delayTime);
        int curTime = GameUtility.GetNowSeconds();
        if (curTime - WorldBossManager.Instance().GetPendingValue() > SEND_GAP)
        {
            BareRequestFour.Send();
            WorldBossManager.Instance().SetPendingValue(curTime);
        }
        else
        {
            // Cached path: this does here what EnterWorldBossRespone does after a response, but it
            // prepares the model before opening the screen.
            isServerOK = true;
            PrepareToOpenScreen();
            ResetRootBack();
            OpenScreen();
            EndLogic();
        }
    }

    /// <summary>
    /// Called at the start of InitScreen, before any request is sent, so the response callback is
    /// already in place. Each call must be matched by UnregisterProtocol in LogicOnDisable, because
    /// every enable registers the callbacks again.
    /// </summary>
    private void RegisterProtocol()
    {
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.GetWorldBossInformationRes, EnterWorldBossRespone);
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.BeginWorldBossFightRes, FightWorldBossRespone);
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.FinishWolrdBossFightRes, FinishFightBossRespone);
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.WorldBossKilledNotify, BossBeKilledNotify);
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.WorldBossRankNotify, RankWorldBossNotify);
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.ClearWorldBossCDRes, ClearWorldBossCDRespone);
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.WorldBossBloodChangeNotify, WorldBossBloodChangeRespone);
    }

    private void UnregisterProtocol()
    {
        HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.GetWorldBossInformationRes, EnterWorldBossRespone);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.BeginWorldBossFightRes, FightWorldBossRespone);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.FinishWolrdBossFightRes, FinishFightBossRespone);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.WorldBossKilledNotify, BossBeKilledNotify);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.WorldBossRankNotify, RankWorldBossNotify);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.ClearWorldBossCDRes, ClearWorldBossCDRespone);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.WorldBossBloodChangeNotify, WorldBossBloodChangeRespone);
    }

    /// <summary>
    /// Requests the boss animation and its effect as one batch. LoadWorldBossOver runs when the
    /// batch finishes.
    /// </summary>
    private void LoadWorldBossModel()
    {
        ResourceEntry bossModelRes = new ResourceEntry(ResourceType.SmAnimation,
            WorldBossManager.Instance().GetWorldBossModelName());

        ResourceEntry bossEffectRes = new ResourceEntry(ResourceType.SmAnimationLite,
            WorldBossManager.Instance().GetTargetMonsterEffect());

        List<ResourceEntry> loatList = new List<ResourceEntry>();
        loatList.Add(bossModelRes);
        loatList.Add(bossEffectRes);
        ResourceManager.Instance().LoadResources(loatList, LoadWorldBossOver);
    }

    /// <summary>
    /// Clears whatever model is parented now, instantiates fresh copies of both loaded resources,
    /// attaches them to their anchors and then calls EndLogic.
    /// </summary>
    private void LoadWorldBossOver(List<string> loatList)
    {
        isModelOK = true;
        RestoreCacheModel();
        GetCacheModel();
        PositionBossModel();
        EndLogic();
    }

    private void GetCacheModel()
    {
        mBossModel = ResourceManager.Instance().InstantiateResource(WorldBossManager.Instance().GetWorldBossModelName());
        mBossEffect = ResourceManager.Instance().InstantiateResource(WorldBossManager.Instance().GetTargetMonsterEffect());
        hasGetCacheModel = true;
    }

    /// <summary>
    /// Drops the cached references and removes the previously placed model and effect.
    /// DestroyImmediate removes them within the call, before the new instances are parented, and
    /// only the first child of each anchor is removed.
    /// </summary>
    private void RestoreCacheModel()
    {
        hasGetCacheModel = false;
        mBossModel = null;
        mBossEffect = null;
        isModelOK = false;

        if (mModelPos.childCount > 0)
        {
            DestroyImmediate(mModelPos.GetChild(0).gameObject);
        }
        if (mMonsterEffectPos.childCount > 0)
        {
            DestroyImmediate(mMonsterEffectPos.GetChild(0).gameObject);
        }
    }

    /// <summary>
    /// Chooses the layout from the manager's alive flag. A dead boss also enables the next-open
    /// countdown that Update refreshes.
    /// </summary>
    private void OpenScreen()
    {
        if (isServerOK == true)
        {
            if (WorldBossManager.Instance().HasBossAlive())
            {
                CanFightWorldBossInit();
            }
            else
            {
                mCanCountdown = true;
                CannotFightWorldBossInit();
            }
        }
    }

    /// <summary>
    /// Parents each instance under its anchor at zero offset and unit scale. Then it notifies the
    /// HeroModelAnimation on the model anchor's parent and plays the effect's bone animation if it
    /// has one. A null instance is skipped.
    /// </summary>
    private void PositionBossModel()
    {
        if (mBossModel != null)
        {
            mModelPos.gameObject.SetActive(true);
            mBossModel.transform.parent = mModelPos;
            mBossModel.SetActive(true);
            mBossModel.transform.localPosition = Vector3.zero;
            mBossModel.transform.localScale = Vector3.one;
            mModelPos.parent.GetComponent<HeroModelAnimation>().ChangeModel();
        }

        if (mBossEffect != null)
        {
            mMonsterEffectPos.gameObject.SetActive(true);
            mBossEffect.transform.parent = mMonsterEffectPos;
            mBossEffect.SetActive(true);
            mBossEffect.transform.localPosition = Vector3.zero;
            mBossEffect.transform.localScale = Vector3.one;
            BoneAnimation anim = mBossEffect.GetComponentInChildren<BoneAnimation>();
            if (anim != null)
            {
                anim.Play();
            }
        }
    }

    /// <summary>
    /// mModelName holds the name of the last model a load was started for. A different name
    /// triggers a new async load; the same name just re-places the existing instances. Blood state
    /// is refreshed in either case.
    /// </summary>
    private void PrepareToOpenScreen()
    { 
        if (mModelName.Equals(WorldBossManager.Instance().GetWorldBossModelName()) == false)
        {
            mModelName = WorldBossManager.Instance().GetWorldBossModelName();
            LoadWorldBossModel();
        }
        else
        {
            PositionBossModel();
            EndLogic();
        }
        ChangeBossBloodState();
    }

    /// <summary>
    /// Rebuilds whichever part matches the current manager data; used after the cooldown is
    /// cleared.
    /// </summary>
    public void RefrashPage()
    {
        OpenScreen();
    }

    private void CanFightWorldBossInit()
    {
        mCannotFightPart.gameObject.SetActive(false);
        mCanFightPart.gameObject.SetActive(true);

        mCanFightPart.FindChild(EncodedStringCache.GetString4591()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(16505));

        // Joins up to the first three hurt-ranking names, each followed by the same separator. A
        // ranking with one entry yields one name and no placeholders.
        if (WorldBossManager.Instance().GetHurtRanking() != null)
        {
            string strDefendMember = string.Empty;
            for (int i = 0; i < 3; i++)
            {
                if (WorldBossManager.Instance().GetHurtRanking().Count > i)
                {
                    strDefendMember += WorldBossManager.Instance().GetHurtRanking()[i].strName + EncodedStringCache.GetString3985();
                }
            }

            mCanFightPart.FindChild(EncodedStringCache.GetString4592()).GetComponent<QMUILabelExtend>().SetText(strDefendMember);
        }
        else
        {
            // With no ranking at all, the label shows placeholder text 15174 three times,
            // separated.
            mCanFightPart.FindChild(EncodedStringCache.GetString4592()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15174) + new LocalizedText2(EncodedStringCache.GetString226()) + new LocalizedText2(15174) + new LocalizedText2(EncodedStringCache.GetString226()) + new LocalizedText2(15174));
        }

        mCanFightPart.FindChild(EncodedStringCache.GetString4593()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(16506));
        
        if (WorldBossManager.Instance().GetLastBlood() != null)
        {
            mCanFightPart.FindChild(EncodedStringCache.GetString4594()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(WorldBossManager.Instance().GetLastBlood().strName));
        }
        else
        {
            mCanFightPart.FindChild(EncodedStringCache.GetString4594()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(16507));
        }

        mCanFightPart.FindChild(EncodedStringCache.GetString4595()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(WorldBossManager.Instance().GetSelfTotalHurt().ToString()));
        mCanFightPart.FindChild(EncodedStringCache.GetString4596()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(WorldBossManager.Instance().GetSelfCurRank().ToString()));

        //奖励物品
        List<WorldBossAward> list = WorldBossManager.Instance().GetRankAwards();
        Transform awardRoot = mCanFightPart.FindChild(EncodedStringCache.GetString4597());
        // Fills exactly two award slots, named by a prefix plus 1 and 2. A missing award only
        // resets the count label; that slot's icon loader is left as it was.
        for (int i = 0; i < 2; i++)
        {
            Transform itemInfo = awardRoot.FindChild(EncodedStringCache.GetString3678() + (i+1));
            if (list.Count >= (i+1))
            {
                itemInfo.FindChild(EncodedStringCache.GetString338()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(list[i].iIcount.ToString()));
                itemInfo.FindChild(EncodedStringCache.GetString4598()).GetComponent<QMUITextureLoader>().StartLoad(ResourceType.TextureLow, QMNGUITools.GetResourceIconName((enResourceType)list[i].iItype));
            }
            else
            {
                itemInfo.FindChild(EncodedStringCache.GetString338()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(EncodedStringCache.GetString720()));
            }
        }

        mLocalTime = GameUtility.GetServerTimestamp();
        // Cooldown still running (strictly later than now): the button opens the clear-cooldown
        // window and shows the remaining time. Otherwise it starts a fight.
        if (WorldBossManager.Instance().GetFightCDTime() > mLocalTime)
        {
            UIEventListener.Get(mFightBtn.gameObject).onClick = FightHasCDClick;
            mFightBtn.FindChild(EncodedStringCache.GetString4599()).gameObject.SetActive(true);
            mFightBtn.FindChild(EncodedStringCache.GetString4600()).gameObject.SetActive(false);
            string cdtime = GameUtility.GetRemainingTimeText(mLocalTime.ToString(), WorldBossManager.Instance().GetFightCDTime().ToString(), 2);
            mCDTimeLabel.SetText(new LocalizedText2(cdtime));
        }
        else
        {
            UIEventListener.Get(mFightBtn.gameObject).onClick = FightNoCDClick;
            mFightBtn.FindChild(EncodedStringCache.GetString4599()).gameObject.SetActive(false);
            mFightBtn.FindChild(EncodedStringCache.GetString4600()).gameObject.SetActive(true);
        }

        mCurBlood = WorldBossManager.Instance().GetBossCurBlood();
        // Multiplying by 1.0f forces float division; for example, 2500 of 10000 blood gives a
        // slider value of 0.25, and the label shows both numbers around a separator.
        mBossBloodBar.sliderValue = 1.0f * mCurBlood / WorldBossManager.Instance().GetBossMaxBlood();
        mBossBloodBarValue.SetText(new LocalizedText2(mCurBlood + EncodedStringCache.GetString46() + WorldBossManager.Instance().GetBossMaxBlood()));
        mBossName.SetText(new LocalizedText2(WorldBossManager.Instance().GetWorldBossName()));
        mBossLevel.SetText(new LocalizedText2(EncodedStringCache.GetString763()) + new LocalizedText2(WorldBossManager.Instance().GetBossLevel().ToString()));
        ChangeBossBloodState();
    }

    private void CannotFightWorldBossInit()
    {
        mCanFightPart.gameObject.SetActive(false);
        mCannotFightPart.gameObject.SetActive(true);

        mCannotFightPart.FindChild(EncodedStringCache.GetString4601()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(WorldBossManager.Instance().GetWorldBossName(), ColorTag.Tone6) + new LocalizedText2(16509));
        mCannotFightPart.FindChild(EncodedStringCache.GetString4591()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(16508));

        if (WorldBossManager.Instance().GetHurtRanking() != null)
        {
            string strDefendMember = string.Empty;
            for (int i = 0; i < 3; i++)
            {
                if (WorldBossManager.Instance().GetHurtRanking().Count > i)
                {
                    strDefendMember += WorldBossManager.Instance().GetHurtRanking()[i].strName + EncodedStringCache.GetString3985();
                }
            }

            mCannotFightPart.FindChild(EncodedStringCache.GetString4592()).GetComponent<QMUILabelExtend>().SetText(strDefendMember);
        }
        else
        {
            mCannotFightPart.FindChild(EncodedStringCache.GetString4592()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15174) + new LocalizedText2(EncodedStringCache.GetString226()) + new LocalizedText2(15174) + new LocalizedText2(EncodedStringCache.GetString226()) + new LocalizedText2(15174));
        }

        mCannotFightPart.FindChild(EncodedStringCache.GetString4593()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(16510));
        
        if (WorldBossManager.Instance().GetLastBlood() != null)
        {
            mCannotFightPart.FindChild(EncodedStringCache.GetString4594()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(WorldBossManager.Instance().GetLastBlood().strName));
        }
        else
        {
            mCannotFightPart.FindChild(EncodedStringCache.GetString4594()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15377));
        }
        
        // Splits the boss start time, in seconds, into hours and minutes with integer math; 73800
        // gives 20 and 30. Minutes are not zero-padded, so 72300 gives 20 and 5.
        string strActiveTime = (WorldBossManager.Instance().GetBossStartTime() / 3600).ToString() + EncodedStringCache.GetString1865() + (WorldBossManager.Instance().GetBossStartTime() % 3600) / 60;
        mCannotFightPart.FindChild(EncodedStringCache.GetString4602()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(16515, ColorTag.Tone6, strActiveTime));

        //打开时间显示
        string desOpenTime = GetDesOpenTime();
        mDesTimeLabel.SetText(new LocalizedText2(16516) + new LocalizedText2(desOpenTime, ColorTag.Tone14));
    }

    private void FightHasCDClick(GameObject go)
    {
        if (mClearCDWindow != null)
        {
            mClearCDWindow.SetActive(true);
        }
        // Uses the stored mLocalTime, so this refresh fires only if the cooldown had already ended
        // by the last time check.
        if (WorldBossManager.Instance().GetFightCDTime() <= mLocalTime)
            OpenScreen();

    }

    private void FightNoCDClick(GameObject go)
    {
        if (RootUIManager.Instance.ModuleUnlockCheck(QMModuleType.ResourceWindowCondition, true) == false)
            return; 
        
        mLocalTime = GameUtility.GetServerTimestamp();
        // Re-reads server time so a click just after the cooldown ends still counts. Team
        // selection calls SendFightMessage when it completes.
        if (WorldBossManager.Instance().GetFightCDTime() <= mLocalTime)
        {
            mActiveId = 0;
            mActiveId = WorldBossManager.Instance().GetScheduleID();
            GameContext.GetInstance().BigLevelId(WorldBossManager.Instance().GetBigLevelID());
            GameContext.GetInstance().StartBigLevelTeamSelect(WorldBossManager.Instance().GetBigLevelID(),
                SendFightMessage, null);
        }
    }

    private void SendFightMessage()
    {
        // Enters the boss's small level, passing the schedule ID that was stored when the button
        // was clicked.
        GameContext.GetInstance().EnterLevelWithSeed(WorldBossManager.Instance().GetSmallLevelID(), mActiveId);
    }

    /// <summary>
    /// Per-frame driver. Timer work runs once per accumulated second, and the blood flash runs
    /// every frame while needBloodFlash is set.
    /// </summary>
    private void Update()
    {
		timeGap += Time.deltaTime;
        updateBloodTime += Time.deltaTime;

	    // Resetting to zero rather than subtracting drops the leftover fraction, so ticks drift
	    // slightly later than exact seconds.
	    if (timeGap >= 1f)
	    {
		    timeGap = 0;
		    if (WorldBossManager.Instance().HasBossAlive() == true)
		    {
			    mLocalTime = GameUtility.GetServerTimestamp();

			    // The cooldown label is updated while cooldown is at or after now. Reaching it
			    // exactly rebuilds the screen so the fight button replaces the cooldown view.
			    if (WorldBossManager.Instance().GetFightCDTime() >= mLocalTime)
			    {
				    hasClearZero = false;
				    string cdtime = GameUtility.GetRemainingTimeText(mLocalTime.ToString(), WorldBossManager.Instance().GetFightCDTime().ToString(), 2);
				    mCDTimeLabel.SetText(new LocalizedText2(cdtime));

				    if (WorldBossManager.Instance().GetFightCDTime() == mLocalTime)
				    {
					    OpenScreen();
				    }
			    }
			    else
			    {
				    // Catches the case where the tick skipped the exact second, so the rebuild
				    // still happens once.
				    if (hasClearZero == false)
				    {
					    hasClearZero = true;
					    OpenScreen();
				    }
			    }

			    //血量同步
			    if (updateBloodTime >= BLOOD_UPDATE_GAP)
			    {
				    // Sends the sync only while blood is above zero. Otherwise updateBloodTime
				    // keeps growing, and a sync is sent on the first tick that blood is positive
				    // again.
				    if (WorldBossManager.Instance().GetBossCurBlood() > 0)
				    {
					    updateBloodTime = 0;
					    BareRequestSix.Send();
				    }
			    }
		    }
		    else
		    {
			    if (mCanCountdown == true)
			    {
				    string desOpenTime = GetDesOpenTime();
				    mDesTimeLabel.SetText(new LocalizedText2(16516) + new LocalizedText2(desOpenTime, ColorTag.Tone14));
			    }
		    }
	    }
        // Toggles the backing every 0.16 seconds: alpha 0.6 becomes 0, and alpha 0 becomes 0.6.
        if (needBloodFlash == true)
        {
            bloodFlashTime += Time.deltaTime;
            if (bloodFlashTime >= 0.16f)
            {
                bloodFlashTime = 0.0f;
                if (mBloodBack.alpha >= 0.5f)
                {
                    mBloodBack.alpha = 0.0f;
                }
                else if (mBloodBack.alpha <= 0.5f)
                {
                    mBloodBack.alpha = 0.6f;
                }
            }
        }
    }

    private void ChangeBossBloodState()
    {
        // Flashing starts at 10% or less; for example, 900 of 10000 gives 0.09, which sets the
        // flag.
        needBloodFlash = WorldBossManager.Instance().GetBossCurBlood() * 1.0f / WorldBossManager.Instance().GetBossMaxBlood() <= 0.1f ? true : false;
    }

    /// <summary>
    /// Builds the countdown as remaining-time text (format 3) from now to now plus the seconds
    /// until the boss. Once the next open time is at or before the server's second of the day, it
    /// stops the countdown and sends BareRequestFour.
    /// </summary>
    private string GetDesOpenTime()
    {
        int nextOpenTime = WorldBossManager.Instance().GetNextBossTime();
        int zeroTime = GameUtility.GetServerSecondOfDay();
        int openOffDay = WorldBossManager.Instance().GetSecondsUntilBoss();
        if (nextOpenTime <= zeroTime)
        {
            mCanCountdown = false;
            BareRequestFour.Send();
        }
        string leftTime = GameUtility.GetRemainingTimeText(GameUtility.GetServerTimestamp().ToString(), (GameUtility.GetServerTimestamp() + openOffDay).ToString(), 3);
        return leftTime;
    }

    #endregion

    #region 点击事件

    private void OnCloseClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.WORLDBOSS_INFO, SCREEN_TYPE.INVALID);
    }

    private void OnTipPress(GameObject go, bool ispress)
    { 
        // Joins texts 16519, 16520 and 16521 with a separator and passes the press state to the
        // tips manager on every press change.
        string strTitle = new LocalizedText2(16519).GetText() + EncodedStringCache.GetString279() + new LocalizedText2(16520).GetText() + EncodedStringCache.GetString279() + new LocalizedText2(16521).GetText();
        TipsManager.GetInstance().Show(go, ispress, new LocalizedText2(strTitle), 22, 500);
    }

    private void OnRankBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.WORLDBOSS_RANK);
    }
    #endregion

    /// <summary>
    /// 还原为基础root图
    /// </summary>
    private void ResetRootBack()
    {
        // Loads the manager's map texture into the root background loader, if that loader was
        // found.
        string source = WorldBossManager.Instance().GetMapName();
        if (mBackRootLoader != null)
        {
            mBackRootLoader.StartLoad(ResourceType.TextureMain, source);
        }
    }

    #region 回复操作

    /// <summary>
    /// Server-path equivalent of the cached path in TimeDelayInit. It marks the data as ready, then
    /// refreshes the background, blood flag and layout before the model.
    /// </summary>
    private void EnterWorldBossRespone(int resultID, object res)
    {
        isServerOK = true;
        ResetRootBack();
        ChangeBossBloodState();
        OpenScreen();
        // Same name check as PrepareToOpenScreen: load only when the boss model changed, otherwise
        // re-place the existing instances.
        if (mModelName.Equals(WorldBossManager.Instance().GetWorldBossModelName()) == false)
        {
            mModelName = WorldBossManager.Instance().GetWorldBossModelName();
            LoadWorldBossModel();
        }
        else
        {
            PositionBossModel();
            EndLogic();
        }
    }

    /// <summary>
    /// 响应挑战世界boss
    /// </summary>
    private void FightWorldBossRespone(int result, object res)
    {
    }

    private void FinishFightBossRespone(int result, object res)
    { 
    }

    /// <summary>
    /// Opens the dead-notice screen without closing this one; WorldBossDeadNotice closes itself
    /// through its own OK button.
    /// </summary>
    private void BossBeKilledNotify(int result, object res)
    {

        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.WORLDBOSS_DEAD);
    }

    private void RankWorldBossNotify(int result, object res)
    {
    }

    private void ClearWorldBossCDRespone(int result, object res)
    {
        RefrashPage();
    }

    /// <summary>
    /// Repeats the blood bar math from CanFightWorldBossInit with fresh manager values, then
    /// re-checks the 10% flash threshold.
    /// </summary>
    private void WorldBossBloodChangeRespone(int result, object res)
    {
        mCurBlood = WorldBossManager.Instance().GetBossCurBlood();
        mBossBloodBar.sliderValue = 1.0f * mCurBlood / WorldBossManager.Instance().GetBossMaxBlood();
        mBossBloodBarValue.SetText(new LocalizedText2(mCurBlood + EncodedStringCache.GetString46() + WorldBossManager.Instance().GetBossMaxBlood()));
        ChangeBossBloodState();
    }

    #endregion

    /// <summary>
    /// Removes every callback added in RegisterProtocol, so handlers don't run while the screen is
    /// hidden.
    /// </summary>
    protected override void LogicOnDisable()
    {
        UnregisterProtocol();
    }
}
