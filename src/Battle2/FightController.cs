/*
 * Runs one battle: it keeps separate rosters of fighting units and buildings for the player and
 * enemy sides, answers target queries, and drives the fight from start to result. A static
 * current-controller reference selects which instance is live. ChooseController picks it by game
 * mode and resets it, and GetInstance hands that instance to callers, including the nested Lua
 * bridge, which exposes target queries to scripts. Units join through RegisterSoldier and leave
 * through RemoveSoldier. Deaths, moves, births and HP changes are broadcast to the other live
 * units and to the trap manager. CheckBattleState starts the fight through an event callback, and
 * CheckWinCondition, HandleSoldierDeath and EndFight settle it. Several queries return one shared
 * scratch list, so a caller must use each result before making the next such query.
 */
using Activities;
using Buffs;
using Display;
using GameRequests;
using IntroBehaviours;
using Strings;
using Traps;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Battle2
{
    /// <summary>
    /// Battle controller with a shared base instance. ChooseController can swap in an instance of
    /// another mode type, and most hooks are virtual so that type can change win, loss and
    /// reporting rules while the roster and query logic here stay shared.
    /// </summary>
    public class FightController
    {
        /// <summary>
        /// Bridge that publishes controller queries to Lua as one global table of functions. Each
        /// function reads its arguments from the Lua stack, asks the current controller through
        /// GetInstance, pushes exactly one result and returns 1 as its result count. Soldiers cross
        /// the boundary as light userdata, so scripts hold references only and pass them back
        /// unchanged.
        /// </summary>
        public class KernelFightLuaWrapper : LuaRegistrationBase
        {
            protected const string CLASS_NAME = "KernelFightLuaWrapper";

            public KernelFightLuaWrapper()
            { }

            #region KernelLuaRegister

            /// <summary>
            /// Builds a new table, stores each query under an encoded name, then publishes the
            /// table as a global. This must run on the Lua state before any script calls these
            /// functions.
            /// </summary>
            public static void LuaRegister(UniLua.ILuaState lua)
            {
                lua.NewTable();
                // Stack index of the new table, so every SetNamedFunction call stores into that
                // table rather than whatever is on top after a push.
                int top = lua.GetTop();
                LuaRegistrationBase.SetNamedFunction(lua, EncodedStringCache.atC(), SearchOutputTarget, top);
                LuaRegistrationBase.SetNamedFunction(lua, EncodedStringCache.atc(), GetRandomPartner, top);
                LuaRegistrationBase.SetNamedFunction(lua, EncodedStringCache.atD(), GetRandomEnemy, top);
                LuaRegistrationBase.SetNamedFunction(lua, EncodedStringCache.atd(), GetRandomHero, top);
                LuaRegistrationBase.SetNamedFunction(lua, EncodedStringCache.atE(), GetNearestOpponent, top);
                LuaRegistrationBase.SetNamedFunction(lua, EncodedStringCache.ate(), GetHpLeastSoldier, top);
                LuaRegistrationBase.SetNamedFunction(lua, EncodedStringCache.atF(), GetRandomHeroButTarget, top);
                LuaRegistrationBase.SetNamedFunction(lua, EncodedStringCache.atf(), GetAllOpponentSoldiers, top);
                LuaRegistrationBase.SetNamedFunction(lua, EncodedStringCache.atG(), GetSoldier, top);
                LuaRegistrationBase.SetNamedFunction(lua, EncodedStringCache.atg(), GetRandomPos, top);
                LuaRegistrationBase.SetNamedFunction(lua, EncodedStringCache.atH(), GetRandomPosY, top);
                LuaRegistrationBase.SetNamedFunction(lua, EncodedStringCache.ath(), GetRandomEnemyByParty, top);
                // SetGlobal pops the table, so the stack is left as it was before NewTable.
                lua.SetGlobal(EncodedStringCache.atI());
            }

            /// <summary>
            /// Takes the asking soldier as argument 1 and returns the closest opponent within its
            /// own search range, or null when none qualifies (see FindNearestInSearchRange).
            /// </summary>
            private static int SearchOutputTarget(UniLua.ILuaState lua)
            {
                var cur_soldier = (BaseSoldierBehaviour)lua.ToUserData(1);
                // The argument is popped before the push so the only value left for Lua to receive
                // is the result.
                lua.Pop(1);
                BaseSoldierBehaviour target = FightController.GetInstance().FindNearestInSearchRange(cur_soldier);
                lua.PushLightUserData(target);
                return 1;
            }

            /// <summary>
            /// Returns a random targetable member of the caller's own side. The mapping is party to
            /// roster: an enemy caller draws from EnemySoldiers, a self caller from SelfSoldiers.
            /// Null is pushed for a null caller, a party that is neither, or an empty pool.
            /// </summary>
            private static int GetRandomPartner(UniLua.ILuaState lua)
            {
                var cur_soldier = (BaseSoldierBehaviour)lua.ToUserData(1);
                lua.Pop(1);
                BaseSoldierBehaviour random_target = null;
                if (cur_soldier != null)
                {
                    PARTY_TYPE party = cur_soldier.GetParty();
                    if (party == PARTY_TYPE.ENEMY_SOLDIER)
                    {
                        random_target = FightController.GetInstance().GetRandomEnemy2();
                    }
                    else if (party == PARTY_TYPE.SELF_SOLDIER)
                    {
                        random_target = FightController.GetInstance().GetRandomSelf();
                    }
                }
                lua.PushLightUserData(random_target);
                return 1;
            }

            /// <summary>
            /// Takes no arguments and draws from the enemy side, whoever asks.
            /// </summary>
            private static int GetRandomEnemy(UniLua.ILuaState lua)
            {
                BaseSoldierBehaviour random_target = FightController.GetInstance().GetRandomEnemy2();
                lua.PushLightUserData(random_target);
                return 1;
            }

            /// <summary>
            /// Mirror of GetRandomPartner: an enemy caller gets a random self soldier and a self
            /// caller gets a random enemy, so the result is always from the opposing side or null.
            /// </summary>
            private static int GetRandomEnemyByParty(UniLua.ILuaState lua)
            {
                var cur_soldier = (BaseSoldierBehaviour)lua.ToUserData(1);
                lua.Pop(1);
                BaseSoldierBehaviour random_target = null;
                if (cur_soldier != null)
                {
                    PARTY_TYPE party = cur_soldier.GetParty();
                    if (party == PARTY_TYPE.ENEMY_SOLDIER)
                    {
                        random_target = FightController.GetInstance().GetRandomSelf();
                    }
                    else if (party == PARTY_TYPE.SELF_SOLDIER)
                    {
                        random_target = FightController.GetInstance().GetRandomEnemy2();
                    }
                }
                lua.PushLightUserData(random_target);
                return 1;
            }

            /// <summary>
            /// Takes no arguments and draws from the self side only.
            /// </summary>
            private static int GetRandomHero(UniLua.ILuaState lua)
            {
                BaseSoldierBehaviour random_target = FightController.GetInstance().GetRandomSelf();
                lua.PushLightUserData(random_target);
                return 1;
            }

            /// <summary>
            /// Argument 1 is an integer cast straight to PARTY_TYPE, so scripts must pass the
            /// enum's numeric value. The soldier with the lowest current-to-max HP ratio among that
            /// party's targetable soldiers is returned.
            /// </summary>
            private static int GetHpLeastSoldier(UniLua.ILuaState lua)
            {
                var party = (PARTY_TYPE)lua.ToInteger(1);
                lua.Pop(1);
                BaseSoldierBehaviour target = FightController.GetInstance().GetLowestHpSoldier(party);
                lua.PushLightUserData(target);
                return 1;
            }

            /// <summary>
            /// Returns a random self soldier other than the one given. When one or no self soldier
            /// is targetable, the given soldier itself comes back (see GetRandomOtherSelf).
            /// </summary>
            private static int GetRandomHeroButTarget(UniLua.ILuaState lua)
            {
                var cur_soldier = (BaseSoldierBehaviour)lua.ToUserData(1);
                lua.Pop(1);
                BaseSoldierBehaviour random_target = FightController.GetInstance().GetRandomOtherSelf(cur_soldier);
                lua.PushLightUserData(random_target);
                return 1;
            }

            /// <summary>
            /// Argument 1 is the asker's party, and the table holds the opposing side. The result
            /// is a fresh Lua array keyed from 1, so a script can iterate it with ipairs. With no
            /// opponents the table is empty, not nil.
            /// </summary>
            private static int GetAllOpponentSoldiers(UniLua.ILuaState lua)
            {
                var party = (PARTY_TYPE)lua.ToInteger(1);
                lua.Pop(1);
                List<BaseSoldierBehaviour> soldiers = FightController.GetInstance().GetOpponentTargetableSoldiers(party);
                lua.NewTable();
                int idx = lua.GetTop();
                // Lua arrays start at 1, so key i maps to list element i - 1. Example: three
                // opponents give keys 1, 2, 3 for elements 0, 1, 2.
                for ( int i = 1; i <= soldiers.Count; ++i )
                {
                    lua.PushInteger(i);
                    lua.PushLightUserData(soldiers[i - 1]);
                    lua.SetTable(idx);
                }

                // Only the table built above remains on the stack after the argument was popped,
                // so returning 1 hands back that table.
                return 1;
            }

            /// <summary>
            /// Returns the opponent whose x coordinate is closest to the caller's x coordinate,
            /// ignoring y (see GetNearestByHorizontal).
            /// </summary>
            private static int GetNearestOpponent(UniLua.ILuaState lua)
            {
                BaseSoldierBehaviour cur_soldier = (BaseSoldierBehaviour)lua.ToUserData(1);
                lua.Pop(1);
                BaseSoldierBehaviour target = FightController.GetInstance().GetNearestByHorizontal(cur_soldier);
                lua.PushLightUserData(target);
                return 1;
            }

            /// <summary>
            /// Returns a random point on the battlefield, pushed as a boxed Vector3 light userdata
            /// rather than as numbers.
            /// </summary>
            private static int GetRandomPos(UniLua.ILuaState lua)
            {
                Vector3 random_pos = Vector3.zero;

                // Bounds are fixed half-sizes of 480 and 320 reduced by the static margins. With
                // the default margins the x bounds are 460 and -460, and y runs from -215 up to
                // 320 minus the current top margin.
                int left_border = 480 - FightController.LeftBorderMargin;
                int right_border = -480 + FightController.RightBorderMargin;
                int bottom_border = -320 + FightController.BottomBorderMargin;
                int top_border = 320 - FightController.GetTopMargin();

                random_pos.x = UnityMiddleWare.Random(left_border, right_border + 1);
                random_pos.y = UnityMiddleWare.Random(bottom_border, top_border + 1);

                lua.PushLightUserData(random_pos);
                return 1;
            }

            /// <summary>
            /// Same vertical range as GetRandomPos but returns only the y value, as a Lua integer.
            /// </summary>
            private static int GetRandomPosY(UniLua.ILuaState lua)
            {
                int bottom_border = -320 + FightController.BottomBorderMargin;
                int top_border = 320 - FightController.GetTopMargin();
                int random_y = UnityMiddleWare.Random(bottom_border, top_border + 1);

                lua.PushInteger(random_y);
                return 1;
            }

            /// <summary>
            /// Arguments are party (as its enum integer) then user soldier id. Both are popped
            /// before the lookup, and null is returned when no soldier of that party has the id.
            /// </summary>
            private static int GetSoldier(UniLua.ILuaState lua)
            {
                var party = (PARTY_TYPE)lua.ToInteger(1);
                var user_soldier_id = lua.ToInteger(2);
                lua.Pop(2);

                BaseSoldierBehaviour target = FightController.GetInstance().GetSoldierById(party, user_soldier_id);
                lua.PushLightUserData(target);
                return 1;
            }
            #endregion
        }


        public enum FIGHT_MODE
        {
            NORMAL_FIGHT,
            STORY
        }

        /// <summary>
        /// Base instance that GetInstance falls back to and that ChooseController uses for ordinary
        /// levels.
        /// </summary>
        private static readonly FightController m_my_instance = new FightController();
        /// <summary>
        /// Static margins, shared by every controller instance, that shrink the playable rectangle
        /// inside the screen on each side.
        /// </summary>
        public static int LeftBorderMargin = 20;
        public static int RightBorderMargin = 20;
        public static int BottomBorderMargin = 105;
        /// <summary>
        /// Multiplied by the fight scene's background scale to get the top margin. Example: a scale
        /// of 0.5 gives a top margin of 120.
        /// </summary>
        public static int SceneScaleBase = 240;
        /// <summary>
        /// Screen size captured when the instance is constructed. The Border* properties are
        /// derived from these two values.
        /// </summary>
        private int auto_screen_width = (int)GameConstant.AutoScreenSize.x;
        private int auto_screen_height = (int)GameConstant.AutoScreenSize.y;

        public readonly Vector2 HeroSpawnPosition = new Vector2(480, 0);
        public readonly Vector2[] EnemySpawnPositions = new Vector2[]{
        new Vector2(-550, -80),
        new Vector2(-670, -170),
        new Vector2(-750, -10),
        new Vector2(-870, -100)
        };
        /// <summary>
        /// Up to five formation x/y positions, filled by ArrangeFormation according to how many
        /// heroes are alive. Index 0 is always the rightmost slot.
        /// </summary>
        protected Vector2[] FormationSlots = new Vector2[5];

        protected BaseSoldierBehaviour SelectedSoldier;
        /// <summary>
        /// Rally slots of the living non-summon heroes, kept in ascending slot order, so a hero's
        /// index here selects its entry in FormationSlots.
        /// </summary>
        protected List<FormationSlot> SortedHeroKeys = new List<FormationSlot>();
        protected List<BaseSoldierBehaviour> SelfSoldiers = new List<BaseSoldierBehaviour>();
        /// <summary>
        /// Keyed by user soldier id for non-summon self soldiers. The value becomes true once
        /// CheckWinCondition is called for that soldier, and a win needs every key settled.
        /// </summary>
        protected Dictionary<int, bool> SelfSoldierReady = new Dictionary<int, bool>();
        private int m_revive_times = 0;
        private FightController.FIGHT_MODE m_current_fight_mode;
        protected List<BaseSoldierBehaviour> EnemySoldiers = new List<BaseSoldierBehaviour>();
        /// <summary>
        /// Dead non-summon self soldiers by user soldier id. DeadSoldierIds keeps the order they
        /// died in, so GetFirstDeadSoldier can return the earliest.
        /// </summary>
        protected Dictionary<int, BaseSoldierBehaviour> DeadSelfSoldiers = new Dictionary<int, BaseSoldierBehaviour>();
        protected List<int> DeadSoldierIds = new List<int>();
        protected int ScoreBonus;
        protected bool BattleStarted;
        protected List<BaseSoldierBehaviour> SelfBuilds = new List<BaseSoldierBehaviour>();
        protected List<BaseSoldierBehaviour> EnemyBuilds = new List<BaseSoldierBehaviour>();
        private bool mAutoCaseSkill = false;
        private bool m_is_auto_fight = true;
        protected bool IsFightEnded2;
        /// <summary>
        /// Reusable buffer returned by GetActiveSoldiers and GetTargetableSoldiers. Each call
        /// clears and refills it, so a caller that holds one result while making another such query
        /// sees its list change underneath it.
        /// </summary>
        protected List<BaseSoldierBehaviour> ScratchSoldiers = new List<BaseSoldierBehaviour>();
        /// <summary>
        /// Rebuilt from all four rosters on each death so death notices reach units and buildings
        /// of both sides.
        /// </summary>
        protected List<BaseSoldierBehaviour> AllSoldiers = new List<BaseSoldierBehaviour>();
        /// <summary>
        /// Static so the Lua bridge and border math can read it without an instance. ResetFight
        /// recomputes it when a fight scene exists.
        /// </summary>
        private static int m_top_margin;
        private float m_battle_start_time;
        private bool m_input_locked;
        private bool m_pve_starting;
        private bool m_paused;
        /// <summary>
        /// Highest user soldier ids seen for each side. They are static and ResetFight does not
        /// touch them, so ids keep rising across fights unless SetEnemyIdCounter resets the enemy
        /// counter.
        /// </summary>
        protected static int EnemyIdCounter = -1;
        protected static int SelfIdCounter = -1;
        /// <summary>
        /// The instance GetInstance returns. ChooseController sets it and Dispose2 clears it.
        /// </summary>
        protected static FightController CurrentController = null;

        protected FightController()
        {
        }

        [System.Runtime.CompilerServices.SpecialName]
        public static int GetTopMargin()
        {
            return m_top_margin;
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected static void SetTopMargin(int value)
        {
            m_top_margin = value;
        }

        /// <summary>
        /// Falls back to the base instance whenever no controller is selected, for example after
        /// Dispose2, so callers never get null.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public static FightController GetInstance()
        {
            if (CurrentController == null)
            {
                CurrentController = FightController.m_my_instance;
            }
            return FightController.CurrentController;
        }

        /// <summary>
        /// Chooses the controller for the current game context in a fixed priority: PvP first, then
        /// the Body or Sidebar game modes, then the special levels C and A, and otherwise the small
        /// level's configured mode. The chosen instance is then reset. It must run before a fight
        /// so queries reach the right rules.
        /// </summary>
        public void ChooseController()
        {
            if (GameContext.GetInstance().IsPvpMode())
            {
                FightController.CurrentController = JourneyFight.GetTopMargin();
            }
            else if (GameContext.GetInstance().CurrentGameMode() == ElementType.Body || GameContext.GetInstance().CurrentGameMode() == ElementType.Sidebar)
            {
                FightController.CurrentController = WorldBossMode.GetTopMargin();
            }
            else if (GameContext.GetInstance().IsSpecialLevelC())
            {
                FightController.CurrentController = PveBattleMode.Instance;
            }
            else if (GameContext.GetInstance().IsSpecialLevelA())
            {
                FightController.CurrentController = ConquestTowerMode.Instance;
            }
            else
            {
                // Normal levels and any unlisted mode use the base instance. The other modes each
                // map to their own controller type.
                SMALL_LEVEL_MODE small_level_type = QMConfigCenter.Instance.SmallLevelConfigManager.GetMode(GameContext.GetInstance().GetSmallLevelId());
                switch (small_level_type)
                {
                    case SMALL_LEVEL_MODE.NORMAL:
                        FightController.CurrentController = FightController.m_my_instance;
                        break;
                    case SMALL_LEVEL_MODE.ELITE:
                        FightController.CurrentController = TimedDamageMode.GetTopMargin();
                        break;
                    case SMALL_LEVEL_MODE.SPECIAL_SMALL:
                        FightController.CurrentController = TimeLimitMode.GetTopMargin();
                        break;
                    case SMALL_LEVEL_MODE.HIGH_ELITE:
                        FightController.CurrentController = HealedDragonMode.Instance;
                        break;
                    default:
                        FightController.CurrentController = FightController.m_my_instance;
                        break;
                }
            }
            // ResetFight is virtual, so the chosen type's own reset runs as well as the shared one
            // it may call.
            CurrentController.ResetFight();
        }

        /// <summary>
        /// Empties every roster and dead-soldier record and clears the pause, starting, ended and
        /// input-lock flags along with the battle-started flag. It also resets the time scale, buff
        /// effects, disposed buffs and traps. The auto-fight settings, the score bonus and the
        /// static id counters carry over.
        /// </summary>
        protected virtual void ResetFight()
        {
            SelfSoldiers.Clear();
            SelfSoldierReady.Clear();
            SelfBuilds.Clear();
            SelectedSoldier = null;
            EnemySoldiers.Clear();
            EnemyBuilds.Clear();
            DeadSelfSoldiers.Clear();
            DeadSoldierIds.Clear();
            ScratchSoldiers.Clear();
            AllSoldiers.Clear();
            m_revive_times = 0;
            SetPaused(false);
            SetPveStarting(false);
            SetFightEnded(false);
            SetInputLocked(false);
            BattleStarted = false;
            SetFightMode(FightController.FIGHT_MODE.NORMAL_FIGHT);
            TimeScaleManager.Reset();
            SoldierBuffEffect.Instance.Reset();
            BuffHandles.ClearDisposedBuffs();
            TrapManager.Instance.ClearTrap();
            if (FightScene.Instance != null)
            {
                // The top margin is recomputed only when a fight scene exists. Otherwise the
                // static value from the previous fight stays in effect.
                FightController.SetTopMargin((int)(FightScene.Instance.GetBackgroundScale() * FightController.SceneScaleBase));

            }
        }

        /// <summary>
        /// Handle returned by TimeScaleManager.StartSpeedUp for the active speed-up. An empty or
        /// null value means none is active, and StopSpeedUp resets it to empty.
        /// </summary>
        private static string SpeedUpUid
        {
            get;
            set;
        }


        [System.Runtime.CompilerServices.SpecialName]
        public FightController.FIGHT_MODE GetFightMode()
        {
            return m_current_fight_mode;
        }
        [System.Runtime.CompilerServices.SpecialName]
        public void SetFightMode(FightController.FIGHT_MODE value)
        {
            m_current_fight_mode = value;
        }
        [System.Runtime.CompilerServices.SpecialName]
        public int GetReviveTimes()
        {
            return m_revive_times;
        }
        [System.Runtime.CompilerServices.SpecialName]
        public void SetReviveTimes(int value)
        {
            m_revive_times = value;
        }
        [System.Runtime.CompilerServices.SpecialName]
        public bool IsBattleStarted()
        {
            return BattleStarted;
        }
        [System.Runtime.CompilerServices.SpecialName]
        public void SetBattleStarted(bool value)
        {
            BattleStarted = value;
        }
        [System.Runtime.CompilerServices.SpecialName]
        public bool IsAutoCaseSkill()
        {
            return mAutoCaseSkill;
        }
        /// <summary>
        /// Also copies the flag into the game context and tells the HUD to refresh.
        /// SetFightEnded(true) clears the field directly, without these calls.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public void SetAutoCaseSkill(bool value)
        {
            mAutoCaseSkill = value;
            GameContext.GetInstance().IsAutoFight(mAutoCaseSkill);
            FightHUD.Instance.OnAutoFight();
        }

        [System.Runtime.CompilerServices.SpecialName]
        public bool IsAutoFight()
        {
            return m_is_auto_fight;
        }
        /// <summary>
        /// Applies the new flag only to heroes in the current active self list (alive, initialized,
        /// visible and inside the border). Heroes registered later get the flag from
        /// AddSelfSoldier.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public void SetAutoFight(bool value)
        {
            m_is_auto_fight = value;
            // This is the shared scratch list, so the loop must not run another active or
            // targetable query while iterating it.
            List<BaseSoldierBehaviour> main_roles = GetActiveSoldiers(PARTY_TYPE.SELF_SOLDIER);
            for (int i = 0; i < main_roles.Count; ++i)
            {
                BaseSoldierBehaviour behaviour = main_roles[i];
                if (behaviour != null)
                {
                    HeroBehaviour hero = behaviour as HeroBehaviour;
                    if (hero != null)
                    {
                        hero.SetPullActive(m_is_auto_fight);
                    }
                }
            }
        }

        /// <summary>
        /// Entry point for new units. It routes by party to the self or enemy roster and logs an
        /// error for null input or a party that is neither.
        /// </summary>
        public virtual void RegisterSoldier(BaseSoldierBehaviour target)
        {
            if (target != null)
            {
                PARTY_TYPE party = target.GetParty();
                if (party == PARTY_TYPE.SELF_SOLDIER)
                {
                    AddSelfSoldier(target);
                }
                else if (party == PARTY_TYPE.ENEMY_SOLDIER)
                {
                    AddEnemy(target);
                }
                else
                {
                    UnityMiddleWare.LogError("都不是的情況 想一下 這裡什麼情況可以進來 " + party);
                }
            }
            else
            {
                UnityMiddleWare.LogError("你Add了一個Null進來");
            }
        }

        /// <summary>
        /// Buildings go to SelfBuilds, and everything else goes to SelfSoldiers. Non-summons also
        /// get a not-ready entry for win checking, and heroes get the auto-fight pull flag and a
        /// HUD icon.
        /// </summary>
        public void AddSelfSoldier(BaseSoldierBehaviour target)
        {
            if (target != null)
            {
                FIGHT_ROLE_TYPE old_soldier_type = target.GetSoldierAttribute().RoleConfig().FightRoleType;
                if (old_soldier_type == FIGHT_ROLE_TYPE.BUILD)
                {
                    SelfBuilds.Add(target);
                }
                else
                {
                    SelfSoldiers.Add(target);
                    // Summons never block the win check. The ContainsKey guard means a soldier
                    // registered again keeps its existing ready state instead of throwing on a
                    // duplicate key.
                    if (target.IsSummon == false && !SelfSoldierReady.ContainsKey(target.GetUserSoldierID()))
                    {
                        SelfSoldierReady.Add(target.GetUserSoldierID(), false);
                    }
                    if (old_soldier_type == FIGHT_ROLE_TYPE.HERO)
                    {
                        if (target is HeroBehaviour)
                        {
                            HeroBehaviour hero = target as HeroBehaviour;
                            hero.SetPullActive(IsAutoFight());
                        }
                        if (FightHUD.Instance != null)
                        {
                            FightHUD.Instance.InitHeroIconBehaviour(target);
                        }
                    }
                }
                // Raises the counter to the largest id seen so NextSoldierId hands out ids above
                // any already in use. Example: registering ids 3 and 7 leaves the counter at 7, so
                // the next id is 8.
                if (target.GetUserSoldierID() > SelfIdCounter)
                {
                    SelfIdCounter = target.GetUserSoldierID();
                }
            }
        }

        /// <summary>
        /// Inverse of AddSelfSoldier. Removing the ready entry takes the soldier out of the win
        /// check, and removing a summon's id that was never added does nothing.
        /// </summary>
        private void RemoveSelfSoldier(BaseSoldierBehaviour soldier)
        {
            if (soldier != null)
            {
                FIGHT_ROLE_TYPE type = soldier.GetSoldierAttribute().RoleConfig().FightRoleType;
                if (type == FIGHT_ROLE_TYPE.BUILD)
                {
                    SelfBuilds.Remove(soldier);
                }
                else
                {
                    SelfSoldiers.Remove(soldier);
                    SelfSoldierReady.Remove(soldier.GetUserSoldierID());
                }
            }
        }

        /// <summary>
        /// The target must be non-null because its party is read first. Units of any other party
        /// are ignored.
        /// </summary>
        public void RemoveSoldier(BaseSoldierBehaviour target)
        {
            PARTY_TYPE party = target.GetParty();

            if (party == PARTY_TYPE.SELF_SOLDIER)
            {
                RemoveSelfSoldier(target);
            }
            else if (party == PARTY_TYPE.ENEMY_SOLDIER)
            {
                RemoveEnemy(target);
            }            
        }

        /// <summary>
        /// Indexing the dictionary overwrites an existing entry for the same id, while the id list
        /// is always appended.
        /// </summary>
        protected void AddDeadSoldier(BaseSoldierBehaviour target)
        {
            if (target != null)
            {
                DeadSelfSoldiers[target.GetUserSoldierID()] = target;
                DeadSoldierIds.Add(target.GetUserSoldierID());
            }
        }

        public bool HasDeadSoldiers()
        {
            if (DeadSelfSoldiers.Count > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns 0 when nothing is selected.
        /// </summary>
        protected int GetSelectedSoldierId()
        {
            int val = 0;
            if (GetSelectedSoldier() != null)
            {
                val = GetSelectedSoldier().GetUserSoldierID();
            }
            return val;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public BaseSoldierBehaviour GetSelectedSoldier()
        {
            return SelectedSoldier;
        }
        /// <summary>
        /// Clears the selection flag on every self soldier before showing it on the new one, so at
        /// most one flag is visible. The HUD is notified even when the selection is cleared to
        /// null.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public void SetSelectedSoldier(BaseSoldierBehaviour value)
        {
            SelectedSoldier = value;
            for (int i = 0; i < SelfSoldiers.Count; ++i)
            {
                BaseSoldierBehaviour soldier = SelfSoldiers[i];
                soldier.HideSelectFlag();
            }
            if (SelectedSoldier != null)
            {
                SelectedSoldier.ShowSelectFlag();
            }
            FightHUD.Instance.OnSelectHero(SelectedSoldier);
        }

        /// <summary>
        /// Checks the soldier's pivot against the playable rectangle with a 0.1 tolerance.
        /// Horizontally the margins are added back, so the test spans the whole screen width from
        /// -w/2 to w/2. Vertically only the margin-trimmed band counts. A null soldier is logged
        /// and reported as outside.
        /// </summary>
        public bool IsInBorder(BaseSoldierBehaviour target)
        {
            if (target != null)
            {
                Vector3 pivot_pos = target.PivotLocalPosition();
                if (pivot_pos.x >= BorderLeftPosition - LeftBorderMargin - 0.1f && pivot_pos.x <= BorderRightPosition + RightBorderMargin + 0.1f
                    && pivot_pos.y >= BorderBottomPosition - 0.1f && pivot_pos.y <= BorderTopPosition + 0.1f)
                {
                    return true;
                }
                return false;
            }
            UnityMiddleWare.LogError("要判斷是否在邊界內的士兵Null");
            return false;
        }

        /// <summary>
        /// Clamps a position into the margin-trimmed rectangle on each axis independently. The
        /// result goes through Vector2, so the returned Vector3 always has z = 0 whatever z was
        /// passed in.
        /// </summary>
        public Vector3 ClampToBorder(Vector3 pos)
        {
            Vector2 v2 = pos;
            if (pos.x < BorderLeftPosition)
            {
                v2.x = BorderLeftPosition;
            }
            else if (pos.x > BorderRightPosition)
            {
                v2.x = BorderRightPosition;
            }

            if (pos.y < BorderBottomPosition)
            {
                v2.y = BorderBottomPosition;
            }
            else if (pos.y > BorderTopPosition)
            {
                v2.y = BorderTopPosition;
            }

            return v2;
        }

        /// <summary>
        /// Screen-centred coordinates: the left edge is half the width to the left of centre, moved
        /// right by the left margin. Example: for a width of 960 with the default margin this is
        /// -460.
        /// </summary>
        private float BorderLeftPosition
        {
            get
            {
                return -auto_screen_width / 2f + LeftBorderMargin;
            }
        }
        private float BorderRightPosition
        {
            get
            {
                return auto_screen_width / 2f - RightBorderMargin;
            }
        }
        private float BorderBottomPosition
        {
            get
            {
                return -auto_screen_height / 2f + BottomBorderMargin;
            }
        }
        /// <summary>
        /// The top margin is read from the static value, so a changed background scale shifts this
        /// edge after the next ResetFight.
        /// </summary>
        private float BorderTopPosition
        {
            get
            {
                return auto_screen_height / 2f - GetTopMargin();
            }
        }

        /// <summary>
        /// Movement notices reach only initialized, living units of both sides, and only when the
        /// mover is inside the border and is neither a silent spirit nor a building. The mover
        /// itself is notified too if it is registered. The trap manager is told about every
        /// non-null mover regardless of those checks.
        /// </summary>
        public void NotifySoldierMove(BaseSoldierBehaviour target)
        {
            if (target != null)
            {
                FIGHT_ROLE_TYPE target_type = target.GetSoldierAttribute().RoleConfig().FightRoleType;
                if (target_type != FIGHT_ROLE_TYPE.SILENT_SPIRIT && target_type != FIGHT_ROLE_TYPE.BUILD && IsInBorder(target))
                {
                    for (int i = 0; i < SelfSoldiers.Count; ++i)
                    {
                        BaseSoldierBehaviour others = SelfSoldiers[i];
                        if (others.HasInit() && others.IsAlive())
                        {
                            others.OnSoldierMove(target);
                        }
                    }

                    for (int i = 0; i < EnemySoldiers.Count; ++i)
                    {
                        BaseSoldierBehaviour others = EnemySoldiers[i];
                        if (others.HasInit() && others.IsAlive())
                        {
                            others.OnSoldierMove(target);
                        }
                    }
                }

                TrapManager.Instance.OnSoldierMove(target);
            }
        }

        /// <summary>
        /// Like NotifySoldierMove, but with no border check and no trap notice. Silent spirits and
        /// buildings are skipped before any unit hears about them.
        /// </summary>
        public void NotifySoldierBirth(BaseSoldierBehaviour target)
        {
            if (target != null)
            {
                FIGHT_ROLE_TYPE target_type = target.GetSoldierAttribute().RoleConfig().FightRoleType;
                if (target_type == FIGHT_ROLE_TYPE.SILENT_SPIRIT || target_type == FIGHT_ROLE_TYPE.BUILD)
                {
                    return;
                }
                for (int i = 0; i < SelfSoldiers.Count; ++i)
                {
                    BaseSoldierBehaviour others = SelfSoldiers[i];
                    if (others.HasInit() && others.IsAlive())
                    {
                        others.OnSoldierBirth(target);
                    }
                }
                for (int i = 0; i < EnemySoldiers.Count; ++i)
                {
                    BaseSoldierBehaviour others = EnemySoldiers[i];
                    if (others.HasInit() && others.IsAlive())
                    {
                        others.OnSoldierBirth(target);
                    }
                }
            }
        }

        /// <summary>
        /// Polled check that does two things. It starts the fight once no self soldier is both
        /// alive and in SoldierState.a. It also reports the first live initialized suicide monster
        /// that is in neither state a nor state w.
        /// </summary>
        public virtual void CheckBattleState()
        {
            // Starts true only when there are self soldiers, so an empty roster never triggers the
            // start event.
            bool all_main_dead = SelfSoldiers.Count > 0 ? true : false;
            for (int i = 0; i < SelfSoldiers.Count; ++i)
            {
                if (SelfSoldiers[i] != null)
                {
                    if (SelfSoldiers[i].IsAlive())
                    {
                        if (SelfSoldiers[i].CurrentState == SoldierState.a)
                        {
                            all_main_dead = false;
                            break;
                        }
                    }
                }
            }

            // Only the first matching enemy is reported, because the loop breaks after it.
            bool is_enemy_bomb_first = false;
            int enemy_bomb_id = 0;
            for (int i = 0; i < EnemySoldiers.Count; ++i)
            {
                if (EnemySoldiers[i] != null && EnemySoldiers[i].HasInit())
                {
                    if (EnemySoldiers[i].IsAlive() && EnemySoldiers[i].GetSoldierAttribute().RoleConfig().FightRoleType == FIGHT_ROLE_TYPE.SUICIDE_MONSTER)
                    {
                        if (EnemySoldiers[i].CurrentState != SoldierState.a && EnemySoldiers[i].CurrentState != SoldierState.w)
                        {
                            is_enemy_bomb_first = true;
                            enemy_bomb_id = EnemySoldiers[i].GetSoldierAttribute().SoldierId();
                            break;
                        }
                    }
                }
            }

            // StartPVE is passed as the event's end callback. It sets the PVE-starting flag, which
            // stops this dispatch from repeating on later polls.
            if (all_main_dead && !IsPveStarting())
            {
                MainEventHub.Instance().Dispatch(EventKind.A, new EventPayload(EventKind.A, 0, 0f, new EventPayload.EventEndDelegate(this.StartPVE)));
            }
            if (is_enemy_bomb_first)
            {
                MainEventHub.Instance().Dispatch(EventKind.a, new EventPayload(EventKind.a, enemy_bomb_id, 0f, null));
            }
        }

        /// <summary>
        /// Brings back every recorded dead self soldier, passing 1 as the same argument
        /// ReviveSoldier passes as an HP percentage. The self roster and ready map are emptied
        /// first, and the revived units are not re-added in this method. DeadSelfSoldiers is not
        /// cleared here. Each call adds one to the revive count.
        /// </summary>
        public void ReviveAllSoldiers()
        {
            SetFightEnded(false);
            SelfSoldiers.Clear();
            SelfSoldierReady.Clear();
            m_revive_times++;
            foreach (KeyValuePair<int, BaseSoldierBehaviour> pair in DeadSelfSoldiers)
            {
                if (pair.Value != null)
                {
                    pair.Value.Revive(1);
                    if (pair.Value is HeroBehaviour)
                    {
                        FightHUD.Instance.SetHeroIconByHeroRevive(pair.Value as HeroBehaviour);
                    }
                }
            }
            // Enemies that are still alive get GameRevive. Dead enemies are left as they are.
            for (int i = 0; i < EnemySoldiers.Count; ++i)
            {
                if (EnemySoldiers[i].IsAlive())
                {
                    EnemySoldiers[i].GameRevive();
                }
            }
        }

        /// <summary>
        /// Revives one dead self soldier by user id at the given HP fraction and drops it from both
        /// dead records. The soldier must be a HeroBehaviour, because the cast is used to find its
        /// rally slot for the HUD. An id that is not recorded as dead does nothing.
        /// </summary>
        public virtual void ReviveSoldier(PARTY_TYPE party, int user_id, float hp_percent)
        {
            if (DeadSelfSoldiers.ContainsKey(user_id))
            {
                DeadSelfSoldiers[user_id].Revive(hp_percent);
                FormationSlot card = ((HeroBehaviour)DeadSelfSoldiers[user_id]).GetRallyPosition();
                DeadSelfSoldiers.Remove(user_id);
                DeadSoldierIds.Remove(user_id);
                FightHUD.Instance.ReviveSoldier(card);
            }
        }

        /// <summary>
        /// Buildings go to EnemyBuilds and the listed fighting role types to EnemySoldiers. Any
        /// other role is logged and not stored, but it still advances the enemy id counter below.
        /// </summary>
        public void AddEnemy(BaseSoldierBehaviour target)
        {
            if (target != null)
            {
                FIGHT_ROLE_TYPE enemy_role_type = target.GetSoldierAttribute().RoleConfig().FightRoleType;
                switch (enemy_role_type)
                {
                    case FIGHT_ROLE_TYPE.BUILD:
                        EnemyBuilds.Add(target);
                        break;
                    case FIGHT_ROLE_TYPE.MONSTER:
                    case FIGHT_ROLE_TYPE.SUMMONER:
                    case FIGHT_ROLE_TYPE.MASTER:
                    case FIGHT_ROLE_TYPE.SUICIDE_MONSTER:
                    case FIGHT_ROLE_TYPE.SILENT_SPIRIT:
                        EnemySoldiers.Add(target);
                        break;
                    default:
                        UnityMiddleWare.LogError("enemy task type error:" + enemy_role_type);
                        break;
                }
                if (target.GetUserSoldierID() > EnemyIdCounter)
                {
                    EnemyIdCounter = target.GetUserSoldierID();
                }
            }
        }

        private void RemoveEnemy(BaseSoldierBehaviour enemy)
        {
            if (enemy != null)
            {
                FIGHT_ROLE_TYPE type = enemy.GetSoldierAttribute().RoleConfig().FightRoleType;
                if (type == FIGHT_ROLE_TYPE.BUILD)
                {
                    EnemyBuilds.Remove(enemy);
                }
                else
                {
                    EnemySoldiers.Remove(enemy);
                }
            }
        }

        /// <summary>
        /// Handles a unit's death in order: update the HUD, record dead non-summon self soldiers,
        /// check for defeat, tell every living unit and re-aim those with a target, clear the
        /// selection if it died, then inform traps. The dead unit stays in its roster.
        /// </summary>
        public virtual void HandleSoldierDeath(BaseSoldierBehaviour target)
        {
            FightHUD.Instance.OnSoldierDie(target);
            if (target.GetParty() == PARTY_TYPE.SELF_SOLDIER && target.IsSummon == false)
            {
                AddDeadSoldier(target);
            }
            // With no self soldiers at all the defeat check returns true, so any death then calls
            // OnFightLose.
            if (IsSelfPartyDefeated())
            {
                OnFightLose();
            }
            // Rebuilt on each death from all four rosters, so buildings also receive OnSoldierDie.
            AllSoldiers.Clear();
            AllSoldiers.AddRange(SelfSoldiers);
            AllSoldiers.AddRange(EnemySoldiers);
            AllSoldiers.AddRange(SelfBuilds);
            AllSoldiers.AddRange(EnemyBuilds);
            for (int i = 0; i < AllSoldiers.Count; ++i)
            {
                BaseSoldierBehaviour soldier = AllSoldiers[i];
                if (soldier.IsAlive())
                {
                    soldier.OnSoldierDie(target);
                    if (soldier.GetTargetSoldier() != null)
                    {
                        // Sends each survivor a move notice about its own current target so it can
                        // refresh its targeting after the death.
                        soldier.OnSoldierMove(soldier.GetTargetSoldier());
                    }
                }
            }
            if (BaseSoldierBehaviour.IsSameSoldier(target, GetSelectedSoldier()))
            {
                SetSelectedSoldier(null);
            }

            TrapManager.Instance.OnSoldierDie(target);
        }

        /// <summary>
        /// Only active skills are reported. The event carries the caster's SoldierId and the
        /// skill's index among its positive skills.
        /// </summary>
        public virtual void HandleSkillCast(BaseSoldierBehaviour target, SkillInstance skill)
        {
            if (target != null && skill != null && skill.GetSkillType() == SKILL_TYPE.ACTIVE)
            {
                int level_id = target.GetSoldierAttribute().SoldierId();
                int monster_id = target.GetSoldierAttribute().IndexOfPositiveSkill(skill);
                MainEventHub.Instance().Dispatch(EventKind.c, new EventPayload(EventKind.c, level_id, monster_id, null));
            }
        }

        /// <summary>
        /// Dragging applies only to a living self-side HeroBehaviour. Any other selection is
        /// ignored.
        /// </summary>
        public void MoveSelectedHero(Vector2 dest)
        {
            if (GetSelectedSoldier() != null
                && GetSelectedSoldier().IsAlive()
                && GetSelectedSoldier().GetParty() == PARTY_TYPE.SELF_SOLDIER
                && GetSelectedSoldier() is HeroBehaviour)
            {
                (GetSelectedSoldier() as HeroBehaviour).StartDragLine(dest);
            }
        }

        /// <summary>
        /// The self side counts as beaten when no non-null self soldier is alive or in
        /// SoldierState.H. An empty roster counts as beaten.
        /// </summary>
        protected bool IsSelfPartyDefeated()
        {
            for (int i = 0; i < SelfSoldiers.Count; ++i)
            {
                BaseSoldierBehaviour soldier = SelfSoldiers[i];
                if (soldier != null)
                {
                    if (soldier.IsAlive() || soldier.CurrentState == SoldierState.H)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// For enemies every HP change goes to the wave manager's OnMonsterDead, whatever the
        /// amount. For self soldiers in auto-fight, every active self soldier hears the change,
        /// including the changed one if it is active, and the HUD updates. Traps are told for
        /// either side.
        /// </summary>
        public virtual void HandleHpChanged(BaseSoldierBehaviour soldier, Skill change_info)
        {
            if (soldier != null)
            {
                PARTY_TYPE party = soldier.GetParty();
                if (party == PARTY_TYPE.ENEMY_SOLDIER)
                {
                    MonsterWaveManager.GetInstance().OnMonsterDead(soldier);
                }
                else if (party == PARTY_TYPE.SELF_SOLDIER)
                {
                    if (IsAutoFight())
                    {
                        List<BaseSoldierBehaviour> others = GetActiveSoldiers(party);
                        for (int i = 0; i < others.Count; ++i)
                        {
                            BaseSoldierBehaviour behaviour = others[i];
                            if (behaviour != null)
                            {
                                behaviour.OnSoldierHpChanged(soldier, change_info);
                            }
                        }
                    }
                    if (FightHUD.Instance != null)
                    {
                        FightHUD.Instance.OnSoldierHpChanged(soldier);
                    }
                }
                TrapManager.Instance.OnSoldierHpChanged(soldier, change_info);
            }
        }

        /// <summary>
        /// Returns the opponent with the smallest distance reported by IsAtSearchRange, capped by
        /// the searcher's search range. A later candidate wins a tie because the test is &lt;=.
        /// Example: range 300 with candidates at 250 then 180 then 200 returns the one at 180. The
        /// target must be non-null.
        /// </summary>
        public BaseSoldierBehaviour FindNearestInSearchRange(BaseSoldierBehaviour target)
        {
            PARTY_TYPE party = target.GetParty();
            BaseSoldierBehaviour found = null;
            List<BaseSoldierBehaviour> list = GetOpponentTargetableSoldiers(party);
            float distance = target.GetSearchRange();
            for (int i = 0; i < list.Count; ++i)
            {
                BaseSoldierBehaviour soldier = list[i];
                float dist = 0;
                if (target.IsAtSearchRange(soldier, ref dist) && dist <= distance)
                {
                    found = soldier;
                    distance = dist;
                }
            }
            return found;
        }

        /// <summary>
        /// Picks one targetable enemy uniformly, or null when none is targetable.
        /// </summary>
        public BaseSoldierBehaviour GetRandomEnemy2()
        {
            List<BaseSoldierBehaviour> list = GetTargetableSoldiers(PARTY_TYPE.ENEMY_SOLDIER);
            BaseSoldierBehaviour found = null;
            int count = list.Count;
            if (count > 0)
            {
                int index = UnityMiddleWare.Random(0, count);
                found = list[index];
            }
            return found;
        }

        public BaseSoldierBehaviour GetRandomSelf()
        {
            List<BaseSoldierBehaviour> list = GetTargetableSoldiers(PARTY_TYPE.SELF_SOLDIER);
            BaseSoldierBehaviour found = null;
            int count = list.Count;
            if (count > 0)
            {
                int index = UnityMiddleWare.Random(0, count);
                found = list[index];
            }
            return found;
        }

        /// <summary>
        /// The result is the given soldier itself when fewer than two self soldiers are targetable.
        /// If the random pick is the excluded soldier, the neighbour before it is taken, or the one
        /// after when it sits at index 0. Example: list [A, B, C] excluding B with index 1 returns
        /// A.
        /// </summary>
        public BaseSoldierBehaviour GetRandomOtherSelf(BaseSoldierBehaviour target)
        {
            List<BaseSoldierBehaviour> list = GetTargetableSoldiers(PARTY_TYPE.SELF_SOLDIER);
            BaseSoldierBehaviour found = null;
            int count = list.Count;
            if (count > 1)
            {
                int index = UnityMiddleWare.Random(0, list.Count);
                found = list[index];
                if (BaseSoldierBehaviour.IsSameSoldier(found, target))
                {
                    if (index > 0)
                    {
                        found = list[index - 1];
                    }
                    else
                    {
                        found = list[index + 1];
                    }
                }
                return found;
            }
            else
            {
                return target;
            }
        }

        /// <summary>
        /// Removes the excluded unit from the shared scratch list before drawing. If nothing else
        /// is left, the excluded unit is returned.
        /// </summary>
        public BaseSoldierBehaviour GetRandomOtherSoldier(PARTY_TYPE party, BaseSoldierBehaviour exception)
        {
            List<BaseSoldierBehaviour> list = GetTargetableSoldiers(party);
            BaseSoldierBehaviour found = null;
            list.Remove(exception);
            int count = list.Count;
            if (count > 0)
            {
                int index = UnityMiddleWare.Random(0, count);
                found = list[index];
            }
            else
            {
                found = exception;
            }
            return found;
        }

        /// <summary>
        /// Draws from the side opposite the given party. The excluded unit is removed first, and it
        /// is returned when no other opponent is targetable. The party must be self or enemy so a
        /// list is chosen.
        /// </summary>
        public BaseSoldierBehaviour GetRandomOpponent(PARTY_TYPE party, BaseSoldierBehaviour exception)
        {
            List<BaseSoldierBehaviour> list = null;
            if (party == PARTY_TYPE.SELF_SOLDIER)
            {
                list = GetTargetableSoldiers(PARTY_TYPE.ENEMY_SOLDIER);
            }
            else if (party == PARTY_TYPE.ENEMY_SOLDIER)
            {
                list = GetTargetableSoldiers(PARTY_TYPE.SELF_SOLDIER);
            }
            BaseSoldierBehaviour found = null;
            list.Remove(exception);
            int count = list.Count;
            if (count > 0)
            {
                int index = UnityMiddleWare.Random(0, count);
                found = list[index];
            }
            else
            {
                found = exception;
            }
            return found;
        }

        /// <summary>
        /// Compares only x coordinates, so the result is the opponent in the nearest column
        /// regardless of height. The first opponent wins a tie because the test is strict. Null is
        /// returned for a null target or when no opponent is targetable.
        /// </summary>
        public BaseSoldierBehaviour GetNearestByHorizontal(BaseSoldierBehaviour target)
        {
            BaseSoldierBehaviour column_target = null;
            float min_distance = float.MaxValue;
            if (target != null)
            {
                PARTY_TYPE party = target.GetParty();
                float y_pos = target.PivotLocalPosition().x;
                List<BaseSoldierBehaviour> soldiers = GetOpponentTargetableSoldiers(party);
                for (int i = 0; i < soldiers.Count; ++i)
                {
                    BaseSoldierBehaviour soldier = soldiers[i];
                    if (soldier != null)
                    {
                        float distance = UnityEngine.Mathf.Abs(y_pos - soldier.PivotLocalPosition().x);
                        if (distance < min_distance)
                        {
                            column_target = soldier;
                            min_distance = distance;
                        }
                    }
                }
            }
            return column_target;
        }

        /// <summary>
        /// Uses straight-line distance on x and y, with z dropped by the Vector2 conversion. The
        /// first opponent wins a tie.
        /// </summary>
        public BaseSoldierBehaviour GetNearestByDistance(BaseSoldierBehaviour target)
        {
            BaseSoldierBehaviour range_target = null;
            float min_distance = float.MaxValue;
            if (target != null)
            {
                PARTY_TYPE party = target.GetParty();
                Vector2 my_pos = target.PivotLocalPosition();
                List<BaseSoldierBehaviour> soldiers = GetOpponentTargetableSoldiers(party);
                for (int i = 0; i < soldiers.Count; ++i)
                {
                    BaseSoldierBehaviour soldier = soldiers[i];
                    if (soldier != null)
                    {
                        float distance = Vector2.Distance(my_pos, soldier.PivotLocalPosition());
                        if (distance < min_distance)
                        {
                            range_target = soldier;
                            min_distance = distance;
                        }
                    }
                }
            }
            return range_target;
        }

        /// <summary>
        /// Searches fighting units before buildings and returns the first id match. A miss logs a
        /// warning and returns null.
        /// </summary>
        private BaseSoldierBehaviour GetEnemyBehaviour(int user_soldier_id)
        {
            for (int i = 0; i < EnemySoldiers.Count; ++i)
            {
                BaseSoldierBehaviour behaviour = EnemySoldiers[i];
                if (behaviour.GetUserSoldierID() == user_soldier_id)
                {
                    return behaviour;
                }
            }
            for (int i = 0; i < EnemyBuilds.Count; ++i)
            {
                BaseSoldierBehaviour behaviour = EnemyBuilds[i];
                if (behaviour.GetUserSoldierID() == user_soldier_id)
                {
                    return behaviour;
                }
            }
            UnityMiddleWare.LogWarning("不存在此user_soldier_id:" + user_soldier_id);
            return null;
        }
        private BaseSoldierBehaviour GetSelfBehaviour(int user_soldier_id)
        {
            for (int i = 0; i < SelfSoldiers.Count; ++i)
            {
                BaseSoldierBehaviour behaviour = SelfSoldiers[i];
                if (behaviour.GetUserSoldierID() == user_soldier_id)
                {
                    return behaviour;
                }
            }
            for (int i = 0; i < SelfBuilds.Count; ++i)
            {
                BaseSoldierBehaviour behaviour = SelfBuilds[i];
                if (behaviour.GetUserSoldierID() == user_soldier_id)
                {
                    return behaviour;
                }
            }
            UnityMiddleWare.LogWarning("不存在此user_soldier_id:" + user_soldier_id);
            return null;
        }

        /// <summary>
        /// A party that is neither self nor enemy is logged and returns null without searching.
        /// </summary>
        public BaseSoldierBehaviour GetSoldierById(PARTY_TYPE party, int user_soldier_id)
        {
            if (party == PARTY_TYPE.SELF_SOLDIER)
            {
                return GetSelfBehaviour(user_soldier_id);
            }
            else if (party == PARTY_TYPE.ENEMY_SOLDIER)
            {
                return GetEnemyBehaviour(user_soldier_id);
            }
            else
            {
                UnityMiddleWare.LogWarning("party type error->" + party);
            }
            return null;
        }

        /// <summary>
        /// Any party other than self or enemy maps to PARTY_TYPE.NULL.
        /// </summary>
        public PARTY_TYPE GetOpposingParty(PARTY_TYPE party)
        {
            if (party == PARTY_TYPE.ENEMY_SOLDIER)
            {
                return PARTY_TYPE.SELF_SOLDIER;
            }
            else if (party == PARTY_TYPE.SELF_SOLDIER)
            {
                return PARTY_TYPE.ENEMY_SOLDIER;
            }
            return PARTY_TYPE.NULL;
        }

        /// <summary>
        /// Builds a unit from a spawn point: reads its attribute from the wave manager by the
        /// point's SpawnCount, then looks up the monster config by the point's Interval and the
        /// current small level, creates the object, places it, binds the attribute and registers it
        /// with the current controller.
        /// </summary>
        public virtual void SpawnSoldier(SpawnPoint info)
        {
            if (info != null)
            {
                FightSoldier manager = MonsterWaveManager.GetInstance().GetMonsterAttribute(info.SpawnCount);
                PARTY_TYPE party = manager.BaseParty();
                int monster_id = info.Interval;
                MonsterConfig config = QMConfigCenter.Instance.MonsterConfigManager.GetConfigByMonsterIdAndSmallLevId(monster_id, GameContext.GetInstance().GetSmallLevelId());
                string chinese_name = config.ModelName;
                FIGHT_ROLE_TYPE fighter_type = config.FightRoleType;
                UnityEngine.GameObject obj = SoldierFactory.CreateSoldier(party, chinese_name, config.BaseAI, fighter_type);
                if (obj != null)
                {
                    Vector3 pos = info.GetScreenBirthPosition();
                    // The scene placement is called with the SUMMONER role for every spawned unit,
                    // whatever its configured role.
                    FightScene.Instance.AddSoldierToSceneLocalPos(FIGHT_ROLE_TYPE.SUMMONER, chinese_name, obj, pos);
                    BaseSoldierBehaviour behaviour = obj.GetComponent<BaseSoldierBehaviour>();
                    if (behaviour != null)
                    {
                        behaviour.BindAttribute(manager);
                        FightController.GetInstance().RegisterSoldier(behaviour);
                        // Only a unit whose GameObject is not yet active enters the scene. One
                        // that is already active is only logged.
                        if (!behaviour.IsActiveGameObject())
                        {
                            behaviour.EnterScene();

                            // The event fires only when the new unit is the first enemy in the
                            // roster and is not a suicide monster.
                            if (EnemySoldiers.Count > 0 && behaviour == EnemySoldiers[0] && config.FightRoleType != FIGHT_ROLE_TYPE.SUICIDE_MONSTER)
                            {
                                MainEventHub.Instance().Dispatch(EventKind.C, new EventPayload(EventKind.C, behaviour.GetSoldierAttribute().SoldierId(), 0f, null));
                            }
                        }
                        else
                        {
                            UnityMiddleWare.Log("new_soldier.boss is not null");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Silences self soldiers when the level has a story for either trigger mode and one of
        /// that mode's configs has a ConditionId equal to the spawn point's Interval, which is the
        /// value SpawnSoldier uses as the monster id. The first mode found wins, and the second is
        /// read only when the first has no story.
        /// </summary>
        private void CheckBossEnterStory(SpawnPoint soldier)
        {
            if (BattleStoryManager.Instance.CurLevelHasStory(GameConfig.QMBattleStoryTriggerTypeMode.MONSTER_SELLECT_SE) || BattleStoryManager.Instance.CurLevelHasStory(GameConfig.QMBattleStoryTriggerTypeMode.MONSTER_SELLE_SE666))
            {
                if (soldier != null)
                {
                    List<BattleStoryTriggerConfig> story_configs = null;
                    if (BattleStoryManager.Instance.CurLevelHasStory(GameConfig.QMBattleStoryTriggerTypeMode.MONSTER_SELLECT_SE))
                    {
                        story_configs = BattleStoryManager.Instance.GetLevelStoryByTriggerMode(GameConfig.QMBattleStoryTriggerTypeMode.MONSTER_SELLECT_SE);
                    }
                    else if (BattleStoryManager.Instance.CurLevelHasStory(GameConfig.QMBattleStoryTriggerTypeMode.MONSTER_SELLE_SE666))
                    {
                        story_configs = BattleStoryManager.Instance.GetLevelStoryByTriggerMode(GameConfig.QMBattleStoryTriggerTypeMode.MONSTER_SELLE_SE666);
                    }
                    if (story_configs != null)
                    {
                        for (int i = 0; i < story_configs.Count; ++i)
                        {
                            if (story_configs[i].ConditionId == soldier.Interval)
                            {
                                SilenceSelfSoldiers();
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds SortedHeroKeys from living non-summon heroes in ascending slot order, then lays
        /// out FormationSlots for that many heroes along y = -170, spreading from right to left.
        /// Counts of 0 or more than 5 leave the slots unchanged. GetFormationPosition can index
        /// only the five slots.
        /// </summary>
        public virtual void ArrangeFormation()
        {
            SortedHeroKeys.Clear();
            int count = 0;
            for (int i = 0; i < SelfSoldiers.Count; ++i)
            {
                if (SelfSoldiers[i].IsAlive() && !SelfSoldiers[i].IsSummon)
                {
                    HeroBehaviour hero = SelfSoldiers[i] as HeroBehaviour;
                    if (hero != null)
                    {
                        count++;
                        FormationSlot card = hero.GetRallyPosition();
                        // Insertion step: scan back from the end for the last key smaller than the
                        // new one and insert right after it, so equal keys keep their arrival
                        // order. Example: keys [1, 4] with new key 3 stop at index 0 and insert at
                        // 1, giving [1, 3, 4].
                        if (SortedHeroKeys.Count > 0)
                        {
                            int temp = SortedHeroKeys.Count - 1;
                            for (; temp >= 0; temp--)
                            {
                                if ((int)SortedHeroKeys[temp] < (int)card)
                                {
                                    break;
                                }
                            }
                            if (temp == SortedHeroKeys.Count - 1)
                            {
                                SortedHeroKeys.Add(card);
                            }
                            else
                            {
                                SortedHeroKeys.Insert(temp + 1, card);
                            }
                        }
                        else
                        {
                            SortedHeroKeys.Add(card);
                        }
                    }
                }
            }
            // Each case spaces heroes symmetrically about x = 0. Example: three heroes stand at
            // 180, 0 and -180, so the lowest slot key stands rightmost.
            switch (count)
            {
                case 1:
                    FormationSlots[0] = new Vector2(0, -170);
                    break;
                case 2:
                    FormationSlots[0] = new Vector2(90, -170);
                    FormationSlots[1] = new Vector2(-90, -170);
                    break;
                case 3:
                    FormationSlots[0] = new Vector2(180, -170);
                    FormationSlots[1] = new Vector2(0, -170);
                    FormationSlots[2] = new Vector2(-180, -170);
                    break;
                case 4:
                    FormationSlots[0] = new Vector2(270, -170);
                    FormationSlots[1] = new Vector2(90, -170);
                    FormationSlots[2] = new Vector2(-90, -170);
                    FormationSlots[3] = new Vector2(-270, -170);
                    break;
                case 5:
                    FormationSlots[0] = new Vector2(300, -170);
                    FormationSlots[1] = new Vector2(150, -170);
                    FormationSlots[2] = new Vector2(0, -170);
                    FormationSlots[3] = new Vector2(-150, -170);
                    FormationSlots[4] = new Vector2(-300, -170);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Maps a rally slot to its formation position through its index in SortedHeroKeys. A slot
        /// that is not present falls back to index 0. It is valid only after ArrangeFormation has
        /// run for the current heroes.
        /// </summary>
        public Vector2 GetFormationPosition(FormationSlot attribute)
        {
            int index = 0;
            for (int i = 0; i < SortedHeroKeys.Count; ++i)
            {
                if (SortedHeroKeys[i] == attribute)
                {
                    index = i;
                    break;
                }
            }
            return FormationSlots[index];
        }

        /// <summary>
        /// The formation is arranged before EndFight so positions are ready when heroes react to
        /// the end of the fight. Input is locked for the win.
        /// </summary>
        public virtual void OnFightWin()
        {
            ArrangeFormation();
            SetInputLocked(true);
            EndFight(GameProtocol.PVERESULT.VICTRORY);
            AudioPlayer.Instance.PlayAudio(30);
        }

        /// <summary>
        /// Unlocks input, strips buffs and traps and shows the HUD loss. It does not call EndFight
        /// itself.
        /// </summary>
        public virtual void OnFightLose()
        {
            SetInputLocked(false);
            ResetSoldierStates();
            FightHUD.Instance.Lose();
            AudioPlayer.Instance.PlayAudio(29);
        }

        /// <summary>
        /// Clears buffs on every self and enemy fighting unit that has an attribute, then clears
        /// all traps. Buildings are not touched.
        /// </summary>
        protected void ResetSoldierStates()
        {
            for (int i = 0; i < SelfSoldiers.Count; ++i)
            {
                if (SelfSoldiers[i] != null)
                {
                    if (SelfSoldiers[i].GetSoldierAttribute() != null)
                    {
                        SelfSoldiers[i].GetSoldierAttribute().ClearBuffs();
                    }
                }
            }
            for (int i = 0; i < EnemySoldiers.Count; ++i)
            {
                if (EnemySoldiers[i] != null)
                {
                    if (EnemySoldiers[i].GetSoldierAttribute() != null)
                    {
                        EnemySoldiers[i].GetSoldierAttribute().ClearBuffs();
                    }
                }
            }
            TrapManager.Instance.ClearTrap();
        }

        [System.Runtime.CompilerServices.SpecialName]
        protected void SetBattleStartTime(float value)
        {
            m_battle_start_time = value;
        }
        [System.Runtime.CompilerServices.SpecialName]
        public float GetBattleStartTime()
        {
            return m_battle_start_time;
        }

        /// <summary>
        /// Runs once per fight because of the ended-flag guard. It dispatches the result event (1
        /// for victory, 0 otherwise), records the result and elapsed time in the game context,
        /// reports to the server, stops the units, and clears traps, HUD state, wave state and the
        /// level story.
        /// </summary>
        public virtual void EndFight(GameProtocol.PVERESULT res)
        {
            if (IsFightEnded() == false)
            {
                if (res == GameProtocol.PVERESULT.VICTRORY)
                {
                    MainEventHub.Instance().Dispatch(EventKind.D, new EventPayload(EventKind.D, GameContext.GetInstance().GetSmallLevelId(), 1f, null));
                }
                else
                {
                    MainEventHub.Instance().Dispatch(EventKind.D, new EventPayload(EventKind.D, GameContext.GetInstance().GetSmallLevelId(), 0f, null));
                }
                // Setting the flag also turns off auto skill casting and stops skill effects.
                // Clearing the starting flag lets CheckBattleState start a new fight later.
                SetFightEnded(true);
                SetPveStarting(false);
                SetSelectedSoldier(null);
                GameContext.GetInstance().IsLastBattleWin(res == GameProtocol.PVERESULT.VICTRORY);
                // Elapsed scaled time since PrepareBattleStart, truncated to whole seconds.
                // Example: a start at 12.4 and an end at 95.9 gives 83.
                int battle_time = (int)(TimeScaleManager.ElapsedTime() - GetBattleStartTime());
                GameContext.GetInstance().LastFightTime((uint)battle_time);
                ReportPveResult(res);
                for (int i = 0; i < SelfSoldiers.Count; ++i)
                {
                    BaseSoldierBehaviour behaviour = SelfSoldiers[i];
                    // Living or reviving non-summon self soldiers get OnGameOver and skip the
                    // puppet check. Other puppets that are still alive are then force-killed.
                    // Other living summons get neither call.
                    if (behaviour != null && !behaviour.IsSummon)
                    {
                        if (behaviour.IsAlive() || behaviour.IsReviving())
                        {
                            behaviour.OnGameOver();
                            continue;
                        }
                    }
                    if (behaviour != null && behaviour.IsPuppet && behaviour.IsAlive())
                    {
                        behaviour.ForceDie();
                    }
                }
                for (int i = 0; i < EnemySoldiers.Count; ++i)
                {
                    BaseSoldierBehaviour behaviour = EnemySoldiers[i];
                    if (behaviour != null && behaviour.IsAlive())
                    {
                        behaviour.OnGameOver();
                    }
                }
                TrapManager.Instance.ClearTrap();
                FightHUD.Instance.OnGameOver();
                MonsterWaveManager.GetInstance().ClearMonsterState();
                BattleStoryManager.Instance.EndPveLevel();
            }
        }

        /// <summary>
        /// Sends the big and small level ids, the result and the chapter index. Other modes can
        /// override this to report differently.
        /// </summary>
        protected virtual void ReportPveResult(GameProtocol.PVERESULT res)
        {
            Game.Requests.PveFinFightRequest.SendPveFinFight((uint)GameContext.GetInstance().GetBigLevelId(), (uint)GameContext.GetInstance().GetSmallLevelId(), res, (uint)GameContext.GetInstance().ChapterIndex());
        }

        /// <summary>
        /// Only self fighting units are told to exit. Enemies and buildings are not.
        /// </summary>
        public void ExitAllScenes()
        {
            for (int i = 0; i < SelfSoldiers.Count; ++i)
            {
                BaseSoldierBehaviour soldier = SelfSoldiers[i];
                if (soldier != null)
                {
                    soldier.ExitScene();
                }
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        public bool IsFightEnded()
        {
            return IsFightEnded2;
        }
        /// <summary>
        /// Going to ended also clears the auto skill flag and stops all cast effects when the
        /// effect instance exists. Going back to not-ended changes only the flag.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public void SetFightEnded(bool value)
        {
            IsFightEnded2 = value;
            if (IsFightEnded2)
            {
                mAutoCaseSkill = false;
                if (CastSkillEffect.Instance != null)
                {
                    CastSkillEffect.Instance.ForceStopAllEffect();
                }
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        public bool IsInputLocked()
        {
            return m_input_locked;
        }
        [System.Runtime.CompilerServices.SpecialName]
        public void SetInputLocked(bool value)
        {
            m_input_locked = value;
        }
        [System.Runtime.CompilerServices.SpecialName]
        public bool IsPveStarting()
        {
            return m_pve_starting;
        }
        [System.Runtime.CompilerServices.SpecialName]
        public void SetPveStarting(bool value)
        {
            m_pve_starting = value;
        }

        /// <summary>
        /// End callback of the start event dispatched by CheckBattleState. It marks the fight as
        /// started, zeroes the score, refreshes waves, reapplies the HUD speed, then checks whether
        /// the first wave's monster triggers a story.
        /// </summary>
        private void StartPVE()
        {
            PrepareBattleStart();
            GameContext.GetInstance().CurrentScore(0);
            MonsterWaveManager.GetInstance().RefreshWaveInfo();
            UpdateSpeedUp();
            CheckBossEnterStory(MonsterWaveManager.GetInstance().GetFirstWaveMonster());
        }

        /// <summary>
        /// Sends the verify notice, keeps the screen from sleeping, and records the start time that
        /// EndFight subtracts. Setting the starting flag here stops CheckBattleState from
        /// dispatching the start event again.
        /// </summary>
        protected void PrepareBattleStart()
        {
            FightVerifyNotifyRequest.Send();
            UnityEngine.Screen.sleepTimeout = UnityEngine.SleepTimeout.NeverSleep;
            SetFightEnded(false);
            SetPveStarting(true);
            SetBattleStartTime(TimeScaleManager.ElapsedTime());
        }

        /// <summary>
        /// Marks the given soldier ready, then wins only if every tracked self soldier is dead,
        /// reviving or ready. The loop stops at the first soldier that is none of these. An empty
        /// ready map never wins. Example: ready {1: true, 2: false, 3: true} with soldier 2 dead
        /// calls Win.
        /// </summary>
        public virtual void CheckWinCondition(BaseSoldierBehaviour shadow)
        {
            if (shadow != null && SelfSoldierReady.ContainsKey(shadow.GetUserSoldierID()))
            {
                SelfSoldierReady[shadow.GetUserSoldierID()] = true;
            }
            bool yes = false;
            foreach (int key in SelfSoldierReady.Keys)
            {
                // A key not found among self soldiers or buildings makes GetSelfBehaviour log a
                // warning and return null, and the key then falls back to its ready value.
                if(DeadSelfSoldiers.ContainsKey(key) || (GetSelfBehaviour(key) != null && GetSelfBehaviour(key).IsReviving()))
                {
                    yes = true;
                }
                else
                {
                    yes = SelfSoldierReady[key];
                }
                if (!yes)
                {
                    break;
                }
            }
            if (yes)
            {
                FightHUD.Instance.Win();
            }
        }

        /// <summary>
        /// Pauses the scaled time and silences both sides. It pairs with EndSilenceAll, which
        /// resumes the time.
        /// </summary>
        public virtual void StartSilenceAll()
        {
            TimeScaleManager.Pause();
            SilenceEnemySoldiers();
            SilenceSelfSoldiers();
        }

        /// <summary>
        /// Silences both sides without pausing time, so it must not be paired with EndSilenceAll's
        /// resume unless time was paused elsewhere.
        /// </summary>
        public void SilenceAll()
        {
            SilenceEnemySoldiers();
            SilenceSelfSoldiers();
        }

        protected void SilenceEnemySoldiers()
        {
            for (int i = 0; i < EnemySoldiers.Count; ++i)
            {
                BaseSoldierBehaviour soldier = EnemySoldiers[i];
                if (soldier != null && soldier.IsAlive() && soldier.IsActiveGameObject())
                {
                    soldier.StartSilence();
                }
            }
        }

        protected void SilenceSelfSoldiers()
        {
            for (int i = 0; i < SelfSoldiers.Count; ++i)
            {
                BaseSoldierBehaviour soldier = SelfSoldiers[i];
                if (soldier != null && soldier.IsAlive() && soldier.IsActiveGameObject())
                {
                    soldier.StartSilence();
                }
            }
        }

        /// <summary>
        /// Resumes the scaled time, then ends silence on every living, active unit of both sides.
        /// </summary>
        public void EndSilenceAll()
        {
            TimeScaleManager.Resume();

            for (int i = 0; i < EnemySoldiers.Count; ++i)
            {
                BaseSoldierBehaviour soldier = EnemySoldiers[i];
                if (soldier != null && soldier.IsAlive() && soldier.IsActiveGameObject())
                {
                    soldier.EndSilence();
                }
            }

            for (int i = 0; i < SelfSoldiers.Count; ++i)
            {
                BaseSoldierBehaviour soldier = SelfSoldiers[i];
                if (soldier != null && soldier.IsAlive() && soldier.IsActiveGameObject())
                {
                    soldier.EndSilence();
                }
            }
        }

        /// <summary>
        /// Stops looping audio on every call, but pauses real time only once, so repeated calls
        /// never stack pauses.
        /// </summary>
        public void PauseFight()
        {
            AudioPlayer.Instance.StopAllDurationAudios();
            if (IsPaused() == false)
            {
                TimeScaleManager.PauseRealTime();
                SetPaused(true);
            }
        }

        /// <summary>
        /// Resumes only when paused, matching the single pause in PauseFight.
        /// </summary>
        public void ResumeFight()
        {
            if (IsPaused() == true)
            {
                TimeScaleManager.ResumeRealTime();
                SetPaused(false);
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        public bool IsPaused()
        {
            return m_paused;
        }
        [System.Runtime.CompilerServices.SpecialName]
        private void SetPaused(bool value)
        {
            m_paused = value;
        }

        /// <summary>
        /// Manual casts are refused once the fight has ended, and the refusal is logged.
        /// </summary>
        public void UseSoldierSkill(BaseSoldierBehaviour target, int skill_id)
        {
            if (target != null && !IsFightEnded())
            {
                target.UseSkill(skill_id);
            }
            else
            {
                UnityMiddleWare.LogError("手動釋放技能失敗");
            }
        }

        /// <summary>
        /// Any party other than self selects the enemy buildings. The returned list is new, so
        /// holding it is not affected by later queries.
        /// </summary>
        private List<BaseSoldierBehaviour> GetAllBuilds(PARTY_TYPE party)
        {
            List<BaseSoldierBehaviour> orgin_builds = null;

            if (party == PARTY_TYPE.SELF_SOLDIER)
            {
                orgin_builds = SelfBuilds;
            }
            else
            {
                orgin_builds = EnemyBuilds;
            }
            List<BaseSoldierBehaviour> all = new List<BaseSoldierBehaviour>();
            for (int i = 0; i < orgin_builds.Count; ++i)
            {
                BaseSoldierBehaviour build = orgin_builds[i];
                if (build != null)
                {
                    all.Add(build);
                }

            }
            return all;
        }


        /// <summary>
        /// Filters a side to units that are initialized, alive, active, inside the border and not
        /// silent spirits. It returns the shared scratch list, so any later active or targetable
        /// query overwrites the result.
        /// </summary>
        public List<BaseSoldierBehaviour> GetActiveSoldiers(PARTY_TYPE party)
        {
            List<BaseSoldierBehaviour> orgin_list = null;

            if (party == PARTY_TYPE.SELF_SOLDIER)
            {
                orgin_list = SelfSoldiers;
            }
            else
            {
                orgin_list = EnemySoldiers;
            }
            ScratchSoldiers.Clear();
            for (int i = 0; i < orgin_list.Count; ++i)
            {
                BaseSoldierBehaviour target = orgin_list[i];
                if (target != null
                    && target.HasInit()
                    && target.IsAlive()
                    && target.IsActiveGameObject()
                    && IsInBorder(target)
                    && target.GetSoldierAttribute().RoleConfig().FightRoleType != FIGHT_ROLE_TYPE.SILENT_SPIRIT)
                {
                    ScratchSoldiers.Add(target);
                }
            }
            return ScratchSoldiers;
        }

        /// <summary>
        /// Same filter as GetActiveSoldiers but also drops stunned units, by way of IsSyncope. This
        /// is the pool that all random and nearest queries draw from, in the same shared scratch
        /// list.
        /// </summary>
        public List<BaseSoldierBehaviour> GetTargetableSoldiers(PARTY_TYPE party)
        {
            List<BaseSoldierBehaviour> orgin_list = null;

            if (party == PARTY_TYPE.SELF_SOLDIER)
            {
                orgin_list = SelfSoldiers;
            }
            else
            {
                orgin_list = EnemySoldiers;
            }
            ScratchSoldiers.Clear();
            for (int i = 0; i < orgin_list.Count; ++i)
            {
                BaseSoldierBehaviour target = orgin_list[i];
                if (target != null
                    && target.HasInit()
                    && target.IsAlive()
                    && target.IsActiveGameObject()
                    && IsInBorder(target)
                    && !target.IsSyncope()
                    && target.GetSoldierAttribute().RoleConfig().FightRoleType != FIGHT_ROLE_TYPE.SILENT_SPIRIT)
                {
                    ScratchSoldiers.Add(target);
                }
            }
            return ScratchSoldiers;
        }

        /// <summary>
        /// Returns a new list of every non-null unit of the side, dead or alive, excluding
        /// buildings.
        /// </summary>
        public List<BaseSoldierBehaviour> GetAllSoldiersByParty(PARTY_TYPE party)
        {
            List<BaseSoldierBehaviour> orgin_list = null;

            if (party == PARTY_TYPE.SELF_SOLDIER)
            {
                orgin_list = SelfSoldiers;
            }
            else
            {
                orgin_list = EnemySoldiers;
            }
            List<BaseSoldierBehaviour> return_list = new List<BaseSoldierBehaviour>();
            for (int i = 0; i < orgin_list.Count; ++i)
            {
                BaseSoldierBehaviour target = orgin_list[i];
                if (target != null)
                {
                    return_list.Add(target);
                }
            }
            return return_list;
        }

        /// <summary>
        /// Returns the earliest recorded dead self soldier, or null when none is recorded.
        /// </summary>
        public virtual BaseSoldierBehaviour GetFirstDeadSoldier(PARTY_TYPE party)
        {
            if (HasDeadSoldiers())
            {
                return DeadSelfSoldiers[DeadSoldierIds[0]];
            }
            return null;
        }

        /// <summary>
        /// Any party other than self yields the self side's active units.
        /// </summary>
        public List<BaseSoldierBehaviour> GetOpponentActiveSoldiers(PARTY_TYPE party_type)
        {
            if (party_type == PARTY_TYPE.SELF_SOLDIER)
            {
                return GetActiveSoldiers(PARTY_TYPE.ENEMY_SOLDIER);
            }
            return GetActiveSoldiers(PARTY_TYPE.SELF_SOLDIER);
        }

        public List<BaseSoldierBehaviour> GetOpponentTargetableSoldiers(PARTY_TYPE party_type)
        {
            if (party_type == PARTY_TYPE.SELF_SOLDIER)
            {
                return GetTargetableSoldiers(PARTY_TYPE.ENEMY_SOLDIER);
            }
            return GetTargetableSoldiers(PARTY_TYPE.SELF_SOLDIER);
        }

        /// <summary>
        /// Compares current HP over max HP as floats and keeps the first lowest, because the test
        /// is strict. Example: units at 300/1000 (0.30) and 50/200 (0.25) give the second. Null is
        /// returned when nothing is targetable.
        /// </summary>
        public BaseSoldierBehaviour GetLowestHpSoldier(PARTY_TYPE party)
        {
            BaseSoldierBehaviour min_hp_percent_behavior = null;
            float hp_percentage = 0;
            List<BaseSoldierBehaviour> list = GetTargetableSoldiers(party);
            if (list.Count > 0)
            {
                min_hp_percent_behavior = list[0];
                hp_percentage = (float)min_hp_percent_behavior.GetCurrentHP() / min_hp_percent_behavior.GetMaxHP();
                for (int i = 1; i < list.Count; ++i)
                {
                    BaseSoldierBehaviour soldier = list[i];
                    float soldier_hp_percentage = (float)soldier.GetCurrentHP() / soldier.GetMaxHP();
                    if (soldier_hp_percentage < hp_percentage)
                    {
                        min_hp_percent_behavior = soldier;
                        hp_percentage = soldier_hp_percentage;
                    }
                }
            }
            return min_hp_percent_behavior;
        }

        /// <summary>
        /// True as soon as any self fighting unit is in action protection.
        /// </summary>
        public bool HasSoldierInActionProtect()
        {
            bool results = false;
            foreach (BaseSoldierBehaviour soldier in SelfSoldiers)
            {
                if (soldier.IsInActionProtect())
                {
                    results = true;
                    break;
                }
            }
            return results;
        }

        /// <summary>
        /// Pre-increments the side's counter, so ids continue above the highest one registered. An
        /// unknown party is logged and returns -1 without changing either counter.
        /// </summary>
        public int NextSoldierId(PARTY_TYPE party)
        {
            int id = -1;
            if (party == PARTY_TYPE.SELF_SOLDIER)
            {
                SelfIdCounter++;
                id = SelfIdCounter;
            }
            else if (party == PARTY_TYPE.ENEMY_SOLDIER)
            {
                EnemyIdCounter++;
                id = EnemyIdCounter;
            }
            else
            {
                UnityMiddleWare.LogError(string.Concat("error soldier parte: ", party));
            }
            return id;
        }

        /// <summary>
        /// Sets the enemy counter directly, so the next enemy id is serial_number + 1.
        /// </summary>
        public static void SetEnemyIdCounter(int serial_number)
        {
            EnemyIdCounter = serial_number;
        }

        /// <summary>
        /// Random point inside the margin-trimmed rectangle taken from the fixed half-sizes 480 and
        /// 320. With default margins, x runs from -460 to 460 and y from -215 to 320 minus the top
        /// margin.
        /// </summary>
        public Vector3 GetRandomSpawnPosition()
        {
            UnityEngine.Vector3 my_random_position = UnityEngine.Vector3.zero;
            int left_border = 480 - LeftBorderMargin;
            int right_border = -480 + RightBorderMargin;
            int top_border = 320 - GetTopMargin();
            int bottom_border = -320 + BottomBorderMargin;

            my_random_position.x = UnityMiddleWare.Random(right_border, left_border + 1);
            my_random_position.y = UnityMiddleWare.Random(bottom_border, top_border + 1);
            // z is set equal to y rather than left at 0.
            my_random_position.z = my_random_position.y;
            return my_random_position;
        }

        /// <summary>
        /// Releases any active speed-up, then starts a new one at the HUD speed when that speed is
        /// not 1 and the mode is PvP or PvE. In other modes the fight runs at normal speed.
        /// </summary>
        protected void UpdateSpeedUp()
        {
            // Releasing first empties the handle through StopSpeedUp, so the empty-handle checks
            // below pass and only one speed-up is active at a time.
            if (!string.IsNullOrEmpty(SpeedUpUid))
            {
                ReleaseSpeedUp();
            }
            if (GameContext.GetInstance().IsPvpMode())
            {
                if (FightHUD.Instance.CurSpeed != 1 && string.IsNullOrEmpty(SpeedUpUid))
                {
                    SpeedUpUid = GetInstance().StartSpeedUp(FightHUD.Instance.CurSpeed);
                }
            }
            else if (GameContext.GetInstance().IsPveMode())
            {
                if (FightHUD.Instance.CurSpeed != 1 && string.IsNullOrEmpty(SpeedUpUid))
                {
                    SpeedUpUid = GetInstance().StartSpeedUp(FightHUD.Instance.CurSpeed);
                }
            }
        }

        /// <summary>
        /// Adds to the running bonus. ResetFight does not clear it.
        /// </summary>
        public virtual void AddScore(int value)
        {
            ScoreBonus += value;
        }

        public void RefreshSpeedUp()
        {
            UpdateSpeedUp();
        }

        /// <summary>
        /// Stops the speed-up held in the static handle and clears the handle.
        /// </summary>
        public void ReleaseSpeedUp()
        {
            StopSpeedUp(SpeedUpUid);
        }

        /// <summary>
        /// Returns the handle the time scale manager needs to end this speed-up later.
        /// </summary>
        public string StartSpeedUp(float speed_value)
        {
            return TimeScaleManager.StartSpeedUp(speed_value);
        }

        /// <summary>
        /// The handle is cleared after ending, so UpdateSpeedUp treats the speed-up as gone.
        /// </summary>
        public void StopSpeedUp(string uid)
        {
            TimeScaleManager.EndSpeedUp(uid);
            SpeedUpUid = string.Empty;
        }

        /// <summary>
        /// Drops the speed-up before leaving, so the changed time scale does not carry into the
        /// next scene.
        /// </summary>
        public void ExitFight()
        {
            ReleaseSpeedUp();
            GameUtility.LoadSceneAndUnload(EncodedStringCache.tn());
        }

        /// <summary>
        /// Resets this instance and clears the current controller, so GetInstance returns the base
        /// instance until ChooseController runs again.
        /// </summary>
        public virtual void Dispose2()
        {
            ResetFight();
            FightController.CurrentController = null;
        }
    }
}
