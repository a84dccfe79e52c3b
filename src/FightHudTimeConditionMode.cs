/*
 * Runs the HUD for time-limited levels. Init shows the resource timer with the level group's
 * iTypeParameter as the starting time and hides the equipment resource. Elapsed time comes from
 * TimeLimitMode. Lose picks a defeat message and then ends the game through OnGameOver.
 */
using System.Reflection;
using Battle2;
using Display;
using GameConfig;
using GameProtocol;
using IntroBehaviours;
using UnityEngine;

[Obfuscation(Exclude = true)]
public class FightHudTimeConditionMode : FightHUD
{
    protected override void Init()
    {
        base.Init();
        QMSmallLevelConfig smallLevelConfByID = QMConfigCenter.Instance.SmallLevelConfigManager.GetSmallLevelConfByID(GameContext.Instance().SmallLevelId());
        // With no level config the timer is neither shown nor set, but the equipment object is
        // still hidden below.
        if (smallLevelConfByID != null)
        {
            QMSmallLevelGroupConfig smallLevelGroupConfig = QMConfigCenter.Instance.SmallLevelGroupConfigManager.GetSmallLevelGroupConfig(smallLevelConfByID.iICrossGroupID);
            int iTypeParameter = smallLevelGroupConfig.iTypeParameter;
            mResTimerObj.SetActive(true);
            string value = GameUtility.FormatMinutesSeconds(iTypeParameter);
            m_timer_label.SetText(new LocalizedText2(value));
        }

        mResEquipObj.SetActive(false);
    }

    protected override int GetPresentTime()
    {
        return TimeLimitMode.GetTopMargin().GetInstance();
    }

    protected override void Update()
    {
        base.Update();
        SetTimeLabel();
    }

    public override void Lose()
    {
        // A value at or below zero from ChooseController() shows a localized message; otherwise
        // the defeat window gets empty text.
        if (TimeLimitMode.GetTopMargin().ChooseController() <= 0)
        {
            m_trans.parent.FindChild("PveDefeatScreen").GetComponent<PVEDefeatScreen>().ShowDefeatWindow(LocalizedText2.GetTextById(202144));
        }
        else
        {
            m_trans.parent.FindChild("PveDefeatScreen").GetComponent<PVEDefeatScreen>().ShowDefeatWindow(string.Empty);
        }

        OnGameOver();
    }
}
