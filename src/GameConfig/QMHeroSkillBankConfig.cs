/*
 * A class id, a skill total and ten skill slots of four Int32 each, always 8 + 10 × 16 = 168 bytes
 * when packed.
 */
using System;

namespace GameConfig
{
    /// <summary>The skills of one hero class.</summary>
    public class QMHeroSkillBankConfig : QMConfigRecord
    {
        public Int32 iHero_class_id;
        public Int32 iSkill_total;
        public QMClientHeroSkill[] astSkill_ids = new QMClientHeroSkill[10];

        public QMHeroSkillBankConfig()
        {
            for (int i = 0; i < astSkill_ids.Length; i++) astSkill_ids[i] = new QMClientHeroSkill();
        }
    }
}
