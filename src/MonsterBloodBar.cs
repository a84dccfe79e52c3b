/*
 * Monster health bar: after the shared setup it picks the green or elite sprite by role type and
 * shows the race icon and bar according to two global display settings. The type-taking
 * InitBloodBar is an overload, not an override, so callers must pass the role type to get these
 * sprites.
 */
using UnityEngine;
using Battle2;

[System.Reflection.Obfuscation(Exclude = true)]
public class MonsterBloodBar : BloodBar
{
    public void InitBloodBar(BaseSoldierBehaviour behaviour, float modelLocalHeight, FIGHT_ROLE_TYPE type)
    {
        base.InitBloodBar(behaviour, modelLocalHeight);

        if (m_curBloodSprite != null)
        {
            if (type == FIGHT_ROLE_TYPE.TYPE_ELITE_MONSTER)
            {
                // Elite monsters also get the elite marker, shown only when a bar sprite exists.
                m_elite_sign_trans.gameObject.SetActive(true);
                m_curBloodSprite.spriteName = ClassObjName.ELITE_BLOOD_BAR_GREEN;
            }
            else
            {
                m_curBloodSprite.spriteName = ClassObjName.BLOOD_BAR_GREEN;
            }
        }
        // The race icon is shown if either setting is on, at 55 % of native size as for heroes.
        if (GameContext.GetInstance().ShowFightRoleRace() || GameContext.GetInstance().ShowAllFightRoleHp())
        {
            m_race_trans.gameObject.SetActive(true);
            Transform race_sprite = m_race_trans.FindChild(ClassObjName.RACE_SPRITE_NAME);
            UISprite raceSprite = race_sprite.GetComponent<UISprite>();
            raceSprite.spriteName = FightRoleConfig.GetRaceIconName(m_behaviour.GetSoldierAttribute().GetFightRoleInfo().Race);
            raceSprite.MakePixelPerfect();
            race_sprite.localScale *= 0.55f;
        }
    }

    protected override void ShowBloodBar(bool isShow)
    {
        if (m_bar_trans != null)
        {
            // With the show-all setting on, the bar is forced visible whatever isShow says;
            // otherwise the base rule decides.
            if (GameContext.GetInstance().ShowAllFightRoleHp())
            {
                m_bar_trans.gameObject.SetActive(true);
            }
            else
            {
                base.ShowBloodBar(isShow);
            }
        }
    }
}
