/*
 * One star level row: nine Int32 limits, costs and increments followed by eight cost slots, 36 +
 * 96 = 132 bytes when packed.
 */
using System;

namespace GameConfig
{
    /// <summary>One star level of a hero aptitude: limits, cost and increments.</summary>
    public class QMHeroStarsConfig : QMConfigRecord
    {
        public Int32 iHero_aptitude;
        public Int32 iStar_level;
        public Int32 iTeam_level_limit;
        public Int32 iItem_count;
        public Int32 iRelive_cost_amount;
        public Int32 iHp_increment;
        public Int32 iAttack_increment;
        public Int32 iPhy_deffence_increment;
        public Int32 iMagic_deffence_increment;
        public ConsumeItem[] astConsumeItemList = new ConsumeItem[8];

        public QMHeroStarsConfig()
        {
            // All eight slots are filled so that serializing them never meets null.
            for (int i = 0; i < astConsumeItemList.Length; i++) astConsumeItemList[i] = new ConsumeItem();
        }
    }
}
