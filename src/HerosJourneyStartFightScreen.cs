/*
 * Pre-battle screen for a hero's journey entry: it shows the local player's temporary team on the
 * left and the selected opponent's team on the right. On enable it takes the opponent entry for
 * the manager's current selection and has PlayerDetailInfoCache reload that player's details.
 * PlayerInfoLoadOver then fills both sides once the data arrives. The start button appears only
 * when the selected entry equals the current one. Starting opens the team setup screen, whose
 * callback EnterGame stores the temporary team and requests the selected entry.
 */
using System.Collections.Generic;
using App.Smithy;
using Battle2;
using Display;
using GameProtocol;
using Traps;
using UnityEngine;

[System.Reflection.Obfuscation(Exclude = true)]
public class HerosJourneyStartFightScreen : BaseUI
{
    /// <summary>
    /// Opponent entry taken from the manager for the current selection. Its role ID drives the
    /// detail reload.
    /// </summary>
    FightInfo playerFightInfo;
    /// <summary>
    /// Opponent details delivered by the cache callback. InitTargetPart draws nothing while this is
    /// null.
    /// </summary>
    PlayerDetailInfo mTargetDetailInfo;

    Transform mTran;
    Transform mSelfPart;            //自己
    Transform mTargetPart;          //目标

    /// <summary>
    /// The button lookups dereference their result directly, so ReturnBtn, StartFightBtn and
    /// ChangeTeamBtn must exist. Missing team parts are tolerated later by null checks.
    /// </summary>
    void Awake()
    {
        mTran = transform;
        mSelfPart = mTran.FindChild("LeftTeam");
        mTargetPart = mTran.FindChild("RightTeam");

        UIEventListener.Get(mTran.FindChild("ReturnBtn").gameObject).onClick = OnCloseClick;
        UIEventListener.Get(mTran.FindChild("StartFightBtn").gameObject).onClick = OnStartFightClick;
        UIEventListener.Get(mTran.FindChild("ChangeTeamBtn").gameObject).onClick = OnChangeTeamClick;
    }

    protected override void LogicOnEnable()
    {
        // Fighting is offered only on the current entry. Viewing any other selected entry hides
        // the start button.
        if (HeroJourneyManager.GetInstance().GetCurSelect() != HeroJourneyManager.GetInstance().GetCurCross())
        {
            mTran.FindChild("StartFightBtn").gameObject.SetActive(false);
        }
        else
        {
            mTran.FindChild("StartFightBtn").gameObject.SetActive(true);
        }
        // The selection is one-based while GetPlayer takes a zero-based index, so selection 3
        // reads entry 2.
        playerFightInfo = HeroJourneyManager.GetInstance().GetPlayer(HeroJourneyManager.GetInstance().GetCurSelect() - 1);
        // Details arrive through the PlayerInfoLoadOver callback. Nothing on either side is drawn
        // until it runs.
        PlayerDetailInfoCache.Instance().Reload(playerFightInfo.iRoleID, PlayerInfoLoadOver, RobotType.HeroJourneyRobot);
    }

    /// <summary>
    /// The details are stored before the Init calls because InitTargetPart reads mTargetDetailInfo.
    /// The player's own side is also drawn here, so both sides appear together.
    /// </summary>
    void PlayerInfoLoadOver(PlayerDetailInfo psi)
    {
        mTargetDetailInfo = psi;
        EndLogic();
        InitTargetPart();
        InitSelfPart();
    }

