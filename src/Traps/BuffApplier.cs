/*
 * Turns a buff type, a config or a stored buff state into a live buff attached to a fight soldier.
 * Each of the four public entry points runs the same steps in the same order. It creates a fresh
 * instance through the type switch in CreateBuff, asks that instance for an action type from the
 * raw param, and lets the holder's TryApplyBuff accept or refuse it. On acceptance it initializes
 * the buff and then adds it. The entry points differ only in where the param and init data come
 * from, which Initialize overload runs, and where the source party for rejection text comes from.
 * On refusal the instance is dropped, and CreateBuffFailed may float rejection text over the
 * holder.
 */
namespace Traps {
    using Display;
    using IntroBehaviours;
    using Strings;
    using UnityEngine;

    /// <summary>
    /// Holds no fields; every entry point is static and works only on its arguments and on the
    /// FightController singleton, which is used for rejection text.
    /// </summary>
    public class BuffApplier {

        /// <summary>
        /// Nothing to set up; callers use the static methods without an instance.
        /// </summary>
        public BuffApplier() {
        }

        /// <summary>
        /// Creates the buff for the config and checks whether the holder accepts it. If so, it
        /// initializes and attaches it; if not, it shows rejection text and returns null.
        /// </summary>
        public static Buff ApplyBuffConfig(FightSoldier holder, FightSoldier source, Buff.BuffSource buffSource, Buff.BUFF_DURATION_TYPE durationType, BuffConfig buffConfig) {
            Buff buff = null;
            // ReferenceEquals tests the reference directly, so any equality operator the config
            // type defines is not involved in this null check.
            if (ReferenceEquals(buffConfig, null)) {
                UnityMiddleWare.LogError(EncodedStringCache.ZB());
                // A missing config returns null before any buff object is created.
                return buff;
            }

            BUFF_TYPE buffType = buffConfig.BuffType;
            // The config's BuffType alone picks the class. A type outside the switch in CreateBuff
            // yields null, and the method stops here with an error log.
            buff = CreateBuff(buffType);
            if (buff == null) {
                UnityMiddleWare.LogError(string.Concat(EncodedStringCache.Za(), buffType));
                return buff;
            }
            // With no holder, an uninitialized buff is returned rather than null, so callers
            // cannot use non-null to mean it was applied.
            if (holder == null) {
                UnityMiddleWare.LogWarning(string.Concat(EncodedStringCache.ZA(), buffType));
                return buff;
            }

            // The action type is taken from the param before initialization, because the holder's
            // accept check needs it and the buff has no state yet.
            BUFF_ACTION_TYPE actionType = buff.ResolveActionType(buffConfig.Param);
            // Acceptance can depend on the param. For HealOverTimeBuff, a param of 50 resolves to
            // action type 0 and a param of 0 resolves to type 1, so the same buff type may be
            // accepted or refused depending on its value.
            if (holder.TryApplyBuff(buff, actionType)) {
                // Initialization runs before AddBuff, so the buff is ready before it is listed.
                buff.InitializeFromConfig(holder, source, buffSource, durationType, buffConfig);
                holder.AddBuff(buff);
            }
            else {
                // The source party is read from source here, so source must not be null on
                // rejection.
                CreateBuffFailed(buffConfig.Category, holder, source.BaseParty());
                // The refused instance was never initialized or added, so nothing else holds it
                // once null is returned.
                buff = null;
            }
            return buff;
        }

        /// <summary>
        /// Same flow as ApplyBuffConfig, but the param and init data come from a stored buff state.
        /// </summary>
        public static Buff ApplyBuffRequest(FightSoldier holder, FightSoldier source, Buff.BuffSource buffSource, Buff.BUFF_DURATION_TYPE durationType, BuffState buffState) {
            Buff buff = null;
            // A null state and a state whose config is null take the same early return, because
            // the config supplies both the buff type and the rejection category.
            if (buffState == null || ReferenceEquals(buffState.GetConfig(), null)) {
                UnityMiddleWare.LogError(EncodedStringCache.Zb());
                return buff;
            }

            BUFF_TYPE buffType = buffState.GetConfig().BuffType;
            buff = CreateBuff(buffType);
            if (buff == null) {
                UnityMiddleWare.LogError(string.Concat(EncodedStringCache.Za(), buffType));
                return buff;
            }
            // As in ApplyBuffConfig, a missing holder returns the created but uninitialized buff
            // rather than null.
            if (holder == null) {
                UnityMiddleWare.LogWarning(string.Concat(EncodedStringCache.ZA(), buffType));
                return buff;
            }

            // The param comes from the state rather than from its config, so the accept check sees
            // the stored value.
            BUFF_ACTION_TYPE actionType = buff.ResolveActionType(buffState.GetParam());
            if (holder.TryApplyBuff(buff, actionType)) {
                // InitializeFromTemplate receives the whole state instead of just the config.
                buff.InitializeFromTemplate(holder, source, buffSource, durationType, buffState);
                holder.AddBuff(buff);
            }
            else {
                CreateBuffFailed(buffState.GetConfig().Category, holder, source.BaseParty());
                buff = null;
            }
            return buff;
        }

