/*
 * Conquest-tower variant of the fight HUD. After base setup, Init reads the next tower layer's
 * level config and pass condition. The timer is shown only for the leave-monster condition,
 * starting from the level's parameter. Update refreshes the timer label every frame from
 * ConquestTowerMode, and Lose picks the defeat text by pass condition. The equipment counter is
 * hidden in this mode.
 */
using UnityEngine;
using Battle2;
using Display;
using Activities;
using IntroBehaviours;
using Traps;
using Strings;
using GameConfig;

[System.Reflection.Obfuscation(Exclude = true)]
public class FightHudConquestTowerMode : FightHUD
{
    private PassCondition mPassType;
    private QMConquestTowerSmallLevelConfig mLevelConfig;
    /// <summary>
    /// The level is the estimated layer plus 1. Pass type and config are read only when
    /// GameContext.IsSpecialLevelA() is true. Otherwise mPassType keeps the enum's default and mLevelConfig stays
    /// null.
    /// </summary>
    protected override void Init()
    {
        base.Init();
        if (GameContext.GetInstance().IsSpecialLevelA())
        {
            // The next layer is read from GetEstimatedLayer plus 1; an estimate of 4 reads the
            // config for level 5.
            int levelID = ConquestTower.Instance.GetEstimatedLayer() + 1;
            var levelConfig = QMConfigCenter.Instance.ConquestTowerLevelManager.GetConquestTowerLevelConfigById(levelID);
            mLevelConfig = levelConfig;
            var levelType = (PassCondition)levelConfig.iPassLevelCondition;
            mPassType = levelType;

        }

        // The first timer text is iPassLevelParam formatted as minutes and seconds. Later updates
        // come from GetPresentTime.
        if (mPassType == PassCondition.e_LEAVE_MONSTER)
        {
            int leftMonster = mLevelConfig.iPassLevelParam;
            this.mResTimerObj.SetActive(true);
            string strTime = GameUtility.FormatMinutesSeconds(leftMonster);
            this.m_timer_label.SetText(new LocalizedText2(strTime));
        }
        else if (mPassType == PassCondition.e_TIME_OUT)
        {
            this.mResTimerObj.SetActive(false);
        }
        else
        {
            this.mResTimerObj.SetActive(false);
        }

        this.mResEquipObj.SetActive(false);
    }

    protected override int GetPresentTime()
    {
        if (mPassType == PassCondition.e_LEAVE_MONSTER)
        {
            return ConquestTowerMode.Instance.GetTime();
        }
        // A fixed 100 for the other pass types, whose timer object is hidden.
        return 100;
    }

    /// <summary>
    /// The base Update only runs the fade, so this adds the per-frame timer refresh.
    /// </summary>
    protected override void Update()
    {
        base.Update();
        base.SetTimeLabel();
    }

    public override void Lose()
    {
        if (mPassType == PassCondition.e_TIME_OUT)
        {
            // Time-out defeat text 202143 is formatted with the level parameter minus 1; a
            // parameter of 10 shows 9.
            this.m_trans.parent.FindChild(EncodedStringCache.tN())
                .GetComponent<PVEDefeatScreen>().ShowDefeatWindow(
                LocalizedText2.GetTextByIdColoredFormat(202143, ColorTag.Tone1, new object[] { this.mLevelConfig.iPassLevelParam - 1 }));
        }
        else if (mPassType == PassCondition.e_LEAVE_MONSTER)
        {
            var controller = ConquestTowerMode.Instance;
            // A value of 0 or below from GetTimeNow picks text 202144. Otherwise the defeat
            // window shows no extra text.
            if (controller.GetTimeNow() <= 0)
            {
                this.m_trans.parent.FindChild(EncodedStringCache.tN())
                .GetComponent<PVEDefeatScreen>().ShowDefeatWindow(
                LocalizedText2.GetTextById(202144));
            }
            else
            {
                this.m_trans.parent.FindChild(EncodedStringCache.tN())
                .GetComponent<PVEDefeatScreen>().ShowDefeatWindow(string.Empty);
            }
            
        }
        else
        {
            this.m_trans.parent.FindChild(EncodedStringCache.tN())
                .GetComponent<PVEDefeatScreen>().ShowDefeatWindow(string.Empty);
        }
        this.OnGameOver();
    }
}