    /// <summary>
    /// Fills five head slots from the opponent's ANABASIS hero list. Slot i+1 shows hero i, slots
    /// beyond the list show the empty AddGo state, and heroes past the fifth are not shown. The
    /// power figure is the opponent's overall Power, not a sum over the shown heroes.
    /// </summary>
    void InitTargetPart()
    {
        if (mTargetPart != null && mTargetDetailInfo != null)
        {
            List<Hero> list = mTargetDetailInfo.GetHeroes(FIGHT_LIST_TYPE.ANABASIS);
            int totalHeroBattlePower = mTargetDetailInfo.Power();
            if (list != null)
            {
                for (int i = 0; i < 5; i++)
                {
                    Transform trans = mTargetPart.FindChild("HeroHead_" + (i + 1));
                    if (list.Count > i)
                    {
                        Hero info = list[i];
                        if (trans != null)
                        {
                            trans.gameObject.SetActive(true);
                            trans.FindChild("Texture").gameObject.SetActive(true);
                            trans.FindChild("AddGo").gameObject.SetActive(false);
                            trans.FindChild("HeroSpr").GetComponent<QMUITextureLoader>().StartLoad(ResourceType.TextureDetail, info.Config().IconName, ResourceType.TextureDetail, ABPathConfig.ICON_ATLAS_PATH);
                            // Shrinks the rank group to 64% on x and y inside the head.
                            trans.FindChild("Rank_Group").localScale = new Vector3(0.64f, 0.64f, 1f);
                            UISprite borderSpr = trans.FindChild("BorderSpr").GetComponent<UISprite>();
                            QMNGUITools.SetHeroBackByQuality(borderSpr, info.Config().Quality);
                            // A degree stage above zero shows the degree badge, its backing and a
                            // label keyed by stage (stage 2 uses key Label_Degree2). Stage zero
                            // hides both sprites and leaves the label as it was.
                            if (info.DegreeStage() > 0)
                            {
                                trans.FindChild("StarSpr").gameObject.SetActive(true);
                                trans.FindChild("StarSpr").GetComponent<HeroDegreeSign>().Init(info.DegreeStage());
                                trans.FindChild("TuoSpr").gameObject.SetActive(true);
                                trans.FindChild("LabelReplace").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2("Label_Degree" + info.DegreeStage(), ColorTag.Tone23));
                            }
                            else
                            {
                                trans.FindChild("StarSpr").gameObject.SetActive(false);
                                trans.FindChild("TuoSpr").gameObject.SetActive(false);
                            }
                            trans.FindChild("LvLabel").GetComponent<UISpriteNumberGroup>().Text = info.TrainLevel().ToString();
                            Transform starParent = trans.FindChild("StarSpr_Group");
                            int currentStep = info.Star();
                            // Stars are lit up to the hero's star count. With 4 stars, star1 to
                            // star4 show and star5 and star6 are hidden.
                            for (int starIndex = 1; starIndex <= 6; starIndex++)
                            {
                                GameObject starGo = starParent.FindChild("star" + starIndex.ToString()).gameObject;
                                if (starIndex > currentStep)
                                {
                                    starGo.SetActive(false);
                                }
                                else
                                {
                                    starGo.SetActive(true);
                                }

                            }
                            Vector3 sPos = starParent.localPosition;
                            // Shifts the star row 11 units per step of star count. 3 stars gives
                            // (6-3-1)*11 = 22, 5 stars gives 0 and 6 stars gives -11.
                            sPos.x = (6 - currentStep - 1) * 11f;
                            starParent.localPosition = sPos;
                            // AttackBonusRate fills the slider. A value at or below float.Epsilon
                            // counts as zero and shows the death marker.
                            trans.FindChild("BloodSlider").GetComponent<UISlider>().sliderValue = info.AttackBonusRate();
                            if (info.AttackBonusRate() <= float.Epsilon)
                            {
                                trans.FindChild("DeathPic").gameObject.SetActive(true);
                            }
                            else
                            {
                                trans.FindChild("DeathPic").gameObject.SetActive(false);
                            }
                        }
                    }
                    else
                    {
                        // A slot without a hero stays visible, with the portrait hidden and the
                        // AddGo placeholder shown.
                        if (trans != null)
                        {
                            trans.gameObject.SetActive(true);
                            trans.FindChild("Texture").gameObject.SetActive(false);
                            trans.FindChild("AddGo").gameObject.SetActive(true);
                        }
                    }
                }
            }
            else
            {
                UnityMiddleWare.LogError("targetheroList is null or count = 0!");
            }
            // Name, power and level are filled even when the hero list is null. The name colour
            // comes from the player's talent.
            ColorTag nameColor = TalentDisplay.GetTalentColorType(mTargetDetailInfo.Summary().GetTalent());
            mTargetPart.FindChild("Name").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mTargetDetailInfo.Summary().GetPlayerName(), nameColor));
            mTargetPart.FindChild("ForceNumGroup").GetComponent<UISpriteNumberGroup>().Text = totalHeroBattlePower.ToString();
            mTargetPart.FindChild("LevelNumGroup").GetComponent<UISpriteNumberGroup>().Text = mTargetDetailInfo.Summary().Level().ToString();
        }
    }

    /// <summary>
    /// Uses the same slot layout as InitTargetPart, but from the local player's TEMPORARY list. The
    /// power shown is the sum of Power over heroes placed into slots, so heroes of 1000, 1200 and
    /// 800 show 3000. When the list is null, nothing on this side changes, including the power
    /// label.
    /// </summary>
    void InitSelfPart()
    {
        if (mSelfPart != null)
        {
            List<Hero> list = GameContext.Instance().PlayerData().GetHeroes(FIGHT_LIST_TYPE.TEMPORARY);
            if (list != null)
            {
                int allBattlePower = 0;
                for (int i = 0; i < 5; i++)
                {
                    Transform trans = mSelfPart.FindChild("HeroHead_" + (i + 1));
                    if (list.Count > i)
                    {
                        Hero info = list[i];
                        if (trans != null)
                        {
                            trans.gameObject.SetActive(true);
                            trans.FindChild("Texture").gameObject.SetActive(true);
                            trans.FindChild("AddGo").gameObject.SetActive(false);
                            trans.FindChild("HeroSpr").GetComponent<QMUITextureLoader>().StartLoad(ResourceType.TextureDetail, info.Config().IconName, ResourceType.TextureDetail, ABPathConfig.ICON_ATLAS_PATH);
                            trans.FindChild("Rank_Group").localScale = new Vector3(0.64f, 0.64f, 1f);
                            UISprite borderSpr = trans.FindChild("BorderSpr").GetComponent<UISprite>();
                            QMNGUITools.SetHeroBackByQuality(borderSpr, info.Config().Quality);
                            // Here the degree label is set for every hero, including stage 0 (key
                            // Label_Degree0). The opponent side sets it only for stages above
                            // zero.
                            trans.FindChild("LabelReplace").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2("Label_Degree" + info.DegreeStage(), ColorTag.Tone23));

                            if (info.DegreeStage() > 0)
                            {
                                trans.FindChild("StarSpr").gameObject.SetActive(true);
                                trans.FindChild("StarSpr").GetComponent<HeroDegreeSign>().Init(info.DegreeStage());
                                trans.FindChild("TuoSpr").gameObject.SetActive(true);
                                trans.FindChild("StarSpr").GetComponent<HeroDegreeSign>().Init(info.DegreeStage());
                            }
                            else
                            {
                                trans.FindChild("StarSpr").gameObject.SetActive(false);
                                trans.FindChild("TuoSpr").gameObject.SetActive(false);
                            }
                            trans.FindChild("LvLabel").GetComponent<UISpriteNumberGroup>().Text = info.TrainLevel().ToString();
                            Transform starParent = trans.FindChild("StarSpr_Group");
                            int currentStep = info.Star();
                            for (int starIndex = 1; starIndex <= 6; starIndex++)
                            {
                                GameObject starGo = starParent.FindChild("star" + starIndex.ToString()).gameObject;
                                if (starIndex > currentStep)
                                {
                                    starGo.SetActive(false);
                                }
                                else
                                {
                                    starGo.SetActive(true);
                                }

                            }
                            Vector3 sPos = starParent.localPosition;
                            sPos.x = (6 - currentStep - 1) * 11f;
                            starParent.localPosition = sPos;
                            trans.FindChild("BloodSlider").GetComponent<UISlider>().sliderValue = info.AttackBonusRate();
                            if (info.AttackBonusRate() <= float.Epsilon)
                            {
                                trans.FindChild("DeathPic").gameObject.SetActive(true);
                            }
                            else
                            {
                                trans.FindChild("DeathPic").gameObject.SetActive(false);
                            }
                            // Only heroes that land in an existing slot are summed, so a sixth
                            // hero or a missing HeroHead transform adds nothing.
                            allBattlePower += info.Power();
                        }
                    }
                    else
                    {
                        if (trans != null)
                        {
                            trans.gameObject.SetActive(true);
                            trans.FindChild("Texture").gameObject.SetActive(false);
                            trans.FindChild("AddGo").gameObject.SetActive(true);
                        }
                    }
                }
                mSelfPart.FindChild("ForceNumGroup").GetComponent<UISpriteNumberGroup>().Text = allBattlePower.ToString();
            }
        }
    }

    /// <summary>
    /// Leaves for the stage screen without sending any request.
    /// </summary>
    void OnCloseClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.HEROS_JOURNEY_STAGE_SCREEN, SCREEN_TYPE.NULL_TYPE);
    }
    void OnChangeTeamClick(GameObject go)
    {

    }

    /// <summary>
    /// Opens the team setup screen for the TEMPORARY list and defers the fight request to
    /// EnterGame, which that screen gets as its callback. If the page object is not found, the
    /// switch still happens but no callback is registered.
    /// </summary>
    void OnStartFightClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NULL_TYPE, SCREEN_TYPE.HEROS_JOURNEY_FIGHT_TEAM_SCREEN);
        GameObject screenGo = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.HEROS_JOURNEY_FIGHT_TEAM_SCREEN);
        if (screenGo != null)
        {
            screenGo.GetComponent<SetHeroJourneyFightTeamScreen>().Init(FIGHT_LIST_TYPE.TEMPORARY, EnterGame, null);
        }
    }

    /// <summary>
    /// Stores the TEMPORARY list as the temporary team first. It then requests the current
    /// selection, the same entry whose opponent was loaded on enable.
    /// </summary>
    void EnterGame()
    {
        GameContext.Instance().SetTemporaryInfo(FIGHT_LIST_TYPE.TEMPORARY);
        HeroJourneyManager.GetInstance().RequestSelectCross(HeroJourneyManager.GetInstance().GetCurSelect());
    }

    protected override void LogicOnDisable()
    {

    }
}
