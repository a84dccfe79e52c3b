namespace App.Smithy
{
    /// <summary>
    /// Kinds of floating number shown over a soldier when its HP changes.
    /// </summary>
    public enum BloodFlyType
    {
        None,
        FRIENDLY,
        HP_REDUCE,
        INVALID,
        ADD_BLOOD,
        REDUCE_BLOOD,
        d,
        TRAP,
        Miss,
        NormalDamage,
        CritDamage,
        Heal,
        CritHeal,
        Dodge,
        AttackMiss,
        BeforeMiss,
        BeforeDodge,
        Block,
        Skill,
        Buff,
        b,
        B,
        a,
        Add,
        Subtract,
        HpChange,
        Recover,
        Immune,
        REFLECTED,
        SECKILL,
        STEALHP,
        PROMPT_EFFECT,
        SKILL_EFFECT,
        SUCK_BLOOD,
        Damage,
        e,
        F,
        c,
        g,
        // A hit's plain (non-crit) hurt: Skill.IsActive reads the hurts as a and the zero kind (a/b are the
        // crits P_Archaeology reports, b/B the heals IsAttack reads).
        A = None,
    }
}
