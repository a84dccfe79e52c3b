/*
 * Shows buttons after a defeat that lead to the hero and equipment upgrade screens. Awake always
 * shows the star-up button. Each of the other four buttons is shown and labelled only when its
 * module is unlocked. Each hidden button shifts the panel right so the remaining row stays placed.
 * Every button handler plays sound 1 and then calls FinishGameAndGoTo, which records the screen to
 * open and ends the fight. It then tears down the battle state and loads another scene.
 */
#region using declarations

using UnityEngine;
using Display;
using Battle2;
using Strings;

#endregion

/// <summary>
/// DefeatAssist
/// </summary>
[global::System.Reflection.ObfuscationAttribute(Exclude = true)]
public class DefeatAssist : MonoBehaviour
{
    private GameObject mHeroStarUpBtn;
    private GameObject mHeroLevUpBtn;
    private GameObject mHeroStepUpBtn;
    private GameObject mEquipStrengthenBtn;
    private GameObject mEquipRefineBtn;

    private UITable mUitabel;


    /// <summary>
    /// Awake this object when initialized
    /// </summary>
    private void Awake()
    {
        // The table on this object arranges the buttons that are still active.
        mUitabel = GetComponent<UITable>();

        // Counts the hidden buttons and drives the horizontal shift further down.
        int moduleCount = 0;

        mHeroStarUpBtn = transform.FindChild(EncodedStringCache.Ox()).gameObject;

        // Star-up has no unlock check, so at least this button always shows.
        mHeroStarUpBtn.SetActive(true);
        mHeroStarUpBtn.transform.FindChild(EncodedStringCache.Hd()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15091, ColorTag.Tone23));
        mHeroStarUpBtn.transform.FindChild(EncodedStringCache.fl()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(202230, ColorTag.Tone1));

        mHeroLevUpBtn = transform.FindChild(EncodedStringCache.Hl()).gameObject;

        if (RootUIManager.Instance.ModuleUnlockCheck(GameConfig.QMModuleType.M_DRAG_LEVEL, false))
        {
            mHeroLevUpBtn.SetActive(true);
            mHeroLevUpBtn.transform.FindChild(EncodedStringCache.Hd()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(150930, ColorTag.Tone23));
            mHeroLevUpBtn.transform.FindChild(EncodedStringCache.fl()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(202230, ColorTag.Tone1));
        }
        else
        {
            // A locked module hides its button and adds one to the shift count.
            moduleCount++;
            mHeroLevUpBtn.SetActive(false);
        }

        mHeroStepUpBtn = transform.FindChild(EncodedStringCache.OY()).gameObject;

        if (RootUIManager.Instance.ModuleUnlockCheck(GameConfig.QMModuleType.M_DRAG_SPECIAL, false))
        {
            mHeroStepUpBtn.SetActive(true);
            mHeroStepUpBtn.transform.FindChild(EncodedStringCache.Hd()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15090, ColorTag.Tone23));
            mHeroStepUpBtn.transform.FindChild(EncodedStringCache.fl()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(202230, ColorTag.Tone1));
        }
        else
        {
            moduleCount++;
            mHeroStepUpBtn.SetActive(false);
        }

        mEquipStrengthenBtn = transform.FindChild(EncodedStringCache.Hm()).gameObject;

        if (RootUIManager.Instance.ModuleUnlockCheck(GameConfig.QMModuleType.M_EQUIP_INTENSITY, false))
        {
            mEquipStrengthenBtn.SetActive(true);
            mEquipStrengthenBtn.transform.FindChild(EncodedStringCache.Hd()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(150931, ColorTag.Tone23));
            mEquipStrengthenBtn.transform.FindChild(EncodedStringCache.fl()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(202230, ColorTag.Tone1));
        }
        else
        {
            moduleCount++;
            mEquipStrengthenBtn.SetActive(false);
        }

        mEquipRefineBtn = transform.FindChild(EncodedStringCache.Oy()).gameObject;

        if (RootUIManager.Instance.ModuleUnlockCheck(GameConfig.QMModuleType.M_EQUIP_REFINE, false))
        {
            mEquipRefineBtn.SetActive(true);
            mEquipRefineBtn.transform.FindChild(EncodedStringCache.Hd()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(150932, ColorTag.Tone23));
            mEquipRefineBtn.transform.FindChild(EncodedStringCache.fl()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(202230, ColorTag.Tone1));
        }
        else
        {
            moduleCount++;
            mEquipRefineBtn.SetActive(false);
        }

        // Runs after every button's active state is settled, so the table lays out only the
        // buttons that remain.
        mUitabel.Reposition();

        Vector3 postion = transform.localPosition;
        // Moves the panel 88 units right per hidden button: with two locked modules, x grows by
        // 176.
        postion.x += 88 * moduleCount;
        transform.localPosition = postion;

        // All five buttons are wired, including hidden ones, which cannot be clicked while
        // inactive.
        UIEventListener.Get(mHeroStarUpBtn).onClick = OnHeroStarUpBtnClick;
        UIEventListener.Get(mHeroLevUpBtn).onClick = OnHeroLevUpBtnClick;
        UIEventListener.Get(mHeroStepUpBtn).onClick = OnHeroStepUpBtnClick;
        UIEventListener.Get(mEquipStrengthenBtn).onClick = OnEquipStrengthenBtnClick;
        UIEventListener.Get(mEquipRefineBtn).onClick = OnEquipRefineBtnClick;
    }

    private void OnHeroStarUpBtnClick(GameObject go)
    {
        AudioPlayer.Instance.PlayAudio(1);
        // The three hero buttons all lead to the same HERO2 screen.
        FinishGameAndGoTo(SCREEN_TYPE.HERO2);
    }

    private void OnHeroLevUpBtnClick(GameObject go)
    {
        AudioPlayer.Instance.PlayAudio(1);
        FinishGameAndGoTo(SCREEN_TYPE.HERO2);
    }

    private void OnHeroStepUpBtnClick(GameObject go)
    {
        AudioPlayer.Instance.PlayAudio(1);
        FinishGameAndGoTo(SCREEN_TYPE.HERO2);
    }

    private void OnEquipStrengthenBtnClick(GameObject go)
    {
        AudioPlayer.Instance.PlayAudio(1);
        // Both equipment buttons lead to the EQUIP screen.
        FinishGameAndGoTo(SCREEN_TYPE.EQUIP);
    }

    private void OnEquipRefineBtnClick(GameObject go)
    {
        AudioPlayer.Instance.PlayAudio(1);
        FinishGameAndGoTo(SCREEN_TYPE.EQUIP);
    }

    /// <summary>
    /// Leaves the battle and returns to the main UI with a chosen screen opened.
    /// </summary>
    private void FinishGameAndGoTo(SCREEN_TYPE screenType)
    {
        FightController.GetInstance().SetFightEnded(false);

        // The target screen is stored before the scene change, so it is already set when the main
        // UI loads.
        RootUIManager.Instance.LoadMainUINeedOpen = screenType;

        if (GameContext.GetInstance().IsPveMode())
        {
            // A PVE fight is reported as a failure. Other modes skip this call and go straight to
            // teardown.
            FightController.GetInstance().EndFight(GameProtocol.PVERESULT.FAILURE);
        }

        // Pooled resources and the speed-up are released before the scene load call. The fight
        // controller is disposed last.
        ResourcePool.Instance.Clear();
        FightController.GetInstance().ReleaseSpeedUp();
        GameUtility.LoadSceneAndUnload(EncodedStringCache.nL());
        FightController.GetInstance().Dispose2();
    }
}
