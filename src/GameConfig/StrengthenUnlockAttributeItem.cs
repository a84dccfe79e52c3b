using System;

namespace GameConfig
{
    /// <summary>An attribute a jewelry piece unlocks at a strengthen level.</summary>
    public class StrengthenUnlockAttributeItem : QMConfigRecord
    {
        public Int32 iLevel;
        public Int32 iAttributeType;
        public Int32 iAttributeValue;
    }
}
