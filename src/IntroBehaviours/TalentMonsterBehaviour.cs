/*
 * Runs a battle monster's behaviour through a Lua AI script. On Awake it loads the script named by
 * the monster's config and keeps a reference to each of a fixed set of script functions. Each
 * overridden game hook (hit, move, death, show, reach, turn, entrance, special action) pushes its
 * stored function, passes this behaviour and any event objects as light userdata, and calls it. A
 * hook calls the script only when the file loaded and its function reference can be pushed;
 * otherwise the call is skipped, and only TurnFaceToTarget then falls back to the base behaviour.
 * Big-boss monsters on non-boss story levels first walk to a fixed entrance point. Small
 * subclasses at the end add silence on start, filter hits, or change when the monster counts as
 * alive.
 */
using UnityEngine;
using System.Collections.Generic;

using UniLua;
using Traps;
using Battle2;
using Activities;
using IntroBehaviours;

namespace IntroBehaviours
{
    public class LuaMonsterBehaviour : BaseSoldierBehaviour
    {
        /// <summary>
        /// References to Lua functions, filled by LoadLuaFunctions and -1 until then. They are used
        /// only through CanInvokeLuaMethod, which also requires isLuaReady, so a failed load never
        /// reaches them.
        /// </summary>
        protected int initFunctionIndex = -1;
        protected int hitFunctionIndex = -1;
        protected int criticalHitFunctionIndex = -1;
        protected int moveFunctionIndex = -1;
        protected int searchFunctionIndex = -1;
        protected int normalOutputFunctionIndex = -1;
        protected int specialActionFunctionIndex = -1;
        protected int dieFunctionIndex = -1;
        protected int soldierDieFunctionIndex = -1;
        protected int reachFunctionIndex = -1;
        protected int showFunctionIndex = -1;
        protected int showEndFunctionIndex = -1;
        protected int turnFaceFunctionIndex = -1;

        /// <summary>
        /// Shared by every instance and built lazily on the first trigger event. It maps effect
        /// trigger tags to the case numbers used by the switch in EffectTriggerDelegate, and it
        /// holds a single tag mapped to 0.
        /// </summary>
        private static Dictionary<string, int> m_timer_strings = null;
        /// <summary>
        /// Local position a big boss walks to during the entrance, returned by BossEntrancePos and
        /// set as m_target_pos in InitBehaviour.
        /// </summary>
        protected readonly Vector2 bossEntrancePos = new Vector2(300, -80);


        /// <summary>
        /// Becomes true only when the AI script file loaded. Every Lua call is gated on it through
        /// CanInvokeLuaMethod.
        /// </summary>
        protected bool isLuaReady = false;
        protected ILuaState luaState = null ;
        /// <summary>
        /// Elapsed-time stamp taken at the start of InitBehaviour and exposed read-only through
        /// ScriptFloat.
        /// </summary>
        protected float scriptFloat;

        public LuaMonsterBehaviour()
            : base()
        {
            ;
        }

        protected override void Awake()
        {
            base.Awake();
            // Forced to false so that LoadLuaFunctions, which does nothing once ready, always runs
            // its load here.
            isLuaReady = false;
            // 初始化脚本
            LoadLuaFunctions();
            // A big boss that will play the intro enters the ENTRANCE state already at Awake,
            // before InitBehaviour sets its walk target.
            if (ShouldPlayBossIntro() && m_soldier_attribute.GetSoldierConfig().FightRoleType == FIGHT_ROLE_TYPE.BIG_BOSS)
            {
                m_soldier_state = SoldierState.ENTRANCE;
            }
        }

