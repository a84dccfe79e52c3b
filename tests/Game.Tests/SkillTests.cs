using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Battle2;
using GameConfig;
using Traps;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// Skills: a hero's active skill from its skill bank, cast in the PVE fight,
    /// hurts its target as its config says; a passive skill changes the hero's skills on its event.
    [Collection("Engine")]
    public class SkillTests
    {
        const int HeroId = 101, Attack = 1001, Active = 1002, Passive = 1003, Group = 7;

        static QMSkillConfig Skill(int id, QMSkillType type, int value, int group = 0)
        {
            QMSkillConfig skill = new QMSkillConfig { iSkill_id = id, iSkill_type = (int)type, iSkill_group_id = group, iSkill_effect_type = (int)QMSkillEffectType.NO_EFFECT,
                iCast_target_type = (int)QMCastSkillTargetType.CAST_TARGET, iCast_distance_x = 300, iCast_distance_y = 300, iTotal_direct_output = 1 };
            Encoding.ASCII.GetBytes("attack").CopyTo(skill.szCast_action, 0);
            skill.astDirect_outputs[0].iOutput_type = (int)QMSkillOutputType.HURT;
            skill.astDirect_outputs[0].iOutput_value = value;
            return skill;
        }

        // The PVE tables plus the hero's skill bank: its normal attack, an active skill in group 7
        // and a passive whose config adds 50 to the first output of the group's skills.
        static string LoadTables(int monsterHp)
        {
            // The PVE fight's own setup (its tables, level start and cleanup), reused as it is.
            PveFightTests.LoadTables(monsterHp, 0, "return {}");
            string dir = PveFightTests.tables;
            QMSkillConfig passive = Skill(Passive, QMSkillType.PASSIVE, 50);
            passive.iPassive_skill_subtype = (int)QMPassiveSkillType.SKILL_ATTRIBUTE;
            passive.astDirect_outputs[0].iOutput_type = (int)QMSkillOutputType.DIRECT_PARAM;
            passive.astDirect_outputs[0].iOutput_param = 1;
            passive.iTotal_related_skill = 1;
            passive.astRelated_skills[0].iRelated_group_id = Group;
            ConfigTableFile.Write(dir, "SkillConfig", Skill(Attack, QMSkillType.NORMAL, 100), Skill(Active, QMSkillType.POSITIVE, 100, Group), passive);
            QMHeroSkillBankConfig bank = new QMHeroSkillBankConfig { iHero_class_id = HeroId, iSkill_total = 2 };
            bank.astSkill_ids[0].iSkill_id = Active;
            bank.astSkill_ids[1].iSkill_id = Passive;
            ConfigTableFile.Write(dir, "HeroSkillBankConfig", bank);
            ConfigTableFile.Load(dir);
            return dir;
        }

        [Fact]
        public void ActiveSkillCastInTheFightHurtsItsTarget_AndThePassiveRaisedItsOutputOnTheSkillUpdate()
        {
            TextWriter console = Console.Out;
            Console.SetOut(TextWriter.Null);
            try
            {
                LoadTables(100000);
                PveFightTests.StartLevel();
                FightController fight = FightController.GetInstance();
                BaseSoldierBehaviour hero = fight.GetAllSoldiersByParty(PARTY_TYPE.SELF)[0];
                // The passive (SKILL_ATTRIBUTE) ran on INITIATIVE_SKILL_UPDATE when the hero's skills were set up.
                Assert.Equal(150, hero.GetSoldierAttribute().FindSkill(Active).GetDirectOutputs()[0].OutputValue);
                Assert.Equal(100, hero.GetSoldierAttribute().FindSkill(Attack).GetDirectOutputs()[0].OutputValue);

                Assert.True(EngineHost.RunUntil(() => fight.IsPveStarting() && fight.GetAllSoldiersByParty(PARTY_TYPE.ENEMY).Count == 1, 200));
                BaseSoldierBehaviour monster = fight.GetAllSoldiersByParty(PARTY_TYPE.ENEMY)[0];
                Assert.True(EngineHost.RunUntil(() => monster.GetCurrentHP() < monster.GetMaxHP(), 600));
                // The skill's hit on this target is a hurt (GetSkillDamage gives none for a skill type it does not cast).
                Skill active = hero.GetSkillDamage(Active, monster, SKILL_OUTPUT_TYPE.HURT);
                Assert.True(active.Slot() < 0);

                // The player's tap: the hero sings, casts the active skill and its hit takes HP off the monster.
                Assert.True(EngineHost.RunUntil(() => hero.UseSkill(0), 100));
                Assert.True(EngineHost.RunUntil(() => hero.CurrentState == SoldierState.ATTACKING_WITH_SKILL, 200));
                int before = monster.GetCurrentHP();
                Assert.True(EngineHost.RunUntil(() => monster.GetCurrentHP() < before, 300));
                // The cast ends, then the fight ends as a win so that the next level starts afresh.
                Assert.True(EngineHost.RunUntil(() => hero.CurrentState != SoldierState.ATTACKING_WITH_SKILL, 300));
                BuffTests.EndAsWin(fight);
            }
            finally
            {
                PveFightTests.Cleanup();
                // The cast's time slow-down segments are not carried into the next test's clock.
                TimeScaleManager.Reset();
                Console.SetOut(console);
            }
        }

        [Fact]
        public void AnActiveSkillsReviveOutputRevivesTheFirstFallenHero()
        {
            TextWriter console = Console.Out;
            Console.SetOut(TextWriter.Null);
            try
            {
                PveFightTests.LoadTables(100000, 0, "return {}");
                // The active skill's one output revives the first fallen partner at half HP.
                QMSkillConfig revive = Skill(Active, QMSkillType.POSITIVE, 50);
                revive.astDirect_outputs[0].iOutput_type = (int)QMSkillOutputType.REVIVE;
                revive.astDirect_outputs[0].iOutput_target = (int)QMSkillTargetType.FIRST_DEAD_PARTNER;
                ConfigTableFile.Write(PveFightTests.tables, "SkillConfig", Skill(Attack, QMSkillType.NORMAL, 100), revive);
                QMHeroSkillBankConfig bank = new QMHeroSkillBankConfig { iHero_class_id = HeroId, iSkill_total = 1 };
                bank.astSkill_ids[0].iSkill_id = Active;
                ConfigTableFile.Write(PveFightTests.tables, "HeroSkillBankConfig", bank);
                ConfigTableFile.Load(PveFightTests.tables);
                PveFightTests.StartLevel(2);
                FightController fight = FightController.GetInstance();
                Assert.True(EngineHost.RunUntil(() => fight.IsPveStarting() && fight.GetAllSoldiersByParty(PARTY_TYPE.ENEMY).Count == 1, 200));
                List<BaseSoldierBehaviour> heroes = fight.GetAllSoldiersByParty(PARTY_TYPE.SELF);
                BaseSoldierBehaviour fallen = heroes[0], caster = heroes[1];
                fallen.ForceDie();
                Assert.True(fight.HasDeadSoldiers());

                // The other hero casts the skill: its hit brings the fallen hero back.
                Assert.True(EngineHost.RunUntil(() => caster.UseSkill(0), 100));
                Assert.True(EngineHost.RunUntil(() => !fight.HasDeadSoldiers(), 300));
                Assert.Equal(fallen.GetMaxHP() / 2, fallen.GetCurrentHP());
                BuffTests.EndAsWin(fight);
            }
            finally
            {
                PveFightTests.Cleanup();
                TimeScaleManager.Reset();
                Console.SetOut(console);
            }
        }

        [Fact]
        public void AHittedPassiveStunsTheAttackerWhenTheHeroIsHit()
        {
            QMSkillConfig passive = Skill(Passive, QMSkillType.PASSIVE, 0);
            passive.iPassive_skill_subtype = (int)QMPassiveSkillType.HITTED_BUFF;
            passive.iTotal_buff = 1;
            passive.astSkill_buff_ids[0].iBuff_id = 1;
            QMSkillBuffConfig stun = BuffTests.Row(1, QMBuffType.GIDDY, 0, 1);
            stun.iBuff_target = (int)QMSkillTargetType.TARGET;
            QMHeroSkillBankConfig bank = new QMHeroSkillBankConfig { iHero_class_id = HeroId, iSkill_total = 1 };
            bank.astSkill_ids[0].iSkill_id = Passive;
            // The monster's AI strikes back at whoever hits it (as PveFightTests' monster that hits back).
            BuffTests.InFight("local function strike(m, caster) SoldierBehaviorLuaWrapper.SetNewTarget(m, caster) "
                + "SoldierBehaviorLuaWrapper.StartFightOutput(m) end return { AI_ON_HIT = strike }", (hero, monster) =>
            {
                // The monster's blow lands on the hero (HIT_ENEMY): the hero's passive stuns the blow's caster.
                Assert.False(monster.GetSoldierAttribute().HasBuff(BUFF_TYPE.FAINT));
                Assert.True(EngineHost.RunUntil(() => monster.GetSoldierAttribute().HasBuff(BUFF_TYPE.FAINT), 600));
                Assert.False(hero.GetSoldierAttribute().HasBuff(BUFF_TYPE.FAINT));
            }, Skill(Attack, QMSkillType.NORMAL, 100), passive, stun, bank);
        }
    }
}