        /// <summary>
        /// Builds the buff from a type and raw values; no config is involved.
        /// </summary>
        public static Buff ApplyBuffType(FightSoldier holder, FightSoldier source, BUFF_TYPE buffType, Buff.BuffSource buffSource, float param, Buff.BUFF_DURATION_TYPE durationType, float duration, float maxAccumulatedNum) {
            // No config is passed in, so creation is the first step and the buffType argument is
            // used directly.
            Buff buff = CreateBuff(buffType);
            if (buff == null) {
                UnityMiddleWare.LogError(string.Concat(EncodedStringCache.Za(), buffType));
                return buff;
            }
            if (holder == null) {
                // This entry point logs a missing holder as an error, where the other three log a
                // warning; the uninitialized buff is still returned.
                UnityMiddleWare.LogError(string.Concat(EncodedStringCache.ZA(), buffType));
                return buff;
            }

            BUFF_ACTION_TYPE actionType = buff.ResolveActionType(param);
            if (holder.TryApplyBuff(buff, actionType)) {
                // The raw values go straight to InitializeBuff. For HealOverTimeBuff, a param of
                // 25 becomes a heal rate of 0.25 there.
                buff.InitializeBuff(holder, source, buffSource, param, durationType, duration, maxAccumulatedNum);
                holder.AddBuff(buff);
            }
            else {
                // The buff was never initialized on this path, so rejection text appears only when
                // GetBuffConfig already yields a config; otherwise the refusal is silent and only
                // null comes back.
                if (!ReferenceEquals(buff.GetBuffConfig(), null)) {
                    CreateBuffFailed(buff.GetBuffConfig().Category, holder, source.BaseParty());
                }
                buff = null;
            }
            return buff;
        }

        /// <summary>
        /// Takes the source party as a value instead of a source soldier, so a rejection needs no
        /// source object.
        /// </summary>
        public static Buff ApplyBuffToParty(FightSoldier holder, PARTY_TYPE party, int soldierId, Buff.BuffSource buffSource, Buff.BUFF_DURATION_TYPE durationType, BuffConfig buffConfig) {
            Buff buff = null;
            if (ReferenceEquals(buffConfig, null)) {
                UnityMiddleWare.LogError(EncodedStringCache.ZB());
                return buff;
            }

            BUFF_TYPE buffType = buffConfig.BuffType;
            buff = CreateBuff(buffType);
            if (buff == null) {
                UnityMiddleWare.LogError(string.Concat(EncodedStringCache.Za(), buffType));
                return buff;
            }
            if (holder == null) {
                UnityMiddleWare.LogWarning(string.Concat(EncodedStringCache.ZA(), buffType));
                return buff;
            }

            // The accept check uses the config's param, the same as in ApplyBuffConfig; only the
            // initialization call and the source of the rejection party differ.
            BUFF_ACTION_TYPE actionType = buff.ResolveActionType(buffConfig.Param);
            if (holder.TryApplyBuff(buff, actionType)) {
                // InitializeForSoldierId gets a party and a soldier id in place of a source
                // soldier object.
                buff.InitializeForSoldierId(holder, party, soldierId, buffSource, durationType, buffConfig);
                holder.AddBuff(buff);
            }
            else {
                // The given party stands in for the source's party. A call that passes the
                // holder's own party therefore gets the same-side text.
                CreateBuffFailed(buffConfig.Category, holder, party);
                buff = null;
            }
            return buff;
        }

