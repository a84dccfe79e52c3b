/*
 * Routes attribute bonuses onto a fight soldier through static methods. ApplyAttribute applies one
 * equipment attribute, and each attribute type reaches exactly one effect class.
 * ApplySuitAttributes reads all attributes of a suit for a given tier and applies only six types,
 * and it applies the three attack types only when they suit the hero's output type. Types missing
 * from a switch have no effect and log nothing. Both methods log an error and return when a
 * required argument is null.
 */
using System.Collections.Generic;
namespace Traps {
    public class SoldierAttributeDispatcher {
        public SoldierAttributeDispatcher() {
        }

        /// <summary>
        /// The value stays an untyped object here; each effect class interprets it. The equipment
        /// is not checked and is passed on as given.
        /// </summary>
        public static void ApplyAttribute(global::Display.FightSoldier soldier, global::Buffs.NormalEquipment equipment, SOLDIER_ATTRIBUTE_TYPE attributeType, object value) {
            if (soldier == null) {
                UnityMiddleWare.LogError(global::Strings.EncodedStringCache.GetNullSoldierMessage());
                return;
            }
            // The effect class chosen for each type is fixed by this switch, so changing a case
            // changes what that attribute does to the soldier. ATTACK is the only case that goes
            // through ApplyBonus rather than Apply.
            switch (attributeType) {
                case SOLDIER_ATTRIBUTE_TYPE.ATTACK:
                    global::Display.BaseStatEffects.ApplyBonus(equipment, soldier, value);
                    break;
                case SOLDIER_ATTRIBUTE_TYPE.MAX_HP:
                    global::Display.AttackEffects.Apply(equipment, soldier, value);
                    break;
                case SOLDIER_ATTRIBUTE_TYPE.PHYSICAL_DEFENCE:
                    global::Display.DefenseEffects.Apply(equipment, soldier, value);
                    break;
                case SOLDIER_ATTRIBUTE_TYPE.MAGICAL_DEFENCE:
                    global::Display.SpeedEffects.Apply(equipment, soldier, value);
                    break;
                case SOLDIER_ATTRIBUTE_TYPE.ATTACK_SPEED:
                    global::Display.AttackPercentEffects.Apply(equipment, soldier, value);
                    break;
                case SOLDIER_ATTRIBUTE_TYPE.MOVE_SPEED:
                    global::Display.SpeedPercentEffects.Apply(equipment, soldier, value);
                    break;
                case SOLDIER_ATTRIBUTE_TYPE.ENERGY:
                    global::Display.EnergyBuffEffects.Apply(equipment, soldier, value);
                    break;
                case SOLDIER_ATTRIBUTE_TYPE.RAGE:
                    global::Display.RageBuffEffects.Apply(equipment, soldier, value);
                    break;
                case SOLDIER_ATTRIBUTE_TYPE.SKILL_COOLDOWN:
                    global::Display.SummonDamageEffects.Apply(equipment, soldier, value);
                    break;
                case SOLDIER_ATTRIBUTE_TYPE.ARMOR:
                    global::Display.ArmorBuffEffects.Apply(equipment, soldier, value);
                    break;
                case SOLDIER_ATTRIBUTE_TYPE.SPELL:
                    global::Display.SpellBuffEffects.Apply(equipment, soldier, value);
                    break;
                case SOLDIER_ATTRIBUTE_TYPE.FLAT_DEFENCE:
                    global::Display.ShieldEffects.Apply(equipment, soldier, value);
                    break;
                case SOLDIER_ATTRIBUTE_TYPE.DAMAGE_OFFSET:
                    global::Display.MaxHpEffects.Apply(equipment, soldier, value);
                    break;
                case SOLDIER_ATTRIBUTE_TYPE.HIT_RATE:
                    global::Display.DodgeEffects.Apply(equipment, soldier, value);
                    break;
                case SOLDIER_ATTRIBUTE_TYPE.LUCK_HIT_RATE:
                    global::Display.HitEffects.Apply(equipment, soldier, value);
                    break;
                case SOLDIER_ATTRIBUTE_TYPE.DODGE_RATE:
                    global::Display.CritEffects.Apply(equipment, soldier, value);
                    break;
                case SOLDIER_ATTRIBUTE_TYPE.LUCKY_DEFENCE_RATE:
                    global::Display.ResistEffects.Apply(equipment, soldier, value);
                    break;
                // Any type without a case is dropped silently.
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Only static members are used; creating an instance has no effect.
    /// </summary>
    public class SuitAttributeApplier {
        public SuitAttributeApplier() {
        }

        public static void ApplySuitAttributes(global::Display.FightSoldier soldier, SuitConfig suitConfig, SuitConfig.SuitAttributeType attributeType) {
            if (soldier == null || suitConfig == null) {
                // A null suit logs the same message as a null soldier.
                UnityMiddleWare.LogError(global::Strings.EncodedStringCache.GetNullSoldierMessage());
                return;
            }
            // The hero config is looked up once per call, keyed by the soldier's id, and is read
            // only by the attack cases below.
            HeroConfig heroConfig = QMConfigCenter.Instance.HeroConfigManager.GetHeroConfig(soldier.SoldierId());
            // attributeType selects which tier of the suit's attributes is read; a null result
            // applies nothing.
            Dictionary<SOLDIER_ATTRIBUTE_TYPE, object> attributes = suitConfig.GetAllAttributeByUnitCount(attributeType);
            if (attributes != null) {
                foreach (System.Collections.Generic.KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, object> attribute in attributes) {
                    switch (attribute.Key) {
                        case SOLDIER_ATTRIBUTE_TYPE.MAX_HP:
                            global::Display.AttackEffects.Apply(suitConfig, soldier, attribute.Value);
                            break;
                        case SOLDIER_ATTRIBUTE_TYPE.PHYSICAL_DEFENCE:
                            global::Display.DefenseEffects.Apply(suitConfig, soldier, attribute.Value);
                            break;
                        case SOLDIER_ATTRIBUTE_TYPE.MAGICAL_DEFENCE:
                            global::Display.SpeedEffects.Apply(suitConfig, soldier, attribute.Value);
                            break;
                        // The three attack types share one branch. Each is applied only when
                        // IsSoldierOutputValid accepts that key for the hero's output type, so a
                        // bonus for one kind of attack is skipped for heroes whose output type
                        // fails the check. Accepted bonuses all go through ApplyBonus, with the
                        // suit as the source.
                        case SOLDIER_ATTRIBUTE_TYPE.PHYSICAL_ATTACK:
                        case SOLDIER_ATTRIBUTE_TYPE.MAGICAL_ATTACK:
                        case SOLDIER_ATTRIBUTE_TYPE.HEAL_ATTACK:
                            if (global::Display.GameUtility.IsSoldierOutputValid(attribute.Key, heroConfig.OutputType)) {
                                global::Display.BaseStatEffects.ApplyBonus(suitConfig, soldier, attribute.Value);
                            }
                            break;
                        // Other suit attributes, such as the speed and rate types ApplyAttribute
                        // handles, are ignored here.
                        default:
                            break;
                    }
                }
            }
        }
    }
}