        protected void LoadLuaFunctions()
        {
            // Loads at most once per instance. A successful load sets isLuaReady, and later calls
            // return at once.
            if (!isLuaReady)
            {
                luaState = LuaRuntime.GetInstance().GetLuaState();
                // 脚本目录
                MonsterConfig mc = m_soldier_attribute.GetSoldierConfig() as MonsterConfig;
                string lua_file_name = mc.AIScript;
                // The script name comes from the MonsterConfig cast of the soldier config. A
                // failed load skips every reference and leaves isLuaReady false, so all Lua hooks
                // are skipped for this monster.
                bool is_success = LuaRuntime.GetInstance().LoadScriptFile(lua_file_name);
                if (is_success)
                {
                    initFunctionIndex = LuaRuntime.GetInstance().CreateFunctionRef(MonsterAITips.AI_INIT);
                    hitFunctionIndex = LuaRuntime.GetInstance().CreateFunctionRef(MonsterAITips.AI_ON_HIT);
                    criticalHitFunctionIndex = LuaRuntime.GetInstance().CreateFunctionRef("AI_ON_CRITICAL_HIT");
                    moveFunctionIndex = LuaRuntime.GetInstance().CreateFunctionRef(MonsterAITips.AI_ON_SOLDIER_MOVE);
                    searchFunctionIndex = LuaRuntime.GetInstance().CreateFunctionRef("AI_SEARCH_TARGET");
                    normalOutputFunctionIndex = LuaRuntime.GetInstance().CreateFunctionRef(MonsterAITips.AI_INIT_BIRTH_OUTPUT);
                    specialActionFunctionIndex = LuaRuntime.GetInstance().CreateFunctionRef(MonsterAITips.AI_INIT_LOOP_OUTPUT);
                    dieFunctionIndex = LuaRuntime.GetInstance().CreateFunctionRef(MonsterAITips.AI_DIE);
                    soldierDieFunctionIndex = LuaRuntime.GetInstance().CreateFunctionRef(MonsterAITips.AI_ON_MONSTER_DIE);
                    reachFunctionIndex = LuaRuntime.GetInstance().CreateFunctionRef(MonsterAITips.AI_REACH_DESTINATION);
                    showFunctionIndex = LuaRuntime.GetInstance().CreateFunctionRef(MonsterAITips.AI_SHOW);
                    showEndFunctionIndex = LuaRuntime.GetInstance().CreateFunctionRef("AI_SHOW_END");
                    turnFaceFunctionIndex = LuaRuntime.GetInstance().CreateFunctionRef(MonsterAITips.AI_TURN_FACE_TO_TARGET);
                    // Pops the top of the Lua stack once, after all references are created.
                    LuaRuntime.GetInstance().PopTop();
                }
                else
                    AnalyticsManager.Instance().ReportErrorEvent("LuaMonsterBehaviour", MonsterAITips.CANT_FIND_AI_SCRIPT + lua_file_name);
                isLuaReady = is_success;
            }
        }

        protected override void InitBirthEffect()
        {
            // Takes the birth effect from the FightEffectManager pool; EffectOverDelegate returns
            // it to the pool under the same effect name.
            GameObject effect_go = FightEffectManager.GetEffectObject(GetSoldierAttribute().BirthEffectName());
            if (null != effect_go)
            {
                effect_go.SetActive(true);
                Transform effect_trans = effect_go.transform;
                effect_trans.parent = m_trans;
                effect_trans.localPosition = Vector3.zero;
                // Replaces the zero position just set: x is 0, y is the pivot height in this
                // soldier's local space, and z is -1.
                effect_trans.localPosition = new Vector3(0, UnityMiddleWare.WorldToLocalPoint(m_trans, PivotWorldPosition()).y, -1);
                effect_trans.localRotation = Quaternion.identity;
                effect_trans.localScale = Vector3.one;
                EffectBehaviour effect_behaviour = UnityMiddleWare.AddOnlyComponent<EffectBehaviour>(effect_go);
                // Without a birth animation clip the mesh is hidden now. Either the effect's
                // trigger tag or its end re-enables it and then runs InitBehaviour.
                if (!m_exist_birth_clip)
                {
                    m_trans.FindChild("Content_01").GetComponent<SkinnedMeshRenderer>().enabled = false;
                }
                effect_behaviour.StartEffect(EffectTriggerDelegate, EffectOverDelegate);
            }
        }

        /// <summary>
        /// Runs when the birth effect ends. If the mesh is still hidden because the trigger tag
        /// never fired, it shows the mesh and, without a birth clip, initialises the behaviour. The
        /// effect object is returned to the pool in both cases.
        /// </summary>
        void EffectOverDelegate(GameObject go) 
        {
            // The enabled check stops a second InitBehaviour when EffectTriggerDelegate has
            // already revealed the mesh and initialised.
            if (!m_trans.FindChild("Content_01").GetComponent<SkinnedMeshRenderer>().enabled)
            {
                m_trans.FindChild("Content_01").GetComponent<SkinnedMeshRenderer>().enabled = true;
                if (!m_exist_birth_clip)
                {
                    InitBehaviour();
                }
                UnityMiddleWare.LogError(MonsterAITips.SHOW_SOLDIER_W_HP_BAR);
            }
            FightEffectManager.ReleaseEffectObject(GetSoldierAttribute().BirthEffectName(), go);
        }

