/*
 * Represents one formation slot in the pre-fight ban display. Init looks up the hero for a given
 * player, list type and slot, then either fills the quality backing, icon, level, degree and star
 * marks or hides the slot when it is empty. The owning screen later calls StartBanEffect to show
 * the ban overlay on the slot and GetPower to subtract that hero's power.
 */
using Display;
using Traps;
using GameProtocol;
using UnityEngine;
[System.Reflection.ObfuscationAttribute(Exclude= true)]
public class QualifyingMoveHeroItem : MonoBehaviour
{
    private Hero mSoldier;
    /// <summary>
    /// Slot this item shows; it is overwritten by every call to the public Init.
    /// </summary>
    private FormationSlot mFightIndex = FormationSlot.INDEX_LINE_1_0;
    private Transform mTran;
    private GameObject mBanObj; 
    /// <summary>
    /// Set by InitSelf so the child lookups run only once, whether Awake or Init comes first.
    /// </summary>
    private bool mIsInitSelf = false;
    private void Awake()
    {
        InitSelf();
    }

    /// <summary>
    /// Guarded so that the public Init can rely on mTran and mBanObj even if Awake has not run yet.
    /// </summary>
    private void InitSelf()
    {
        if (!mIsInitSelf)
        {
            mTran = transform;
            mBanObj = mTran.FindChild("HeroRunBack").gameObject;
            mBanObj.gameObject.SetActive(false);  
            mIsInitSelf = true;
        }
    }

    /// <summary>
    /// Stores the slot, fetches its hero (possibly null for an empty slot) and redraws the item.
    /// </summary>
    public void Init(PlayerData player, FIGHT_LIST_TYPE fightListType, FormationSlot fightIndex)
    {
        InitSelf();
        mFightIndex = fightIndex;
        mSoldier = player.GetSoldier(fightListType, fightIndex);
        Init();
    }

    private void Init()
    {
        // The ban overlay is hidden on every redraw so a reused item does not keep an earlier ban
        // mark.
        mBanObj.gameObject.SetActive(false);
        UISprite herobackground = mTran.FindChild("HeroBacking").GetComponent<UISprite>();  

        Transform heroInfo = mTran.FindChild("HeroInfo");
        if (mSoldier != null)
        {
            heroInfo.gameObject.SetActive(true);
            herobackground.gameObject.SetActive(true);
            // The backing colour comes from the hero's unlock config quality, not from the hero
            // object itself.
            int quality = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(mSoldier.ConfigId()).iHero_quality;
            QMNGUITools.SetHeroBackByQuality(herobackground, ConfigTypeConverter.ConvertHeroQuality(quality));
            string iconName = mSoldier.Config().IconName;

            heroInfo.FindChild("Icon").GetComponent<QMUITextureLoader>().StartLoad(ResourceType.TextureDetail, iconName, ResourceType.TextureDetail, "ArenaFightUI.scrioptableObject");

            heroInfo.FindChild("HerolLevel").GetComponent<UISpriteNumberGroup>().Text = mSoldier.TrainLevel().ToString();
            Transform specialInfo = heroInfo.FindChild("SpecialInfo");
            // A degree stage of 0 hides the "+N" label; otherwise it shows "+stage", e.g. stage 2
            // shows "+2".
            if (mSoldier.DegreeStage() == 0)
            {
                specialInfo.gameObject.SetActive(false);
            }
            else
            {
                specialInfo.gameObject.SetActive(true);
                specialInfo.FindChild("Label").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2("+" + mSoldier.DegreeStage().ToString(), ColorTag.Tone23));
            }
            heroInfo.FindChild("Star").GetComponent<QMShowStarLevel>().ShowStarsByAmount(mSoldier.Star());
            heroInfo.FindChild("Poor").GetComponent<HeroDegreeSign>().Init(mSoldier.DegreeStage());
        }
        else
        {
            heroInfo.gameObject.SetActive(false);  
            herobackground.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Shows the overlay only for an occupied slot; an empty slot stays blank.
    /// </summary>
    public void StartBanEffect()
    {
        if (mSoldier != null)
        {
            mBanObj.SetActive(true);
           
        }
    }

    /// <summary>
    /// Returns the hero's power, or 0 for an empty slot, so subtracting it for an empty slot
    /// changes nothing.
    /// </summary>
    public int GetPower()
    {
        if (mSoldier != null)
        {
            return mSoldier.Power();
        }
        return 0;
    }

    
}