        /// <summary>
        /// Shows rejection fly text over the holder. Nothing is shown after the fight ends or for
        /// category 3.
        /// </summary>
        private static void CreateBuffFailed(int buffCategory, FightSoldier holder, PARTY_TYPE sourceParty) {
            // Once the fight has ended, no text is shown for any category; category 3 refusals are
            // silent at any time.
            if (Battle2.FightController.GetInstance().IsFightEnded() || buffCategory == 3) {
                return;
            }

            // UNKNOWN is kept only when holder is null, and behaviour then stays null, so the
            // method returns before any text is chosen.
            PARTY_TYPE holderParty = PARTY_TYPE.UNKNOWN;
            BaseSoldierBehaviour behaviour = null;
            if (holder != null) {
                holderParty = holder.BaseParty();
                // Looks up the live behaviour by party and id; a holder that is no longer on the
                // field gets no text.
                behaviour = Battle2.FightController.GetInstance().GetSoldierById(holderParty, holder.UserSoldierId());
            }
            if (behaviour == null) {
                return;
            }

            string text = EncodedStringCache.ZC();
            Color color = Color.white;
            // Text and color depend on the holder's side and on whether the source is from the
            // other side. For party 1, a foreign source gives the maroon text; for other parties
            // the choice is mirrored.
            bool fromOtherParty = sourceParty != holderParty;
            // Worked cases: a SELF holder with an ENEMY source takes the first branch and gets Tt
            // in maroon. An ENEMY holder with a SELF source reaches the else-if and gets TU in
            // navy. An ENEMY holder with an ENEMY source falls to the last branch and gets Tt in
            // maroon.
            if (holderParty == PARTY_TYPE.SELF) {
                if (fromOtherParty) {
                    text = EncodedStringCache.Tt();
                    color = Buff.ColorMaroon;
                }
                else {
                    text = EncodedStringCache.TU();
                    color = Buff.ColorNavy;
                }
            }
            else if (fromOtherParty) {
                text = EncodedStringCache.TU();
                color = Buff.ColorNavy;
            }
            else {
                text = EncodedStringCache.Tt();
                color = Buff.ColorMaroon;
            }
            // The fly words are forced onto the holder's blood bar, combining a localized text
            // fetched by id with the text and color chosen above.
            behaviour.ForceBloodBarFlyWords(LocalizedText2.GetTextById(200326), text, color);
        }

