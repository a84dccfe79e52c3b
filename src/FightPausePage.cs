/*
 * Runs the fight pause overlay. Showing the page pauses the fight, and destroying it resumes the
 * fight. Resume hides the page and resumes. Give up acts by module type: it can end the fight as a
 * draw and leave it, and it sets which main screen RootUIManager opens next.
 */
using System.Reflection;
using Activities;
using Battle2;
using Display;
using IntroBehaviours;
using UnityEngine;

[Obfuscation(Exclude = true)]
public class FightPausePage : MonoBehaviour
{
    /// <summary>
    /// Wires both buttons and fills the two labels with localized texts by id.
    /// </summary>
    private void Awake()
    {
        UIEventListener.Get(base.transform.Find("GiveUpBtn").gameObject).onClick = OnGiveupClick;
        UIEventListener.Get(base.transform.Find("ResumeBtn").gameObject).onClick = OnResumeClick;
        base.transform.Find("Label_Content").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15256, ColorTag.Tone1));
        base.transform.Find("BTN_Label").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15341, ColorTag.Tone1));
    }

    /// <summary>
    /// Every activation pauses the fight, so showing this object is itself the pause action.
    /// </summary>
    private void OnEnable()
    {
        FightController.GetInstance().PauseFight();
    }

    private void OnResumeClick(GameObject go)
    {
        base.gameObject.SetActive(value: false);
        FightController.GetInstance().ResumeFight();
    }

    /// <summary>
    /// Only the Footer, Body, Sidebar and Submenu modules are handled. In any other module the
    /// click does nothing and the page stays open.
    /// </summary>
    private void OnGiveupClick(GameObject go)
    {
        if (GameContext.Instance().CurModuleType() == ElementType.Footer)
        {
            base.gameObject.SetActive(value: false);
            FightController.GetInstance().ResumeFight();
            // The fight is resumed before it is ended as a draw; the analytics call then records
            // the quit reason against the current level.
            FightController.GetInstance().EndFight(GameProtocol.PVERESULT.PVERESULT_DRAW);
            AnalyticsManager.Instance().ShowLevelMessageWithTag(GameContext.Instance().GetBigLevelId(), GameContext.Instance().LevelId, UserLeavedLevelReason.TPPT_QUIT_BERY_BUTTON.ToString());
            // A next screen that is already one of these four is kept; any other value is replaced
            // with DUNGEONS_MODE.
            if (!(RootUIManager.Instance.LoadMainUINeedOpen == SCREEN_TYPE.LEVEL_SELECT ||
                RootUIManager.Instance.LoadMainUINeedOpen == SCREEN_TYPE.HIDE_DUNGEONS_UI ||
                RootUIManager.Instance.LoadMainUINeedOpen == SCREEN_TYPE.ELITEFB ||
                RootUIManager.Instance.LoadMainUINeedOpen == SCREEN_TYPE.DUNGEONS_HAVEAWARD))
            {
                RootUIManager.Instance.LoadMainUINeedOpen = SCREEN_TYPE.DUNGEONS_MODE;
            }

            FightController.GetInstance().ExitFight();
        }
        else if (GameContext.Instance().CurModuleType() == ElementType.Body)
        {
            base.gameObject.SetActive(value: false);
            RootUIManager.Instance.LoadMainUINeedOpen = SCREEN_TYPE.WORLD_BOSS;
            FightController.GetInstance().ResumeFight();
            FightController.GetInstance().EndFight(GameProtocol.PVERESULT.PVERESULT_DRAW);
            FightController.GetInstance().ExitFight();
        }
        else if (GameContext.Instance().CurModuleType() == ElementType.Sidebar)
        {
            // In Sidebar the fight is neither ended nor exited here; after resuming, control
            // passes to WorldBossMode.
            base.gameObject.SetActive(value: false);
            RootUIManager.Instance.LoadMainUINeedOpen = SCREEN_TYPE.WORLD_BOSS_COPY;
            FightController.GetInstance().ResumeFight();
            WorldBossMode.GetTopMargin().GetSelectedSoldier();
        }
        else if (GameContext.Instance().CurModuleType() == ElementType.Submenu)
        {
            // In Submenu the fight is exited without an EndFight call.
            base.gameObject.SetActive(value: false);
            RootUIManager.Instance.LoadMainUINeedOpen = SCREEN_TYPE.MAINLAND;
            FightController.GetInstance().ResumeFight();
            JourneyFight.GetTopMargin().GetInstance();
            FightController.GetInstance().ExitFight();
        }
    }

    /// <summary>
    /// Resuming on destroy keeps the fight from staying paused if the page goes away while shown.
    /// </summary>
    private void OnDestroy()
    {
        FightController.GetInstance().ResumeFight();
    }
}
