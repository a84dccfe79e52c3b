/*
 * Draws a level's enemy-kill progress bar. Awake reads the bar's right end from pb_boss_point and
 * its length from pb_boss3's x scale. Each OnEnable reads the level's monster and wave counts,
 * puts a cloned marker at each boundary between waves and places the boss head. Each enemy death
 * raises the kill fraction, which sets the slider and moves the boss head to match.
 */
using System.Reflection;
using Battle2;
using Traps;
using UnityEngine;

[Obfuscation(Exclude = true)]
public class FightProgress : MonoBehaviour
{
    private GameObject m_bossHead;

    private GameObject m_waveSign;

    private UISlider m_slider;

    /// <summary>
    /// Bar length in local units, taken from the x scale of pb_boss3.
    /// </summary>
    private float m_prosseceLength;

    /// <summary>
    /// Left end of the bar: the right end minus the length. All marker and boss positions are
    /// clamped to it.
    /// </summary>
    private float m_prosseceLeftPos;

    private float m_prosseceRightPos;

    private int m_total_monster_count;

    private int m_cur_monster_count;

    /// <summary>
    /// Fraction of the level's monsters killed, from 0 to 1.
    /// </summary>
    private float m_cur_rate;

    private int m_cur_boss_posx;

    /// <summary>
    /// x positions of the wave markers, one for each wave after the first.
    /// </summary>
    private System.Collections.Generic.List<int> m_list_posX = new System.Collections.Generic.List<int>();

    private void Awake()
    {
        m_bossHead = base.transform.FindChild("Boss_icon").gameObject;
        m_waveSign = base.transform.FindChild("Wave").gameObject;
        // Kept inactive as the template that the wave markers are cloned from.
        m_waveSign.SetActive(value: false);
        m_slider = base.transform.GetComponentInChildren<UISlider>();
        m_slider.sliderValue = 0f;
        m_prosseceLength = m_slider.transform.FindChild("pb_boss1/pb_boss3").localScale.x;
        m_prosseceRightPos = m_slider.transform.FindChild("pb_boss1/pb_boss_point").localPosition.x;
        m_prosseceLeftPos = m_prosseceRightPos - m_prosseceLength;
    }

    private void OnEnable()
    {
        Init();
    }

    private void Init()
    {
        m_total_monster_count = MonsterWaveManager.GetInstance().GetMonsterCount(GameContext.Instance().LevelId);
        m_cur_monster_count = m_total_monster_count;
        int maxProBarWavesByLevelID = MonsterWaveManager.GetInstance().GetWaveCount(GameContext.Instance().LevelId);
        CalculateWaveSignPosX(maxProBarWavesByLevelID);
        // Starts at 1, so a level with 3 waves gets 2 markers. The template is briefly made active
        // so each clone starts active.
        for (int i = 1; i < maxProBarWavesByLevelID; i++)
        {
            int x = m_list_posX[i - 1];
            m_waveSign.SetActive(value: true);
            GameObject gameObject = Object.Instantiate(m_waveSign) as GameObject;
            m_waveSign.SetActive(value: false);
            gameObject.name = "Wave_" + i;
            gameObject.transform.parent = m_waveSign.transform.parent;
            gameObject.transform.localScale = Vector3.one;
            Vector3 localPosition = m_waveSign.transform.localPosition;
            gameObject.transform.localPosition = new Vector3(x, localPosition.y, localPosition.z);
        }

        m_cur_boss_posx = CalculateBossSignPosX(m_cur_rate);
        RefrashView();
    }

    /// <summary>
    /// Walks left from the right end, taking each wave's share of all monsters off the bar.
    /// Example: right 200, length 400, 20 monsters, wave 1 with 5 gives 100 and wave 2 with 10
    /// gives -100. Each step is truncated to int and clamped at the left end.
    /// </summary>
    private void CalculateWaveSignPosX(int maxWave)
    {
        m_list_posX.Clear();
        int num = (int)m_prosseceRightPos;
        int b = (int)m_prosseceLeftPos;
        for (int i = 1; i < maxWave; i++)
        {
            int monsterCountByLevelID = MonsterWaveManager.GetInstance().GetWaveMonsterCount(GameContext.Instance().LevelId, i);
            float waveShare = 1f * monsterCountByLevelID / m_total_monster_count;
            float waveLength = m_prosseceLength * waveShare;
            num = (int)(num - waveLength);
            num = Mathf.Max(b, num);
            m_list_posX.Add(num);
        }
    }

    /// <summary>
    /// Example: right 200, length 400, rate 0.25 gives 100. Clamped at the left end of the bar.
    /// </summary>
    private int CalculateBossSignPosX(float curRate)
    {
        int num = (int)(m_prosseceRightPos + 0.5f);
        float f = m_prosseceLength * curRate;
        num = (int)(m_prosseceRightPos - f);
        num = Mathf.Max((int)m_prosseceLeftPos, num);
        return num;
    }

    /// <summary>
    /// Only enemy deaths move the bar. The count is floored at 0, and reaching 0 sets the rate to
    /// exactly 1. Example: 20 total with 15 left gives 5 / 20 = 0.25.
    /// </summary>
    public void OnSoldierDie(BaseSoldierBehaviour soldier)
    {
        if (soldier != null && soldier.GetParty() == PARTY_TYPE.PARTY_ENEMY)
        {
            m_cur_monster_count--;
            m_cur_monster_count = Mathf.Max(0, m_cur_monster_count);
            if (m_cur_monster_count != 0)
            {
                m_cur_rate = (m_total_monster_count - m_cur_monster_count) * 1f / m_total_monster_count;
            }
            else
            {
                m_cur_rate = 1f;
            }

            m_cur_boss_posx = CalculateBossSignPosX(m_cur_rate);
            RefrashView();
        }
    }

    public void OnWaveOver(int wave_index)
    {
    }

    /// <summary>
    /// The slider jumps to the rate. The boss head slides to its new x over 0.2 s and keeps its y
    /// and z.
    /// </summary>
    private void RefrashView()
    {
        if (m_slider != null)
        {
            m_slider.sliderValue = m_cur_rate;
        }

        if (m_bossHead != null)
        {
            Vector3 localPosition = m_bossHead.transform.localPosition;
            Vector3 vector = new Vector3(m_cur_boss_posx, localPosition.y, localPosition.z);
            TweenPosition.Begin(m_bossHead, 0.2f, vector);
        }
    }
}
