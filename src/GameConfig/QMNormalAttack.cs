using System;

namespace GameConfig
{
    /// <summary>One normal attack of a fight role: the attack id and its rate.</summary>
    public class QMNormalAttack : QMConfigRecord
    {
        public Int32 iID;
        public Int32 iRate;
    }

    /// <summary>One auto attack of a fight role: the attack id and its rate.</summary>
    public class QMAutoAttack : QMConfigRecord
    {
        public Int32 iID;
        public Int32 iRate;
    }

    /// <summary>A skill's link to a related skill group.</summary>
    public class QMRelatedSkill : QMConfigRecord
    {
        public Int32 iRelated_group_id;
    }

    /// <summary>A hero skill's auto-cast row: its skill, cast priority and black/slow screen effect.</summary>
    public class HeroSkillAutoCastConfig : QMConfigRecord
    {
        public Int32 iSkillID;
        public Int32 iCastPriority;
        public Int32 iBlackSlow;
    }
}
