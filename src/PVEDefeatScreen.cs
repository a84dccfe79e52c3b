/*
 * Shows the defeat panel after a lost PVE fight and handles what the player does next. Awake hides
 * the object and caches the buttons. ShowDefeatWindow sets the title and message, marks the fight
 * as ended, chooses between showing one or two buttons, and then starts a coroutine. After one
 * second, that coroutine slides the panel in and wires the clicks. Give up ends the fight as a
 * failure and exits. Again ends it as a failure, disposes the fight one frame later and re-enters
 * the same small level.
 */
using System.Collections;
using System.Collections.Generic;
using Activities;
using App.Smithy;
using Battle2;
using Display;
using Game.Requests;
using UnityEngine;

[global::System.Reflection.ObfuscationAttribute(Exclude = true)]
public class PVEDefeatScreen : MonoBehaviour
{
    private GameObject m_btn_give_up;
    private GameObject mAgainBtn;
    private GameObject m_main;
    private int m_cost_diamond = 0;

    private GameObject mHeroLevUpBtn;
    private GameObject mHeroStepUpBtn;
    private GameObject mEquipStrengthenBtn;
    private GameObject mEquipRefineBtn;

    private void Awake()
    {
        // The panel starts hidden; only ShowDefeatWindow activates it.
        this.gameObject.SetActive(false);
        m_main = this.transform.FindChild("main").gameObject;

        m_btn_give_up = this.transform.FindChild("main/give_up").gameObject;
        mAgainBtn = this.transform.FindChild("main/again").gameObject;

        m_btn_give_up.transform.FindChild("Label").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15256, ColorTag.DefaultNoticeText));
        this.transform.FindChild("main/text").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13621, ColorTag.Tone9));
    }

    /// <summary>
    /// With true, both buttons show side by side at x ±150; with false, the again button is hidden
    /// and give up is centred.
    /// </summary>
    private void SetBtnsStatus(bool isViewAgainBtn)
    {
        if (isViewAgainBtn == true)
        {
            mAgainBtn.SetActive(true);
            m_btn_give_up.SetActive(true);

            m_btn_give_up.transform.localPosition = new Vector3(-150f, 0f, 0f);
            mAgainBtn.transform.localPosition = new Vector3(150f, 0f, 0f);
        }
        else
        {
            mAgainBtn.SetActive(false);
            m_btn_give_up.SetActive(true);
            m_btn_give_up.transform.localPosition = Vector3.zero;
        }
    }

    public void ShowDefeatWindow(string promptStr)
    {
        UITexture mTitle = transform.FindChild("main/tuceng/Title").GetComponent<UITexture>();

        // A null or empty prompt uses the default title texture and a fixed message; any other
        // prompt switches the title texture and shows the given text.
        if (string.IsNullOrEmpty(promptStr))
        {
            mTitle.mainTexture = (Texture2D)Resources.Load("UITexture/tongyong_biaoti8_01");
            transform.FindChild("main/tuceng/Alert").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15307, ColorTag.DefaultNoticeText));
        }
        else
        {
            mTitle.mainTexture = (Texture2D)Resources.Load("UITexture/tongyong_biaoti16_01");
            transform.FindChild("main/tuceng/Alert").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(promptStr, ColorTag.DefaultNoticeText));
        }
        // The texture changes per branch, so the widget is resized to the loaded texture.
        mTitle.MakePixelPerfect();

        // The panel is placed at y 999 before the object is activated, so it is out of its resting
        // place until the TweenPosition plays in the coroutine.
        m_main.transform.localPosition = new Vector3(0f, 999f, 0f);
        this.gameObject.SetActive(true);

        // The fight is flagged as ended while the window is up; each click handler clears the flag
        // before ending or restarting the fight.
        FightController.GetInstance().SetFightEnded(true);
        int bigLevelType = (int)QMConfigCenter.Instance.BigLevelConfigManager.GetBigLevelTypeByID(GameContext.GetInstance().GetBigLevelId());
        // The retry button is hidden for world boss and tower levels, and while the
        // EquipFragmentCompose module is still locked; in those cases only give-up shows, centred.
        if ((bigLevelType == (int)GameConfig.QMBigLevelType.BIG_CONQ_TOWER || bigLevelType == (int)GameConfig.QMBigLevelType.BIG_SPECIAL_TOWER || bigLevelType == (int)GameConfig.QMBigLevelType.BIG_WORLD_BOSS) ||
            !RootUIManager.Instance.ModuleUnlockCheck(GameConfig.QMModuleType.EquipFragmentCompose, false))
        {
            SetBtnsStatus(false);
        }
        else
        {
            SetBtnsStatus(true);
        }

        StartCoroutine(ShowWindowCoroutine());
    }

    private IEnumerator ShowWindowCoroutine()
    {
        // Everything is silenced first, then the tween is reset so that a later Play starts from
        // its beginning.
        FightController.GetInstance().StartSilenceAll();
        (m_main.GetComponent("TweenPosition") as TweenPosition).Reset();
        yield return new WaitForSeconds(1f);

        (m_main.GetComponent("TweenPosition") as TweenPosition).Play(true);

        // Click handlers are assigned only after the one-second wait, so the buttons do nothing
        // during the delay.
        UIEventListener.Get(m_btn_give_up).onClick = OnGiveUpClick;
        UIEventListener.Get(mAgainBtn).onClick = OnAgainClick;

        InitPageDetail();
    }

    void InitPageDetail()
    {
        if (GameContext.GetInstance().IsSkipEnabled())
        {
        }
    }

    /// <summary>
    /// Give up passes the failure result to EndFight before ExitFight leaves the battle.
    /// </summary>
    private void OnGiveUpClick(GameObject go)
    {
        FightController.GetInstance().SetFightEnded(false);

        if (GameContext.GetInstance().IsSkipEnabled())
        {
            AnalyticsManager.Instance().ShowLevelMessageWithTag(GameContext.GetInstance().GetBigLevelId(), GameContext.GetInstance().GetLevelId(), "PVE_RESULT_FAIL");
            // When skip is enabled, the screen to reopen after the battle falls back to the main
            // city unless it is already one of these four screens.
            if (RootUIManager.Instance.LoadMainUINeedOpen != SCREEN_TYPE.SCREEN_TYPE_PVE_PAGE &&
                RootUIManager.Instance.LoadMainUINeedOpen != SCREEN_TYPE.SCREEN_TYPE_YEAR_HERO_BATTLE_DETAIL &&
                RootUIManager.Instance.LoadMainUINeedOpen != SCREEN_TYPE.SCREEN_TYPE_NPC_ACTIVITY_DETAIL &&
                RootUIManager.Instance.LoadMainUINeedOpen != SCREEN_TYPE.SCREEN_TYPE_RELIVE)
            {
                RootUIManager.Instance.LoadMainUINeedOpen = SCREEN_TYPE.SCREEN_TYPE_MAIN_CITY;
            }
        }
        FightController.GetInstance().EndFight(GameProtocol.PVERESULT.FAILURE);
        FightController.GetInstance().ExitFight();
    }

    /// <summary>
    /// A revival request is sent only when skip is enabled and the diamond balance covers
    /// m_cost_diamond; otherwise one of two notices pops up.
    /// </summary>
    private void OnReliveClick(GameObject go)
    {
        if (GameContext.GetInstance().IsSkipEnabled())
        {
            if (m_cost_diamond <= GameContext.GetInstance().GetCurrency().GetDiamond())
            {
                FightController.GetInstance().SetFightEnded(false);
                RevivalHeroRequest.SendRevivalHero(GameContext.GetInstance().GetBigLevelId(), GameContext.GetInstance().GetLevelId());
            }
            else
            {
                NoticeManager.Instance.PopNotice(string.Empty, 15360, ColorTag.Tone6, NoticeStyle.DefaultParam);
            }
        }
        else
        {
            NoticeManager.Instance.PopNotice(string.Empty, LocalizedText2.GetTextById(202234), ColorTag.Tone6, NoticeStyle.DefaultParam);
        }
    }

    private void OnAgainClick(GameObject go)
    {
        FightController.GetInstance().SetFightEnded(false);
        FightController.GetInstance().EndFight(GameProtocol.PVERESULT.FAILURE);
        StartCoroutine(AgainStartGame());
    }

    /// <summary>
    /// Waiting for the end of the frame lets EndFight finish before Dispose2 tears the fight down
    /// and the current level id is entered again.
    /// </summary>
    private IEnumerator AgainStartGame()
    {
        yield return new WaitForEndOfFrame();
        FightController.GetInstance().Dispose2();
        GameContext.GetInstance().EnterSmallLevel(GameContext.GetInstance().GetLevelId());
    }
}
