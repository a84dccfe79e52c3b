/*
 * Draws one team slot in one of three states: locked, filled or empty. A locked slot shows the
 * open level from its module unlock config followed by localized text. A filled slot shows the
 * hero's quality frame, big icon, level, degree label, stars, degree sign and attack bonus slider.
 * An empty slot shows a placeholder frame. Clicking a filled slot passes the slot index to the
 * parent, clicking an empty one opens HeroFightSelectScreen for that slot, and clicks on a locked
 * slot are ignored.
 */
using UnityEngine;
using Traps;
using Display;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class HeroJourneyScreenTeamItem : ScreenTeamItem
{
    // child names in the prefab (hidden strings: each is a key made from its own name)
    const string HeroMessage = "HeroMessage", mLock = "mLock";
    protected override void Init()
    {
        Transform tHero = mTran.FindChild(HeroMessage);
        Transform tLock = mTran.FindChild(mLock);
        if (mIsLock)
        {
            tLock.gameObject.SetActive(true);
            tHero.gameObject.SetActive(false);

            // The module is chosen from the slot index; its open level, such as 30, is turned into
            // text and joined with localized text 13271, both in Tone33.
            GameConfig.QMModuleOpenConfig tModuleConf = QMConfigCenter.Instance.ModuleUnlockConfigMgr.GetModuleUnlockConf(GameUtility.GetFightEquipModule(mFightIndex));
            QMUILabelExtend tLabel = tLock.FindChild("Label").GetComponent<QMUILabelExtend>();
            tLabel.SetText(new LocalizedText2(tModuleConf.iIModuleOpenLevel.ToString(), ColorTag.Tone33) + new LocalizedText2(13271, ColorTag.Tone33));
        }
        else
        {
            tLock.gameObject.SetActive(false);
            UISprite tBack = tHero.FindChild("Sprite").GetComponent<UISprite>();
            Transform tBigMessage = tHero.FindChild("BigMessage");
            Transform tNoHeroMessage = tHero.FindChild("NoHeroMessage");
            if (mSoldier != null)
            {
                tHero.gameObject.SetActive(true);
                tBigMessage.gameObject.SetActive(true);
                tNoHeroMessage.gameObject.SetActive(false);

                int tHeroQuality = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(mSoldier.ConfigId()).iHero_quality;
                // The frame uses the integer quality from the unlock config, converted to the enum
                // that the sprite helper expects.
                QMNGUITools.SetHeroBackByQuality(tBack, ConfigTypeConverter.ConvertHeroQuality(tHeroQuality));
                string iconName = mSoldier.Config().IconName;
                // QMNGUITools.DefaultHeroBigIcon is passed as the fallback image for the big icon
                // load.
                tBigMessage.FindChild("BigIcon").GetComponent<QMUITextureLoader>().StartLoad(ResourceType.TextureDetail, iconName,ResourceType.TextureDetail,QMNGUITools.DefaultHeroBigIcon);
                tBigMessage.FindChild("LvValue").GetComponent<UISpriteNumberGroup>().Text = mSoldier.TrainLevel().ToString();
                Transform tLabelStars = tBigMessage.FindChild("LabelStars");
                // A stage of 0 hides the label entirely.
                if (mSoldier.DegreeStage() == 0)
                {
                    tLabelStars.gameObject.SetActive(false);
                }
                else
                {
                    tLabelStars.gameObject.SetActive(true);
                    tLabelStars.FindChild("Label").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(27080 + mSoldier.DegreeStage().ToString(), ColorTag.Tone23));
                }
                tBigMessage.FindChild("LableTenPoints").GetComponent<QMShowStarLevel>().ShowStarsByAmount(mSoldier.Star());
                tBigMessage.FindChild("MarkSprite").GetComponent<HeroDegreeSign>().Init(mSoldier.DegreeStage());
                tBigMessage.FindChild("MainSlider").GetComponent<UISlider>().sliderValue = mSoldier.AttackBonusRate();
                // Zero or less shows ViewModel, the same rule the other journey items apply.
                if (mSoldier.AttackBonusRate() <= 0)
                {
                    tBigMessage.FindChild("ViewModel").gameObject.SetActive(true);
                }
                else
                {
                    tBigMessage.FindChild("ViewModel").gameObject.SetActive(false);
                }
            }
            else
            {
                tHero.gameObject.SetActive(true);
                tBigMessage.gameObject.SetActive(false);
                tNoHeroMessage.gameObject.SetActive(true);
                // The filled branch sets the frame on this same sprite, so naming the sprite again
                // here replaces that quality frame.
                tBack.spriteName = "common_touxiangkuang";
            }
        }
    }

    protected override void OnClick()
    {
        if (!mIsLock)
        {
            if (mSoldier != null)
            {
                // A filled slot leaves handling to the parent, keyed by slot index.
                mParent.OnFightItemClick(mFightIndex);
            }
            else
            {
                // Same path as the change-hero button: switch page, then start the selection
                // screen in fight-slot mode.
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.UNKNOWN, SCREEN_TYPE.ROAM_PVP_SCREEN);
                GameObject tObject = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.ROAM_PVP_SCREEN);
                if (tObject != null)
                {
                    tObject.GetComponent<HeroFightSelectScreen>().Init(mFightIndex, true);
                }
            }
        }
    }
}
