/*
 * Hero health bar: after the shared setup it uses the red bar sprite and always shows the race
 * icon and the bar itself.
 */
using UnityEngine;

[System.Reflection.Obfuscation(Exclude = true)]
public class HeroBloodBar : BloodBar
{
    public override void InitBloodBar(BaseSoldierBehaviour behaviour, float modelLocalHeight)
    {
        base.InitBloodBar(behaviour, modelLocalHeight);

        if (m_curBloodSprite != null)
        {
            m_curBloodSprite.spriteName = ClassObjName.BLOOD_BAR_RED;
        }

        m_race_trans.gameObject.SetActive(true);
        Transform race_sprite = m_race_trans.FindChild(ClassObjName.RACE_SPRITE_NAME);
        UISprite raceSprite = race_sprite.GetComponent<UISprite>();
        raceSprite.spriteName = FightRoleConfig.GetRaceIconName(m_behaviour.GetSoldierAttribute().GetFightRoleInfo().Race);
        raceSprite.MakePixelPerfect();
        // Applied after MakePixelPerfect has set the sprite to its native size, so the icon ends
        // at 55 % of that size.
        race_sprite.localScale *= 0.55f;
    }

    /// <summary>
    /// isShow is ignored, so a hero's bar stays visible.
    /// </summary>
    protected override void ShowBloodBar(bool isShow)
    {
        m_bar_trans.gameObject.SetActive(true);
    }
    /// <summary>
    /// Empty override; the base Destroy is not called.
    /// </summary>
    public override void Destroy()
    {
    }
}
