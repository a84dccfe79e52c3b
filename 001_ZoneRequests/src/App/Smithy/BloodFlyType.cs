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
        A,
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
        g
    }
}
