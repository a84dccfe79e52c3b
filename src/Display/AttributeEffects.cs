/*
 * Static handlers that apply one equipment or suit attribute entry to a FightSoldier by changing
 * its fight stats directly. Each handler unboxes the entry's value from a TupleClass and then does
 * one of four things: adds or multiplies a stat through a ModifierBase.Source tagged with a source
 * type and id, adds a plain number, grants a permanent buff that the soldier casts on itself
 * through BuffApplier, or lowers skill cooldowns. The boxed value must be exactly the tuple type
 * each handler casts to, whether TupleClass<int>, TupleClass<float> or TupleClass<int, float>, or
 * the cast throws. The classes share no state.
 */
namespace Display {
    /// <summary>
    /// Each effect adds a modifier tagged with its source type and id, either the equipment slot or
    /// the suit id, so bonuses can be traced per source.
    /// </summary>
    public class BaseStatEffects {
        public BaseStatEffects() {
        }

        /// <summary>
        /// Adds the int amount to FightAttack as a modifier tagged EQUIPMENT, whose id is the
        /// item's slot id as text, so slot 3 gives "3". A null value fails the unboxing cast.
        /// </summary>
        public static void ApplyBonus(global::Buffs.NormalEquipment equipment, FightSoldier soldier, object value) {
            int amount = ((TupleClass<int>)value).Value1;
            // The cast to ItemBase throws if the equipment is not an item.
            soldier.FightAttack(soldier.FightAttack() + new global::Battle2.ModifierBase.Source(ATTRIBUTE_SOURCE_TYPE.EQUIPMENT, ((global::Traps.ItemBase)equipment).SlotId().ToString(), amount));
        }

        /// <summary>
        /// Works the same as the equipment overload, but the tag is SUIT and the id is the suit's
        /// SuitId as text.
        /// </summary>
        public static void ApplyBonus(SuitConfig suitConfig, FightSoldier soldier, object value) {
            int amount = ((TupleClass<int>)value).Value1;
            soldier.FightAttack(soldier.FightAttack() + new global::Battle2.ModifierBase.Source(ATTRIBUTE_SOURCE_TYPE.SUIT, suitConfig.SuitId.ToString(), amount));
        }
    }
    /// <summary>
    /// Both overloads change max HP, through a tagged modifier, and current HP, as a plain number;
    /// neither touches attack.
    /// </summary>
    public class AttackEffects {
        public AttackEffects() {
        }

        public static void Apply(global::Buffs.NormalEquipment equipment, FightSoldier soldier, object value) {
            int amount = ((TupleClass<int>)value).Value1;
            // Max and current HP both rise by the same amount, so a hurt soldier keeps the same
            // missing HP. Example: 80/100 plus 20 gives 100/120.
            soldier.MaxHp(soldier.MaxHp() + new global::Battle2.ModifierBase.Source(ATTRIBUTE_SOURCE_TYPE.EQUIPMENT, ((global::Traps.ItemBase)equipment).SlotId().ToString(), amount));
            // Current HP gets the raw int rather than a tagged modifier, so this part is recorded
            // without a source.
            soldier.CurrentHp(soldier.CurrentHp() + amount);
        }

        public static void Apply(SuitConfig suitConfig, FightSoldier soldier, object value) {
            int amount = ((TupleClass<int>)value).Value1;
            soldier.MaxHp(soldier.MaxHp() + new global::Battle2.ModifierBase.Source(ATTRIBUTE_SOURCE_TYPE.SUIT, suitConfig.SuitId.ToString(), amount));
            soldier.CurrentHp(soldier.CurrentHp() + amount);
        }
    }
    /// <summary>
    /// Adds the int amount to FightPhysicalDefense, tagged EQUIPMENT with the slot id or SUIT with
    /// the suit id, depending on the overload.
    /// </summary>
    public class DefenseEffects {
        public DefenseEffects() {
        }

