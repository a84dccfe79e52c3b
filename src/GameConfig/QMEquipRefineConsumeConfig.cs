/*
 * One equipment refine-level cost row: three Int32 fields followed by eight ConsumeItem slots, 12
 * + 96 = 108 bytes when packed.
 */
using System;

namespace GameConfig
{
    /// <summary>The cost of one refine level of an equipment.</summary>
    public class QMEquipRefineConsumeConfig : QMConfigRecord
    {
        public Int32 iEquipId;
        public Int32 iRefineLevel;
        public Int32 iConsumeCount;
        public ConsumeItem[] astConsumeItemList = new ConsumeItem[8];

        public QMEquipRefineConsumeConfig()
        {
            // All slots are created because serialization calls a method on every element.
            for (int i = 0; i < astConsumeItemList.Length; i++) astConsumeItemList[i] = new ConsumeItem();
        }
    }
}
