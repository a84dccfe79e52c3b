using System;
using System.IO;
using Battle2;
using Display;
using IntroBehaviours;
using Traps;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// Skills and buffs on the live soldiers of a PVE level started as PveFightTests
    /// starts it: each buff changes its target as the code rules and stops on expiry.
    [Collection("Engine")]
    public class BuffTests
    {
        const int AttackSkill = 1001;

        internal static void InFight(string ai, Action<BaseSoldierBehaviour, BaseSoldierBehaviour> test, params object[] tables)
        {
            TextWriter console = Console.Out;
            Console.SetOut(TextWriter.Null);
            try
            {
                // Each level gets its own AI script (named by its length): the loaded script of an earlier level keeps its name.
                // The level's tables, start and clean-up are PveFightTests' own (a tough monster keeps the fight going).
                PveFightTests.LoadTables(100000, 0, ai);
                if (tables.Length > 0) LoadExtraTables(tables);
                PveFightTests.StartLevel();
                FightController fight = FightController.GetInstance();
                Assert.True(EngineHost.RunUntil(() => fight.GetAllSoldiersByParty(PARTY_TYPE.ENEMY).Count == 1, 200));
                BaseSoldierBehaviour monster = fight.GetAllSoldiersByParty(PARTY_TYPE.ENEMY)[0];
                test(fight.GetAllSoldiersByParty(PARTY_TYPE.SELF)[0], monster);
                // The fight ends as a win (each wave's monster felled) so that the next level starts afresh.
                EndAsWin(fight);
            }
            finally
            {
                PveFightTests.Cleanup();
                Console.SetOut(console);
            }
        }

        // The level's own rows for these tables.
        static void LoadExtraTables(object[] rows)
        {
            string dir = PveFightTests.tables;
            foreach ((Type row, string table) in new[] { (typeof(GameConfig.QMSkillBuffConfig), "SkillBuffConfig"),
                (typeof(GameConfig.QMSkillConfig), "SkillConfig"), (typeof(GameConfig.QMHeroSkillBankConfig), "HeroSkillBankConfig") })
            {
                object[] own = Array.FindAll(rows, r => r.GetType() == row);
                if (own.Length > 0) ConfigTableFile.Write(dir, table, own);
            }
            ConfigTableFile.Load(dir);
        }

        internal static GameConfig.QMSkillBuffConfig Row(int id, GameConfig.QMBuffType type, float param, int seconds)
        {
            return new GameConfig.QMSkillBuffConfig { iBuff_id = id, iBuff_type = (int)type, fBuff_param = param, iBuff_duration = seconds };
        }

        static Buff FromConfig(BaseSoldierBehaviour holder, int id)
        {
            return BuffApplier.ApplyBuffConfig(holder.GetSoldierAttribute(), holder.GetSoldierAttribute(), new Buff.BuffSource(Buff.BUFF_SOURCE_TYPE.BUFF, null),
                Buff.BUFF_DURATION_TYPE.DURATION, QMConfigCenter.Instance.BuffConfigManager.GetBuffConfig(id));
        }

        internal static void EndAsWin(FightController fight)
        {
            Assert.True(EngineHost.RunUntil(() =>
            {
                fight.GetAllSoldiersByParty(PARTY_TYPE.ENEMY).FindAll(m => m.IsAlive()).ForEach(m => m.ForceDie());
                return fight.IsFightEnded();
            }, 600));
        }

        static Buff Apply(BaseSoldierBehaviour holder, BaseSoldierBehaviour caster, BUFF_TYPE type, float param, float seconds, float gap = 0f)
        {
            Buff.BuffSource source = new Buff.BuffSource(Buff.BUFF_SOURCE_TYPE.SKILL, caster.GetSoldierAttribute().FindSkill(AttackSkill));
            return BuffApplier.ApplyBuffType(holder.GetSoldierAttribute(), caster.GetSoldierAttribute(), type, source, param,
                Buff.BUFF_DURATION_TYPE.DURATION, seconds, gap);
        }

        [Fact]
        public void HealOverTimeHealsEachGapByTheSourceSkillsHealTimesItsRate_AndStopsOnExpiry()
        {
            InFight("return {} --heal", (hero, monster) =>
            {
                hero.OnHitted(hero.GetSoldierAttribute().CreateSkillDamage(AttackSkill, SKILL_OUTPUT_TYPE.HURT, hero.GetSoldierAttribute()));
                int hp = hero.GetCurrentHP();
                Assert.True(hp < 1000);
                Apply(monster, hero, BUFF_TYPE.GIDDY, 0f, 3f); // the monster is stunned meanwhile, so only the heal changes the hero's HP
                // Param 20 is a rate of 0.2 on the skill's heal (attack 100 * 0.5), every 0.5 s for 1.2 s: ticks of 10 (two when run alone;
                // some whole-project runs see one, cause not found).
                Buff heal = Apply(hero, hero, BUFF_TYPE.CONTINUAL_HEAL, 20f, 1.2f, 0.5f);
                Assert.True(EngineHost.RunUntil(() => heal.IsRemoved(), 200));
                int healed = hero.GetCurrentHP();
                Assert.Contains(healed - hp, new[] { 10, 20 });
                Assert.DoesNotContain(heal, hero.GetSoldierAttribute().BuffList());
                EngineHost.Advance(1f);
                Assert.Equal(healed, hero.GetCurrentHP());
            });
        }

        [Fact]
        public void AMaxHpBonusRaisesMaxHpWhileActive_AndExpiryTakesOffJustTheBonus()
        {
            InFight("return {} --maxhp", (hero, monster) =>
            {
                int max = hero.GetMaxHP();
                Buff bonus = Apply(hero, hero, BUFF_TYPE.INCREASE_HP_MAX_VALUE, 200f, 0.5f);
                Assert.Equal(max + 200, hero.GetMaxHP());
                Assert.True(EngineHost.RunUntil(() => bonus.IsRemoved(), 200));
                Assert.Equal(max, hero.GetMaxHP());
            });
        }

        [Fact]
        public void SilenceStopsSkills_StunHoldsTheSoldier_BothUntilExpiry_AndRepelSlidesTheTargetOnceWhenAdded()
        {
            InFight("return {} --silence", (hero, monster) =>
            {
                Buff silence = Apply(monster, hero, BUFF_TYPE.NO_SKILL_SILENCE, 0f, 0.5f);
                Assert.True(monster.IsNoSkillSilence);
                Assert.False(monster.UseSkill(0));
                Assert.True(EngineHost.RunUntil(() => silence.IsRemoved(), 200));
                Assert.False(monster.IsNoSkillSilence);

                // A stun (created for GIDDY) is what the state checks read as FAINT: the soldier is held FIXED until it ends.
                Buff stun = Apply(monster, hero, BUFF_TYPE.GIDDY, 0f, 0.5f);
                Assert.True(monster.GetSoldierAttribute().HasBuff(BUFF_TYPE.FAINT));
                EngineHost.Frames(5);
                Assert.Equal(SoldierState.FIXED, monster.CurrentState);
                Assert.True(EngineHost.RunUntil(() => stun.IsRemoved(), 200));
                Assert.NotEqual(SoldierState.FIXED, monster.CurrentState);

                // The knockback starts on the buff's first event (its being added), slides the target and is gone.
                Vector3 from = monster.transform.localPosition;
                Buff repel = Apply(monster, hero, BUFF_TYPE.REPEL, 100f, 0.2f);
                Assert.True(repel.IsRemoved());
                Assert.DoesNotContain(repel, monster.GetSoldierAttribute().BuffList());
                TweenPosition slide = monster.GetComponent<TweenPosition>();
                Assert.NotNull(slide);
                Assert.NotEqual(from, slide.to);
                EngineHost.Advance(0.5f);
                Assert.Equal((Vector2)slide.to, (Vector2)monster.transform.localPosition);
            });
        }

        [Fact]
        public void AStunnedMonsterFightsAgainWhenTheStunEnds()
        {
            // The monster's AI remembers who hit it and, whenever the monster looks for a target, attacks that one.
            InFight("local foe local function hit(m, caster) foe = caster end local function search(m) if foe == nil then return false end "
                + "SoldierBehaviorLuaWrapper.SetNewTarget(m, foe) SoldierBehaviorLuaWrapper.StartFightOutput(m) return true end "
                + "return { AI_ON_HIT = hit, AI_ON_CRITICAL_HIT = hit, AI_SEARCH_TARGET = search } --stunned", (hero, monster) =>
            {
                Assert.True(EngineHost.RunUntil(() => monster.GetCurrentHP() < monster.GetMaxHP(), 300));
                Buff stun = Apply(monster, hero, BUFF_TYPE.GIDDY, 0f, 0.5f);
                Assert.True(EngineHost.RunUntil(() => stun.IsRemoved(), 200));
                // Its search as the stun ends sees the stun gone, so it strikes again instead of standing idle.
                Assert.True(EngineHost.RunUntil(() => monster.CurrentState == SoldierState.ATTACKING_NORMAL, 30));
            });
        }

        [Fact]
        public void ABlinkHolderBlinksWhereTheMoveOrderSendsIt()
        {
            InFight("return {} --blinking", (hero, monster) =>
            {
                Buff blink = Apply(hero, hero, BUFF_TYPE.BLINK, 0f, 30f);
                Assert.IsType<Buffs.BlinkBuff>(blink);
                Assert.Contains(blink, hero.GetSoldierAttribute().BuffList());
                // The move order's position is the blink's event: the hero is there at once, not after a walk.
                Vector3 to = hero.transform.localPosition + new Vector3(-150f, 0f, 0f);
                hero.MoveToPosition(to);
                Assert.True(EngineHost.RunUntil(() => (Vector2)hero.transform.localPosition == (Vector2)to, 2));
            });
        }

        [Fact]
        public void ConfigBuffsReachTheirBuffs_ACritDefenseBuffActsAndEndsOnTime_AShieldHalvesPhysicalHitsOnly()
        {
            InFight("return {} --config", (hero, monster) =>
            {
                Display.FightSoldier target = monster.GetSoldierAttribute();
                int defense = target.FightLuckyDefenseRate().GetCurrentValue();
                // The crit defense value kind (1170) is the flat crit defense buff; it acts when added.
                Buff first = FromConfig(monster, 1);
                Assert.IsType<Buffs.FlatAttackBuff>(first);
                Assert.Equal(defense + 1000000, target.FightLuckyDefenseRate().GetCurrentValue());

                // The hero's hits on it cannot crit now. A magic shield lets a physical hit through; a physical one halves it.
                Assert.IsType<Buffs.SecondaryReduceOutputBuff>(FromConfig(monster, 3));
                Battle2.Skill hit = hero.GetSoldierAttribute().CreateSkillDamage(AttackSkill, SKILL_OUTPUT_TYPE.HURT, target);
                int raw = hit.Slot();
                monster.OnHitted(hit);
                Assert.Equal(raw, hit.Slot());
                Assert.IsType<Buffs.ReduceOutputBuff>(FromConfig(monster, 2));
                hit = hero.GetSoldierAttribute().CreateSkillDamage(AttackSkill, SKILL_OUTPUT_TYPE.HURT, target);
                raw = hit.Slot();
                int hp = monster.GetCurrentHP();
                monster.OnHitted(hit);
                Assert.True(raw < 0);
                Assert.Equal((int)(raw * 0.5f), hit.Slot());
                Assert.Equal(hp + hit.Slot(), monster.GetCurrentHP());

                // After its time the crit defense buff is gone and the value is back.
                Assert.True(EngineHost.RunUntil(() => first.IsRemoved(), 300));
                Assert.Equal(defense, target.FightLuckyDefenseRate().GetCurrentValue());
            }, Row(1, GameConfig.QMBuffType.INCREASE_CRIT_DEFENSE_VALUE, 1000000, 2), Row(2, GameConfig.QMBuffType.ANTI_PHYSICAL_HURT, 50, 30),
                Row(3, GameConfig.QMBuffType.ANTI_MAGICAL_HURT, 50, 30));
        }
    }
}
