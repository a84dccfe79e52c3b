/*
 * Popup that shows one gnome treasure mine's team: either the player's own defense team, built
 * from local data, or a team fetched from the server. Init chooses the path; the fetched path goes
 * through CheckTreasureFormRequest, whose response lands in OnRecCheckTeamMsg and then ShowOther.
 * From an own-team view the player can open the set-team screen to change the defense form, which
 * ends in ChangeMineFormRequest and a fresh Init. From an enemy view the player can snatch, which
 * sends SetAttackFormRequest and, once the challenge-address notice arrives,
 * StartRobTreasureRequest. Update refreshes the remaining-time label about once a second from
 * mCurMineEndTime.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using GameProtocol;
using GameConfig;
using Traps;
using App.Smithy;
using Display;
using Activities;
using GameRequests;
using Strings;
using Battle2;
using PlayerData = Traps.PlayerData;

[Obfuscation(Exclude = true)]
public class GnomeTreasureFightTeamScreen : PopRegisteredInScreenType
{
    /// <summary>
    /// Guards InitSelf so the label lookup and button wiring happen once, whether Awake or Init
    /// runs first.
    /// </summary>
    bool mSelfInited = false;
    /// <summary>
    /// Hero slots of the team display; both views fill them from the last slot backwards, so the
    /// first form entry appears in the last slot.
    /// </summary>
    public List<SelectedHeroInArena> mTeamHeros = new List<SelectedHeroInArena>();

    QMUILabelExtend mRestTime_label = null;
    /// <summary>
    /// Seconds accumulated since the last time-label refresh; Update zeroes it once it reaches 1.
    /// </summary>
    float mTimeCounter = 0.0f;

    /// <summary>
    /// Mine the player takes part in, or null; its end time, type, treasure index, cross id and
    /// defense form drive the own-team view and the form change request.
    /// </summary>
    MineTreasure mBelongedMine = null;
    /// <summary>
    /// Server time in seconds that the countdown runs to; Init sets it from mBelongedMine, and
    /// OnRecCheckTeamMsg replaces it with the challenge out time for enemy views.
    /// </summary>
    int mCurMineEndTime = 0;

    /// <summary>
    /// Last successful form response; ShowOther, the snatch button and the attack notice handler
    /// all read it.
    /// </summary>
    Zone_CheckTreasureForm_Response mDetailInfo = null;

    QM_GNOME_TREASURE_MINE_TYPE mMineType;
    void Awake()
    {
        if (!mSelfInited)
        {
            InitSelf();
        }
    }

    void InitSelf()
    {
        if (!mSelfInited)
        {
            mSelfInited = true;

            Transform view = base.transform.FindChild(EncodedStringCache.ViewTransform());

            mRestTime_label = view.FindChild(EncodedStringCache.TeamRestTime()).GetComponent<QMUILabelExtend>();

            UIEventListener.Get(view.FindChild(EncodedStringCache.CloseViewButton()).gameObject).onClick = OnCloseBtnClick;
            UIEventListener.Get(base.transform.FindChild(EncodedStringCache.BackBgTransform()).gameObject).onClick =
                OnCloseBtnClick;
        }
    }

    /// <summary>
    /// Calls InitSelf itself because it can run before Awake. It resets the countdown source and
    /// timer, then shows the own team directly only when the type is SELF, a mine is given and that
    /// mine's cross id equals crossID; every other case asks the server for the form.
    /// </summary>
    public void Init(QM_GNOME_TREASURE_MINE_TYPE mineType,
        MineTreasure belongedMine,
        int crossID)
    {

        if (!mSelfInited)
        {
            InitSelf();
        }

        mBelongedMine = belongedMine;
        mCurMineEndTime = mBelongedMine == null ? 0 : mBelongedMine.iEndTime;
        mTimeCounter = 0.0f;
        mMineType = mineType;

        if (mineType == QM_GNOME_TREASURE_MINE_TYPE.QM_GNOME_TREASURE_MINE_TYPE_SELF
            && belongedMine != null
            && belongedMine.iCrossid == crossID)
        {
            ShowSelf();
        }
        else
        {
            // With no mine known the request carries -1 as the treasure index.
            int treasureID = mBelongedMine == null ? -1 : mBelongedMine.iTreasureIdx;
            CheckTreasureFormRequest.Send(mMineType, treasureID, crossID);
        }
    }

    /// <summary>
    /// Renders the player's own defense team from local player data and mBelongedMine, whose
    /// non-null value Init checks before choosing this path.
    /// </summary>
    void ShowSelf()
    {
        Transform view = base.transform.FindChild(EncodedStringCache.ViewTransform());
        PlayerData player = GameContext.GetInstance().GetPlayerData();
        Transform playerContet = view.FindChild(EncodedStringCache.TeamSelfMsg());
        playerContet.FindChild(EncodedStringCache.TeamSelfLv()).GetComponent<QMUILabelExtend>().
            SetText(EncodedStringCache.LevelPrefix() + player.GetLevel());
        ColorTag type = TalentDisplay.GetTalentColorType(player.GetTalent());
        LocalizedText2 name = new LocalizedText2(player.GetName(), type);
        playerContet.FindChild(EncodedStringCache.TeamSelfName()).GetComponent<QMUILabelExtend>().SetText(name);
        Transform defContent = view.FindChild(EncodedStringCache.TeamDefForm());
        defContent.FindChild(EncodedStringCache.TeamFightValueNumberstring()).
            GetComponent<UISpriteNumberGroup>().Text = MineTreasureManager.CalculateFightPower(mBelongedMine.DefForm).ToString();
        Transform valueTrans = defContent.FindChild(EncodedStringCache.TeamFightValue());
        QMUILabelExtend valueChar = valueTrans.FindChild(EncodedStringCache.LabelTransform()).GetComponent<QMUILabelExtend>();
        QuaAndIconAttach valueNumber = valueTrans.FindChild(EncodedStringCache.IconTransform()).GetComponent<QuaAndIconAttach>();
        QMUILabelExtend valueSpeed = valueTrans.FindChild(EncodedStringCache.LabelSecondTransform()).
            GetComponent<QMUILabelExtend>();

        GameObject defChange = view.FindChild(EncodedStringCache.TeamDefChangeBtn()).gameObject;
        GameObject atkBtn = view.FindChild(EncodedStringCache.TeamStartFightBtn()).gameObject;


        valueChar.SetText(17724);

        GameConfig.QMGnomeTreasureTreasureConfig itemConfig =
            QMConfigCenter.Instance.GnomeTreasureTreasureConfigManager.GetConfig(mBelongedMine.iType);

        if (itemConfig != null)
        {
            ECONOMY_RESOURCE_TYPE resourceType = ConfigTypeConverter.ConvertResourceType(itemConfig.iItemResourceType);
            valueNumber.Init(resourceType, itemConfig.iItemID, QuaAndIconAttach.CheckType.NOT_NEED_CHECK);
        }

        valueSpeed.SetText(mBelongedMine.iSpeed + EncodedStringCache.GetString46() + LocalizedText2.GetTextById(15230));


        defChange.SetActive(true);
        atkBtn.SetActive(false);
        UIEventListener.Get(defChange).onClick = OnChangeFormBtnClick;
        mRestTime_label.transform.parent.gameObject.SetActive(true);
        mRestTime_label.transform.parent.FindChild(EncodedStringCache.LabelTransform()).GetComponent<QMUILabelExtend>().
            SetText(17723);
        ShowRestTime();

        // Filling starts at the last slot. Example with five slots and DefForm [3, -1, 7], both
        // heroes owned: slot 4 gets hero 3, the -1 entry is skipped, slot 3 gets hero 7, and
        // mCanSetTeamNum ends at 2.
        int mCanSetTeamNum = mTeamHeros.Count - 1;
        for (int i = 0; i < mBelongedMine.DefForm.Count; ++i)
        {
            if (mBelongedMine.DefForm[i] == -1)
            {
                continue;
            }
            Hero hero = player.GetHeroByID((FIGHT_EQUIP_INDEX)mBelongedMine.DefForm[i]);
            if (hero == null)
            {
                continue;
            }
            // More valid heroes than slots are logged and dropped instead of indexing below zero.
            if (mCanSetTeamNum < 0)
            {
                UnityMiddleWare.LogError(EncodedStringCache.TeamSlotOverflowLog());
            }
            else
            {
                mTeamHeros[mCanSetTeamNum].Init(hero);
                --mCanSetTeamNum;
            }
        }

        // Clears the slots before the filled ones; in the example above, slots 0 to 2.
        for (int i = 0; i <= mCanSetTeamNum; ++i)
        {
            mTeamHeros[i].Init(null);
        }

        // HP bars belong to enemy views, so every slot's bar is hidden here.
        for (int i = 0; i < mTeamHeros.Count; ++i)
        {
            mTeamHeros[i].transform.FindChild(EncodedStringCache.FightTeamHPBar()).gameObject.SetActive(false);
        }
    }

    void ShowRestTime()
    {

        // The end time goes through a DateTime and back to server seconds before the current
        // server timestamp is subtracted; that difference is what gets formatted.
        int restTime = GameUtility.ToServerSeconds(GameUtility.ToDateTimeFromSeconds(mCurMineEndTime));
        string restTimeStr = GameUtility.FormatHoursMinutesSeconds(restTime - GameUtility.GetServerTimestamp());
        mRestTime_label.SetText(restTimeStr);
    }

    /// <summary>
    /// Renders the team held in mDetailInfo; without the response, its info or its fight form it
    /// logs and closes the popup.
    /// </summary>
    void ShowOther()
    {
        if (mDetailInfo == null || mDetailInfo.stInfo == null || mDetailInfo.stFightForm == null)
        {
            UnityMiddleWare.LogError(EncodedStringCache.DetailInfoInvalidLog() + mDetailInfo + EncodedStringCache.LogSeparator()
                + mDetailInfo.stInfo + EncodedStringCache.LogSeparator() + mDetailInfo.stFightForm);
            OnCloseBtnClick(null);
            return;
        }

        Transform view = base.transform.FindChild(EncodedStringCache.ViewTransform());
        Transform playerContet = view.FindChild(EncodedStringCache.TeamSelfMsg());
        playerContet.FindChild(EncodedStringCache.TeamSelfLv()).GetComponent<QMUILabelExtend>().
            SetText(EncodedStringCache.LevelPrefix() + mDetailInfo.stInfo.iRoleLv);
        ColorTag type = TalentDisplay.GetTalentColorType(mDetailInfo.stInfo.iTalian);
        LocalizedText2 name = new LocalizedText2(mDetailInfo.stInfo.strName, type);
        playerContet.FindChild(EncodedStringCache.TeamSelfName()).GetComponent<QMUILabelExtend>().SetText(name);
        int mCanSetTeamNum = mTeamHeros.Count - 1;


        for (int i = mCanSetTeamNum; i >= 0; --i)
        {
            // Maps slot i to form entry Count - 1 - i. With five slots and three form entries,
            // slots 4, 3 and 2 show entries 0, 1 and 2, while slots 1 and 0 get uiIndex 3 and 4,
            // past the form, so they are cleared and their HP bar and mask hidden.
            int uiIndex = mTeamHeros.Count - 1 - i;
            GameObject hpObj = mTeamHeros[i].transform.FindChild(EncodedStringCache.FightTeamHPBar()).gameObject;
            GameObject hpMask = mTeamHeros[i].transform.FindChild(EncodedStringCache.FightTeamHPMask()).gameObject;
            if (uiIndex >= mDetailInfo.stFightForm.Count)
            {
                mTeamHeros[i].Init(null);
                hpObj.SetActive(false);
                hpMask.SetActive(false);
                continue;
            }

            // The hero is built from the response's id, level, star and stage values, not looked
            // up among the player's own heroes.
            Hero hero = new Hero(mDetailInfo.stFightForm[uiIndex].iHeroid);
            hero.UpdateTrainLevel(mDetailInfo.stFightForm[uiIndex].iLevel);
            hero.UpdateStar(mDetailInfo.stFightForm[uiIndex].iStartLv);
            hero.UpdateDegreeStage(mDetailInfo.stFightForm[uiIndex].iStepLv);
            mTeamHeros[i].Init(hero);

            hpObj.SetActive(mMineType == QM_GNOME_TREASURE_MINE_TYPE.QM_GNOME_TREASURE_MINE_TYPE_ENEMY);
            if (mMineType == QM_GNOME_TREASURE_MINE_TYPE.QM_GNOME_TREASURE_MINE_TYPE_ENEMY)
            {
                // iBlood is read as a percentage: 45 gives a slider value of 0.45, and a value of
                // 0 or less also shows the mask.
                hpObj.GetComponent<UISlider>().sliderValue = (float)((float)(mDetailInfo.stFightForm[uiIndex].iBlood) / 100.0f);
                hpMask.SetActive(mDetailInfo.stFightForm[uiIndex].iBlood <= 0);
            }
            else
            {
                hpMask.SetActive(false);
            }
        }

        Transform defContent = view.FindChild(EncodedStringCache.TeamDefForm());
        defContent.FindChild(EncodedStringCache.TeamFightValueNumberstring())
            .GetComponent<UISpriteNumberGroup>().Text = mDetailInfo.stInfo.iFightValue.ToString();
        Transform valueTrans = defContent.FindChild(EncodedStringCache.TeamFightValue());
        QMUILabelExtend valueChar = valueTrans.FindChild(EncodedStringCache.LabelTransform()).GetComponent<QMUILabelExtend>();
        QuaAndIconAttach valueNumber = valueTrans.FindChild(EncodedStringCache.IconTransform()).GetComponent<QuaAndIconAttach>();
        QMUILabelExtend valueSpeed = valueTrans.FindChild(EncodedStringCache.LabelSecondTransform()).
            GetComponent<QMUILabelExtend>();

        GameObject defChange = view.FindChild(EncodedStringCache.TeamDefChangeBtn()).gameObject;
        GameObject atkBtn = view.FindChild(EncodedStringCache.TeamStartFightBtn()).gameObject;


        // Own mine seen through the server response: the attack button stays hidden, and the
        // change-form button shows only when mBelongedMine has the same cross id as the response.
        if (mMineType == QM_GNOME_TREASURE_MINE_TYPE.QM_GNOME_TREASURE_MINE_TYPE_SELF)
        {

            valueChar.SetText(17724);

            GameConfig.QMGnomeTreasureTreasureConfig itemConfig = mBelongedMine == null ? null :
            QMConfigCenter.Instance.GnomeTreasureTreasureConfigManager.GetConfig(mBelongedMine.iType);

            if (itemConfig != null)
            {
                ECONOMY_RESOURCE_TYPE resourceType = ConfigTypeConverter.ConvertResourceType(itemConfig.iItemResourceType);
                valueNumber.Init(resourceType, itemConfig.iItemID, QuaAndIconAttach.CheckType.NOT_NEED_CHECK);
            }

            valueSpeed.SetText(mDetailInfo.iSpeed + EncodedStringCache.GetString46() + LocalizedText2.GetTextById(15230));


            atkBtn.SetActive(false);
            defChange.SetActive(mBelongedMine != null && mBelongedMine.iCrossid == mDetailInfo.iCrossid);
            UIEventListener.Get(defChange).onClick = OnChangeFormBtnClick;

            mRestTime_label.transform.parent.gameObject.SetActive(true);
            mRestTime_label.transform.parent.FindChild(EncodedStringCache.LabelTransform()).GetComponent<QMUILabelExtend>().
                SetText(17723);
            ShowRestTime();

            for (int i = 0; i < mTeamHeros.Count; ++i)
            {
                if (mTeamHeros[i].transform.FindChild(EncodedStringCache.TeamHero()).gameObject.activeInHierarchy)
                {
                    mTeamHeros[i].transform.FindChild(EncodedStringCache.FightTeamHPBar()).gameObject.SetActive(false);
                }
            }

        }
        else if (mMineType == QM_GNOME_TREASURE_MINE_TYPE.QM_GNOME_TREASURE_MINE_TYPE_ENEMY)
        {

            valueChar.SetText(17728);

            // Only the first drop entry is shown as the reward; a missing or empty list is logged
            // and the icon and amount are left as they were.
            if (mDetailInfo.stDropList != null && mDetailInfo.stDropList.stSingleDropInfo != null &&
                mDetailInfo.stDropList.stSingleDropInfo.Count > 0)
            {
                SingleDropInfo gemInfo = mDetailInfo.stDropList.stSingleDropInfo[0];
                ECONOMY_RESOURCE_TYPE resourceType = ConfigTypeConverter.ConvertResourceType(gemInfo.iDropType);
                valueNumber.Init(resourceType, gemInfo.iDropID, QuaAndIconAttach.CheckType.NOT_NEED_CHECK);
                valueSpeed.GetComponent<QMUILabelExtend>().SetText(gemInfo.iDropAmt.ToString());
            }
            else
            {
                UnityMiddleWare.LogError(EncodedStringCache.DropListMissingLog());
            }

            defChange.SetActive(false);
            atkBtn.SetActive(true);
            // The cost shown on the button is the same config value OnSnatchBtnClick compares the
            // player's cheese against.
            int costNum = QMConfigCenter.Instance.GnomeTreasureSnatchConfigMgr.Config.iSnatchCostAmount;
            atkBtn.transform.FindChild(EncodedStringCache.Label()).GetComponent<QMUILabelExtend>().SetText(costNum.ToString());
            UIEventListener.Get(atkBtn).onClick = OnSnatchBtnClick;

            mRestTime_label.transform.parent.gameObject.SetActive(true);
            mRestTime_label.transform.parent.FindChild(EncodedStringCache.LabelTransform()).GetComponent<QMUILabelExtend>().
                SetText(17797);
            // For enemy views the countdown uses the challenge out time that OnRecCheckTeamMsg
            // stored.
            ShowRestTime();
        }
    }
    void OnCloseBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.GNOME_TREASURE_FIGHT_TEAM, (SCREEN_TYPE)(-1));
    }

    //跳转到设置防御队伍的界面
    void OnChangeFormBtnClick(GameObject go)
    {
        // Opens the set-team screen and hands it the mine's treasure index with
        // OnSetDefendTeamFinished as the callback; if the screen or its script is missing, nothing
        // else happens.
        RootUIManager.Instance.SwitchTargetScreen((SCREEN_TYPE)(-1), SCREEN_TYPE.GNOME_TREASURE_SET_TEAM);
        GameObject setTeamScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.GNOME_TREASURE_SET_TEAM);
        if (setTeamScreen == null)
        {
            return;
        }
        SetTreasureFightTeamScreen script = setTeamScreen.GetComponent<SetTreasureFightTeamScreen>();
        if (script == null)
        {
            return;
        }
        script.InitDefendTeam(mBelongedMine.iTreasureIdx,
            OnSetDefendTeamFinished);
    }

    /// <summary>
    /// A null list, or one whose entries are all -1, only pops a notice; otherwise the new form and
    /// its locally computed fight power are sent, and the answer comes back in
    /// OnRecSetDefendTeamMsg.
    /// </summary>
    void OnSetDefendTeamFinished(List<int> newHeros)
    {
        bool sendReq = false;
        if (newHeros != null)
        {
            for (int i = 0; i < newHeros.Count; ++i)
            {
                if (newHeros[i] != -1)
                {
                    sendReq = true;
                    break;
                }
            }
        }
        if (sendReq)
        {
            ChangeMineFormRequest.Send(mBelongedMine.iTreasureIdx,
            mBelongedMine.iCrossid, newHeros,
            MineTreasureManager.CalculateFightPower(newHeros));
        }
        else
        {
            NoticeManager.Instance.PopNotice(string.Empty, LocalizedText2.GetTextById(202112), ColorTag.Tone1, NoticeStyle.DefaultParam);
        }

    }

    //发动偷袭
    void OnSnatchBtnClick(GameObject go)
    {
        //保存一下对方的名字
        MineTreasureManager.CurrentCrossGroup.SnatchOthersName = mDetailInfo.stInfo.strName;
        // The opponent name is saved before this check, so it is stored even when the player
        // cannot pay. With enough cheese for the configured snatch cost the set-team screen opens
        // in attack mode; otherwise the HELP_TIP screen opens its FuncBuyScreen for the snatch
        // function.
        if (MineTreasureManager.RestCheese() >= QMConfigCenter.Instance.GnomeTreasureSnatchConfigMgr.Config.iSnatchCostAmount)
        {
            //显示出选择兵马的界面
            RootUIManager.Instance.SwitchTargetScreen((SCREEN_TYPE)(-1), SCREEN_TYPE.GNOME_TREASURE_SET_TEAM);
            GameObject setTeamScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.GNOME_TREASURE_SET_TEAM);
            if (setTeamScreen == null)
            {
                return;
            }
            SetTreasureFightTeamScreen script = setTeamScreen.GetComponent<SetTreasureFightTeamScreen>();
            if (script == null)
            {
                return;
            }
            script.InitFightTeam(OnSetFightTeamFinished);
        }
        else
        {
            RootUIManager.Instance.SwitchTargetScreen((SCREEN_TYPE)(-1), SCREEN_TYPE.HELP_TIP);
            GameObject helpTipScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.HELP_TIP);
            if (helpTipScreen == null)
            {
                return;
            }
            FuncBuyScreen script = helpTipScreen.GetComponent<FuncBuyScreen>();
            if (script == null)
            {
                return;
            }
            script.Init(GameConfig.QMFuncType.QM_FUN_GNOME_TREASURE_SN, 0, false);
        }

    }
    /// <summary>
    /// Uses the same empty-form rule as OnSetDefendTeamFinished; a non-empty attack form is sent as
    /// the gnome treasure fight list, and the challenge-address notice that follows is handled by
    /// OnRecSetAttackTeamMsg.
    /// </summary>
    void OnSetFightTeamFinished(List<int> newHeros)
    {
        bool sendReq = false;
        if (newHeros != null)
        {
            for (int i = 0; i < newHeros.Count; ++i)
            {
                if (newHeros[i] != -1)
                {
                    sendReq = true;
                    break;
                }
            }
        }
        if (sendReq)
        {
            SetAttackFormRequest.Send(FIGHT_LIST_TYPE.GNOME_TREASURE, newHeros);
        }
        else
        {
            NoticeManager.Instance.PopNotice(string.Empty, LocalizedText2.GetTextById(202112), ColorTag.Tone1, NoticeStyle.DefaultParam);
        }
    }
    protected override void LogicOnEnable()
    {
        base.LogicOnEnable();
        EndLogic();
        // Each handler is removed in LogicOnDisable with the same pair, so responses reach this
        // popup only while it is enabled.
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.Zone_ChangeMineForm_Response, OnRecSetDefendTeamMsg);
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.Zone_NotifyChallengeAddr_NTF, OnRecSetAttackTeamMsg);
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.Zone_CheckTreasureForm_Response, OnRecCheckTeamMsg);
    }
    void OnRecSetDefendTeamMsg(int result, object res)
    {
        if (result == 0)
        {
            NoticeManager.Instance.PopNotice(string.Empty, LocalizedText2.GetTextById(201113), ColorTag.Tone1, NoticeStyle.DefaultParam);
            Zone_ChangeMineForm_Response msg = (Zone_ChangeMineForm_Response)res;
            MineTreasure belongedMine = MineTreasureManager.FindParticipatingMine(msg.iTreasureIdx);
            // Looks the mine up again by the response's treasure index and reinitialises as the
            // own team with that mine's cross id, which takes the local ShowSelf path.
            Init(QM_GNOME_TREASURE_MINE_TYPE.QM_GNOME_TREASURE_MINE_TYPE_SELF, belongedMine, belongedMine.iCrossid);
        }
    }

    void OnRecSetAttackTeamMsg(int result, object res)
    {
        if (result == 0)
        {
            // Starts the raid against the cross id of the last form response, so mDetailInfo must
            // still describe the enemy mine at this point.
            StartRobTreasureRequest.Send(mDetailInfo.iCrossid);
        }
    }
    void OnRecCheckTeamMsg(int result, object res)
    {
        if (result == 0)
        {
            mDetailInfo = (Zone_CheckTreasureForm_Response)res;
            // Enemy views count down to the cross group's challenge out time; other views keep the
            // mine's end time, or 0 when there is no mine.
            mCurMineEndTime = mMineType == QM_GNOME_TREASURE_MINE_TYPE.QM_GNOME_TREASURE_MINE_TYPE_ENEMY
                ? MineTreasureManager.CurrentCrossGroup.ChallengeOutTime : (mBelongedMine == null ? 0 : mBelongedMine.iEndTime);
            ShowOther();

        }
    }
    protected override void LogicOnDisable()
    {
        base.LogicOnDisable();
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.Zone_ChangeMineForm_Response, OnRecSetDefendTeamMsg);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.Zone_NotifyChallengeAddr_NTF, OnRecSetAttackTeamMsg);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.Zone_CheckTreasureForm_Response, OnRecCheckTeamMsg);
    }

    /// <summary>
    /// The counter is zeroed rather than reduced by one, so the fraction past a second is dropped
    /// at each refresh.
    /// </summary>
    void Update()
    {
        if (mTimeCounter >= 1.0f)
        {
            mTimeCounter = 0;
            ShowRestTime();
        }

        mTimeCounter += Time.deltaTime;
    }

}