        void EffectTriggerDelegate(SmoothMoves.UserTriggerEvent trigger_event) 
        {
            string timer = trigger_event.tag;

            // Trigger events without a tag are ignored.
            if (null != timer)
            {
                if (null == m_timer_strings)
                {
                    m_timer_strings = new Dictionary<string, int>(1)
                    {
                        {MonsterAITips.SHOW_SOLDIER_M_HP_BAR, 0}
                    };
                }
                int type;
                // Tags that are not in the map do nothing. The single known tag reveals the mesh
                // and, without a birth clip, initialises the monster before the effect ends.
                if (m_timer_strings.TryGetValue(timer, out type))
                {
                    switch (type)
                    {
                        case 0:
                            m_trans.FindChild("Content_01").GetComponent<SkinnedMeshRenderer>().enabled = true;
                            if (!m_exist_birth_clip)
                            {
                                InitBehaviour();
                            }
                            break;
                    }
                }
            }
            
        }

        protected override void InitBehaviour()
        {
            // The timestamp is taken before base initialisation, so ScriptFloat is already set
            // when the script's init function runs below.
            scriptFloat = TimeScaleManager.ElapsedTime();
            base.InitBehaviour();
            // 调用脚本初始化
            if (CanInvokeLuaMethod(initFunctionIndex))
            {
                luaState.PushLightUserData(this);
                luaState.Call(1, 0);
            }
            // A big boss with an intro drops its target and walks to the entrance point.
            // UpdateEntranceState then finishes the entrance on arrival.
            if (m_soldier_attribute.GetSoldierConfig().FightRoleType == FIGHT_ROLE_TYPE.BIG_BOSS && ShouldPlayBossIntro())
            {
                SetNewTarget(null);
                m_target_pos = BossEntrancePos();
                PlayAnimation(AnimName.WALK);
                ChangeState(SoldierState.ENTRANCE);
            }
        }

        protected bool ShouldPlayBossIntro()
        {
            uint current_level_id = (uint)GameContext.GetInstance().GetSmallLevelId();
            int current_level_type = (int)GameContext.GetInstance().GetFightType();
            bool boss_level = QMConfigCenter.Instance.SmallLevelConfigManager.IsBossLevel((int)current_level_id);
            bool exist_story = BattleStoryManager.Instance.CurLevelHasStory();
            // True only on a level that is not a boss level and that has a battle story. For
            // example, a boss level with a story gives false, and so does a normal level without
            // one.
            if (!boss_level && exist_story)
                return true;
            return false;
        }

        Vector2 BossEntrancePos()
        {
            return bossEntrancePos;
        }

        protected BaseSoldierBehaviour GetMainTarget()
        {
            // The main target is a random soldier picked by FightController's GetRandomSelf.
            return FightController.GetInstance().GetRandomSelf();
        }


        protected override bool TrySearchNewTarget()
        {
            // No search happens while the monster is being born or stunned (syncope); this is the
            // same condition as CanAct.
            if (m_soldier_state == SoldierState.BORN || IsSyncope())
                return false;

            if (CanInvokeLuaMethod(searchFunctionIndex))
            {
                luaState.PushLightUserData(this);
                // The call takes one argument and returns one result. The boolean is read from the
                // stack top and popped to keep the Lua stack balanced. Without the script function
                // the search reports false.
                luaState.Call(1, 1);
                bool result = luaState.ToBoolean(-1);
                luaState.Pop(1); /* pop result */
                return result;
            }
            return false;
        }

        public override void OnHitted(SkillBehaviour skill_behaviour, Skill damage)
        {
            // Base hit processing always runs first. The script is told only when the monster can
            // act and the skill has a caster.
            base.OnHitted(skill_behaviour, damage);
            if (null != skill_behaviour && CanAct())
            {
                int skill_id = skill_behaviour.SkillID;
                BaseSoldierBehaviour caster = skill_behaviour.Caster;
                if (null != caster)
                {
                    bool can_use = false;
                    // Attack-type damage goes to the AI_ON_CRITICAL_HIT function and any other
                    // damage goes to the hit function. Both receive (this, caster, skill id,
                    // damage).
                    if (Skill.IsAttack(damage))
                    {
                        if (CanInvokeLuaMethod(criticalHitFunctionIndex))
                            can_use = true;
                    }
                    else
                    {
                        if (CanInvokeLuaMethod(hitFunctionIndex))
                            can_use = true;
                    }
                    // CanInvokeLuaMethod has already pushed the chosen function, so the four
                    // arguments must follow directly and Call(4, 0) consumes the function and the
                    // arguments together.
                    if (can_use)
                    {
                        luaState.PushLightUserData(this);
                        luaState.PushLightUserData(caster); // 将对象压入栈
                        luaState.PushInteger(skill_id);
                        luaState.PushLightUserData(damage);
                        luaState.Call(4, 0);
                    }
                }
            }
        }