        /// <summary>
        /// Maps each buff type to a new instance. Unknown types log and return null, and every
        /// caller checks for that.
        /// </summary>
        private static Buff CreateBuff(BUFF_TYPE buff_type) {
            Buff buff = null;
            // Every type from 1 through 74 has a case. The cases are listed out of numeric order,
            // which a switch allows; any other value, such as 0, goes to default.
            switch (buff_type) {
            // Each buff class in this document sets, in its constructor, the same type as the case
            // that creates it: 1 for SilenceRunBuff, 8 for PercentDamageBuff, 11 for
            // HealOverTimeBuff and 70 for PartySwitchBuff.
            case (BUFF_TYPE)1:
                buff = InstantiateBuff<Buffs.SilenceRunBuff>();
                break;
            case (BUFF_TYPE)2:
                buff = InstantiateBuff<Battle.ForceLockTargetBuff>();
                break;
            case (BUFF_TYPE)3:
                buff = InstantiateBuff<Buffs.SilenceBuff>();
                break;
            case (BUFF_TYPE)4:
                buff = InstantiateBuff<Battle.SilenceCoroutineBuff>();
                break;
            case (BUFF_TYPE)5:
                buff = InstantiateBuff<Battle.RepelBuff>();
                break;
            case (BUFF_TYPE)7:
                buff = InstantiateBuff<Battle.DamageScaleBuff>();
                break;
            case (BUFF_TYPE)8:
                buff = InstantiateBuff<Battle.PercentDamageBuff>();
                break;
            case (BUFF_TYPE)6:
                buff = InstantiateBuff<Battle.SilenceBuff>();
                break;
            case (BUFF_TYPE)9:
                buff = InstantiateBuff<Buffs.IncreaseRateBuff>();
                break;
            case (BUFF_TYPE)10:
                buff = InstantiateBuff<Battle.MoveSpeedMultiplyBuff>();
                break;
            case (BUFF_TYPE)11:
                buff = InstantiateBuff<Battle.HealOverTimeBuff>();
                break;
            case (BUFF_TYPE)12:
                buff = InstantiateBuff<Buffs.MultiplyRateBuff>();
                break;
            case (BUFF_TYPE)23:
                buff = InstantiateBuff<Buffs.IncreaseValueBuff>();
                break;
            case (BUFF_TYPE)13:
                buff = InstantiateBuff<Buffs.LifeSuckBuff>();
                break;
            case (BUFF_TYPE)14:
                buff = InstantiateBuff<Buffs.HealingBoostBuff>();
                break;
            case (BUFF_TYPE)24:
                buff = InstantiateBuff<Buffs.FlatIntegerBuff>();
                break;
            case (BUFF_TYPE)15:
                buff = InstantiateBuff<Buffs.DamageShareBuff>();
                break;
            case (BUFF_TYPE)16:
                buff = InstantiateBuff<Battle.LinkedBuff>();
                break;
            case (BUFF_TYPE)17:
                buff = InstantiateBuff<Battle.HitReactionBuff>();
                break;
            case (BUFF_TYPE)18:
                buff = InstantiateBuff<Battle.LuckyRateBuff>();
                break;
            case (BUFF_TYPE)19:
                buff = InstantiateBuff<Battle.BuffEffects>();
                break;
            case (BUFF_TYPE)20:
                buff = InstantiateBuff<Buffs.BlinkBuff>();
                break;
            case (BUFF_TYPE)21:
                buff = InstantiateBuff<Battle.PassiveBuffTypeTwentyOne>();
                break;
            case (BUFF_TYPE)22:
                buff = InstantiateBuff<Battle.PassiveBuffTypeTwentyTwo>();
                break;
            case (BUFF_TYPE)25:
                buff = InstantiateBuff<Battle.PassiveBuffTypeTwentyFive>();
                break;
            case (BUFF_TYPE)26:
                buff = InstantiateBuff<Battle.MultiplyAttributeHpBuff>();
                break;
            case (BUFF_TYPE)27:
                buff = InstantiateBuff<Battle.AddAttributeHpBuff>();
                break;
            case (BUFF_TYPE)28:
                buff = InstantiateBuff<Buffs.PercentCritBuff>();
                break;
            case (BUFF_TYPE)34:
                buff = InstantiateBuff<Buffs.PercentSpeedBuff>();
                break;
            case (BUFF_TYPE)35:
                buff = InstantiateBuff<Buffs.FlatSpeedBuff>();
                break;
            case (BUFF_TYPE)30:
                buff = InstantiateBuff<Buffs.PercentDefenseBuff>();
                break;
            case (BUFF_TYPE)31:
                buff = InstantiateBuff<Buffs.FlatDefenseBuff>();
                break;
            case (BUFF_TYPE)36:
                buff = InstantiateBuff<Battle.AddRateBuff>();
                break;
            case (BUFF_TYPE)37:
                buff = InstantiateBuff<Battle.MultiplyRateBuff>();
                break;
            case (BUFF_TYPE)38:
                buff = InstantiateBuff<Battle.AddAttributeBuff>();
                break;
            case (BUFF_TYPE)39:
                buff = InstantiateBuff<Battle.MultiplyAttributeBuff>();
                break;
            case (BUFF_TYPE)48:
                buff = InstantiateBuff<Buffs.SkillReboundBuff>();
                break;
            case (BUFF_TYPE)49:
                buff = InstantiateBuff<Buffs.ReduceOutputBuff>();
                break;
            case (BUFF_TYPE)50:
                buff = InstantiateBuff<Buffs.SecondaryReduceOutputBuff>();
                break;
            case (BUFF_TYPE)51:
                buff = InstantiateBuff<Buffs.RelatedBuff>();
                break;
            case (BUFF_TYPE)52:
                buff = InstantiateBuff<Buffs.LuckyStrikeBuff>();
                break;
            case (BUFF_TYPE)53:
                buff = InstantiateBuff<Buffs.FlyTextBuff>();
                break;
            case (BUFF_TYPE)54:
                buff = InstantiateBuff<Battle.ReturnToBaseBuff>();
                break;
            case (BUFF_TYPE)55:
                buff = InstantiateBuff<Battle.KnockbackMoveBuff>();
                break;
            case (BUFF_TYPE)56:
                buff = InstantiateBuff<Buffs.FloatingBuff>();
                break;
            case (BUFF_TYPE)57:
                buff = InstantiateBuff<Battle.ClearValueBuff>();
                break;
            case (BUFF_TYPE)58:
                buff = InstantiateBuff<Battle.EmptyBuff>();
                break;
            case (BUFF_TYPE)59:
                buff = InstantiateBuff<Buffs.ActionToggleBuff>();
                break;
            case (BUFF_TYPE)60:
                buff = InstantiateBuff<Battle.BuffEffectsExtra>();
                break;
            case (BUFF_TYPE)61:
                buff = InstantiateBuff<Buffs.InactiveBuff>();
                break;
            case (BUFF_TYPE)62:
                buff = InstantiateBuff<Battle.NoSkillSilenceBuff>();
                break;
            case (BUFF_TYPE)63:
                buff = InstantiateBuff<Battle.PassiveBuffTypeSixtyThree>();
                break;
            case (BUFF_TYPE)64:
                buff = InstantiateBuff<Battle.LifeRateRecoverBuff>();
                break;
            case (BUFF_TYPE)65:
                buff = InstantiateBuff<Buffs.HurtRateBuff>();
                break;
            case (BUFF_TYPE)40:
                buff = InstantiateBuff<Buffs.MultiplyRateForTypeTwoBuff>();
                break;
            case (BUFF_TYPE)41:
                buff = InstantiateBuff<Buffs.IncreaseValueForTypeTwoBuff>();
                break;
            case (BUFF_TYPE)42:
                buff = InstantiateBuff<Buffs.MultiplyRateForTypeThreeBuff>();
                break;
            case (BUFF_TYPE)43:
                buff = InstantiateBuff<Buffs.IncreaseValueForTypeThreeBuff>();
                break;
            case (BUFF_TYPE)44:
                buff = InstantiateBuff<Buffs.HealingBoostOnSoldierBuff>();
                break;
            case (BUFF_TYPE)45:
                buff = InstantiateBuff<Buffs.FlatIntegerCheckedBuff>();
                break;
            case (BUFF_TYPE)46:
                buff = InstantiateBuff<Battle.HealingBoostOnFlagBuff>();
                break;
            case (BUFF_TYPE)47:
                buff = InstantiateBuff<Buffs.FlatIntegerCheckedOtherBuff>();
                break;
            case (BUFF_TYPE)66:
                buff = InstantiateBuff<Buffs.SyncopeBuff>();
                break;
            case (BUFF_TYPE)67:
                buff = InstantiateBuff<Buffs.LifetimeBuff>();
                break;
            case (BUFF_TYPE)68:
                buff = InstantiateBuff<Battle.RateHealBuff>();
                break;
            case (BUFF_TYPE)69:
                buff = InstantiateBuff<Battle.AttackCountBuff>();
                break;
            case (BUFF_TYPE)70:
                buff = InstantiateBuff<Buffs.PartySwitchBuff>();
                break;
            case (BUFF_TYPE)29:
                buff = InstantiateBuff<Buffs.FlatCritBuff>();
                break;
            case (BUFF_TYPE)32:
                buff = InstantiateBuff<Buffs.PercentAttackBuff>();
                break;
            case (BUFF_TYPE)33:
                buff = InstantiateBuff<Buffs.FlatAttackBuff>();
                break;
            case (BUFF_TYPE)71:
                buff = InstantiateBuff<Battle.ScaledHpChangeBuff>();
                break;
            case (BUFF_TYPE)72:
                buff = InstantiateBuff<Battle.PassiveBuffTypeSeventyTwo>();
                break;
            case (BUFF_TYPE)73:
                buff = InstantiateBuff<Battle.HitReactionTypeTwoBuff>();
                break;
            case (BUFF_TYPE)74:
                buff = InstantiateBuff<Battle.HitReactionTypeThreeBuff>();
                break;
            default:
                // The unmatched type is appended to the logged text, and buff stays null.
                UnityMiddleWare.LogError(string.Concat(EncodedStringCache.Zc(), buff_type));
                break;
            }
            return buff;
        }

        /// <summary>
        /// A fresh object for each call; buffs hold per-holder state, so none are shared.
        /// </summary>
        private static Buff InstantiateBuff<T>() where T : Buff, new() {
            // The new() constraint requires a public parameterless constructor, which is where the
            // buff classes in this document set their buff, handle and action types.
            return new T();
        }
    }
}