        public static void Apply(global::Buffs.NormalEquipment equipment, FightSoldier soldier, object value) {
            int amount = ((TupleClass<int>)value).Value1;
            soldier.FightPhysicalDefense(soldier.FightPhysicalDefense() + new global::Battle2.ModifierBase.Source(ATTRIBUTE_SOURCE_TYPE.EQUIPMENT, ((global::Traps.ItemBase)equipment).SlotId().ToString(), amount));
        }

        public static void Apply(SuitConfig suitConfig, FightSoldier soldier, object value) {
            int amount = ((TupleClass<int>)value).Value1;
            soldier.FightPhysicalDefense(soldier.FightPhysicalDefense() + new global::Battle2.ModifierBase.Source(ATTRIBUTE_SOURCE_TYPE.SUIT, suitConfig.SuitId.ToString(), amount));
        }
    }
    /// <summary>
    /// Both overloads add the int amount to FightMagicDefense, tagged the same way as the classes
    /// above.
    /// </summary>
    public class SpeedEffects {
        public SpeedEffects() {
        }

        public static void Apply(global::Buffs.NormalEquipment equipment, FightSoldier soldier, object value) {
            int amount = ((TupleClass<int>)value).Value1;
            soldier.FightMagicDefense(soldier.FightMagicDefense() + new global::Battle2.ModifierBase.Source(ATTRIBUTE_SOURCE_TYPE.EQUIPMENT, ((global::Traps.ItemBase)equipment).SlotId().ToString(), amount));
        }

        public static void Apply(SuitConfig suitConfig, FightSoldier soldier, object value) {
            int amount = ((TupleClass<int>)value).Value1;
            soldier.FightMagicDefense(soldier.FightMagicDefense() + new global::Battle2.ModifierBase.Source(ATTRIBUTE_SOURCE_TYPE.SUIT, suitConfig.SuitId.ToString(), amount));
        }
    }
    /// <summary>
    /// Adds to FightLuckHitRate. There is only an equipment overload, so a suit entry cannot be
    /// applied through this class.
    /// </summary>
    public class HitEffects {
        public HitEffects() {
        }

        public static void Apply(global::Buffs.NormalEquipment equipment, FightSoldier soldier, object value) {
            int amount = ((TupleClass<int>)value).Value1;
            soldier.FightLuckHitRate(soldier.FightLuckHitRate() + new global::Battle2.ModifierBase.Source(ATTRIBUTE_SOURCE_TYPE.EQUIPMENT, ((global::Traps.ItemBase)equipment).SlotId().ToString(), amount));
        }
    }
    /// <summary>
    /// Adds the int amount to FightHitRate, tagged EQUIPMENT with the slot id; there is no suit
    /// overload.
    /// </summary>
    public class DodgeEffects {
        public DodgeEffects() {
        }

        public static void Apply(global::Buffs.NormalEquipment equipment, FightSoldier soldier, object value) {
            int amount = ((TupleClass<int>)value).Value1;
            soldier.FightHitRate(soldier.FightHitRate() + new global::Battle2.ModifierBase.Source(ATTRIBUTE_SOURCE_TYPE.EQUIPMENT, ((global::Traps.ItemBase)equipment).SlotId().ToString(), amount));
        }
    }
    /// <summary>
    /// Adds the int amount to FightDodgeRate, tagged EQUIPMENT with the slot id; there is no suit
    /// overload.
    /// </summary>
    public class CritEffects {
        public CritEffects() {
        }

        public static void Apply(global::Buffs.NormalEquipment equipment, FightSoldier soldier, object value) {
            int amount = ((TupleClass<int>)value).Value1;
            soldier.FightDodgeRate(soldier.FightDodgeRate() + new global::Battle2.ModifierBase.Source(ATTRIBUTE_SOURCE_TYPE.EQUIPMENT, ((global::Traps.ItemBase)equipment).SlotId().ToString(), amount));
        }
    }
    /// <summary>
    /// Adds the int amount to FightLuckyDefenseRate, tagged EQUIPMENT with the slot id; there is no
    /// suit overload.
    /// </summary>
    public class ResistEffects {
        public ResistEffects() {
        }

