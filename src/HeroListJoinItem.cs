/*
 * Fills a compact hero cell from a bound hero: quality background, portrait texture, race icon,
 * quality star sprite and aptitude text. Init(Hero) stores the hero and redraws at once; no
 * listener is registered, so the cell changes only when Init(Hero) is called again.
 */
using UnityEngine;
using Traps;
using Display;

public class HeroListJoinItem : MonoBehaviour
{
    private Transform mTran;
    private Hero mSoldier;

    private void Awake()
    {
        mTran = transform;
    }

    public void Init(Hero soldier)
    {
        mSoldier = soldier;
        Init();
    }

    /// <summary>
    /// Requires Init(Hero) to have set mSoldier and Awake to have cached mTran; the one quality
    /// value from the unlock config drives both the background and the star sprite.
    /// </summary>
    private void Init()
    {
        GameConfig.QMHeroUnlockConfig heroConfig = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(mSoldier.ConfigId());
        int heroQuality = heroConfig.iHero_quality;

        UISprite heroBack_sprite = mTran.FindChild(CString.s_HeroListItem_HeroBack).GetComponent<UISprite>();
        QMNGUITools.SetHeroBackByQuality(heroBack_sprite, ConfigTypeConverter.ConvertHeroQuality(heroQuality));

        mTran.FindChild(CString.s_Camp_Bg_Flag).localScale = Vector3.zero;
        QMUITextureLoader heroIconTexture = mTran.FindChild(CString.s_Camp_Bg_Flag).GetComponent<QMUITextureLoader>();
        string iconName = mSoldier.Config().IconName;
        heroIconTexture.StartLoad(ResourceType.TextureDetail, iconName, ResourceType.TextureDetail, CString.s_Ext_Png);
        mTran.FindChild(CString.s_Camp_Sprite).GetComponent<UISprite>().spriteName = FightRoleConfig.GetRaceIconName(mSoldier.Config().Race);

        Transform starTF = mTran.FindChild(CString.s_HeroListItem_Star);
        QMNGUITools.SetHeroStarByQuality(starTF.FindChild(CString.s_HeroListItem_HeroStar).GetComponent<UISprite>(), ConfigTypeConverter.ConvertHeroQuality(heroQuality));
        starTF.FindChild(CString.s_HeroListItem_SearchLabel).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(heroConfig.iAptitude.ToString(), ColorTag.Tone1));
    }

    private void OnClick()
    {

    }
}