        protected bool CanAct()
        {
            // Being born or stunned blocks acting. OnHitted uses this to decide whether the script
            // hears about a hit.
            if (m_soldier_state == SoldierState.BORN || IsSyncope())
            {
                return false;
            }
            return true;
        }

        public override void OnSoldierMove(BaseSoldierBehaviour move_soldier)
        {
            // Moves by null or by this soldier are ignored, and so are all moves while the monster
            // is born, entering or stunned. The script gets (this, mover).
            if (null == move_soldier || BaseSoldierBehaviour.IsSameSoldier(move_soldier, this) || 
                m_soldier_state == SoldierState.BORN || m_soldier_state == SoldierState.ENTRANCE || IsSyncope())
                return;
            if (CanInvokeLuaMethod(moveFunctionIndex))
            {
                luaState.PushLightUserData(this);
                luaState.PushLightUserData(move_soldier); // 将对象压入栈
                luaState.Call(2, 0);
            }
        }

        public override void OnSoldierDie(BaseSoldierBehaviour die_soldier)
        {
            base.OnSoldierDie(die_soldier);
            // Base death handling runs even when the argument is null, but everything below needs
            // a soldier.
            if (null == die_soldier)
                return;
            if (m_has_init)
            {
                // When the current target died, skills waiting on it are cleared and a new target
                // is searched for. If the search fails, the monster switches to WIN and plays its
                // win animation.
                if (null != m_target_soldier && BaseSoldierBehaviour.IsSameSoldier(m_target_soldier, die_soldier))
                {
                    ClearSkillBehaviorNeedTarget();
                    SetNewTarget(null);
                    if (!TrySearchNewTarget())
                    {
                        ChangeState(SoldierState.WIN);
                        PlayAnimation(AnimName.WIN);
                    }
                }
                if (CanInvokeLuaMethod(soldierDieFunctionIndex))
                {
                    luaState.PushLightUserData(this);
                    luaState.PushLightUserData(die_soldier); // 将对象压入栈
                    luaState.Call(2, 0);
                }
            }
            // 如果死亡的是主人，而且自己是傀儡，自己也死
            if (BaseSoldierBehaviour.IsSameSoldier(Summoner, die_soldier) && IsPuppet)
            {
                Die();
            }
        }

        /// <summary>
        /// 初始化待机动作
        /// </summary>
        /// <returns></returns>
        protected override bool InitNewNormalOutput()
        {
            // The script's birth-output boolean is popped to balance the stack. The value returned
            // is always the base result.
            if (CanInvokeLuaMethod(normalOutputFunctionIndex))
            {
                luaState.PushLightUserData(this);
                luaState.Call(1, 1);
                bool result = luaState.ToBoolean(-1);
                luaState.Pop(1);
            }
            return base.InitNewNormalOutput();
        }

        protected override int GetAutoSkillID()
        {
            // Every Lua monster reports 0 as its automatic skill ID.
            return 0;
        }

        protected override void UpdateEntranceState()
        {
            // Movement runs on each update of the entrance state. The state check below stops a
            // second arrival from repeating the idle switch.
            UpdateMoveState();
            // 出场时到达终点则开始攻击
            if (m_soldier_state == SoldierState.ENTRANCE && ReachDestination())
            {
                // On arrival the monster becomes idle, and the script's init function runs a
                // second time as the entrance-mode call. FightController then re-checks the battle
                // state, because the boss is now active.
                ChangeState(SoldierState.IDLE);
                // 调用脚本出场模式函数
                if (CanInvokeLuaMethod(initFunctionIndex))
                {
                    luaState.PushLightUserData(this);
                    luaState.Call(1, 0);
                }
                
                FightController.GetInstance().CheckBattleState();
            }
        }

        protected override void UpdateSpecialAction()
        {
            // The special-action script runs on each of these updates once the monster has
            // initialised, and it receives only this behaviour.
            if (HasInit())
            {
                if (CanInvokeLuaMethod(specialActionFunctionIndex))
                {
                    luaState.PushLightUserData(this);
                    luaState.Call(1, 0);
                }
            }
        }