        public static void Apply(global::Buffs.NormalEquipment equipment, FightSoldier soldier, object value) {
            int amount = ((TupleClass<int>)value).Value1;
            soldier.FightLuckyDefenseRate(soldier.FightLuckyDefenseRate() + new global::Battle2.ModifierBase.Source(ATTRIBUTE_SOURCE_TYPE.EQUIPMENT, ((global::Traps.ItemBase)equipment).SlotId().ToString(), amount));
        }
    }
    /// <summary>
    /// Changes DamageOffset and leaves HP alone. The equipment argument is never read, because no
    /// source tag is built.
    /// </summary>
    public class MaxHpEffects {
        public MaxHpEffects() {
        }

        public static void Apply(global::Buffs.NormalEquipment equipment, FightSoldier soldier, object value) {
            int amount = ((TupleClass<int>)value).Value1;
            // Damage offset and flat defence are added as plain numbers with no source tag.
            soldier.DamageOffset(soldier.DamageOffset() + amount);
        }
    }
    public class ShieldEffects {
        public ShieldEffects() {
        }

        public static void Apply(global::Buffs.NormalEquipment equipment, FightSoldier soldier, object value) {
            int amount = ((TupleClass<int>)value).Value1;
            // Plain addition, so applying the same entry twice adds it twice. Example: 5 applied
            // twice raises FlatDefense by 10.
            soldier.FlatDefense(soldier.FlatDefense() + amount);
        }
    }
    /// <summary>
    /// Reads a TupleClass&lt;float&gt; rather than an int, and multiplies stats instead of adding
    /// to them.
    /// </summary>
    public class AttackPercentEffects {
        public AttackPercentEffects() {
        }

        public static void Apply(global::Buffs.NormalEquipment equipment, FightSoldier soldier, object value) {
            // The rate is a fraction. Example: 0.2 multiplies attack speed by 1.2 and the gap
            // between outputs by 0.8; a rate of 1 or more makes the gap zero or negative.
            float rate = ((TupleClass<float>)value).Value1;
            // Both modifiers carry the same EQUIPMENT tag and slot id, so one item changes attack
            // speed and output gap together.
            soldier.FightAttackSpeed(soldier.FightAttackSpeed() * new global::Battle2.ModifierBase.Source(ATTRIBUTE_SOURCE_TYPE.EQUIPMENT, ((global::Traps.ItemBase)equipment).SlotId().ToString(), 1f + rate));
            soldier.FightOutputGapTime(soldier.FightOutputGapTime() * new global::Battle2.ModifierBase.Source(ATTRIBUTE_SOURCE_TYPE.EQUIPMENT, ((global::Traps.ItemBase)equipment).SlotId().ToString(), 1f - rate));
        }
    }
    /// <summary>
    /// Reads a TupleClass&lt;float&gt; rate and multiplies move speed by it; it has only an
    /// equipment overload.
    /// </summary>
    public class SpeedPercentEffects {
        public SpeedPercentEffects() {
        }

        public static void Apply(global::Buffs.NormalEquipment equipment, FightSoldier soldier, object value) {
            float rate = ((TupleClass<float>)value).Value1;
            // Move speed scales by (1 + rate), so 0.1 gives 110%.
            soldier.FightMoveSpeed(soldier.FightMoveSpeed() * new global::Battle2.ModifierBase.Source(ATTRIBUTE_SOURCE_TYPE.EQUIPMENT, ((global::Traps.ItemBase)equipment).SlotId().ToString(), 1f + rate));
        }
    }
    /// <summary>
    /// Grants a permanent buff of type EQUIPMENT whose amount is the float value.
    /// </summary>
    public class RageBuffEffects {
        public RageBuffEffects() {
        }

