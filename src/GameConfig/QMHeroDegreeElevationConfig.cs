/*
 * One degree step: four Int32 limits, four Single multipliers, eight cost slots and a count, 16 +
 * 16 + 96 + 4 = 132 bytes when packed.
 */
using System;

namespace GameConfig
{
    /// <summary>One degree step of a race: limits, cost and multipliers.</summary>
    public class QMHeroDegreeElevationConfig : QMConfigRecord
    {
        public Int32 iRace;
        public Int32 iStage;
        public Int32 iHero_level_limit;
        public Int32 iTeam_level_limit;
        public Single fHp_multiplier;
        public Single fAttack_multiplier;
        public Single fPhy_deffence_multiplier;
        public Single fMagic_deffence_multiplier;
        public ConsumeItem[] astConsumeItemList = new ConsumeItem[8];
        /// <summary>
        /// On the wire this count comes after all eight slots, and serialization writes every slot
        /// no matter what it holds.
        /// </summary>
        public Int32 iItem_count;

        public QMHeroDegreeElevationConfig()
        {
            for (int i = 0; i < astConsumeItemList.Length; i++) astConsumeItemList[i] = new ConsumeItem();
        }
    }
}
