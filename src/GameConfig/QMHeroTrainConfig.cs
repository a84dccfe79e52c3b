/*
 * One level's training cost: the level and eight cost slots, always 4 + 96 = 100 bytes when
 * packed.
 */
using System;

namespace GameConfig
{
    /// <summary>The training cost of one hero level.</summary>
    public class QMHeroTrainConfig : QMConfigRecord
    {
        public Int32 iLevel;
        public ConsumeItem[] astConsumeItemList = new ConsumeItem[8];

        public QMHeroTrainConfig()
        {
            for (int i = 0; i < astConsumeItemList.Length; i++) astConsumeItemList[i] = new ConsumeItem();
        }
    }
}