        public static void Apply(global::Buffs.NormalEquipment equipment, FightSoldier soldier, object value) {
            float amount = ((TupleClass<float>)value).Value1;
            // Buffs from equipment last forever and are cast by the soldier on itself.
            global::Traps.BuffApplier.ApplyBuffType(soldier, soldier, BUFF_TYPE.EQUIPMENT, new global::IntroBehaviours.Buff.BuffSource(global::IntroBehaviours.Buff.BUFF_SOURCE_TYPE.EQUIPMENT, equipment), amount, global::IntroBehaviours.Buff.BUFF_DURATION_TYPE.FOREVER, 0f, 0f);
        }
    }
    /// <summary>
    /// Grants a permanent EXPEND_GRID buff and passes both values of a TupleClass&lt;int, float&gt;
    /// to it.
    /// </summary>
    public class EnergyBuffEffects {
        public EnergyBuffEffects() {
        }

        public static void Apply(global::Buffs.NormalEquipment equipment, FightSoldier soldier, object value) {
            // Value1 is the count, passed as the buff amount; Value2 is given as the buff's last
            // argument.
            int count = ((TupleClass<int, float>)value).Value1;
            float extra = ((TupleClass<int, float>)value).Value2;
            // The int count is converted to float because the buff amount parameter takes a float.
            global::Traps.BuffApplier.ApplyBuffType(soldier, soldier, BUFF_TYPE.EXPEND_GRID, new global::IntroBehaviours.Buff.BuffSource(global::IntroBehaviours.Buff.BUFF_SOURCE_TYPE.EQUIPMENT, equipment), (float)count, global::IntroBehaviours.Buff.BUFF_DURATION_TYPE.FOREVER, 0f, extra);
        }
    }
    /// <summary>
    /// Lowers the total cooldown of each skill in the soldier's PositiveSkills by the float value;
    /// the equipment argument is never read.
    /// </summary>
    public class SummonDamageEffects {
        public SummonDamageEffects() {
        }

        public static void Apply(global::Buffs.NormalEquipment equipment, FightSoldier soldier, object value) {
            // Null-checked here although the dispatcher already refuses a null soldier.
            if (soldier != null) {
                // The cast sits inside the null check, so a null soldier returns before the value
                // is ever unboxed.
                float reduce = ((TupleClass<float>)value).Value1;
                foreach (global::Traps.SkillInstance skill in soldier.PositiveSkills()) {
                    // The cooldown is reduced by a flat amount with no floor, so a large value can
                    // drive it negative.
                    skill.SetTotalCooldown(skill.GetTotalCooldown() - reduce);
                }
            }
        }
    }
    /// <summary>
    /// Grants a permanent ELEMENT_COMPOUND buff, sourced from the equipment, with the float value
    /// as its amount.
    /// </summary>
    public class ArmorBuffEffects {
        public ArmorBuffEffects() {
        }

        public static void Apply(global::Buffs.NormalEquipment equipment, FightSoldier soldier, object value) {
            float amount = ((TupleClass<float>)value).Value1;
            global::Traps.BuffApplier.ApplyBuffType(soldier, soldier, BUFF_TYPE.ELEMENT_COMPOUND, new global::IntroBehaviours.Buff.BuffSource(global::IntroBehaviours.Buff.BUFF_SOURCE_TYPE.EQUIPMENT, equipment), amount, global::IntroBehaviours.Buff.BUFF_DURATION_TYPE.FOREVER, 0f, 0f);
        }
    }
    /// <summary>
    /// Grants a permanent LIFE_STEAL_FROM_PHYSICAL_DAMAGE buff, sourced from the equipment, with
    /// the float value as its amount.
    /// </summary>
    public class SpellBuffEffects {
        public SpellBuffEffects() {
        }

        public static void Apply(global::Buffs.NormalEquipment equipment, FightSoldier soldier, object value) {
            float amount = ((TupleClass<float>)value).Value1;
            // Uses the same cast-on-itself pattern as the other buff handlers; only the buff type
            // differs.
            global::Traps.BuffApplier.ApplyBuffType(soldier, soldier, BUFF_TYPE.LIFE_STEAL_FROM_PHYSICAL_DAMAGE, new global::IntroBehaviours.Buff.BuffSource(global::IntroBehaviours.Buff.BUFF_SOURCE_TYPE.EQUIPMENT, equipment), amount, global::IntroBehaviours.Buff.BUFF_DURATION_TYPE.FOREVER, 0f, 0f);
        }
    }
}
