using System;

namespace GameConfig
{
    /// <summary>The experience of one jewelry level.</summary>
    public class QMJewelryExperienceConfig : QMConfigRecord
    {
        public Int32 iLevel;
        public Int32 iExperience;
        public Int32 iTotalExperience;
    }
}
