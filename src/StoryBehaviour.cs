/*
 * Plays one story step handed over by BattleStoryManager.StartStoryAction, and reports back by
 * calling BattleStoryManager.Instance.EndStory when the step completes. After the config's delay
 * it dispatches on StoryType. Dialog steps load the head icons, then show the lines one by one
 * through IntroSpeak, each finished line calling NextDialog. Finger steps point at a HUD control
 * and wait for its click. Monster steps spawn, animate, move or remove a story monster and end on
 * its callback. StopAllCoroutines at the start of each step and before the first line cancels
 * leftovers from the previous step.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GameConfig;
using Battle2;
using Display;
using Traps;

[System.Reflection.Obfuscation(Exclude = true)]
public class StoryBehaviour : MonoBehaviour
{
    /// <summary>
    /// Values compared with a dialog line's iPos. Any other value logs an error and ends the
    /// dialog.
    /// </summary>
    const int DIALOG_POS_LEFT = 4001;
    const int DIALOG_POS_RIGHT = 4002;

    /// <summary>
    /// Cast to a subtype matching StoryType by each step method. The as cast yields null if the
    /// config is of another class.
    /// </summary>
    BattleStoryTriggerConfig mCurrentTriggerConfig;
    /// <summary>
    /// Set by StartDialogBehaviour; StartFirstDialog waits its fDelayTime before the first line.
    /// </summary>
    public QMBattleStoryConfig mCurrentConf = null;
    List<QMBattleStoryDialogConfig> mDialog = new List<QMBattleStoryDialogConfig>();
    bool mIsDoingStory = false;
    /// <summary>
    /// Index of the line on screen, advanced by NextDialog.
    /// </summary>
    int mCurrentDialogIndex = 0;
    /// <summary>
    /// Distinct head icon names of the current dialog. OnResourceLoadOver checks these against the
    /// loaded names.
    /// </summary>
    List<string> mHeadIcon = new List<string>();
    Transform mSpeak;
    UITexture mPicText;
    Transform mFingerTran;
    /// <summary>
    /// The control's own click handler, saved by StartFinger and put back by FingerTargetClick.
    /// </summary>
    UIEventListener.VoidDelegate mOldFightTargetClick;

    /// <summary>
    /// Caches child transforms by name, so the prefab must contain SpeakArea, PicText and Finger.
    /// </summary>
    void Awake()
    {
        mSpeak = transform.FindChild("SpeakArea");
        mPicText = transform.FindChild("PicText").GetComponent<UITexture>();
        mFingerTran = transform.FindChild("Finger");
        SetAllSceneIsHide(false);
    }

    /// <summary>
    /// Requests a texture for each distinct non-empty icon name. With none to load, it goes
    /// straight to EndLogic.
    /// </summary>
    void StartLogic()
    {
        // 统计所有的头像并加载
        mHeadIcon.Clear();
        List<ResourceEntry> resList = new List<ResourceEntry>();
        for (int i = 0; i < mDialog.Count; i++)
        {
            string icon_name = CommonTools.GetStringFromByteArr(mDialog[i].szIconName);
            if (string.IsNullOrEmpty(icon_name) == false && mHeadIcon.Contains(icon_name) == false)
            {
                mHeadIcon.Add(icon_name);
                ResourceEntry ri = new ResourceEntry(ResourceType.TextureDetail, icon_name);
                resList.Add(ri);
            }
        }

        if (resList.Count > 0)
        {
            ResourceManager.Instance().LoadResources(resList, OnResourceLoadOver);
        }
        else
        {
            EndLogic();
        }
    }

    /// <summary>
    /// The first line starts only when every requested icon name appears in the loaded list.
    /// </summary>
    void OnResourceLoadOver(List<string> names)
    {
        int missingCount = 0;
        for (int i = 0; i < mHeadIcon.Count; i++)
        {
            if (names.Contains(mHeadIcon[i]) == false)
            {
                missingCount++;
            }
        }

        if (missingCount == 0)
        {
            EndLogic();
        }
    }

    protected void EndLogic()
    {
        // Stopping coroutines first keeps only one StartFirstDialog running.
        StopAllCoroutines();
        StartCoroutine(StartFirstDialog());
    }

    public void StartStoryAction(BattleStoryTriggerConfig bstc)
    {
        // Cancels any pending wait or dialog coroutine from the previous step before this one
        // begins.
        StopAllCoroutines();
        mCurrentTriggerConfig = bstc;
        StartCoroutine(StartStoryAction(mCurrentTriggerConfig.DelayTime));
    }

    IEnumerator StartStoryAction(float delayTime)
    {
        // A delay of zero skips the wait, so the step starts inside the StartCoroutine call.
        if (delayTime != 0)
        {
            yield return new WaitForSeconds(delayTime);
        }

        gameObject.SetActive(true);
        switch (mCurrentTriggerConfig.StoryType)
        {
            case QMStoryType.SHOW_DIALOG:
                StartDialogBehaviour();
                break;
            case QMStoryType.START_FINGER:
                SetAllSceneIsHide(false); 
                StartFinger();
                break;
            case QMStoryType.START_HIDE_SECNES:
                SetAllSceneIsHide(false);
                StartCoroutine(StartFrontOver());
                break;
            case QMStoryType.START_MONSTER_APPEAR:
                SetAllSceneIsHide(false);
                StartMonsterAppear();
                break;
            case QMStoryType.START_MONSTER_DISAPPEAR:
                SetAllSceneIsHide(false);
                StartMonsterDisappear();
                break;
            case QMStoryType.START_MONSTER_ACTION:
                SetAllSceneIsHide(false);
                StartMonsterAction();
                break;
            case QMStoryType.START_MONSTER_MOVE:
                SetAllSceneIsHide(false);
                StartMonsterMove();
                break;
        }

        yield return 0;
    }
    // 怪兽出场
    void StartMonsterAppear()
    {
        SetPicText();
        MonsterAppearTriggerConfig conf = mCurrentTriggerConfig as MonsterAppearTriggerConfig;
        int monster_id = conf.MonsterId;
        MonsterConfig monsterConfig = QMConfigCenter.Instance.MonsterConfigManager.GetConfigByMonsterIdAndSmallLevId(monster_id, GameContext.GetInstance().GetSmallLevelId());
        GameObject monsterObject = FightRoleModelManager.GetModelObject(monsterConfig.ModelName);
        if (monsterObject != null)
        {
            // 1，创建对象
            // 2，初始化创建动画
            StoryMonsterSoldierBehaviour smsb = monsterObject.AddComponent<StoryMonsterSoldierBehaviour>();
            // Places the model, registers it under MonsterIndex for later monster steps, and hides
            // it. smsb.Init receives MonsterBehaviourOver, which ends the step.
            FightScene.Instance.AddSoldierToSceneLocalPos(FIGHT_ROLE_TYPE.MONSTER, monsterConfig.ModelName, monsterObject, conf.Pos);
            BattleStoryManager.Instance.AddMonster(conf.MonsterIndex, smsb);
            UnityMiddleWare.SetLayerRecursively(monsterObject, "Monster");
            monsterObject.SetActive(false);
            smsb.Init(monsterConfig.ModelName, conf.EffectName, MonsterBehaviourOver);
        }
        else
        {
            // Without a model the step ends at once, so the queue does not stall.
            BattleStoryManager.Instance.EndStory();
            UnityMiddleWare.LogError("mosnter  out  is  null");
        }
    }

    /// <summary>
    /// Shared completion callback for the appear, disappear, action and move steps.
    /// </summary>
    void MonsterBehaviourOver()
    {
        BattleStoryManager.Instance.EndStory();
    }

    // 怪兽消失

    void StartMonsterDisappear()
    {
        SetPicText();
        MonsterDisappearTriggerConfig conf = mCurrentTriggerConfig as MonsterDisappearTriggerConfig;
        int index = conf.MonsterIndex;
        StoryMonsterSoldierBehaviour smsb = BattleStoryManager.Instance.GetMonster(index);
        if (smsb != null)
        {
            smsb.ShowDiappearEffect(conf.EffectName, MonsterBehaviourOver);
        }
        else
        {
            // With no monster at that index, normal fight mode is restored and the step ends at
            // once.
            FightController.GetInstance().SetFightMode(FightController.FIGHT_MODE.NORMAL_FIGHT);
            BattleStoryManager.Instance.EndStory();
        }
    }

    // 怪兽动画
    void StartMonsterAction()
    {
        SetPicText();
        MonsterActionTriggerConfig conf = mCurrentTriggerConfig as MonsterActionTriggerConfig;
        int index = conf.MonsterIndex;
        StoryMonsterSoldierBehaviour smsb = BattleStoryManager.Instance.GetMonster(index);
        if (smsb != null)
        {
            smsb.ShowPlayAni(conf.AnimationName, MonsterBehaviourOver);
        }
        else
        {
            BattleStoryManager.Instance.EndStory();
        }
    }
    // 怪兽移动
    void StartMonsterMove()
    {
        SetPicText();
        MonsterMoveTriggerConfig conf = mCurrentTriggerConfig as MonsterMoveTriggerConfig;
        int index = conf.MonsterIndex;
        StoryMonsterSoldierBehaviour smsb = BattleStoryManager.Instance.GetMonster(index);
        if (smsb != null)
        {
            smsb.MonsterMove(conf.Pos, MonsterBehaviourOver);
        }
        else
        {
            BattleStoryManager.Instance.EndStory();
        }
    }

    /// <summary>
    /// Shows the overlay when IsViewPicText is set. A texture is loaded from Resources only when
    /// PicTextName is non-empty; otherwise the previous texture stays.
    /// </summary>
    void SetPicText()
    {
        if (mCurrentTriggerConfig != null && mCurrentTriggerConfig.IsViewPicText == true)
        {
            mPicText.gameObject.SetActive(true);
            if (string.IsNullOrEmpty(mCurrentTriggerConfig.PicTextName) == false)
            {
                mPicText.mainTexture = Resources.Load(mCurrentTriggerConfig.PicTextName) as Texture2D;
                mPicText.MakePixelPerfect();
            }
        }
        else
        {
            mPicText.gameObject.SetActive(false);
        }
    }

    void StartDialogBehaviour()
    {
        SetPicText();
        DialogStoryTriggerConfig conf = mCurrentTriggerConfig as DialogStoryTriggerConfig;
        mCurrentConf = QMConfigCenter.Instance.BattleStoryConfigMgr.GetBattleStoryConf(conf.DialogId);
        if (mCurrentConf != null)
        {
            SetAllSceneIsHide(true);
            mDialog.Clear();
            // Copies the first iDialogCount entries of astDialogConf.
            for (int i = 0; i < mCurrentConf.iDialogCount; i++)
            {
                mDialog.Add(mCurrentConf.astDialogConf[i]);
            }

            // An empty dialog still goes through StartLogic. With no icons, StartFirstDialog finds
            // index 0 not below 0 and ends the step.
            if (mDialog.Count > 0)
            {
                mIsDoingStory = true;
                mCurrentDialogIndex = 0;
            }

            StartLogic();
        }
        else
        {
            // An unknown DialogId ends the step at once.
            EndAllDialogCorotaine();
            UnityMiddleWare.LogError("不存在的剧情ID" + conf.DialogId);
        }
    }

    IEnumerator StartFrontOver()
    {
        FrontOverStoryTriggerConfig fstc = mCurrentTriggerConfig as FrontOverStoryTriggerConfig;
        // Waits the config's DelayTime, hides the speak area and finger, updates the overlay and
        // ends the step.
        yield return new WaitForSeconds(fstc.DelayTime);
        mSpeak.gameObject.SetActive(false);
        mFingerTran.gameObject.SetActive(false);
        SetPicText();
        BattleStoryManager.Instance.EndStory();
    }

    /// <summary> 开始指引功能 </summary>
    void StartFinger()
    {
        // Runs only when FightHUD.Instance exists.
        if (FightHUD.Instance != null)
        {
            FingerStoryTriggerConfig fstc = mCurrentTriggerConfig as FingerStoryTriggerConfig;
            SetPicText();
            // fstc.Pos is the child path of the target control under the HUD.
            Transform tran = FightHUD.Instance.transform.FindChild(fstc.Pos);
            // The control's onClick is swapped, so its next click ends the step.
            mOldFightTargetClick = UIEventListener.Get(tran.gameObject).onClick;
            UIEventListener.Get(tran.gameObject).onClick = FingerTargetClick;
            mFingerTran.gameObject.SetActive(true);
            mFingerTran.FindChild("Checkbox").GetComponent<TweenPosition>().enabled = true;
            mFingerTran.FindChild("Sprite").localRotation = Quaternion.Euler(new Vector3(0f, 0f, 120f));
            Vector3 vec = UnityMiddleWare.WorldToLocalPoint(mFingerTran.parent, tran.position);
            mFingerTran.FindChild("Pos").gameObject.SetActive(true);
            // Places the finger 15 units above the target, at z -100.
            vec = new Vector3(vec.x, vec.y + 15f, -100f);
            mFingerTran.localPosition = vec;
        }
    }

    void FingerTargetClick(GameObject go)
    {
        // Restores normal mode itself, which is why EndStory skips this for START_FINGER.
        FightController.GetInstance().SetFightMode(FightController.FIGHT_MODE.NORMAL_FIGHT);
        FightController.GetInstance().EndSilenceAll();
        UIEventListener.Get(go).onClick -= FingerTargetClick;
        // Puts back the saved handler and forwards this click to it, so the control still performs
        // its own action.
        UIEventListener.Get(go).onClick = mOldFightTargetClick;

        if (mOldFightTargetClick != null)
        {
            mOldFightTargetClick(go);
        }

        mFingerTran.gameObject.SetActive(false);
        BattleStoryManager.Instance.EndStory();
    }

    /// <summary>
    /// Waits fDelayTime, then shows the first line, or ends the step if there is none.
    /// </summary>
    IEnumerator StartFirstDialog()
    {
        yield return new WaitForSeconds(mCurrentConf.fDelayTime);
        if (mCurrentDialogIndex < mDialog.Count)
        {
            InitDialogArea(mDialog[mCurrentDialogIndex]);
        }
        else
        {
            EndAllDialogCorotaine();
        }
    }

    /// <summary>
    /// Hides the speak area, then ends the step through the manager.
    /// </summary>
    void EndAllDialogCorotaine()
    {
        mSpeak.gameObject.SetActive(false);
        mIsDoingStory = false;
        BattleStoryManager.Instance.EndStory();
        SetAllSceneIsHide(false);
    }

    public void ForceEndStory()
    {
        SetAllSceneIsHide(false);
    }

    /// <summary>
    /// Given to IntroSpeak as the callback when a line is done. Example: with three lines, the
    /// third one finishing makes the index 3, which is not below 3, so the dialog ends.
    /// </summary>
    void NextDialog()
    {
        mCurrentDialogIndex++;
        if (mCurrentDialogIndex < mDialog.Count)
        {
            InitDialogArea(mDialog[mCurrentDialogIndex]);
        }
        else
        {
            EndAllDialogCorotaine();
        }
    }

    void InitDialogArea(QMBattleStoryDialogConfig dialog)
    {
        string icon_name = CommonTools.GetStringFromByteArr(dialog.szIconName);
        string dialogText = LocalizedText2.GetTextById(dialog.iDetail);
        // A positive iName gives the speaker's text id. Otherwise the current small level's name
        // text is used.
        string name = dialog.iName > 0 ? LocalizedText2.GetTextById(dialog.iName) : LocalizedText2.GetTextById(QMConfigCenter.Instance.SmallLevelConfigManager.GetSmallLevelConfByID(GameContext.GetInstance().SmallLevelId()).iINameID);
        if (dialog.iPos == DIALOG_POS_LEFT)
        {
            StartCoroutine(DoCurLeftAnimation(dialogText, icon_name, name));
        }
        else if (dialog.iPos == DIALOG_POS_RIGHT)
        {
            StartCoroutine(DoCurRightAnimation(dialogText, icon_name, name));
        }
        else
        {
            UnityMiddleWare.LogError("error storydialogconfig pos Left == 1 and Right == 2");
            EndAllDialogCorotaine();
        }
    }

    /// <summary>
    /// Waits for the end of the frame, then shows the line on the left side (true). NextDialog is
    /// the callback when it is done.
    /// </summary>
    IEnumerator DoCurLeftAnimation(string dialogText, string iconName, string nameStr)
    {
        yield return new WaitForEndOfFrame();
        mSpeak.GetComponent<IntroSpeak>().StartSpeak(true, dialogText, nameStr, iconName, NextDialog);
    }

    IEnumerator DoCurRightAnimation(string dialogText, string iconName, string nameStr)
    {
        yield return new WaitForEndOfFrame();
        mSpeak.GetComponent<IntroSpeak>().StartSpeak(false, dialogText, nameStr, iconName, NextDialog);
    }

    void EndPreAnimation()
    {
        QMBattleStoryDialogConfig dialog = mDialog[mCurrentDialogIndex];
        if (dialog.iPos == DIALOG_POS_LEFT)
        {

        }
        else if (dialog.iPos == DIALOG_POS_RIGHT)
        {

        }
        else
        {
            UnityMiddleWare.LogError("error storydialogconfig pos Left == 1 and Right == 2");
            EndAllDialogCorotaine();
        }
    }

    void OnNextClick()
    {
        NextDialog();
    }

    void SetAllSceneIsHide(bool isHide)
    {
        mSpeak.gameObject.SetActive(false);
    }

    /// <summary>
    /// Hides the speak area, finger and overlay; BattleStoryManager.EndPveLevel calls this.
    /// </summary>
    public void End()
    {
        mSpeak.gameObject.SetActive(false);
        mFingerTran.gameObject.SetActive(false);
        mPicText.gameObject.SetActive(false);
    }
}
