/*
 * Shown after a big level is passed. It names the current big level and the unpassed trial big
 * level, and offers a fight button plus a reward button. The reward button is hidden when level
 * progress has no reward to get. On enable it makes sure the hang-up page is open, clears the
 * trial-unlocked flag and fills the texts. If there is no unpassed trial big level, the screen
 * closes at once. Every exit first switches to NEARBY; the reward exit then opens and initialises
 * the big level reward screen. A background child rotates on each physics step.
 */
using System.Reflection;
using UnityEngine;
using GameConfig;
using App.Smithy;
using Battle2;
using Display;
using Strings;

[Obfuscation(Exclude = true)]
public class BigLevelPassScreen : BaseUI
{
    private Transform mTran;
    private float mAngle;

    private Transform mFightBtn;
    private Transform mRewardBtn;

    /// <summary>
    /// Caches both buttons, gives them localized captions (202224 and 17368), and wires them and
    /// the close child to their handlers.
    /// </summary>
    private void Awake()
    {
        mTran = this.transform;

        mFightBtn = mTran.FindChild(EncodedStringCache.aPh());
        mFightBtn.FindChild(EncodedStringCache.fl()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(202224, ColorTag.Tone1));

        mRewardBtn = mTran.FindChild(EncodedStringCache.aPI());
        mRewardBtn.FindChild(EncodedStringCache.fl()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(17368, ColorTag.Tone1));

        UIEventListener.Get(mFightBtn.gameObject).onClick = OnFightBtnClick;
        UIEventListener.Get(mRewardBtn.gameObject).onClick = OnRewardBtnClick;
        UIEventListener.Get(mTran.FindChild(EncodedStringCache.od()).gameObject).onClick = OnCloseClick;
    }

    protected override void LogicOnEnable()
    {
        // HANGUP is switched in only when it is not already open.
        if (!RootUIManager.Instance.GetIsPageOpen(SCREEN_TYPE.HANGUP))
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.UNKOWN, SCREEN_TYPE.HANGUP);
        }

        // The trial-unlocked flag is cleared on every enable of this screen.
        GameContext.GetInstance().GetSelfPlayerData().GetLevelProgress().SetTrialUnlocked(false);
        if (!GameContext.GetInstance().GetSelfPlayerData().GetLevelProgress().HasRewardToGet())
        {
            mRewardBtn.gameObject.SetActive(false);
            // With the reward button hidden, the fight button moves to x = 75.
            mFightBtn.localPosition = new Vector3(75, 0, 0);
        }

        FillMessage();

        EndLogic();
    }

    protected override void LogicOnDisable()
    {
    }

    void FixedUpdate()
    {
        // Advances 60 degrees per second of Time.deltaTime and resets to 0 once past 360; the
        // rotating child is looked up by name on each step.
        mAngle += Time.deltaTime * 60;
        if (mAngle > 360)
        {
            mAngle = 0;
        }

        mTran.FindChild(EncodedStringCache.aPi()).eulerAngles = new Vector3(0, 0, mAngle);
    }

    private void FillMessage()
    {
        Transform tran = mTran.FindChild(EncodedStringCache.qZ());
        QMUILabelExtend labelC = tran.FindChild(EncodedStringCache.Hl()).GetComponent<QMUILabelExtend>();
        QMUILabelExtend labelH = tran.FindChild(EncodedStringCache.OY()).GetComponent<QMUILabelExtend>();
        QMUILabelExtend labelS = tran.FindChild(EncodedStringCache.Hm()).GetComponent<QMUILabelExtend>();

        QMBigLevelConfig bl = QMConfigCenter.Instance.BigLevelConfigManager.GetBigLevelConfByID(GameContext.GetInstance().GetBigLevelId());
        string currentLevelText = string.Empty;
        if (bl != null)
        {
            currentLevelText = LocalizedText2.GetTextByIdColoredFormat(202225, ColorTag.Tone1, new object[] { LocalizedText2.GetTextByIdColored(bl.iINameID, ColorTag.Tone9) });
        }
        else
        {
            UnityMiddleWare.LogError(EncodedStringCache.aPJ() + GameContext.GetInstance().GetBigLevelId());
        }
        labelC.SetText(currentLevelText);

        string trialLevelText = string.Empty;
        LevelProgress.BigLevelInfo passinfo = GameContext.GetInstance().GetSelfPlayerData().GetLevelProgress().GetUnpassedTrialBigLevel();
        // With no unpassed trial level, the screen closes and the trial and fixed labels are left
        // unfilled.
        if (passinfo == null)
        {
            OnCloseClick(null);
            return;
        }
        bl = QMConfigCenter.Instance.BigLevelConfigManager.GetBigLevelConfByID((int)passinfo.BigLevelID);
        if (bl != null)
        {
            trialLevelText = LocalizedText2.GetTextByIdColoredFormat(202226, ColorTag.Tone1, new object[] { LocalizedText2.GetTextByIdColored(bl.iINameID, ColorTag.Tone9) });
        }
        else
        {
            UnityMiddleWare.LogError(EncodedStringCache.aPj() + passinfo.BigLevelID);
        }
        labelH.SetText(trialLevelText);
        labelS.SetText(202228, ColorTag.Tone24);
    }

    /// <summary>
    /// Walks all normal big levels. For the first one that has progress info and an unlock level
    /// above the player's level, it shows a notice with that unlock level and stops. The screen
    /// then closes, whether or not a notice was shown.
    /// </summary>
    private void OnFightBtnClick(GameObject go)
    {

        System.Collections.Generic.List<QMBigLevelConfig> list = QMConfigCenter.Instance.BigLevelConfigManager.GetAllNormalBigLevels();
        for (int i = 0; i < list.Count; i++)
        {
            QMBigLevelConfig bigLevelConfig = list[i];
            if (bigLevelConfig != null)
            {
                LevelProgress.BigLevelInfo info = GameContext.GetInstance().GetSelfPlayerData().GetLevelProgress().GetBigLevelInfo((uint)bigLevelConfig.iIPinstanceID);
                if (info != null)
                {
                    if (GameContext.GetInstance().GetSelfPlayerData().GetLevel() < bigLevelConfig.iIUnlockLevel)
                    {

                        LocalizedText2 notice = new LocalizedText2(15607, ColorTag.Tone9, new object[] { bigLevelConfig.iIUnlockLevel.ToString() });
                        NoticeManager.Instance.PopNotice(EncodedStringCache.HC(), notice, NoticeStyle.DefaultParam);
                        break;
                    }
                }
            }
        }

        OnCloseClick(null);
    }

    private void OnRewardBtnClick(GameObject go)
    {
        // Leaves this screen for NEARBY first, then opens BIG_LEVEL_REWARD and initialises it
        // through its BigLevelRewardScreen component.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NEARBY, SCREEN_TYPE.UNKOWN);
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.UNKOWN, SCREEN_TYPE.BIG_LEVEL_REWARD);

        GameObject tempGo = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.BIG_LEVEL_REWARD);

        tempGo.GetComponent<BigLevelRewardScreen>().InitBigLevelRewardDetail1();
    }

    /// <summary>
    /// Every exit path, including FillMessage with no trial level, leads here.
    /// </summary>
    private void OnCloseClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NEARBY, SCREEN_TYPE.UNKOWN);
    }
}
