/*
 * Pairs a skill id with an unlock quality, which Hero compares against its breakthrough stage to
 * decide whether the skill is active. Entries can be built from a protocol HeroSkill, raw values
 * or another entry, and ToProtocol turns one back into a new HeroSkill, as Hero.Clone does.
 */
using GameProtocol;

namespace Traps
{
    ///技能
    public class SkillEntry
    {
        int m_skill_id;

        int m_unlock_quality;

        public SkillEntry() { }

        public SkillEntry(GameProtocol.HeroSkill bag_skill)
        {
            SetSkillId(bag_skill.iSkillID);//技能的静态ID
            SetUnlockQuality(bag_skill.iUnlockQuality);//品质解锁
        }

        public SkillEntry(int id, int unlock_quality)
        {
            SetSkillId(id);
            SetUnlockQuality(unlock_quality);
        }

        /// <summary>
        /// Copies both values, so later edits to either entry do not affect the other.
        /// </summary>
        public SkillEntry(SkillEntry src)
        {
            SetSkillId(src.SkillId());
            SetUnlockQuality(src.UnlockQuality());
        }

        public int SkillId()
        {
            return m_skill_id;
        }

        public void SetSkillId(int value)
        {
            m_skill_id = value;
        }

        public int UnlockQuality()
        {
            return m_unlock_quality;
        }

        public void SetUnlockQuality(int value)
        {
            m_unlock_quality = value;
        }

        public HeroSkill ToProtocol()
        {
            return new HeroSkill { iSkillID = SkillId(), iUnlockQuality = UnlockQuality() };
        }
    }
}
