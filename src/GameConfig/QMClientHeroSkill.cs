using System;

namespace GameConfig
{
    /// <summary>One skill of a hero's skill bank and the degree that unlocks it.</summary>
    public class QMClientHeroSkill : QMConfigRecord
    {
        public Int32 iSkill_id;
        public Int32 iSkill_type;
        public Int32 iUnlock_level;
        public Int32 iIs_view;
    }
}
