/*
 * Fills one team-slot cell from a hero looked up by id. When a hero is found, it shows the hero
 * panel with the quality backdrop, portrait, race icon, level and degree labels, and the number of
 * active bonds. When no hero is found, it shows the empty panel instead. The public Init stores
 * the slot and hero, then hands off to the private Init, which does all the drawing from those two
 * fields.
 */
using System.Reflection;
using Battle2;
using Display;
using Traps;
using UnityEngine;

[Obfuscation(Exclude = true)]
public class ScreenFightItem : MonoBehaviour
{
    //transform
    private Transform mTran;
    
    //data
    private FIGHT_EQUIP_INDEX mFightIndex;
    private Hero mSoldier;
    
	#region Unity function-------------------------------------------

    private void Awake()
    {
        mTran = transform;
    }

    #endregion

	#region Init-----------------------------------------------------

    public void Init(FIGHT_EQUIP_INDEX fightIndex, int useSoldierId)
    {
        // Awake normally sets mTran, but this check covers a call to Init made before Awake has
        // run on a freshly added component.
        if (mTran == null)
        {
            mTran = transform;
        }

        mFightIndex = fightIndex;
        // A null hero here is not an error: it selects the empty-slot branch in the private Init.
        Hero hero = GameContext.GetInstance().GetHeroManager().GetHero(useSoldierId);
        mSoldier = hero;
        
        Init();
    }

    private void Init()
    {
        UISprite spriteQuality = mTran.FindChild(DataStrings.HeroItem.HeroQualityBack).GetComponent<UISprite>();
        Transform tranHero = mTran.FindChild(DataStrings.HeroItem.HaveHero);
        Transform tranNoHero = mTran.FindChild(DataStrings.HeroItem.NoHero);
        QMUILabelExtend powerLabel = mTran.FindChild(DataStrings.HeroItem.PowerLabel).GetComponent<QMUILabelExtend>();

        if (mSoldier != null)
        {
            tranHero.gameObject.SetActive(true);
            tranNoHero.gameObject.SetActive(false);

            // The backdrop follows the quality from the hero's unlock config, converted to the
            // enum the NGUI helper expects.
            int iQuality = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(mSoldier.ConfigId()).iHero_quality;
            QMNGUITools.SetHeroBackByQuality(spriteQuality, ConfigTypeConverter.ConvertHeroQuality(iQuality));

            string iconName = mSoldier.Config().IconName;
            tranHero.FindChild(DataStrings.HeroItem.HeroBod).GetComponent<QMUITextureLoader>().StartLoad(ResourceType.TextureDetail, iconName, ResourceType.TextureDetail, DataStrings.Resources.PREFAB_NAME_MISSING_TEXTURE);

            tranHero.FindChild(DataStrings.HeroItem.RaceSign).GetComponent<UISprite>().spriteName = FightRoleConfig.GetRaceIconName(mSoldier.Config().Race);

            LocalizedText2 lvCell = new LocalizedText2(DataStrings.HeroMessage.LvLowcaseString + mSoldier.TrainLevel().ToString(), ColorTag.DefaultNoticeText);
            // At degree stage 0, null goes in place of a degree label. For example, stage 3 builds
            // DegreeString + "3" in Tone9.
            LocalizedText2 degreeCell = (mSoldier.DegreeStage() == 0) ? null : new LocalizedText2(DataStrings.HeroMessage.DegreeString + mSoldier.DegreeStage().ToString(), ColorTag.Tone9);
            tranHero.FindChild(DataStrings.HeroItem.LvTween).GetComponent<LevelOrDegreeAni>().SetLevelOrDegree(lvCell ,degreeCell);

            tranHero.FindChild(DataStrings.HeroItem.DegreeSign).GetComponent<HeroDegreeSign>().Init(mSoldier.DegreeStage());
            // The number shown is the count of this hero's active bonds, counted against both the
            // fight and the friend lineups, followed by text 13420.
            int power = BondCalculator.CountActiveBonds(mSoldier, GameContext.GetInstance().GetHeroManager().GetPlayerFightSoldiers(), GameContext.GetInstance().GetHeroManager().GetFriendSoldiers());
            LocalizedText2 powerCell = new LocalizedText2(power.ToString(), ColorTag.Tone23);
            powerCell += new LocalizedText2(13420, ColorTag.DefaultNoticeText);
            powerLabel.SetText(powerCell);
        }
        else
        {
            tranHero.gameObject.SetActive(false);
            tranNoHero.gameObject.SetActive(true);
            spriteQuality.spriteName = DataStrings.HeroItem.NoHeroQualiryBack;
            // Blanks the label so a number drawn for an earlier hero does not stay when the cell
            // is refilled as empty.
            powerLabel.SetText(new LocalizedText2(string.Empty));
        }
    }

    #endregion
}