        public override void OnGameOver()
        {
            GetSoldierAttribute().RoleConfig();
            // At game over this monster always switches to WIN and plays the win animation.
            ChangeState(SoldierState.WIN);
            PlayAnimation(AnimName.WIN);
        }

        protected override void Die()
        {
            // Base death handling runs before the script's die function. OnSoldierDie also calls
            // this for a puppet whose summoner died.
            base.Die();
            if (CanInvokeLuaMethod(dieFunctionIndex))
            {
                luaState.PushLightUserData(this);
                luaState.Call(1, 0);
            }
        }

        protected override void OnReach()
        {
            // Only the script reacts to reaching a destination. Without the function, arrival does
            // nothing here.
            if (CanInvokeLuaMethod(reachFunctionIndex))
            {
                luaState.PushLightUserData(this);
                luaState.Call(1, 0);
            }
        }

        public override void Show()
        {
            // The AI_SHOW function runs before base Show and AI_SHOW_END runs after it, so the
            // script sees both sides of the change.
            if (CanInvokeLuaMethod(showFunctionIndex))
            {
                luaState.PushLightUserData(this);
                luaState.Call(1, 0);
            }
            base.Show();
            if (CanInvokeLuaMethod(showEndFunctionIndex))
            {
                luaState.PushLightUserData(this);
                luaState.Call(1, 0);
            }
        }

        public override void TurnFaceToTarget(Vector3 new_target_position)
        {
            // When the script defines a turn function, it replaces the base turning completely.
            // The new position is not passed to it, so the script must find the target itself.
            if (CanInvokeLuaMethod(turnFaceFunctionIndex))
            {
                luaState.PushLightUserData(this);
                luaState.Call(1, 0);
            }
            else
                base.TurnFaceToTarget(new_target_position);
        }

        public override float GetSearchRange()
        {
            // Every Lua monster uses a fixed search range of 1500.
            return 1500f;
        }

        public float ScriptFloat
        {
            get { return scriptFloat; }
        }

        //  判断是否可以调用 Lua 脚本方法
        private bool CanInvokeLuaMethod(int method_index)
        {
            // On success this leaves the function on the Lua stack. Every caller must push its
            // arguments and call at once, or the stack is left with an extra value.
            if (isLuaReady && LuaRuntime.GetInstance().TryPushFunctionRef(method_index))
                return true;

            return false;
        }
    }
}

namespace Battle
{
    public class SilenceOnStartMonster : LuaMonsterBehaviour
    {
        public SilenceOnStartMonster() : base()
        {
        }

        protected override void InitBehaviour()
        {
            // The monster silences itself right after normal initialisation, including the
            // script's init call.
            base.InitBehaviour();

            StartSilence();
        }
        public override void OnHitted(SkillBehaviour skill_behaviour, Skill damage)
        {
            // Hits without a skill behaviour are dropped, and so are attack-type hits. Neither
            // reaches base processing or the script.
            if (null != skill_behaviour)
            {
                if (!Skill.IsAttack(damage))
                    base.OnHitted(skill_behaviour, damage);
            }
        }
    }

    public class BasicLuaMonster : LuaMonsterBehaviour
    {
        public BasicLuaMonster() : base()
        {
        }
    }

    public class BloodBarMonster : LuaMonsterBehaviour
    {
        private bool mInitHaveBlood;

        public BloodBarMonster() : base()
        {
        }
        /// <summary>
        /// The blood bar setup is replaced: it only records whether the monster had HP above 0 at
        /// this point.
        /// </summary>
        protected override void InitBloodBar()
        {
            if (GetSoldierAttribute().CurrentHp() > 0)
                mInitHaveBlood = true;
            else
                mInitHaveBlood = false;
        }

        protected override void InitBehaviour()
        {
            // Same silence-after-init rule as SilenceOnStartMonster, without the hit filtering.
            base.InitBehaviour();
            // 沉默
            StartSilence();
        }

        public override bool IsAlive()
        {
            // A monster that began with HP uses the normal alive check. One that began without HP
            // counts as alive until its state becomes DIE.
            if (mInitHaveBlood)
                return base.IsAlive();

            if (m_soldier_state == SoldierState.DIE)
                return false;
            return true;
        }
    }

    public class ScriptedMonster : LuaMonsterBehaviour
    {
        public ScriptedMonster() : base()
        {
        }
    }
}
