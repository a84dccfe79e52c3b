/*
 * Base MonoBehaviour for every battle unit. Each frame it runs a state machine that moves the
 * unit's foot pivot toward a destination or an attack slot. It also starts normal attacks and
 * skills, applies damage and plays the unit's SmoothMoves bone animations. Combat numbers live in
 * a bound FightSoldier, and the base Awake already reads it for the blood bar and the first normal
 * skill, so it must be bound before that Awake runs. A unit goes through Awake, EnterScene, Birth
 * and InitBehaviour, then Update drives the moving states until StartFightOutput switches to the
 * normal-attack coroutine or a SkillBehaviour; OnSkillOver picks the next action, and ChangeHP or
 * a Lua kill leads to Die and DieCoroutine. Every state change goes through ChangeState, which
 * stops all coroutines on a real change, so attack and sing loops live only as long as the state
 * that started them. The nested Lua wrapper exposes most of this to scripts as one global table of
 * functions.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Battle2;
using Display;
using App.Smithy;
using Traps;
using IntroBehaviours;
using GameRequests;
using SmoothMoves;

/// <summary>
/// Base soldier behaviour.
/// 需要覆盖MonoBehaviour的两个方法(Awake,Die)
/// </summary>
[System.Reflection.Obfuscation(Exclude=true)]
public abstract class BaseSoldierBehaviour : MonoBehaviour
{
	/// <summary>
	/// Tag names for user triggers placed on animation clips. They are public for other code;
	/// nothing in this class compares against them.
	/// </summary>
	public const string TRIGGER_TAG_BIRTH = "birth";
	public const string TRIGGER_TAG_WEAPON = "weapon";
	public const string TRIGGER_TAG_FIRE = "fire";
	public const string TRIGGER_TAG_HURT = "hurt";
	public const string TRIGGER_TAG_SLOW = "slow";
	public const string TRIGGER_TAG_SLOW_END = "endslow";
	public const string TRIGGER_TAG_SCREEN_SHAKE = "screenshake";

	/// <summary>
	/// Marker for "no soldier". GetTargetSoldierID and GetTryLockSoldierID return a literal 0 for
	/// the same case rather than this constant.
	/// </summary>
	public const int SOLDIER_ID_NULL = 0;

	/// <summary>
	/// Clip names looked up on the bone animation. PlayAnimation treats any clip whose name
	/// contains "attack" but not "attack_crit" as a normal attack, so variants such as "attack2"
	/// get the same blocking and AttackEnd timing.
	/// </summary>
	public const string ANIMATION_IDLE = "idle";
	public const string ANIMATION_RUN = "run";
	public const string ANIMATION_WOUND = "hurt";
	public const string ANIMATION_DEATH = "die";
	public const string ANIMATION_SING = "skill_sing";
	public const string ANIMATION_ATTACK = "attack";
	public const string ANIMATION_SKILL = "skill";
	public const string ANIMATION_BIRTH = "birth";
	public const string ANIMATION_ATTACK_CRIT = "attack_crit";

	public const string ANIMATION_WIN = "win";
	public const string ANIMATION_STUN = "stun";
	/// <summary>
	/// Suffixes added to a skill's cast action when no clip exists under the bare name.
	/// TalentOutputCoroutine plays the start clip once, loops the hold clip for the cast duration,
	/// then plays the end clip once.
	/// </summary>
	public const string SKILL_CLIP_SUFFIX_START = "_1";
	public const string SKILL_CLIP_SUFFIX_HOLD = "_2";
	public const string SKILL_CLIP_SUFFIX_END = "_3";
	/// <summary>
	/// Seconds a hurt or heal colour flash lasts. RevertColor waits the same time before it
	/// reapplies the stored colour type.
	/// </summary>
	private const float WOUND_COLOR_TIME = 0.15f;
	public Priority PositionType { get; set;}
	/// <summary>
	/// Backing field for Summoner. The setter caches the summoner's FightSoldier as well, so the
	/// summon keeps that attribute even if the summoner object is later released.
	/// </summary>
	private BaseSoldierBehaviour mSummoner;
	public BaseSoldierBehaviour Summoner
	{
		get
		{
			return mSummoner;
		}
		set
		{
			mSummoner = value;

			if (mSummoner != null)
			{
                SummonerSoldierAttribute = mSummoner.GetSoldierAttribute();
			}
		}
	}

    /// <summary>
    /// Written only by the Summoner setter. It stays null until a non-null summoner is assigned,
    /// and assigning null later leaves the previously cached attribute in place.
    /// </summary>
    public FightSoldier SummonerSoldierAttribute
	{
		get;
		private set;
	}

	public bool IsPuppet
	{
		get;
		set;
	}

	/// <summary>
	/// Summons are handled like enemies at death: DieCoroutine flashes them and returns them to the
	/// model pool instead of just deactivating them.
	/// </summary>
	public bool IsSummon
	{
		get
		{
			return m_is_summon;
		}
		set
		{
			m_is_summon = value;
		}
	}

	//是否被沉默
	public bool IsNoSkillSilence 
	{ 
		// True between StartNoSkillSilence and EndNoSkillSlience. It blocks UseSkill, the Lua
		// ForceUseSkill and the dead skill, and it is passed to the auto-skill selector.
		get
		{
			return m_is_noskill_silence;
		}
	}
	
	/// <summary>
	/// Read-only view of the state machine. Apart from the initial IDLE set in Awake, the state is
	/// written only inside ChangeState.
	/// </summary>
	public SoldierState CurrentState
	{
		get
		{ 
			return m_soldier_state; 
		}
	}
	
	/// <summary>
	/// Copied from the attribute in BindAttribute. Together with the party it identifies a soldier
	/// in IsSameSoldier, and it is the key of m_summon_roles.
	/// </summary>
	protected int m_user_soldier_id;
	/// <summary>
	/// Skill being cast or about to be cast. StartFightOutput branches on its type, SkillIsOver
	/// compares against it, and IsUsingSkill treats 0 or below as no skill.
	/// </summary>
	protected int m_current_skill_id;
	
	/// <summary>
	/// Body collider size saved by CalculateHeight. Destory writes it back before the model returns
	/// to the pool, in case anything resized the collider during the fight.
	/// </summary>
	protected Vector3 m_colliderOriSize = Vector3.zero;
	
	/// <summary>
	/// Effects parented under this soldier by PlayWoundEffect or RegisterOuterGameObject. Die
	/// detaches those that are still children here, so they do not go down with this object.
	/// </summary>
	protected List<GameObject> m_outer_game_objects = new List<GameObject>();
	
	/// <summary>
	/// Bone animation found on the mesh-and-skeleton child in Awake. Every clip, colour and bone
	/// call in this class goes through it, so it must exist before any animation method runs.
	/// </summary>
	protected BoneAnimation m_soldier_bone_animation;
	/// <summary>
	/// Box collider under the model that gives the body size. It is also the template for the root
	/// drag collider built in CreateDragBoxCollider.
	/// </summary>
	protected BoxCollider m_soldierHeightCollider;
	protected SoldierState m_soldier_state;
	/// <summary>
	/// Last clip started through PlayAnimation or CrossFadeAnimation, with hurt excluded.
	/// IsPlayingAttackAnimation and StopAttackAnimation inspect it to tell whether an attack or
	/// sing clip is running.
	/// </summary>
	protected string m_current_clip;
	/// <summary>
	/// Last clip whose name contains "attack", crit clips included. NormalOutputCoroutine uses it
	/// to size the first wait of a new attack loop.
	/// </summary>
	protected string m_pre_attack_clip;
	/// <summary>
	/// Cached states for the hurt, death and sing clips, set up in InitAnimationRule. Each stays
	/// null when the model has no such clip, and DieCoroutine and Sing check for that.
	/// </summary>
	protected AnimationStateSM m_wound_anim_state;
	protected AnimationStateSM m_death_anim_state;
	protected AnimationStateSM m_sing_anim_state;
	
	//主体
	protected Transform m_trans;
	/// <summary>
	/// Mesh-and-skeleton child. Its y rotation carries the facing, its position is the centre
	/// point, and MyStopAllCoroutines resets its scale to the value captured in Awake.
	/// </summary>
	protected Transform m_animation_trans;
	
	//主体属性
	protected FightSoldier m_soldier_attribute;
	
	/// <summary>
	/// Soldier shown with a lock colour. It is separate from the real target, and SetNewTarget
	/// releases it whenever the target changes.
	/// </summary>
	protected BaseSoldierBehaviour m_try_lock_target_soldier;
	/// <summary>
	/// Current attack or skill target. SetNewTarget is the only normal way to change it, because
	/// that also updates the attribute's target and the attack slots.
	/// </summary>
	protected BaseSoldierBehaviour m_target_soldier;
	/// <summary>
	/// Target saved by SetTempTarget so RestoreTarget can return to it after a skill with its own
	/// target ends.
	/// </summary>
	protected BaseSoldierBehaviour m_backup_target_soldier;
	
	/// <summary>
	/// Recorded in Birth. When true, InitBehaviour waits for the birth clip to finish before it
	/// runs.
	/// </summary>
	protected bool m_exist_birth_clip;
	
	/// <summary>
	/// Destination in the parent's local space, compared with the foot pivot. Only x and y matter,
	/// because z is used for depth.
	/// </summary>
	protected Vector2 m_target_pos;
	protected Vector2 m_move_speed;
	
	/// <summary>
	/// Body collider size times the mesh and pivot y scales, set in Awake. It stays zero when the
	/// model has no body collider, which also gives a zero body width in range checks.
	/// </summary>
	protected Vector2 m_extents = Vector2.zero;
	
	/// <summary>
	/// Touch locked on this soldier, read by the touch helpers below. Any negative value is treated
	/// as an invalid touch.
	/// </summary>
	protected int m_touchID = -4;

	//	与位置相关的信息
	protected Camera m_camera;
	protected Transform m_effect_group_trans;
	/// <summary>
	/// Transform of the last hit effect placed by PlayWoundEffect.
	/// </summary>
	protected Transform m_wound_effect_trans;
	/// <summary>
	/// Shadow child, used as the anchor for standby-positioned hit effects.
	/// </summary>
	protected Transform m_shadow_transform;
	
	/// <summary>
	/// Cleared when a normal attack clip starts and set again by the scheduled AttackEnd. The
	/// movement handlers in Update skip their work while it is false, so an attack swing is never
	/// cut off by walking.
	/// </summary>
	protected bool m_attack_animation_over;
	/// <summary>
	/// Scale and mesh colour captured in Awake. MyStopAllCoroutines restores the scale, and the
	/// colour is used for the RESET colour type.
	/// </summary>
	protected Vector3 m_original_scale;
	protected Color m_original_mesh_color;

	/// <summary>
	/// Damage prepared for the current normal attack by InitNewNormalOutput. It is passed to the
	/// SkillBehaviour that carries out the swing.
	/// </summary>
	protected Skill m_fight_damage = new Skill ();

	
	protected BloodBar m_blood_bar;
	/// <summary>
	/// Foot point in model-local space, read from the shadow child of the pooled model prefab.
	/// Every pivot position query goes through it.
	/// </summary>
	protected Vector3 m_static_foot_point = Vector3.zero;

	/// <summary>
	/// Set by InitBehaviour once birth is over. HasInit exposes it.
	/// </summary>
	protected bool m_has_init = false;

	/// <summary>
	/// Skill behaviours attached to this soldier, in the order they were added.
	/// SkillOverNextBehaviour only picks a new action when the ending skill is the last entry or
	/// the list is empty.
	/// </summary>
	protected List<SkillBehaviour> m_attached_skill_behaviors = new List<SkillBehaviour>();
	
	protected Transform m_life_bar_trans;
	
	/// <summary>
	/// True from SlideToPosition until SlideMoveOver clears it, which RefreshMoveState does when
	/// the slide tween finishes.
	/// </summary>
	protected bool m_is_slide_move;
	
	/// <summary>
	/// Set by Pause and StartSyncope and cleared by EndSilence and EndSyncope. While it is true,
	/// hit reactions do not start the hurt clip.
	/// </summary>
	private bool m_is_animation_pause = false;
	
	/// <summary>
	/// True only while the sing loop waits for the sing clip. If coroutines are stopped during that
	/// wait, MyStopAllCoroutines uses it to stop the sing effects too.
	/// </summary>
	private bool m_is_singing = false;
	
	private bool m_is_noskill_silence = false;
	
	/// <summary>
	/// Last persistent colour type set by ChangeColor (the lock colours or RESET). The short heal
	/// and hurt flashes do not overwrite it.
	/// </summary>
	protected ColorType m_colorType;

	protected bool m_is_summon = false;

	/// <summary>
	/// Target set by ForceLockTarget. While it is alive and not stunned, it overrides every
	/// SetNewTarget call.
	/// </summary>
	protected BaseSoldierBehaviour m_force_target_soldier;

	/// <summary>
	/// Summons created by this soldier, keyed by the summon's user soldier id. Entries are added in
	/// OnSummonSoldier and removed in OnSoldierDie.
	/// </summary>
	protected Dictionary<int, SummonRole> m_summon_roles = new Dictionary<int, SummonRole>();

	/// <summary>
	/// Scratch list reused by BeginSkillBehaviour for its copy of the attached skills, so no new
	/// list is allocated per cast.
	/// </summary>
	protected List<SkillBehaviour> m_tmp_skill_behaviors = new List<SkillBehaviour> ();

	/// <summary>
	/// TimeScaleManager time of the last normal or talent swing. NormalOutputCoroutine measures the
	/// gap since then, so restarting the loop does not let a soldier swing early.
	/// </summary>
	protected float m_stop_time_normal_coroutine;

	/// <summary>
	/// Traps whose effects are hidden and shown together with this soldier in Hide and Show.
	/// </summary>
	protected List<Trap> m_follow_traps = new List<Trap>();

	/// <summary>
	/// Derived classes pick a new target here. A false return means nothing was found, and callers
	/// then go idle, stay put or log, depending on the state.
	/// </summary>
	protected abstract bool TrySearchNewTarget();

	/// <summary>
	/// One summoned unit and the id of the skill that created it. HasSummoned and GetSummonSoldier
	/// match summons to a skill through SourceSkillID.
	/// </summary>
	public class SummonRole
	{
		public BaseSoldierBehaviour SummonBehavior{ get; private set;}
		
		public int SourceSkillID{ get; private set;}
		
		public SummonRole(BaseSoldierBehaviour behavior, int source_skill_id)
		{
			SummonBehavior = behavior;
			SourceSkillID = source_skill_id;
		}
	}

	/// <summary>
	/// Static bridge from Lua to soldier methods. Each function reads the soldier as light user
	/// data at stack index 1, pops all its arguments before pushing results, and returns how many
	/// values it pushed.
	/// </summary>
	public class SoldierBehaviorLuaWrapper : LuaRegistrationBase
	{
		protected const string CLASS_NAME = "SoldierBehaviorLuaWrapper";
		
		public SoldierBehaviorLuaWrapper()
		{
		}
		
		/// <summary>
		/// Builds one table of named functions and stores it as a Lua global. It must run before
		/// any script calls through the wrapper.
		/// </summary>
		public static void LuaRegister(UniLua.ILuaState lua)
		{
            // Creates a new table and pushes it on the stack. 
			lua.NewTable();
			// Absolute stack index of the new table, so every SetNamedFunction writes into the
			// same table even as values are pushed above it.
			int top = lua.GetTop();
			
			SetNamedFunction(lua, LuaConst.SET_NEW_TARGET_FUNCTION_NAME, SetNewTarget, top);
			
			SetNamedFunction(lua, LuaConst.HAS_LOCK_TARGET_FUNCTION_NAME, HasLockTarget, top);
			
			SetNamedFunction(lua, LuaConst.MOVE_TO_TARGET_FUNCTION_NAME, MoveToTarget, top);
			
			SetNamedFunction(lua, LuaConst.MOVE_TO_POSITION_FUNCTION_NAME, MoveToPosition, top);
			
			SetNamedFunction(lua, LuaConst.PIVOT_LOCAL_POSITION_FUNCTION_NAME, PivotLocalPosition, top);
			
			SetNamedFunction(lua, LuaConst.PIVOT_WORLD_POSITION_FUNCTION_NAME, PivotWorldPosition, top);
			
			SetNamedFunction(lua, LuaConst.REACH_DESTINATION_FUNCTION_NAME, ReachDestination, top);

			SetNamedFunction(lua, LuaConst.SET_PIVOT_WORLD_POS_FUNCTION_NAME, SetPivotWorldPos, top);
			
			SetNamedFunction(lua, LuaConst.MOVE_TO_POSITION_XY_FUNCTION_NAME, MoveToPositionXY, top);

			SetNamedFunction(lua, LuaConst.IS_SAME_SOLDIER_FUNCTION_NAME, IsSameSoldier, top);

			SetNamedFunction(lua, LuaConst.TURN_FACE_TO_TARGET_FUNCTION_NAME, TurnFaceToTarget, top);
			
			SetNamedFunction(lua, LuaConst.TURN_FACE_FUNCTION_NAME, TurnFace, top);
			
			SetNamedFunction(lua, LuaConst.TARGET_AT_OUTPUT_RANGE_FUNCTION_NAME, TargetAtOutputRange, top);
			
			SetNamedFunction(lua, LuaConst.CAN_AUTO_SET_NEW_TARGET_FUNCTION_NAME, CanAutoSetNewTarget, top);
			
			SetNamedFunction(lua, LuaConst.IS_AT_SEARCH_RANGE_FUNCTION_NAME, IsAtSearchRange, top);
			
			SetNamedFunction(lua, LuaConst.GET_TARGET_SOLDIER_FUNCTION_NAME, GetTargetSoldier, top);
			
			SetNamedFunction(lua, LuaConst.IS_ALIVE_FUNCTION_NAME, IsAlive, top);
			
			SetNamedFunction(lua, LuaConst.GET_MAX_HP_FUNCTION_NAME, GetMaxHP, top);
			
			SetNamedFunction(lua, LuaConst.GET_CURRENT_HP_FUNCTION_NAME, GetCurrentHP, top);
			
			SetNamedFunction(lua, LuaConst.CHANGE_STATE_FUNCTION_NAME, ChangeState, top);

			SetNamedFunction(lua, LuaConst.INIT_BEHAVIOUR_FUNCTION_NAME, InitBehaviour, top);

			SetNamedFunction(lua, LuaConst.START_FIGHT_OUTPUT_FUNCTION_NAME, StartFightOutput, top);
			
			SetNamedFunction(lua, LuaConst.STOP_FIGHT_OUTPUT_FUNCTION_NAME, StopFightOutput, top);
			
			SetNamedFunction(lua, LuaConst.USE_SKILL_FUNCTION_NAME, UseSkill, top);

			SetNamedFunction(lua, LuaConst.FORCE_USE_SKILL_FUNCTION_NAME, ForceUseSkill, top);
			
			SetNamedFunction(lua, LuaConst.USE_SKILL_TO_TARGET_FUNCTION_NAME, UseSkillToTarget, top);

			SetNamedFunction(lua, LuaConst.SKILL_IS_OVER_FUNCTION_NAME, SkillIsOver, top);
			
			SetNamedFunction(lua, LuaConst.GET_PARTY_FUNCTION_NAME, GetParty, top);

			SetNamedFunction(lua, LuaConst.SET_MOVE_SPEED_FUNCTION_NAME, SetMoveSpeed, top);
			
			SetNamedFunction(lua, LuaConst.MOVE_TO_TARGET_WITHOUT_ANIMATION_FUNCTION_NAME, MoveToTargetWithoutAnimation, top);
			
			SetNamedFunction(lua, LuaConst.IS_SLIDE_MOVE_FUNCTION_NAME, IsSlideMove, top);
			
			SetNamedFunction(lua, LuaConst.SET_SLIDE_MOVE_OVER_FUNCTION_NAME, SetSlideMoveOver, top);
			
			SetNamedFunction(lua, LuaConst.GET_ATTACK_POSITION_FUNCTION_NAME, GetAttackPosition, top);
			
			SetNamedFunction(lua, LuaConst.START_SILENCE_FUNCTION_NAME, StartSilence, top);
			
			SetNamedFunction(lua, LuaConst.END_SILENCE_FUNCTION_NAME, EndSilence, top);
			
			SetNamedFunction(lua, LuaConst.SLIDE_TO_POSITION_FUNCTION_NAME, SlideToPosition, top);
			
			SetNamedFunction(lua, LuaConst.ON_LEFT_FUNCTION_NAME, OnLeft, top);
			
			SetNamedFunction (lua, LuaConst.PLAY_QUEUED_ANIMATION_FUNCION_NAME, PlayQueuedAnimation, top);
			
			SetNamedFunction(lua, LuaConst.ENTER_SCENE_FUNCTION_NAME, EnterScene, top);
			
			SetNamedFunction(lua, LuaConst.HIDE_FUNCTION_NAME, Hide, top);
			
			SetNamedFunction(lua, LuaConst.SHOW_FUNCTION_NAME, Show, top);
			
			SetNamedFunction(lua, LuaConst.HIDE_MODEL_FUNCTION_NAME, HideModel, top);
			
			SetNamedFunction(lua, LuaConst.SHOW_MODEL_FUNCTION_NAME, ShowModel, top);
			
			SetNamedFunction(lua, LuaConst.SET_CURRENT_HP_FUNCTION_NAME, SetCurrentHp, top);
			
			SetNamedFunction(lua, LuaConst.HAS_SUMMONED_FUNCTION_NAME, HasSummoned, top);
			
			SetNamedFunction(lua, LuaConst.GET_SUMMONER_FUNCTION_NAME, GetSummoner, top);
			
			SetNamedFunction(lua, LuaConst.GET_SUMMON_SOLDIER_FUNCTION_NAME, GetSummonSoldier, top);

			SetNamedFunction (lua, LuaConst.DIE_FUNCTION_NAME, Die, top);

			SetNamedFunction (lua, LuaConst.BIRTH_TIME_FUNCTION_NAME, BirthTime, top);

			SetNamedFunction (lua, LuaConst.INIT_BLOOD_BAR_FUNCTION_NAME, InitBloodBar, top);

			SetNamedFunction (lua, LuaConst.CAN_PULL_MONSTER_FUNCTION_NAME, CanPullMonster, top);

			SetNamedFunction(lua, LuaConst.GET_LOCAL_POSITION_X_FUNCTION_NAME, GetLocalPositionX, top);
			
			SetNamedFunction(lua, LuaConst.GET_LOCAL_POSITION_Y_FUNCTION_NAME, GetLocalPositionY, top);
			
			SetNamedFunction(lua, LuaConst.GET_CURRENT_FACE_TOWARD_FUNCTION_NAME, GetCurrentFaceToward, top);

			SetNamedFunction(lua, LuaConst.BLINK_TO_POSITION_FUNCTION_NAME, BlinkToPosition, top);
	
			SetNamedFunction (lua, LuaConst.IS_MOVING_FUNCTION_NAME, IsMoving, top);

			SetNamedFunction (lua, LuaConst.IS_USING_SKILL_FUNCTION_NAME, IsUsingSkill, top);

			// Pops the table off the stack and binds it to the global name.
			lua.SetGlobal(LuaConst.SOLDIER_BEHAVIOR_LUA_WRAPPER);
		}
		
		/// <summary>
		/// Pushes the target actually set, which can differ from the one requested when a
		/// force-lock target overrides it or the request is refused. A null soldier pushes null.
		/// </summary>
		private static int SetNewTarget(UniLua.ILuaState lua)
		{
			// 1st argument
			BaseSoldierBehaviour soldierBehaviour = (BaseSoldierBehaviour)lua.ToUserData(1);
			
			BaseSoldierBehaviour target = (BaseSoldierBehaviour)lua.ToUserData(2);
			// Both arguments are popped before any result is pushed, so the stack holds only the
			// return value when the function returns.
			lua.Pop(2);
			
			BaseSoldierBehaviour newTarget = null;
			if (soldierBehaviour != null)
			{
				soldierBehaviour.SetNewTarget(target);
				newTarget = soldierBehaviour.GetTargetSoldier();
			}
			lua.PushLightUserData(newTarget);
			return 1;
		}
		
		/// <summary>
		/// Pushes whether the soldier currently has a target. The soldier argument must not be
		/// null.
		/// </summary>
		private static int HasLockTarget(UniLua.ILuaState lua)
		{
			// 1st argument
			BaseSoldierBehaviour soldierBehaviour = (BaseSoldierBehaviour)lua.ToUserData(1);
			lua.Pop(1);
			
			bool val = soldierBehaviour.HasLockTarget();
			lua.PushBoolean(val);
			
			return 1;
		}
		
		private static int MoveToTarget(UniLua.ILuaState lua)
		{
			// The time stays 0, and an error is logged, when either soldier is null.
			float time = 0;
			// 1st argument
			BaseSoldierBehaviour soldierBehaviour = (BaseSoldierBehaviour)lua.ToUserData(1);
			
			BaseSoldierBehaviour target = (BaseSoldierBehaviour)lua.ToUserData(2);			
			lua.Pop(2);
			
			if (soldierBehaviour != null && target != null)
			{
				soldierBehaviour.MoveToTarget(target);
				// The returned time is distance divided by move speed. For example, 400 units at
				// 200 per second gives 2 s.
				time = Vector2.Distance(soldierBehaviour.PivotLocalPosition(), target.PivotLocalPosition()) / soldierBehaviour.FightMoveSpeed;
			}
			else
			{
				UnityMiddleWare.LogError("[WARNING]: Call SoldierBehaviorLuaWrapper's MoveToTarget but parameters are null");
			}
			
			lua.PushNumber(time);
			return 1;
		}
		
		/// <summary>
		/// Calls MoveToTargetWithCrossFadeAnimation, which enters ATTACKING_WITH_CROSS_FADE and
		/// cross-fades to the run clip unless the hurt clip is playing. Nothing is pushed.
		/// </summary>
		private static int MoveToTargetWithoutAnimation(UniLua.ILuaState lua)
		{
			// 1st argument
			BaseSoldierBehaviour soldierBehaviour = (BaseSoldierBehaviour)lua.ToUserData(1);
			
			BaseSoldierBehaviour target = (BaseSoldierBehaviour)lua.ToUserData(2);			
			lua.Pop(2);
			
			soldierBehaviour.MoveToTargetWithCrossFadeAnimation(target);
			
			return 0;
		}
		
		/// <summary>
		/// Argument 2 is a boxed Vector3 in the parent's local space. The time is computed before
		/// the move starts and is pushed even when state checks refuse the move.
		/// </summary>
		private static int MoveToPosition(UniLua.ILuaState lua)
		{
			// 1st argument
			BaseSoldierBehaviour soldierBehaviour = (BaseSoldierBehaviour)lua.ToUserData(1);
			
			Vector3 position = (Vector3)lua.ToUserData(2);
			lua.Pop(2);

            float time = Vector2.Distance(soldierBehaviour.PivotLocalPosition(), position) / soldierBehaviour.FightMoveSpeed;
    		
			soldierBehaviour.MoveToPosition(position);

            lua.PushNumber(time);
			
			return 1;
		}
		
		/// <summary>
		/// Integer x and y in the parent's local pivot space. For example, from (0,0) to (300,400)
		/// at speed 250 the pushed time is 500 / 250 = 2 s.
		/// </summary>
		private static int MoveToPositionXY(UniLua.ILuaState lua)
		{
			// 1st argument
			BaseSoldierBehaviour soldierBehaviour = (BaseSoldierBehaviour)lua.ToUserData(1);
			
			int x = lua.ToInteger(2);
			int y = lua.ToInteger(3);
			lua.Pop(3);
			
			float time = 0;
			if (soldierBehaviour != null)
			{
				Vector2 position = new Vector2(x,y);
				time = Vector2.Distance(soldierBehaviour.PivotLocalPosition(), position) / soldierBehaviour.FightMoveSpeed;
				soldierBehaviour.MoveToPosition(position);
			}
			lua.PushNumber(time);
			return 1;
		}
		
		/// <summary>
		/// Instant jump to integer x and y. It is ignored while casting, singing, fixed or stunned,
		/// and nothing is pushed.
		/// </summary>
		private static int BlinkToPosition(UniLua.ILuaState lua)
		{
			// 1st argument
			BaseSoldierBehaviour soldierBehaviour = (BaseSoldierBehaviour)lua.ToUserData(1);
			
			int x = lua.ToInteger(2);
			int y = lua.ToInteger(3);
			lua.Pop(3);
			
            if (soldierBehaviour != null)
			{
				soldierBehaviour.BlinkToPosition(new Vector3(x,y));
			}

            return 0;
		}
		
		/// <summary>
		/// Pushes whether the pivot is within the arrival distance of the stored destination. The
		/// soldier argument must not be null.
		/// </summary>
		private static int ReachDestination(UniLua.ILuaState lua)
		{
			// 1st argument
			BaseSoldierBehaviour soldierBehaviour = (BaseSoldierBehaviour)lua.ToUserData(1);
			lua.Pop(1);
			
			bool val = soldierBehaviour.ReachDestination();
			lua.PushBoolean(val);
			
			return 1;
		}
		
		/// <summary>
		/// Compares party and user soldier id, not object identity, so two behaviours for the same
		/// server soldier count as the same.
		/// </summary>
		private static int IsSameSoldier(UniLua.ILuaState lua)
		{
			// 1st argument
			BaseSoldierBehaviour soldierA = (BaseSoldierBehaviour)lua.ToUserData(1);
			
			BaseSoldierBehaviour soldierB = (BaseSoldierBehaviour)lua.ToUserData(2);
			lua.Pop(2);
			
			bool isSame = BaseSoldierBehaviour.IsSameSoldier(soldierA, soldierB);
			lua.PushBoolean(isSame);
			
			return 1;
		}
		
		/// <summary>
		/// Faces the target. It has no effect while an attack or sing clip plays, while in
		/// MOVE_TO_POSITION, or when the target is the soldier itself.
		/// </summary>
		private static int TurnFaceToTarget(UniLua.ILuaState lua)
		{
			// 1st argument
			BaseSoldierBehaviour soldierBehaviour = (BaseSoldierBehaviour)lua.ToUserData(1);
			
			BaseSoldierBehaviour targetSoldierBehaviour = (BaseSoldierBehaviour)lua.ToUserData(2);
			lua.Pop(2);
			
			soldierBehaviour.TurnFaceToTarget(targetSoldierBehaviour);
			return 0;
		}
		
		/// <summary>
		/// Argument 2 is a FACE_TOWARD value. Any value other than LEFT or RIGHT leaves the
		/// rotation unchanged.
		/// </summary>
		private static int TurnFace(UniLua.ILuaState lua)
		{
			// 1st argument
			BaseSoldierBehaviour soldierBehaviour = (BaseSoldierBehaviour)lua.ToUserData(1);
			
			// This turns the bone-animation transform directly and does not update FaceToward.
			FACE_TOWARD faceToward = (FACE_TOWARD)lua.ToInteger(2);
			lua.Pop(2);
			
			if (soldierBehaviour != null)
			{
				BoneAnimation boneBillboard = soldierBehaviour.m_soldier_bone_animation;
				Quaternion quat = boneBillboard.transform.localRotation;
				if (faceToward == FACE_TOWARD.LEFT)
				{
					quat.eulerAngles = new Vector3(0,0,0);
				}
				else if (faceToward == FACE_TOWARD.RIGHT)
				{
					quat.eulerAngles = new Vector3(0,180,0);
				}
				boneBillboard.transform.localRotation = quat;
			}
			
			return 0;
		}
		
		/// <summary>
		/// Pushes the tracked FaceToward as an integer. That value is kept by TurnFaceToTarget and
		/// does not change when the Lua TurnFace is used.
		/// </summary>
		private static int GetCurrentFaceToward(UniLua.ILuaState lua)
		{
			// 1st argument
			BaseSoldierBehaviour soldierBehaviour = (BaseSoldierBehaviour)lua.ToUserData(1);
			lua.Pop(1);
			
			int faceToward = (int)soldierBehaviour.FaceToward;
			lua.PushInteger(faceToward);
			return 1;
		}
		
		/// <summary>
		/// Pushes whether the current target is inside output range, measured gap to gap. It is
		/// false when there is no target.
		/// </summary>
		private static int TargetAtOutputRange(UniLua.ILuaState lua)
		{
			// 1st argument
			BaseSoldierBehaviour soldierBehaviour = (BaseSoldierBehaviour)lua.ToUserData(1);
			lua.Pop(1);
			bool val = soldierBehaviour.TargetAtOutputRange();
			lua.PushBoolean(val);
			
			return 1;
		}
		
		/// <summary>
		/// Pushes true only in IDLE, ATTACKING_NORMAL or ATTACKING_WITH_SKILL with no target and no
		/// attack or sing clip running.
		/// </summary>
		private static int CanAutoSetNewTarget(UniLua.ILuaState lua)
		{
			// 1st argument
			BaseSoldierBehaviour soldierBehaviour = (BaseSoldierBehaviour)lua.ToUserData(1);
			lua.Pop(1);
			
			bool val = soldierBehaviour.CanAutoSetNewTarget();
			lua.PushBoolean(val);
			
			return 1;
		}
		
		/// <summary>
		/// Pushes false for a soldier of the same party and for an inactive or stunned one.
		/// Otherwise the answer comes from the attribute's search range.
		/// </summary>
		private static int IsAtSearchRange(UniLua.ILuaState lua)
		{
			BaseSoldierBehaviour soldierBehaviour = (BaseSoldierBehaviour)lua.ToUserData(1);
			
			BaseSoldierBehaviour targetSoldierBehaviour = (BaseSoldierBehaviour)lua.ToUserData(2);
			lua.Pop(2);
			
			bool isInRange = soldierBehaviour.IsAtSearchRange(targetSoldierBehaviour);
			lua.PushBoolean(isInRange);
			
			return 1;
		}

		/// <summary>
		/// Pushes whether a slide started by SlideToPosition is still marked as in progress.
		/// </summary>
		private static int IsSlideMove(UniLua.ILuaState lua)
		{
			BaseSoldierBehaviour soldierBehaviour = (BaseSoldierBehaviour)lua.ToUserData(1);
			lua.Pop(1);
			
			bool isInRange = soldierBehaviour.IsSlideMove();
			lua.PushBoolean(isInRange);
			
			return 1;
		}
		
		/// <summary>
		/// Clears only the slide flag. Any running position tween keeps going.
		/// </summary>
		private static int SetSlideMoveOver(UniLua.ILuaState lua)
		{
			BaseSoldierBehaviour soldierBehaviour = (BaseSoldierBehaviour)lua.ToUserData(1);
			lua.Pop(1);
			
			soldierBehaviour.SlideMoveOver();
			
			return 0;
		}
		
		/// <summary>
		/// Pushes the current target, or null when the soldier argument is null.
		/// </summary>
		private static int GetTargetSoldier(UniLua.ILuaState lua)
		{
			BaseSoldierBehaviour soldierBehaviour = (BaseSoldierBehaviour)lua.ToUserData(1);
			lua.Pop(1);
			
			BaseSoldierBehaviour target = null;
			if (soldierBehaviour != null)
			{
				target = soldierBehaviour.GetTargetSoldier();
			}
			lua.PushLightUserData(target);
			return 1;
		}
		
		/// <summary>
		/// A null soldier counts as not alive.
		/// </summary>
		private static int IsAlive(UniLua.ILuaState lua)
		{
			// 1st argument
			BaseSoldierBehaviour soldierBehaviour = (BaseSoldierBehaviour)lua.ToUserData(1);
			lua.Pop(1);
			
			bool isAlive = false;
			if (soldierBehaviour != null)
			{
				isAlive = soldierBehaviour.IsAlive();
			}
			lua.PushBoolean(isAlive);
			return 1;
		}

		/// <summary>
		/// Moving means MOVE_TO_POSITION, ATTACKING or ATTACKING_WITH_CROSS_FADE. A null soldier
		/// pushes false.
		/// </summary>
		private static int IsMoving(UniLua.ILuaState lua)
		{
			// 1st argument
			BaseSoldierBehaviour soldierBehaviour = (BaseSoldierBehaviour)lua.ToUserData(1);
			lua.Pop(1);
			
			bool isAlive = false;
			if (soldierBehaviour != null)
			{
				isAlive = soldierBehaviour.IsMoving();
			}
			lua.PushBoolean(isAlive);
			return 1;
		}

		/// <summary>
		/// Pushes true when the current skill id belongs to a single-section, interlude or talent
		/// skill.
		/// </summary>
		private static int IsUsingSkill(UniLua.ILuaState lua)
		{
			// 1st argument
			BaseSoldierBehaviour soldierBehaviour = (BaseSoldierBehaviour)lua.ToUserData(1);
			lua.Pop(1);
			
			bool isUsingSkill = false;
			if (soldierBehaviour != null)
			{
				isUsingSkill = soldierBehaviour.IsUsingSkill();
			}
			lua.PushBoolean(isUsingSkill);
			return 1;
		}
		
		/// <summary>
		/// Pushes the current value of the max-HP stat, modifiers included, as an integer.
		/// </summary>
		private static int GetMaxHP(UniLua.ILuaState lua)
		{
			// 1st argument
			BaseSoldierBehaviour soldierBehaviour = (BaseSoldierBehaviour)lua.ToUserData(1);
			lua.Pop(1);
			
			int maxHp = soldierBehaviour.GetMaxHP();
			lua.PushInteger(maxHp);
			return 1;
		}
		
		private static int GetCurrentHP(UniLua.ILuaState lua)
		{
			// 1st argument
			BaseSoldierBehaviour soldierBehaviour = (BaseSoldierBehaviour)lua.ToUserData(1);
			lua.Pop(1);
			
			int currentHp = soldierBehaviour.GetCurrentHP();
			lua.PushInteger(currentHp);
			return 1;
		}
		
		/// <summary>
		/// Argument 2 is a SoldierState as an integer. Pushes whether ChangeState accepted it; a
		/// real change also stops all coroutines on the soldier.
		/// </summary>
		private static int ChangeState(UniLua.ILuaState lua)
		{
			// 1st argument
			BaseSoldierBehaviour soldierBehaviour = (BaseSoldierBehaviour)lua.ToUserData(1);
			
			SoldierState target = (SoldierState)lua.ToInteger(2);
			lua.Pop(2);
			
            bool changed = soldierBehaviour.ChangeState(target);
            lua.PushBoolean(changed);
			return 1;
		}
		
		/// <summary>
		/// Plays the named clip through PlayAnimation, which starts it at once. Nothing is queued
		/// and nothing is pushed.
		/// </summary>
		private static int PlayQueuedAnimation (UniLua.ILuaState lua)
		{
			// 1st argument
			BaseSoldierBehaviour soldierBehaviour = (BaseSoldierBehaviour)lua.ToUserData(1);
			
			string clipName = lua.ToString(2);
			lua.Pop(2);
			
			soldierBehaviour.PlayAnimation(clipName);
			
			return 0;
		}
		
		/// <summary>
		/// Runs InitBehaviour directly: idle clip, fight-state reset, birth passives and the birth
		/// notification, without waiting for any birth clip.
		/// </summary>
		private static int InitBehaviour(UniLua.ILuaState lua)
		{
			// 1st argument
			BaseSoldierBehaviour soldierBehaviour = (BaseSoldierBehaviour)lua.ToUserData(1);
			lua.Pop(1);
			
			soldierBehaviour.InitBehaviour();
			
			return 0;
		}
		
		/// <summary>
		/// Starts a normal attack or a skill from the current skill id. It does nothing while the
		/// soldier is already attacking normally or casting.
		/// </summary>
		private static int StartFightOutput(UniLua.ILuaState lua)
		{
			// 1st argument
			BaseSoldierBehaviour soldierBehaviour = (BaseSoldierBehaviour)lua.ToUserData(1);
			lua.Pop(1);
			
			soldierBehaviour.StartFightOutput();
			return 0;
		}
		
		/// <summary>
		/// skillIndex indexes the positive skill list. The animation length is looked up even when
		/// the cast is refused, so scripts must check the second result to know whether the skill
		/// started.
		/// </summary>
		private static int UseSkill(UniLua.ILuaState lua)
		{
			// 1st argument
			BaseSoldierBehaviour soldierBehaviour = (BaseSoldierBehaviour)lua.ToUserData(1);
			
			int skillIndex = lua.ToInteger(2);
			lua.Pop(2);
			
			float animLength = 0;
			bool skillUsed = false;
			if (soldierBehaviour != null)
			{
				skillUsed = soldierBehaviour.UseSkill(skillIndex);
				SkillInstance skillAtt = soldierBehaviour.GetSoldierAttribute().GetPositiveSkillAt(skillIndex);
				if (skillAtt != null)
				{
					animLength = soldierBehaviour.SkillAnimationLength(skillAtt.GetSkillId());
				}
				else
				{
					UnityMiddleWare.LogError("[BOSS Skill]UseSkill, skillAtt is null, skillIndex=" + skillIndex);
				}
			}
			else
			{
				UnityMiddleWare.LogError("[WARNING]: Call SoldierBehaviorLuaWrapper's UseSkill but parameter SoldierBehaviour is null");
			}
			
			// Two results: the skill animation length is pushed first, then whether the cast
			// started.
			lua.PushNumber(animLength);
			lua.PushBoolean(skillUsed);
			return 2;
		}
		
		/// <summary>
		/// Casts the indexed skill without the sing phase. Only a null soldier, no-skill silence or
		/// an invalid index stop it, and nothing is pushed.
		/// </summary>
		private static int ForceUseSkill(UniLua.ILuaState lua)
		{
			// 1st argument
			BaseSoldierBehaviour soldierBehaviour = (BaseSoldierBehaviour)lua.ToUserData(1);
			
			int skillIndex = lua.ToInteger(2);
			lua.Pop(2);
			
			if (soldierBehaviour != null && soldierBehaviour.IsNoSkillSilence == false)
			{
				SkillInstance skillAtt = soldierBehaviour.GetSoldierAttribute().GetPositiveSkillAt(skillIndex);
				if (skillAtt != null)
				{
					// Forcing a skill skips the cooldown and state checks that UseSkill applies;
					// only silence blocks it.
					soldierBehaviour.m_current_skill_id = skillAtt.GetSkillId();
                    soldierBehaviour.BeginSkillBehaviour(skillAtt.GetSkillId(), skillAtt.GetSkillType());
				}
			}
			return 0;
		}
		
		/// <summary>
		/// Pushes the same pair of results as UseSkill. The target is applied as a temporary
		/// target, which RestoreTarget undoes when the skill ends.
		/// </summary>
		private static int UseSkillToTarget(UniLua.ILuaState lua)
		{
			// 1st argument
			BaseSoldierBehaviour soldierBehaviour = (BaseSoldierBehaviour)lua.ToUserData(1);
			
			int skillIndex = lua.ToInteger(2);
			
			BaseSoldierBehaviour target = (BaseSoldierBehaviour)lua.ToUserData(3);
			lua.Pop(3);
			
			float animLength = 0;
			bool skillUsed = soldierBehaviour.UseSkillToTarget(skillIndex, target);
			SkillInstance skillAtt = soldierBehaviour.GetSoldierAttribute().GetPositiveSkillAt(skillIndex);
			if (skillAtt != null)
			{
				animLength = soldierBehaviour.SkillAnimationLength(skillAtt.GetSkillId());
			}
			
			lua.PushNumber(animLength);
			lua.PushBoolean(skillUsed);
			return 2;
		}
		
		/// <summary>
		/// Pushes false while the indexed skill is still the current one. An invalid index or a
		/// null soldier also gives false, so scripts polling this see "not over" in those cases.
		/// </summary>
		private static int SkillIsOver(UniLua.ILuaState lua)
		{
			// 1st argument
			BaseSoldierBehaviour soldierBehaviour = (BaseSoldierBehaviour)lua.ToUserData(1);
			
			int skillIndex = lua.ToInteger(2);
			lua.Pop(2);
			
			bool isOver = false;
			if (soldierBehaviour != null)
			{
				SkillInstance skillAtt = soldierBehaviour.GetSoldierAttribute().GetPositiveSkillAt(skillIndex);
				if (skillAtt != null)
				{
					int skillID = skillAtt.GetSkillId();
					// A skill counts as over once the current skill id has moved on to another id.
					if (skillID != soldierBehaviour.m_current_skill_id)
					{
                    	isOver = true;
					}
				}
				else
				{
					UnityMiddleWare.LogError("[BOSS Skill] skillAtt is null, skillIndex=" + skillIndex);
				}
			}
			lua.PushBoolean(isOver);
			return 1;
		}
		
		/// <summary>
		/// Pushes the party as an integer, or 0 with a null soldier.
		/// </summary>
		private static int GetParty(UniLua.ILuaState lua)
		{
			// 1st argument
			BaseSoldierBehaviour soldierBehaviour = (BaseSoldierBehaviour)lua.ToUserData(1);
			lua.Pop(1);
			
			int party = 0;
			if (soldierBehaviour != null)
			{
				party = (int)soldierBehaviour.GetParty();
			}
			else
			{
				UnityMiddleWare.LogError("[WARNING]: Call SoldierBehaviorLuaWrapper's GetParty but parameter SoldierBehaviour is null");
			}
			
			lua.PushInteger(party);
			return 1;
		}

		/// <summary>
		/// Argument 2 is a rate; for example 0.5 halves the current speed. Dead soldiers ignore it,
		/// and the run clip speed is refreshed to match the new speed.
		/// </summary>
		private static int SetMoveSpeed(UniLua.ILuaState lua)
		{
			// 1st argument
			BaseSoldierBehaviour soldierBehaviour = (BaseSoldierBehaviour)lua.ToUserData(1);
			
			double speedRate = lua.ToNumber(2);
			lua.Pop(2);
			
			if (soldierBehaviour != null && soldierBehaviour.m_soldier_state != SoldierState.DIE)
			{
                // The speed is multiplied by the rate from its current value, so repeated calls
                // compound.
                soldierBehaviour.GetSoldierAttribute().FightMoveSpeed(new FloatModifier((float)(soldierBehaviour.FightMoveSpeed * speedRate)));
				soldierBehaviour.RefreshMoveAnimationSpeed();
			}
			
			return 0;
		}
		
		/// <summary>
		/// Argument 2 is a boxed Vector3 world position. The soldier moves so that its feet, not
		/// its root, land there.
		/// </summary>
		private static int SetPivotWorldPos(UniLua.ILuaState lua)
		{
			// 1st argument
			BaseSoldierBehaviour soldierBehaviour = (BaseSoldierBehaviour)lua.ToUserData(1);
			Vector3 param = (Vector3)lua.ToUserData(2);
			lua.Pop(2);
			
			if (soldierBehaviour != null)
			{
				soldierBehaviour.SetPivotWorldPos(param);
			}
			
			return 0;
		}
		
		/// <summary>
		/// Pushes the foot pivot as a boxed Vector3 in the parent's local space.
		/// </summary>
		private static int PivotLocalPosition(UniLua.ILuaState lua)
		{
			// 1st argument
			BaseSoldierBehaviour soldierBehaviour = (BaseSoldierBehaviour)lua.ToUserData(1);
			lua.Pop(1);

            Vector3 position = soldierBehaviour.PivotLocalPosition();
			lua.PushLightUserData(position);
			return 1;
		}
		
		/// <summary>
		/// The cast truncates toward zero, so 123.9 becomes 123 and -4.5 becomes -4.
		/// </summary>
		private static int GetLocalPositionX(UniLua.ILuaState lua)
		{
			// 1st argument
			BaseSoldierBehaviour soldierBehaviour = (BaseSoldierBehaviour)lua.ToUserData(1);
			lua.Pop(1);
			
			var posX = (int)soldierBehaviour.PivotLocalPosition().x;
            lua.PushInteger(posX);
			return 1;
		}
		
		private static int GetLocalPositionY(UniLua.ILuaState lua)
		{
			// 1st argument
			BaseSoldierBehaviour soldierBehaviour = (BaseSoldierBehaviour)lua.ToUserData(1);
			lua.Pop(1);
			
			var posY = (int)soldierBehaviour.PivotLocalPosition().y;
            lua.PushInteger(posY);
			return 1;
		}

		/// <summary>
		/// Pushes the foot pivot as a boxed Vector3 in world space.
		/// </summary>
		private static int PivotWorldPosition(UniLua.ILuaState lua)
		{
			// 1st argument
			BaseSoldierBehaviour soldierBehaviour = (BaseSoldierBehaviour)lua.ToUserData(1);
			lua.Pop(1);
			
			Vector3 position = soldierBehaviour.PivotWorldPosition();
			lua.PushLightUserData(position);
			return 1;
		}
		
		/// <summary>
		/// Asks the attack-position manager for a slot around the current target. pos starts at
		/// zero and is pushed as whatever the manager leaves in it.
		/// </summary>
		private static int GetAttackPosition(UniLua.ILuaState lua)
		{
			// 1st argument
			BaseSoldierBehaviour soldierBehaviour = (BaseSoldierBehaviour)lua.ToUserData(1);
			lua.Pop(1);

			Vector2 pos;
            pos = new Vector2();
            AttackPositionManager.GetInstance().TryGetAttackPosition(soldierBehaviour, soldierBehaviour.GetTargetSoldier(), ref pos);

            lua.PushLightUserData((Vector3)pos);
			return 1;
		}
		
		/// <summary>
		/// Goes idle and drops the target unless a skill is being cast, in which case nothing
		/// changes.
		/// </summary>
		private static int StopFightOutput(UniLua.ILuaState lua)
		{
			// 1st argument
			BaseSoldierBehaviour soldierBehaviour = (BaseSoldierBehaviour)lua.ToUserData(1);
			lua.Pop(1);
			
			soldierBehaviour.StopFightOutput();
			return 0;
		}
		
		/// <summary>
		/// Cancels unfired skills and freezes the soldier in FIXED with the idle clip.
		/// </summary>
		private static int StartSilence(UniLua.ILuaState lua)
		{
			// 1st argument
			BaseSoldierBehaviour soldierBehaviour = (BaseSoldierBehaviour)lua.ToUserData(1);
			lua.Pop(1);
			
			if (soldierBehaviour != null)
			{
				soldierBehaviour.StartSilence();
			}
			return 0;
		}
		
		/// <summary>
		/// Leaves FIXED or a pause: rolls a new normal skill, goes idle and searches for a target.
		/// A stunned soldier is left as it is.
		/// </summary>
		private static int EndSilence(UniLua.ILuaState lua)
		{
			// 1st argument
			BaseSoldierBehaviour soldierBehaviour = (BaseSoldierBehaviour)lua.ToUserData(1);
			lua.Pop(1);
			
			if (soldierBehaviour != null)
			{
				soldierBehaviour.EndSilence();
			}
			return 0;
		}
		
		/// <summary>
		/// Arguments are an integer offset and a duration in seconds. The offset is relative to the
		/// current pivot and is clamped to the battlefield border.
		/// </summary>
		private static int SlideToPosition(UniLua.ILuaState lua)
		{
			// 1st argument
			BaseSoldierBehaviour soldierBehaviour = (BaseSoldierBehaviour)lua.ToUserData(1);
			
			var deltaX = lua.ToInteger(2);
			var deltaY = lua.ToInteger(3);
			float time = (float)lua.ToNumber(4);
			lua.Pop(4);
			
			if (soldierBehaviour != null)
			{
				Vector3 position = new Vector3(deltaX, deltaY);
				soldierBehaviour.SlideToPosition(position, time);
			}
			return 0;
		}
		
		/// <summary>
		/// Pushes whether soldier A stands at or to the left of soldier B on the x axis; equal x
		/// counts as left.
		/// </summary>
		private static int OnLeft(UniLua.ILuaState lua)
		{
			// 1st argument
			BaseSoldierBehaviour soldierBehaviourA = (BaseSoldierBehaviour)lua.ToUserData(1);
			
			BaseSoldierBehaviour soldierBehaviourB = (BaseSoldierBehaviour)lua.ToUserData(2);
			lua.Pop(2);
			
			bool isOnLeft = true;
			if (soldierBehaviourA != null && soldierBehaviourB != null)
			{
				// With a null on either side, the answer defaults to true.
				isOnLeft = soldierBehaviourA.PivotLocalPosition().x <= soldierBehaviourB.PivotLocalPosition().x;
			}
			lua.PushBoolean(isOnLeft);
			return 1;
		}
		
		/// <summary>
		/// Activation and Birth come before the blood bar is rebuilt, so InitBloodBar runs on an
		/// active object whose foot point Birth has already read.
		/// </summary>
		private static int EnterScene(UniLua.ILuaState lua)
		{
			//入场
			BaseSoldierBehaviour soldierBehaviour = (BaseSoldierBehaviour)lua.ToUserData(1);
			lua.Pop(1);
			
			if (soldierBehaviour != null)
			{
				// Child effects are hidden before entering, so effects left from an earlier
				// appearance do not show at spawn.
				EffectBehaviour[] effects = soldierBehaviour.gameObject.GetComponentsInChildren<EffectBehaviour>();
				foreach (EffectBehaviour effect in effects)
				{
					effect.gameObject.SetActive(false);
				}
				
				soldierBehaviour.EnterScene();
				soldierBehaviour.InitBloodBar();
			}
			
			return 0;
		}
		
		/// <summary>
		/// Deactivates the whole soldier and its follow-trap effects, cancelling unfired skills
		/// first.
		/// </summary>
		private static int Hide(UniLua.ILuaState lua)
		{
			// 1st argument
			BaseSoldierBehaviour soldierBehaviour = (BaseSoldierBehaviour)lua.ToUserData(1);
			lua.Pop(1);
			
			if (soldierBehaviour != null)
			{
				soldierBehaviour.Hide();
			}
			else
			{
				UnityMiddleWare.LogError("BaseSoldierBehaviour is null in lua Hide");
			}
			
			return 0;
		}
		
		/// <summary>
		/// Hides only the model child. The root stays active, so Update, the blood bar and the
		/// soldier's logic keep running.
		/// </summary>
		private static int HideModel(UniLua.ILuaState lua)
		{
			// 1st argument
			BaseSoldierBehaviour soldierBehaviour = (BaseSoldierBehaviour)lua.ToUserData(1);
			lua.Pop(1);
			
			if (soldierBehaviour != null)
			{
				soldierBehaviour.HideModel();
			}
			else
			{
				UnityMiddleWare.LogError("BaseSoldierBehaviour is null in lua HideModel");
			}
			
			return 0;
		}
		
		private static int Show(UniLua.ILuaState lua)
		{
			// 1st argument
			BaseSoldierBehaviour soldierBehaviour = (BaseSoldierBehaviour)lua.ToUserData(1);
			lua.Pop(1);
			
			if (soldierBehaviour != null)
			{
				soldierBehaviour.Show();
			}
			else
			{
				UnityMiddleWare.LogError("BaseSoldierBehaviour is null in lua Show");
			}
			
			return 0;
		}
		
		private static int ShowModel(UniLua.ILuaState lua)
		{
			// 1st argument
			BaseSoldierBehaviour soldierBehaviour = (BaseSoldierBehaviour)lua.ToUserData(1);
			lua.Pop(1);
			
			if (soldierBehaviour != null)
			{
				soldierBehaviour.ShowModel();
			}
			else
			{
				UnityMiddleWare.LogError("BaseSoldierBehaviour is null in lua ShowModel");
			}
			
			return 0;
		}

		/// <summary>
		/// Writes HP directly, with no flying numbers and no buff notification.
		/// </summary>
		private static int SetCurrentHp(UniLua.ILuaState lua)
		{
			// 1st argument
			BaseSoldierBehaviour soldierBehaviour = (BaseSoldierBehaviour)lua.ToUserData(1);

			int newHp = lua.ToInteger(2);
			lua.Pop(2);

			if (soldierBehaviour != null)
			{
				soldierBehaviour.GetSoldierAttribute().CurrentHp(newHp);
			}
			else
			{
				UnityMiddleWare.LogError("BaseSoldierBehaviour is null in lua SetCurrentHp");
			}
			
			// A new HP of zero or below kills the soldier once. Enemy deaths after the match has
			// started, outside the guide, are reported to the wave manager first.
			if (newHp <= 0)
			{
				if ( soldierBehaviour != null && soldierBehaviour.m_soldier_state != SoldierState.DIE )
				{
					//伙伴被法术炸死
					var instance = GameContext.GetInstance();
					if(instance.IsFightStarted() && instance.IsTutorialComplete() && soldierBehaviour.GetParty() == PARTY_TYPE.PARTY_B)
					{
						MonsterWaveManager.GetInstance().OnMonsterDead(soldierBehaviour);
					}

					soldierBehaviour.Die();
				}
			}
			
			return 0;
		}
		
		/// <summary>
		/// Pushes whether any recorded summon came from the indexed skill. An invalid index or a
		/// null soldier pushes false.
		/// </summary>
		private static int HasSummoned(UniLua.ILuaState lua)
		{
			// 1st argument
			BaseSoldierBehaviour soldierBehaviour = (BaseSoldierBehaviour)lua.ToUserData(1);
			
			int skillIndex = lua.ToInteger (2);
			lua.Pop(2);
			
			bool has_summon = false;
			if (soldierBehaviour != null)
			{
				SkillInstance skillAtt = soldierBehaviour.GetSoldierAttribute().GetPositiveSkillAt(skillIndex);
				if (skillAtt != null)
				{
					int skillID = skillAtt.GetSkillId();
					foreach (SummonRole role in soldierBehaviour.m_summon_roles.Values)
					{
	                    if ( role != null && role.SourceSkillID == skillID )
						{
							has_summon = true;
							break;
						}
					}
				}
			}

			lua.PushBoolean (has_summon);
			return 1;
		}
		
		private static int GetSummoner(UniLua.ILuaState lua)
		{
			// 1st argument
			BaseSoldierBehaviour soldierBehaviour = (BaseSoldierBehaviour)lua.ToUserData(1);
			lua.Pop(1);
			
			BaseSoldierBehaviour summoner = null;
			if (soldierBehaviour != null)
			{
				summoner = soldierBehaviour.Summoner;
			}
			
			lua.PushLightUserData(summoner);
			return 1;
		}
		
		private static int GetSummonSoldier(UniLua.ILuaState lua)
		{
			// 1st argument
			BaseSoldierBehaviour soldierBehaviour = (BaseSoldierBehaviour)lua.ToUserData(1);
			
			int skillIndex = lua.ToInteger(2);
			lua.Pop(2);

			//return lua table
			lua.NewTable();
			if (soldierBehaviour != null)
			{
				int skillID = soldierBehaviour.GetSoldierAttribute().GetPositiveSkillAt(skillIndex).GetSkillId();
				int tableIndex = lua.GetTop();
				// Lua arrays start at 1. For example, two matching summons give a table {1 =
				// first, 2 = second}.
				int summonNum = 1;

				foreach (SummonRole role in soldierBehaviour.m_summon_roles.Values)
				{
					if (role.SourceSkillID == skillID)
					{
						//table下标从1开始
						lua.PushInteger (summonNum);
						lua.PushLightUserData (role.SummonBehavior);
						lua.SetTable (tableIndex);
						
						summonNum++;
					}
				}
			}
			
			return 1;
		}

		private static int Die(UniLua.ILuaState lua)
		{
			// 1st argument
			BaseSoldierBehaviour soldierBehaviour = (BaseSoldierBehaviour)lua.ToUserData(1);
			lua.Pop(1);
		
			if ( soldierBehaviour != null )
			{
				// HP is zeroed before Die, so IsAlive is already false during the death handling.
				soldierBehaviour.GetSoldierAttribute().CurrentHp(0);
				//伙伴被法术炸死
				var instance = GameContext.GetInstance();
				if(instance.IsFightStarted() && instance.IsTutorialComplete() && soldierBehaviour.GetParty() == PARTY_TYPE.PARTY_B)
				{
					MonsterWaveManager.GetInstance().OnMonsterDead(soldierBehaviour);
				}
				
				soldierBehaviour.Die();
			}
			return 0;
		}

		/// <summary>
		/// Pushes a LuaMonsterBehaviour's ScriptFloat as a wait time. Any other soldier type, or
		/// null, pushes 0 and logs.
		/// </summary>
		private static int BirthTime(UniLua.ILuaState lua)
		{
			// 1st argument
			BaseSoldierBehaviour soldierBehaviour = (BaseSoldierBehaviour)lua.ToUserData(1);
			lua.Pop(1);

			float waitTime = 0;
			if ( soldierBehaviour != null )
			{
				if(soldierBehaviour is LuaMonsterBehaviour)
				{
					waitTime = ((LuaMonsterBehaviour)soldierBehaviour).ScriptFloat;
				}
				else
				{
	                UnityMiddleWare.LogError("[BOSS Skill]BirthTime, soldierBehaviour isnt SmallBossBehaviour");
				}
			}
			else
			{
                UnityMiddleWare.LogError("[BOSS Skill]BirthTime, soldierBehaviour is null");
			}

			lua.PushNumber(waitTime);
			return 1;
		}

		/// <summary>
		/// Rebuilds the blood bar, reusing the existing bar object if there is one.
		/// </summary>
		private static int InitBloodBar(UniLua.ILuaState lua)
		{
			// 1st argument
			BaseSoldierBehaviour soldierBehaviour = (BaseSoldierBehaviour)lua.ToUserData(1);
			lua.Pop(1);
			
			if ( soldierBehaviour != null )
			{
				soldierBehaviour.InitBloodBar();
			}
			else
			{
				UnityMiddleWare.LogError ("BaseSoldierBehaviour call InitBloodBar soldierBehaviour is NULL !!!");
			}
			
			return 0;
		}
		
		/// <summary>
		/// Pushes whether the soldier can pull monsters; the base class answers false and derived
		/// classes may override.
		/// </summary>
		private static int CanPullMonster(UniLua.ILuaState lua)
		{
			// 1st argument
			BaseSoldierBehaviour soldierBehaviour = (BaseSoldierBehaviour)lua.ToUserData(1);
			lua.Pop(1);
			
			bool val = false;
			if ( soldierBehaviour != null )
			{
				val = soldierBehaviour.CanPullMonster ();
			}
			
			lua.PushBoolean (val);
			return 1;
		}
	}
	
	protected BaseSoldierBehaviour(){}

	/// <summary>
	/// Returns null when the current id is not one of this soldier's skills.
	/// </summary>
	public SkillInstance CurrentSkill()
	{
		return GetSoldierAttribute().FindSkill(m_current_skill_id);
	}


	#region Auto Invoke Methods

	/// <summary>
	/// Caches transforms and components, resets per-life flags, measures the body, and builds the
	/// blood bar and drag collider. It reads the bound attribute (role type for the blood bar,
	/// first normal skill), so the attribute must already be bound.
	/// </summary>
	protected virtual void Awake() 
	{
		//Entities share a common transform root, they are distinguished by their standing position
		m_trans = transform;
		m_animation_trans = m_trans.Find(Consts.MESH_AND_SKELETON);

		m_soldier_state = SoldierState.IDLE;
		m_has_init = false;
        m_attack_animation_over = true;

		m_try_lock_target_soldier = null;
		m_target_soldier = null;

		m_is_singing = false;
		m_is_noskill_silence = false;
		
		HitCount = 0;

		//skeletal_mesh_animation
		m_soldier_bone_animation = m_animation_trans.GetComponent<BoneAnimation>();
		
		m_effect_group_trans = m_trans.Find(Consts.EFFECTS);
		
		// The camera is found by name, so a scene without that object breaks every soldier's
		// Awake.
		m_camera = GameObject.Find(Consts.CAMERA).GetComponent<Camera>();
		
		m_shadow_transform = m_trans.FindChild (Consts.SHADOW);

		UpdateDepth();
		
		//init effect objects in derived class
		InitEffect();
		
		gameObject.AddComponent<UIPanel>();
		
		m_original_mesh_color = m_soldier_bone_animation.mMeshColor;
		m_original_scale = m_animation_trans.localScale;
		
		Vector3 pivot_scale = m_trans.FindChild (Consts.SOLDIER_PIVOT).localScale;

		m_soldierHeightCollider = m_soldier_bone_animation.GetComponentInChildren<BoxCollider>();
		// The body extent is the collider size scaled by both the mesh scale and the pivot scale.
		// It feeds the blood bar height and GetBodySize.
		m_extents = CalculateHeight() * m_original_scale.y * pivot_scale.y;
		
		InitBloodBar();
		
		m_outer_game_objects.Clear();
		
		m_summon_roles.Clear();
		
		// Starting the swing clock here means the first normal attack waits out whatever remains
		// of one full gap, measured from Awake.
		m_stop_time_normal_coroutine = TimeScaleManager.ElapsedTime();
		
		// A normal skill is picked now, so StartFightOutput has an id to look up before any other
		// code chooses one.
		m_current_skill_id = GetRandomNormalSkillID();

		CreateDragBoxCollider();
		
		m_attached_skill_behaviors.Clear();
	}

	//创建碰撞，方便拖拽
	private void CreateDragBoxCollider()
	{
		// The drag collider sits on the root. Its centre is the body collider's centre, converted
		// through world space into the root's local space.
		if(m_soldierHeightCollider != null)
		{
			var boxCollider = gameObject.GetComponent<BoxCollider>();
			if(boxCollider == null)
			{
				boxCollider = gameObject.AddComponent<BoxCollider>();
			}

			Vector3 offset = m_soldierHeightCollider.center;
			Vector3 worldPos = UnityMiddleWare.LocalToWorldPoint(m_soldierHeightCollider.transform, offset);
			Vector3 localOffset = UnityMiddleWare.WorldToLocalPoint(m_trans, worldPos);
			// The drag collider is pulled 10 units toward the camera so it is hit before the
			// model's own collider.
			localOffset.z -= 10;
			boxCollider.center = localOffset;

			Vector3 size = m_soldierHeightCollider.size;
			// The size is rescaled from the body collider's space into the root's space, so nested
			// model scales are accounted for.
			Vector3 localSize = GameUtility.GetScaledOffsetToAncestor(m_soldierHeightCollider.transform, m_trans, size);

			// A collider smaller than 50 in either axis is replaced by 100×100, so small or
			// missing colliders can still be grabbed for dragging.
			if(localSize.x < 50f || localSize.y < 50f)
			{
				localSize = new Vector3(100f, 100f, 1f);
			}

			boxCollider.size = localSize;
		}
		else
		{
			var boxCollider = gameObject.GetComponent<BoxCollider>();
			if(boxCollider == null)
			{
				boxCollider = gameObject.AddComponent<BoxCollider>();
			}
			// Without a body collider the size starts at zero, so the 100×100 fallback below
			// always applies.
			boxCollider.center = new Vector3(0, 0, -10);
			Vector3 size = new Vector3(0, 0, 0);
			if(size.x < 50f || size.y < 50f)
			{
				size = new Vector3(100f, 100f, 1f);
			}
			boxCollider.size = size;
		}


	}

	protected virtual void InitBloodBar()
	{
		// The blood-bar object is fetched once and then reused; later calls only re-parent it and
		// reset its transform.
		if (m_life_bar_trans == null) 
		{
			GameObject bloodBarPrefab = ResourcePool.GetResource(Consts.BATTLE_RES_ROOT + AssetsDataPath.Combat.BLOOD_BAR_INFO_PREFAB);
			bloodBarPrefab.SetActive(true);
			m_life_bar_trans = bloodBarPrefab.transform;
		}
		
		m_life_bar_trans.gameObject.SetActive (true);
		m_life_bar_trans.parent = m_trans;
		
		m_life_bar_trans.localPosition = Vector3.zero;
		m_life_bar_trans.localRotation = Quaternion.identity;
		m_life_bar_trans.localScale = Vector3.one;
		
		// The bar height is the body extent plus the pivot's height in bar space, so the bar sits
		// above the feet by the model's height.
		var localHpExtent = m_extents.y;
		localHpExtent += UnityMiddleWare.WorldToLocalPoint (m_life_bar_trans, PivotWorldPosition ()).y;
		// The factory receives the bar object, this soldier and the bar height above the root.
		m_blood_bar = BloodBarFactory.CreateBloodBar(m_life_bar_trans.gameObject, this, localHpExtent);
		//极限兵兵怪不显示血条
		if(m_soldier_attribute.RoleConfig().FightRoleType == FIGHT_ROLE_TYPE.EXTREME_SOLDIER)
		{
			m_blood_bar.gameObject.SetActive (false);
		}
	}

	protected virtual void InitEffect() {}
	
	/// <summary>
	/// 		Inits the birth effect.
    /// Birth Should Show In Initing
	/// </summary>
	protected virtual void InitBirthEffect() {}
	
	/// <summary>
	/// Needs a non-null attribute. A null one is logged and leaves any previous binding and id in
	/// place.
	/// </summary>
	public virtual void BindAttribute(FightSoldier attribute) 
	{
		if (attribute != null )
		{
			//bind soldier_id
			m_user_soldier_id = attribute.UserSoldierId();
			
			m_soldier_attribute = attribute;
		}
		else
		{
			UnityMiddleWare.LogError ("You must bind proper attribute for BaseSoldierBehaviour !");
		}
	}
	
	/// <summary>
	/// Overwrites level, HP and combat stats of the bound attribute in place. It does nothing when
	/// no attribute is bound.
	/// </summary>
	public void ForceChangeSoldierAttribute(int bossLevel, int bossMaxBlood, int bossCurBlood, int bossAttack, int bossPhyDeffend, int bossMagDeffend)
	{
		if(m_soldier_attribute != null)
		{
			m_soldier_attribute.RestoreState(bossLevel, bossMaxBlood, bossCurBlood, bossAttack, bossPhyDeffend, bossMagDeffend);
		}
	}

	/// <summary>
	/// Ends only unfired skills whose cast condition counts as special. It walks backwards, so
	/// entries removed during ForceEnd do not shift entries still to be visited.
	/// </summary>
	protected void ClearSkillBehaviorNeedTarget()
	{
		for (int i = m_attached_skill_behaviors.Count - 1; i >= 0; --i)
		{
			var skillBehavior = m_attached_skill_behaviors[i];
			if ( skillBehavior != null )
			{
				var skillAttr = GetSoldierAttribute().FindSkill( skillBehavior.SkillID );
				if (skillAttr != null && skillAttr.IsSpecialCastCondition() && skillBehavior.HasFired == false )
				{
					skillBehavior.ForceEnd();
				}
			}
		}
	}
	
	/// <summary>
	/// Ends every attached skill that has not fired yet. Fired skills are left running. Entries
	/// must not be null here.
	/// </summary>
	protected void ClearSkillBehavior ()
	{
		for (int i = m_attached_skill_behaviors.Count - 1; i >= 0; --i) 
		{
			var skillBehavior = m_attached_skill_behaviors[i];
			if(skillBehavior.HasFired == false)
            {
                skillBehavior.ForceEnd();	
            }
		}	
	}
	
	/// <summary>
	/// Registers a skill behaviour on this soldier; null is ignored. The order matters, because
	/// SkillOverNextBehaviour checks the last entry.
	/// </summary>
	public void AttackSkillBehavior(SkillBehaviour skill_behavior)
	{
		if(skill_behavior != null)
		{
			m_attached_skill_behaviors.Add(skill_behavior);
		}
	}
	
    /// <summary>
    /// Removes the behaviour from the list, then destroys the component.
    /// </summary>
    public void RemoveSkillBehavior(SkillBehaviour skill_behavior)
    {
        m_attached_skill_behaviors.Remove(skill_behavior);
        GameObject.Destroy(skill_behavior);
    }

	/// <summary>
	/// Starts the birth sequence, records the foot point and registers with the attack-position
	/// manager. InitBehaviour runs now, after the birth clip, or later from derived birth-effect
	/// code.
	/// </summary>
	protected void Birth()
	{
		InitAnimationRule();

		//record birth clip existing
		m_exist_birth_clip = AnimationClipExist(ANIMATION_BIRTH);
		
		bool exist_birth_effect = FightEffectManager.HasEffect(GetSoldierAttribute().BirthEffectName());

		// Birth effects without a birth clip defer InitBehaviour to the derived effect code; with
		// neither, init happens at once.
		if( m_exist_birth_clip )
		{
			StartCoroutine( PlayBirthAnimation() );
			if( exist_birth_effect )
			{
				InitBirthEffect();
			}
		}
		else if( exist_birth_effect )
		{
			InitBirthEffect();
		}
        else
        {
            InitBehaviour();
        }

		CreateStaticFootPoint();

		UpdateDepth();

		// After this registration the manager can hand out attack slots for this soldier.
		AttackPositionManager.GetInstance().AddSoldierRecord(this);

	}

	/// <summary>
	/// Reads the shadow child of the pooled model prefab and stores its offset in that model's
	/// local space. The stored point is unchanged when the model or the shadow is missing.
	/// </summary>
	private void CreateStaticFootPoint()
	{
		var gObj = ResourceManager.Instance().GetResource(GetSoldierAttribute().RoleConfig().ModelName) as GameObject;
		if(gObj != null)
		{
			var footPoint = gObj.transform.FindChild(Consts.SHADOW);
			if(footPoint != null)
			{
				var worldPt = footPoint.position;
				m_static_foot_point = UnityMiddleWare.WorldToLocalPoint(gObj.transform, worldPt);
			}
		}
	}
	
	private IEnumerator PlayBirthAnimation()
	{
		PlayAnimation (ANIMATION_BIRTH);
		//time sequence bool to make sure birth animation don't cross fade
		//consider birth animation length
		float birth_clip_length = AnimationClipLength (ANIMATION_BIRTH);
		// InitBehaviour waits for the full birth clip, so the idle clip never cross-fades into the
		// birth clip.
		yield return new WaitForSeconds(birth_clip_length);

		InitBehaviour();
	}
	
	/// <summary>
	/// The birth notification is sent last, after the fight state and flags are reset, so listeners
	/// see a soldier that is ready to fight.
	/// </summary>
	protected virtual void InitBehaviour()
	{
		PlayAnimation (ANIMATION_IDLE);
		
		GetSoldierAttribute().ResetFightState();
		PassiveSkillDispatcher.DispatchPassiveSkill(GetSoldierAttribute(), null, PASSIVE_SKILL_TYPE.BIRTH);

		m_has_init = true;
		m_is_singing = false;
		m_is_noskill_silence = false;

		FightController.GetInstance().NotifySoldierBirth(this);
	}

	/// <summary>
	/// Sets up the hurt, death and sing clip states, logging any that are missing, then lets the
	/// attribute cache animation lengths from this soldier.
	/// </summary>
	protected void InitAnimationRule()
	{
		//set wrap mode
		if (m_soldier_bone_animation.AnimationClipExists(ANIMATION_WOUND))
		{
			m_wound_anim_state = m_soldier_bone_animation[ANIMATION_WOUND];
			m_wound_anim_state.wrapMode = WrapMode.Once;
		}
		else
		{
            UnityMiddleWare.LogError("[NO ENTITY COMPONENT] WOUND CLIP NOT EXIST IN " + GetSoldierAttribute().RoleConfig().SoldierID);
		}

		if (m_soldier_bone_animation.AnimationClipExists(ANIMATION_DEATH))
		{
			m_death_anim_state = m_soldier_bone_animation[ANIMATION_DEATH];
			// ClampForever keeps the body on the last death frame through the wait in
			// DieCoroutine.
			m_death_anim_state.wrapMode = WrapMode.ClampForever;
		}
		else
		{
			UnityMiddleWare.LogError ("[NO ENTITY COMPONENT]DEATH CLIP NOT EXIST IN " + GetSoldierAttribute().RoleConfig().SoldierID);
		}
		
		//check Sing Clip Exist
		if(m_soldier_bone_animation.AnimationClipExists(ANIMATION_SING))
		{
			// For example, a slow scale of 0.5 doubles the sing clip's speed.
			m_sing_anim_state = m_soldier_bone_animation[ANIMATION_SING];
            //改此动画播放速度对应的事件距离skill_behavior开始时间比例不变
            m_sing_anim_state.speed *= (1.0f / (CastSkillEffect.Instance.GetTimeSlowScale()));
		}
		else
		{
			UnityMiddleWare.LogWarning("[NO ENTITY COMPONENT]Sing CLIP NOT EXIST IN " + GetSoldierAttribute().RoleConfig().SoldierID);
		}
		
		//bind actionRule to soldier
		GetSoldierAttribute().CacheAnimationLengths(this);
	}
	
	#endregion
	
	#region Public Misc Functions

	/// <summary>
	/// 		used to find FightSoldier by SoldierBehaviour
	/// </summary>
	public FightSoldier GetSoldierAttribute()
	{
		return m_soldier_attribute;
	}

	/// <summary>
	/// 		Gets the user soldier ID.(it's the SeverGrid)
	/// </summary>
	public int GetUserSoldierID()
	{
		return m_user_soldier_id;
	}
	
	/// <summary>
	/// 		To Judge whether the two objects are same
	/// </summary>
	public static bool IsSameSoldier(BaseSoldierBehaviour soldier_a, BaseSoldierBehaviour soldier_b)
	{
		// Two soldiers are the same when party and user soldier id both match. A null on either
		// side is never the same.
		if (soldier_a != null && soldier_b != null)
		{
			//get_party && server_id
			if ( soldier_a.GetParty() == soldier_b.GetParty() && soldier_a.GetUserSoldierID() == soldier_b.GetUserSoldierID())
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		else
		{
			return false;
		}
	}
	
	/// <summary>
	/// Current move speed with modifiers, in local units per second. ComputeMoveSpeed multiplies it
	/// by the frame time.
	/// </summary>
	public float FightMoveSpeed 
	{ 
		get
		{
			return m_soldier_attribute.FightMoveSpeed().GetCurrentValue();
		}
	}
	
	public SOLDIER_OUTPUT_TYPE GetOutputType()
	{
		return m_soldier_attribute.OutputType();
	}
	
	/// <summary>
	/// Logs and returns PARTY_NONE when no attribute is bound, for example after Destory has
	/// cleared it.
	/// </summary>
	public PARTY_TYPE GetParty()
	{	
		if (m_soldier_attribute != null)
		{
			return m_soldier_attribute.FightParty();
		}
		else
		{
			UnityMiddleWare.LogError ("Never call this! Server id is " + GetUserSoldierID ());

			return PARTY_TYPE.PARTY_NONE;
		}
	}
	
	/// <summary>
	/// Returns 0 when no attribute is bound, which also makes IsAlive false.
	/// </summary>
	public int GetCurrentHP()
	{
		if (null != m_soldier_attribute)
		{
			return m_soldier_attribute.CurrentHp();
		}
		
		return 0;
	}
	
	/// <summary>
	/// The body extent scaled again by the mesh x scale. TargetAtOutputRange uses half of its x as
	/// a body half-width.
	/// </summary>
	public Vector2 GetBodySize()
	{
		return m_extents * m_original_scale.x;
	}
	
	public int GetMaxHP()
	{
		return m_soldier_attribute.MaxHp().GetCurrentValue();
	}
	
	public virtual float GetSearchRange()
	{
		return m_soldier_attribute.FightSearchRange();
	}
	
	public Vector2 GetFightOutputRange()
	{
		return m_soldier_attribute.GetOutputRange();
	}
	
	/// <summary>
	/// Returns null for a null target, an unknown skill or a non-GENERAL skill. Friendly output
	/// always counts as a hit; otherwise a failed RollHit gives a damage object of kind FRIENDLY
	/// instead of real output.
	/// </summary>
	public Skill GetNormalDamage(int skill_id, BaseSoldierBehaviour target)
	{
		Skill fight_damage = null;
		
		if (target != null)
		{
			//get skill attribute
			SkillInstance skill_attribute = GetSoldierAttribute().FindSkill(skill_id);
			
			if (skill_attribute != null)
			{
				//get skill type
				SKILL_TYPE skill_type = skill_attribute.GetSkillType();
				if (skill_type == SKILL_TYPE.GENERAL)
				{
					FightSoldier target_soldier_attribute = target.GetSoldierAttribute();

					if(GetSoldierAttribute().OutputType() == SOLDIER_OUTPUT_TYPE.FRIENDLY || GetSoldierAttribute().RollHit(target_soldier_attribute))
					{
						float input_length = 1f;
						
						//get clip name
						string clip_name = skill_attribute.GetCastAction();
						// The raw clip length, not divided by speed, is what the output
						// calculation receives.
						input_length = m_soldier_bone_animation[clip_name].length;
						
						fight_damage = GetSoldierAttribute().CreateOutput(input_length, skill_id, target_soldier_attribute);
					}
					else
					{
						fight_damage = new Skill(BloodFlyType.FRIENDLY, skill_id);
					}
				}
			}
			else
			{
				UnityMiddleWare.LogError("SoldierBehaviour[NORMAL DAMAGE WARNING] SKILL_ATTRIBUTE NULL IN CALCULATING ON SKILLID : " + skill_id + "\n USER SOLDIER GAME ID : "  + GetSoldierAttribute().SoldierId());
			}
		}
		return fight_damage;
	}
	
	/// <summary>
	/// Same value calculation as GetNormalDamage, without a target or a hit roll. It returns 0 for
	/// unknown or non-GENERAL skills.
	/// </summary>
	public int GetNormalReboundValue(int skill_id)
	{
		SkillInstance skill_attribute = GetSoldierAttribute().FindSkill(skill_id);

		if (skill_attribute != null) 
		{
			SKILL_TYPE skill_type = skill_attribute.GetSkillType();
			if (skill_type == SKILL_TYPE.GENERAL)
			{
				float input_length = 1f;
				                                        
				//get clip name
				string clip_name = skill_attribute.GetCastAction();
				input_length = m_soldier_bone_animation[clip_name].length;

				return GetSoldierAttribute().CalculateOutputValue(input_length, skill_id);
			}
		} 
		else 
		{
			UnityMiddleWare.LogError("SoldierBehaviour[NORMAL DAMAGE WARNING] SKILL_ATTRIBUTE NULL IN CALCULATING ON SKILLID : " + skill_id + "\n USER SOLDIER GAME ID : "  + GetSoldierAttribute().SoldierId());
		}

		return 0;
	}

	/// <summary>
	/// Only single-section and talent skills produce damage here. Other types and a null target
	/// give null.
	/// </summary>
	public Skill GetSkillDamage(int skill_id, BaseSoldierBehaviour target, SKILL_OUTPUT_TYPE skill_output_type)
	{
		Skill fight_damage = null;
		if (target != null)
		{
			SkillInstance skill_att = GetSoldierAttribute().FindSkill(skill_id);
			if (skill_att != null)
			{
				SKILL_TYPE skill_type = skill_att.GetSkillType();

				if (skill_type == SKILL_TYPE.SINGLE_SECTION || skill_type == SKILL_TYPE.TALENT_SKILL)
				{
					FightSoldier target_soldier_attribute = target.GetSoldierAttribute();
					fight_damage = m_soldier_attribute.CreateSkillDamage(skill_id, skill_output_type, target_soldier_attribute);
				}
			}
		}
		return fight_damage;
	}
	
	/// <summary>
	/// REVIVE also counts as not alive, so code gated on IsAlive skips a soldier that is reviving.
	/// </summary>
	public virtual bool IsAlive()
	{
		if (GetCurrentHP() > 0 && m_soldier_state != SoldierState.DIE && m_soldier_state != SoldierState.REVIVE)
		{
			return true;
		}
		return false;
	}

	public bool IsReviving()
	{
		return m_soldier_state == SoldierState.REVIVE;
	}

	/// <summary>
	/// True only while the state is SYNCOPE and HP is above 0.
	/// </summary>
	public bool IsSyncope()
	{
		return (GetCurrentHP() > 0 && m_soldier_state != SoldierState.DIE && m_soldier_state == SoldierState.SYNCOPE);
	}
	
	/// <summary>
	/// HP is compared as floats. A null soldier counts as not full.
	/// </summary>
	protected static bool IsFullHp(BaseSoldierBehaviour soldier)
	{
		if ( null != soldier )
		{
			float cur_hp = soldier.GetCurrentHP();
			float max_hp = soldier.GetMaxHP();
			if ( cur_hp >= max_hp )
			{
				return true;
			}
		}
		return false;
	}

	public void SlideToPosition(Vector3 delta_vector, float slide_time)
	{ 
		TweenPosition tween = gameObject.GetComponent<TweenPosition>();
		// A slide is ignored while another position tween is still running, so overlapping slides
		// never compete.
		if (tween == null || tween.enabled == false)
		{
			m_is_slide_move = true;
			Vector3 target_position = PivotLocalPosition() + delta_vector;
			
			// The slide target is clamped to the border first, and the delta is recomputed from
			// the clamped point, so a slide never leaves the field.
			target_position = FightController.GetInstance().ClampToBorder(target_position);
			delta_vector = target_position - PivotLocalPosition();
			
			//z refresh by y
			Vector3 slide_target_position = m_trans.localPosition + delta_vector;
			// z is set from y here as well, because the tween writes the position directly and
			// bypasses UpdateDepth until it finishes.
			slide_target_position.z = slide_target_position.y;
			
			//			filting position will done after slide
			TweenPosition tweener = TweenPosition.Begin(gameObject, slide_time, slide_target_position);
			// ignoreTimeScale makes the slide run in real time, so it ends on schedule even while
			// game time is slowed.
			tweener.ignoreTimeScale = true;
			// SlideFinish calls RefreshMoveState, which fixes depth, notifies others of the move
			// and clears the slide flag.
			tweener.onFinished = SlideFinish;
		}
	}
	
	private void SlideFinish(UITweener tween)
	{
		RefreshMoveState();
		//add auto move to target records
		if (m_soldier_state == SoldierState.ATTACKING_NORMAL && GetSoldierAttribute().RoleConfig().AttackRangeType == ATTACK_RANGE_TYPE.NEAR)
		{
			// After a slide, a melee soldier in normal attack walks back to its target.
			MoveToTarget (m_target_soldier);
		}
	}
	
	//refresh update depth and notify me move
	//运动状态中使用这个方法
	public virtual void RefreshMoveState()
	{
		UpdateDepth();
		NotifyMoveAction();
		
		if (m_is_slide_move)
		{
			SlideMoveOver();
		}
	}
	
	/// <summary>
	/// InitBehaviour already resets the fight state; this second reset runs after the birth
	/// notification it sends.
	/// </summary>
	public void GameRevive()
	{
		InitBehaviour();
		GetSoldierAttribute().ResetFightState();
	}
	
	#endregion 
	
	#region Movement Functions

    /// <summary>
    /// Move the specified target_position.
    /// Only Use For Skill OR Interlude
    /// </summary>
    /// <param name="target_position">Target_position.</param>
	public void MoveToPosition(Vector3 target_position)
	{
		// For scripted moves. The destination is kept exactly, because ComputeMoveSpeed skips the
		// attack-slot lookup while in MOVE_TO_POSITION.
		if (!IsInActionProtect() && m_soldier_state != SoldierState.FIXED && !IsSyncope())
		{
			//先判定是否可以改变状态
			if (!ChangeState(SoldierState.MOVE_TO_POSITION))
			{
				return;
			}

			m_target_pos = target_position;
			
			//fly cross animation
			//keep move animation same as role-move-animation
			PlayAnimation(ANIMATION_RUN);
			
			TurnFaceToTarget(target_position);

            // Buff handlers of the USE_SKILL kind are notified with the destination.
            BuffHandles.NotifyBuffHandle(GetSoldierAttribute(), BUFF_HANDLE_TYPE.USE_SKILL, target_position);
        }
        else
        {
            UnityMiddleWare.Log("IGNORE THIS MOVING BECAUSE COMBAT ACTION");
        }
	}

	/// <summary>
    /// Moves to target.
    /// 传入目标对象，一定可以找到一个攻击范围内的位置，并自动攻击
	/// </summary>
	public void MoveToTarget(BaseSoldierBehaviour target_soldier)
	{
        // The target is set before the state change, so the next frame's ComputeMoveSpeed can ask
        // for an attack slot around it.
        if ( null == target_soldier)
        {
            UnityMiddleWare.LogError("MoveToTarget: target_soldier is wrong");
            return;
        }

		if (IsInActionProtect() || CurrentState == SoldierState.FIXED || IsSyncope())
		{
			UnityMiddleWare.Log("IGNORE THIS MOVING BECAUSE COMBAT ACTION");
			return;
		}

		SetNewTarget(target_soldier);
		if ( !ChangeState(SoldierState.ATTACKING) )
		{
			return;
		}
		
		m_target_pos = target_soldier.PivotLocalPosition();

		// While an attack clip is still running, the run clip and facing wait; AttackEnd starts
		// them once the state is ATTACKING.
		if (m_attack_animation_over)
		{
			//不中断当前动画，而检查是否可以切换动作
			m_soldier_bone_animation.Stop(ANIMATION_ATTACK);
			PlayAnimation(ANIMATION_RUN);
			
			TurnFaceToTarget(target_soldier);
		}
	}
	
	/// <summary>
	/// Blinks to target.位移到对方面前，不能实现位移逻辑
	/// </summary>
	/// <param name="target_soldier">Target_position.</param>
	protected void BlinkToTarget(BaseSoldierBehaviour target_soldier)
	{
		if(target_soldier != null)
		{
			Vector3 tar_pos = target_soldier.PivotLocalPosition();
			BlinkToPosition(tar_pos);
		}
	}
	
	/// <summary>
	/// Blinks to position.位移到某个位置，不能改变状态，不能打断动作等
	/// </summary>
	/// <param name="target_position">Target_position.</param>
	public void BlinkToPosition(Vector3 target_position)
	{
		//根据规则判断是否可以位移 true为可以 false为不可以
		if (!IsInActionProtect() && m_soldier_state != SoldierState.FIXED && !IsSyncope())
		{
			TweenPosition tween = gameObject.GetComponent<TweenPosition>();
			
			// A blink cancels any running tween and its finish callback. Otherwise a pending slide
			// would move the soldier back after the jump.
			if (tween != null)
			{
				tween.enabled = false;
				tween.onFinished = null;
			}
			
			// The root moves by the pivot difference, so the feet, not the root origin, land on
			// the target.
			m_trans.localPosition += target_position - PivotLocalPosition();
			
			//保证物体坐标有效化
			RefreshMoveState();
		}
		else
		{
			UnityMiddleWare.Log("IGNORE THIS BLINKING BECAUSE COMBAT ACTION");
		}
	}

    /// <summary>
    /// Moves to target with cross fade animation.
    /// </summary>
    /// <param name="target_soldier">Target_soldier.</param>
	protected void MoveToTargetWithCrossFadeAnimation(BaseSoldierBehaviour target_soldier)
	{
		// Same as MoveToTarget, but it enters ATTACKING_WITH_CROSS_FADE and cross-fades to the run
		// clip instead of playing it directly.
		if ( null == target_soldier)
		{
			UnityMiddleWare.LogError("MoveToTarget: target_soldier is wrong");
			return;
		}
		
		if (IsInActionProtect() || m_soldier_state == SoldierState.FIXED || IsSyncope())
		{
			UnityMiddleWare.Log("IGNORE THIS MOVING BECAUSE COMBAT ACTION");
			return;
		}
		
		SetNewTarget(target_soldier);
		if ( !ChangeState(SoldierState.ATTACKING_WITH_CROSS_FADE) )
		{
			return;
		}
		
		m_target_pos = target_soldier.PivotLocalPosition();
		
		if (m_attack_animation_over)
		{
			//不中断当前动画，而检查是否可以切换动作
			m_soldier_bone_animation.Stop(ANIMATION_ATTACK);
			
			//here don't cross wound animation
			if (!m_soldier_bone_animation.IsPlaying(ANIMATION_WOUND))
			{
				CrossFadeAnimation(ANIMATION_RUN);
			}
			
			TurnFaceToTarget(target_soldier);
		}
	}
	
	//改变模型朝向方向用这个(默认正前方是 0， 0， 0.你可以用animation中的Add Rot方法改变其默认朝向)
	public virtual void TurnFaceToTarget(Vector3 target_pos)
	{
		if (!IsPlayingAttackAnimation())
		{
			Quaternion quat = m_animation_trans.localRotation;
			
			Vector3 pos = PivotLocalPosition();
			// A delta of 0 changes nothing, so a target straight above or below keeps the current
			// facing.
			float delta_x = target_pos.x - pos.x;
			
			bool need_update = false;
			
			// A y rotation of 180 faces right and 0 faces left. The rotation is written only when
			// the facing flips, and never while an attack or sing clip plays.
			if ( delta_x > 0 && FaceToward == FACE_TOWARD.LEFT)
			{
				quat.eulerAngles = new Vector3(0,180,0);
				FaceToward = FACE_TOWARD.RIGHT;
				need_update = true;
			}
			else if ( delta_x < 0 && FaceToward == FACE_TOWARD.RIGHT)
			{
				quat.eulerAngles = new Vector3(0,0,0);
				FaceToward = FACE_TOWARD.LEFT;
				need_update = true;
			}
			
			if(need_update)
			{
				m_animation_trans.localRotation = quat;
			}
		}
	}

	//改变模型朝向方向用这个 根据target逻辑坐标判断
	public virtual void TurnFaceToTarget(BaseSoldierBehaviour target_soldier)
	{
		// Skipped for the soldier itself and while in MOVE_TO_POSITION, where MoveToPosition has
		// already set the facing toward the destination.
		if (target_soldier != null 
			&& !BaseSoldierBehaviour.IsSameSoldier(this, target_soldier) 
			&& m_soldier_state != SoldierState.MOVE_TO_POSITION)
		{
			TurnFaceToTarget(target_soldier.PivotLocalPosition());
		}
	}

	public virtual void ForceLockTarget(BaseSoldierBehaviour soldier_behaviour)
    {
		// Repeating the force-lock on the same soldier does nothing. Friendly and ANDONESS output
		// types never force-lock.
		if(!BaseSoldierBehaviour.IsSameSoldier(soldier_behaviour, m_force_target_soldier))
		{
			SOLDIER_OUTPUT_TYPE outputType = m_soldier_attribute.RoleConfig().OutputType;
			ATTACK_RANGE_TYPE attackRange = m_soldier_attribute.RoleConfig().AttackRangeType;

			if(soldier_behaviour != null && soldier_behaviour.IsAlive() && !soldier_behaviour.IsSyncope() && outputType != SOLDIER_OUTPUT_TYPE.FRIENDLY && outputType != SOLDIER_OUTPUT_TYPE.ANDONESS)//不锁定自己
			{
				m_force_target_soldier = soldier_behaviour;

				// Ranged soldiers only retarget, while melee soldiers also start walking to the
				// new target.
				if(attackRange == ATTACK_RANGE_TYPE.FAR)
				{
					SetNewTarget(m_force_target_soldier);
				}
				else if(attackRange == ATTACK_RANGE_TYPE.NEAR)
				{
					MoveToTarget (m_force_target_soldier);
				}
			}
		}
	}
	
	/// <summary>
	/// Clears the force lock, then asks the derived class for a fresh target.
	/// </summary>
	public virtual void ReleaseForceLockTarget()
	{
		m_force_target_soldier = null;
		TrySearchNewTarget();
	}

	/// <summary>
	/// Matches any clip containing "attack", crit and skill variants included, or the sing clip,
	/// and only while the soldier is alive.
	/// </summary>
	protected bool IsPlayingAttackAnimation()
	{
		if (m_soldier_bone_animation != null && IsAlive() && !string.IsNullOrEmpty(m_current_clip))
		{
			if (m_current_clip.Contains(ANIMATION_ATTACK) || m_current_clip == ANIMATION_SING)
			{
				return true;
			}
		}
		
		return false;
	}

	/// <summary>
	/// Facing tracked by TurnFaceToTarget(Vector3) alongside the model rotation. It starts at the
	/// default value of FACE_TOWARD.
	/// </summary>
	public FACE_TOWARD FaceToward 
	{
		get; 
		protected set;
	}

	public void RefreshMoveAnimationSpeed()
	{
		if (AnimationClipExist(ANIMATION_RUN))
		{
            var inputDistance = m_soldier_attribute.BaseMoveSpeed().GetCurrentValue();
			var realDistance = FightMoveSpeed;
			// The run clip speed follows the speed ratio. For example, a base speed of 100 and a
			// current speed of 150 play the run clip at 1.5×, keeping the feet matched to the
			// ground.
			m_soldier_bone_animation[ANIMATION_RUN].speed = realDistance / inputDistance;
		}
	}

	protected virtual Vector2 ComputeMoveSpeed()
	{
		ATTACK_RANGE_TYPE attack_range_type = GetSoldierAttribute().RoleConfig().AttackRangeType;
		// Melee soldiers chasing a target ask the attack-position manager for a slot around the
		// target each frame. The slot is then clamped to the battlefield border.
		if (attack_range_type == ATTACK_RANGE_TYPE.NEAR && m_soldier_state != SoldierState.MOVE_TO_POSITION && m_target_soldier != null)
		{
			AttackPositionManager.GetInstance().TryGetAttackPosition(this, m_target_soldier, ref m_target_pos);
            m_target_pos = FightController.GetInstance().ClampToBorder(m_target_pos);
		}

		Vector2 pos_speed = Vector2.zero;
		Vector2 cur_pos = PivotLocalPosition();
		Vector2 tar_pos = m_target_pos;
		
		//calculate distance
		float distance = (tar_pos - cur_pos).magnitude;
		if(distance > float.Epsilon)
		{
			// For example, a speed of 200 at 0.02 s per frame gives a 4-unit step along the unit
			// direction.
			pos_speed = (tar_pos - cur_pos) / distance * FightMoveSpeed * Time.deltaTime;
		}
		
		//avoid exceed the max distance
        float offsetDistance = Vector2.Distance(Vector2.zero, pos_speed);
		// If the step would pass the destination, the remaining distance is used instead, so the
		// soldier lands exactly on the target point and never oscillates around it.
		if (offsetDistance > distance)
		{
			pos_speed = (tar_pos - cur_pos);
		}

		return pos_speed;
	}
	
	protected virtual bool ReachDestination()
	{
		bool need_to_stop = true;
		float distance;
		
		// Only the x/y pivot distance counts; z holds depth and is ignored.
		Vector2 cur_pos = (Vector2)PivotLocalPosition();
		//瞬时移动时进行判定
		distance = Vector2.Distance(cur_pos, m_target_pos);
		// The destination counts as reached within 5 local units, because a frame step rarely
		// lands exactly on the point.
		if(distance <= 5)
		{
			need_to_stop = true;
		}
		else
		{
			need_to_stop = false;
		}
		

		return need_to_stop;
	}
	
	#endregion 
	
	#region State Update

	/// <summary>
	/// Does nothing in story mode or while paused. After the fight has ended the special action is
	/// skipped, but buffs and movement still update.
	/// </summary>
	private void Update()
	{
		if (FightController.GetInstance().GetFightMode() == FightController.FIGHT_MODE.STORY)
		{
			return;
		}

        if (FightController.GetInstance().IsPaused())
        {
            return;
        }

		if(!FightController.GetInstance().IsFightEnded())
		{
			UpdateSpecialAction ();
		}

        // Buffs tick every frame, before the state handler runs.
        m_soldier_attribute.UpdateBuffs();

		switch (m_soldier_state)
		{
		case SoldierState.MOVE_TO_POSITION:
			UpdateMoveToPositionState();
			break;
		case SoldierState.ATTACKING:
			UpdateMoveToTargetState();
			break;
		case SoldierState.ATTACKING_WITH_CROSS_FADE:
			UpdateMoveToPositionWithAttackState();
			break;
		case SoldierState.ENTRANCE_MOVE:
			UpdateEntranceState();
			break;
		case SoldierState.ATTACKING_NORMAL:
			//do nothing
			break;
		case SoldierState.QUEUE_EXIT:
			UpdateQueueExitState();
			break;
		case SoldierState.EXIT_MOVE:
			UpdateExitSceneState();
			break;
		case SoldierState.FIXED:
			//keep fixed
			break;
		default:
			break;
		}
	}

	protected virtual void UpdateSpecialAction (){}

	/// <summary>
	/// On arrival the soldier first looks for a target and goes idle only if none is found. OnReach
	/// runs in both cases.
	/// </summary>
	private void UpdateMoveToPositionState()
	{
		//保证动画被播放完整之后再调动作
        if (!m_attack_animation_over)
		{
			return;
		}
		
		UpdateMoveState();
		
		//position type always MOVE_TO_POSITION
		//只有x平面的距离才可以进行攻击
		//先保证处于MOVE_TO_POSITION状态
		if (m_soldier_state == SoldierState.MOVE_TO_POSITION && ReachDestination())
		{
			if (!TrySearchNewTarget())
			{
				ChangeState(SoldierState.IDLE);
				StopAnimation(ANIMATION_RUN);
				PlayAnimation (ANIMATION_IDLE);
			}

			OnReach ();
		}
	}

	private void UpdateMoveToPositionWithAttackState()
	{
		if (!m_attack_animation_over)
		{
			return;
		}
		
		UpdateMoveState();
		
		//position type always MOVE_TO_POSITION
		//只有x平面的距离才可以进行攻击
		//系统取得攻击范围后，判断是否处于战斗状态
		if (m_soldier_state == SoldierState.ATTACKING_WITH_CROSS_FADE)
		{
			if (m_target_soldier != null && m_target_soldier.IsActiveGameObject())
			{
				// A moving target only needs to be in range; a standing target also requires this
				// soldier to have reached its slot.
				if ((m_target_soldier.IsMoving() && TargetAtOutputRange()) ||
				    ((!m_target_soldier.IsMoving() && ReachDestination() && TargetAtOutputRange())))
				{
					StartFightOutput();
				}
			}
			else if (!TrySearchNewTarget())
			{
				UnityMiddleWare.LogError("Cross fade state but has not target !!!");
			}
		}
	}
	
	/// <summary>
	/// Each frame it either reaches the target and starts attacking, or calls TrySearchNewTarget,
	/// which may swap targets while the soldier is still chasing.
	/// </summary>
	protected virtual void UpdateMoveToTargetState()
	{
		if (!m_attack_animation_over)
		{
			return;
		}
		
		UpdateMoveState();
		
		//position type always MOVE_TO_POSITION
		//只有x平面的距离才可以进行攻击
		//系统取得攻击范围后，判断是否处于战斗状态
		if (m_soldier_state == SoldierState.ATTACKING)
		{
			if ((m_target_soldier != null && m_target_soldier.IsMoving() && TargetAtOutputRange()) || 
				(m_target_soldier != null && !m_target_soldier.IsMoving() && ReachDestination() && TargetAtOutputRange()))
			{
				OnReach ();
				StartFightOutput();
			}
			else
			{
				TrySearchNewTarget();
			}
		}
	}

	///到达目的点回调
	protected virtual void OnReach()
	{
	}
	
	protected virtual void UpdateEntranceState()
	{
	}

	private void UpdateQueueExitState()
	{
		UpdateMoveState();
		
		//不做自动攻击目标寻找
		//队列退出只有伙伴才需要做规则
		if (GetParty() == PARTY_TYPE.PARTY_A && m_soldier_state == SoldierState.QUEUE_EXIT && ReachDestination())
		{
			// QUEUE_MOVE_TO_TARGET is the only state ChangeState allows out of QUEUE_EXIT.
			ChangeState(SoldierState.QUEUE_MOVE_TO_TARGET);
			StopAnimation(ANIMATION_RUN);
			PlayAnimation(ANIMATION_WIN);
			
			// Finished queue soldiers turn to face x = 960.
			TurnFaceToTarget (new Vector3(960, 0, 0));
			
			//each soldier call queue exit event
			FightController.GetInstance().CheckWinCondition (this);
		}
	}
	
	/// <summary>
	/// Only party A has an arrival check here. A party B soldier in EXIT_MOVE keeps moving toward
	/// its destination without stopping.
	/// </summary>
	private void UpdateExitSceneState()
	{
		//保证动画被播放完整之后再调动作
		if(!m_attack_animation_over)
		{
			return;
		}
		
		UpdateMoveState();
		
		//position type always MOVE_TO_POSITION
		//只有x平面的距离才可以进行攻击
		//退场归为IDLE状态
		if (GetParty() == PARTY_TYPE.PARTY_A && m_soldier_state == SoldierState.EXIT_MOVE)
		{
			if(ReachDestination())
			{
				ChangeState(SoldierState.IDLE);
				StopAnimation(ANIMATION_RUN);
				PlayAnimation (ANIMATION_IDLE);
			}
		}
	}
	
	/// <summary>
	/// Movement is skipped entirely while the model child is hidden.
	/// </summary>
	protected virtual void UpdateMoveState()
	{
		//if disappear, return;若挥舞状态不运动
		if (ModelIsActive())
		{
			bool position_changed = UpdateMovePosition();
			if ( position_changed )
			{
				RefreshMoveState();
			}
		}
	}
	
	//clamp position between [0, screen.weight/height], improve when modified the static barriers
	protected bool UpdateMovePosition()
	{
		Vector2 pos_speed = ComputeMoveSpeed();
		m_trans.localPosition += (Vector3)pos_speed;
		
        float offsetDistance = Vector2.Distance(Vector2.zero, pos_speed);
		// Steps of 0.5 units or less count as no movement. This skips the depth refresh and the
		// move notifications while the soldier is effectively standing still.
		if (offsetDistance > 0.5f)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Dead soldiers send no move notifications.
	/// </summary>
	protected void NotifyMoveAction()
	{
		//不是挥舞才进行通知
		if (IsAlive())
		{
			FightController.GetInstance().NotifySoldierMove (this);
		}
	}
	
	/// <summary>
	/// Converts the world point into the parent's space and moves the root by the target minus the
	/// current pivot, so the pivot ends on the target.
	/// </summary>
	protected void SetPivotWorldPos(Vector3 target_world_pos)
	{
		Vector3 target_local_pos = UnityMiddleWare.WorldToLocalPoint (m_trans.parent, target_world_pos);	
		m_trans.localPosition = m_trans.localPosition + target_local_pos - PivotLocalPosition();
	}
	
	/// <summary>
	/// Every position query in this class goes through the foot point, so distances and ranges are
	/// measured between feet, not root origins.
	/// </summary>
	public Vector3 PivotLocalPosition()
	{
		return UnityMiddleWare.WorldToLocalPoint (m_trans.parent, PivotWorldPosition());
	}
	
	public Vector3 PivotWorldPosition()
	{
		// A zero foot point means it has not been read from the model yet, so it is fetched
		// lazily. A model whose shadow really sits at the origin is re-read on every call.
		if(m_static_foot_point == Vector3.zero)
		{
			CreateStaticFootPoint();
		}
		return UnityMiddleWare.LocalToWorldPoint(m_trans, m_static_foot_point);
	}

	public Vector3 PivotScreenPosition()
	{
		return UnityMiddleWare.WorldToScreenPoint (m_camera, PivotWorldPosition());
	}

	public Vector3 CenterLocalPosition ()
	{
		return UnityMiddleWare.WorldToLocalPoint (m_trans.parent, CenterWorldPosition ());
	}

	/// <summary>
	/// Centre of the mesh-and-skeleton child in world space, as opposed to the foot pivot.
	/// </summary>
	public Vector3 CenterWorldPosition ()
	{
		return m_animation_trans.position;
	}

	private Vector3 CenterScreenPosition ()
	{
		return UnityMiddleWare.WorldToScreenPoint (m_camera, CenterWorldPosition());
	}

	private bool HasLockTouchID()
	{
		bool result = true;
		
		// -4 is the value set in the field initialiser and means no touch is locked.
		if (m_touchID == -4)
		{
			result = false;
		}
		
		return result;
	}
	
	/// <summary>
	/// Any negative id counts as invalid, including the "no touch" value.
	/// </summary>
	private bool IsValidTouch()
	{
		bool result = true;
		
		if (m_touchID < 0) 
		{
			result = false;
		}
		
		return result;
	}

	/// <summary>
	/// Uses m_touchID directly and does no validity check of its own.
	/// </summary>
	private Vector2 CurrentPressPos()
	{
		Vector2 current_pos;
		
		current_pos = new Vector2();
		
		current_pos = UICamera.GetTouch(m_touchID).pos;
		
		return current_pos;
	}
	
	#endregion 
	
	#region Public State Action functions

	protected void UpdateDepth()
	{
		Vector3 local_position = m_trans.localPosition;
		// Local z is set to the pivot's y, so soldiers lower on screen get a different depth from
		// those higher up. Every position change must call this to keep the draw order right.
		local_position.z = PivotLocalPosition().y;
		
		m_trans.localPosition = local_position;
	}

	#endregion
	
	#region Movement Action functions

	protected virtual BaseSoldierBehaviour SetNewTarget(BaseSoldierBehaviour soldier_behaviour)
	{
        // A living, non-stunned force target always wins over the requested target, and the
        // passive lock skill is not dispatched again for it.
        if ( null != m_force_target_soldier && m_force_target_soldier.IsAlive() && !m_force_target_soldier.IsSyncope() )
        {
            m_target_soldier = m_force_target_soldier;
            m_soldier_attribute.TargetSoldier(m_force_target_soldier.GetSoldierAttribute());
            return m_force_target_soldier;
        }

		// When the requested soldier is already the target nothing changes, so LOCK_ENEMY passives
		// fire once per new target and not on every call.
		if (!IsSameSoldier(soldier_behaviour, m_target_soldier))
		{
			//clean attack position first，We can Lock Target When We Are At Out Put Range
			AttackPositionManager.GetInstance().ClearApplicantFromTarget (this, m_target_soldier);
			if ( soldier_behaviour != null 
			    && soldier_behaviour.CurrentState != SoldierState.SYNCOPE 
                && !soldier_behaviour.IsSyncope()
			    && soldier_behaviour.GetSoldierAttribute().RoleConfig().FightRoleType != FIGHT_ROLE_TYPE.EXTREME_SOLDIER )
			{
				m_target_soldier = soldier_behaviour;
				m_soldier_attribute.TargetSoldier(m_target_soldier.m_soldier_attribute);
				PassiveSkillDispatcher.DispatchPassiveSkill(GetSoldierAttribute(), m_soldier_attribute.TargetSoldier(), PASSIVE_SKILL_TYPE.LOCK_ENEMY);
			}
			else
			{
				m_target_soldier = null;
				m_soldier_attribute.TargetSoldier(null);
			}
			
			// Any lock-colour highlight is dropped whenever the target actually changes.
			ReleaseTryLockTarget();
		}
		return GetTargetSoldier();
	}

	/// <summary>
	/// A skill in progress keeps its state and its target.
	/// </summary>
	protected virtual void StopFightOutput()
	{
		if (m_soldier_state != SoldierState.ATTACKING_WITH_SKILL)
		{
			PlayAnimation (ANIMATION_IDLE);
			ChangeState(SoldierState.IDLE);
			//clean attack position，（combat end）
			SetNewTarget (null);
		}
	}
	
	//首先判断当前是不是查找当前技能，随机化技能id
	protected virtual void StartFightOutput()
	{
		// If the soldier is already attacking normally or casting, nothing restarts.
		// Single-section and talent skills run through a SkillBehaviour; GENERAL skills start the
		// normal attack coroutine.
		if (m_soldier_state != SoldierState.ATTACKING_NORMAL && 
		    m_soldier_state != SoldierState.ATTACKING_WITH_SKILL)
		{
			//获得使用技能行为
			SkillInstance skill_attribute = GetSoldierAttribute().FindSkill(m_current_skill_id);
			
			if (skill_attribute != null)
			{
				SKILL_TYPE current_skill_type = skill_attribute.GetSkillType();
				if (current_skill_type == SKILL_TYPE.SINGLE_SECTION || current_skill_type == SKILL_TYPE.TALENT_SKILL)
				{
                    if (ChangeState(SoldierState.ATTACKING_WITH_SKILL))
					{
						// The skill target is chosen before facing, so the soldier turns toward
						// the skill's own target.
						SetSkillTarget(skill_attribute);
						
						TurnFaceToTarget(m_target_soldier);
						
						//instantiate skill behaviour
                        BeginSkillBehaviour(m_current_skill_id, current_skill_type);
					}
					else
					{
						UnityMiddleWare.LogError("Change state fail! " + SoldierState.ATTACKING_WITH_SKILL);
					}
				}
				else if (current_skill_type == SKILL_TYPE.GENERAL && m_soldier_state != SoldierState.ATTACKING_NORMAL)
				{
					if (ChangeState(SoldierState.ATTACKING_NORMAL))
					{
						TurnFaceToTarget(m_target_soldier);
						
						PlayNormalOutputAnimation();
					}
					else
					{
						UnityMiddleWare.LogError("Change state fail! " + SoldierState.ATTACKING_NORMAL);
					}
				}
				else
				{
					UnityMiddleWare.LogError("Cast start fire with unsupported skill type " + current_skill_type + " for skillID " + m_current_skill_id);
				}
			}
			else
			{
				UnityMiddleWare.LogError ("Cast start fire for skillID " + m_current_skill_id + " can not find");
			}
		}
	}
	
    /// <summary>
    /// Only distance-conditioned skills with a lowest-HP target type change the target. The target
    /// picked is temporary, and RestoreTarget returns to the old one later.
    /// </summary>
    protected virtual void SetSkillTarget(SkillInstance sa)
    {
        if (sa != null && sa.GetCastConditionType() == SKILL_CAST_CONDITION_TYPE.DISTANCE)
		{
			if (sa.GetCastTargetType() == CastSkillTargetType.LOWEST_HP_SINGLE 
				|| sa.GetCastTargetType() == CastSkillTargetType.LOWEST_HP_SINGLE_TO_ME)
            {
                BaseSoldierBehaviour new_target = null;
                if (sa.GetCastTargetType() == CastSkillTargetType.LOWEST_HP_SINGLE)
                {
                    new_target = FightController.GetInstance().GetRandomOpponent(GetParty(), m_target_soldier);
                }
                else
                {
                    new_target = FightController.GetInstance().GetRandomOtherSoldier(GetParty(), this);
                }

                SetTempTarget(new_target);
            }
        }
    }

    private void BeginSkillBehaviour(int skill_id, SKILL_TYPE skill_type)
    {
        SkillBehaviour skill_behavior = SkillFactory.CreateSkill(skill_id, this, null);
        SkillInstance skill_att = GetSoldierAttribute().FindSkill(skill_id);

        //instantiate skill behaviour
        if (null != skill_behavior)
        {
            //kill current skill behavior 
            if (m_attached_skill_behaviors.Count > 0)
            {
                // The attached list is copied before force-ending skills, because ForceEnd may
                // remove entries from m_attached_skill_behaviors while it is being walked.
                m_tmp_skill_behaviors.Clear();
                m_tmp_skill_behaviors.AddRange(m_attached_skill_behaviors);
                for (int index = 0; index < m_tmp_skill_behaviors.Count; ++index)
                {
                    var skill_att_behavior = m_tmp_skill_behaviors[index];
                    int attached_skill_id = skill_att_behavior.SkillID;
                    SKILL_TYPE attached_skill_type = GetSoldierAttribute().FindSkill(attached_skill_id).GetSkillType();

                    // The newly created behaviour and any skill that has already fired are left
                    // running; only unfired skills are cancelled.
                    if (skill_behavior != skill_att_behavior && skill_att_behavior.HasFired == false)
                    {
                        skill_att_behavior.ForceEnd();
                    }
                }
            }

            // Begin-stage trigger effects fire before BeginCast.
            SkillTriggerHelper.TriggerSkillEffects(skill_behavior, 
				                                              skill_behavior.SkillTarget, 
				                                              skill_att, 
				                                              SKILL_HANDLE_STATE.BEGIN);

            skill_behavior.BeginCast();
        }
        else
        {
            UnityMiddleWare.LogError("Create skill_behavior for skillID " + skill_id + " fail");
        }
    }
	
	/// <summary>
	/// Moves each registered outer object to z = -1 in its parent's space, keeping x and y.
	/// </summary>
	private void UpdateOuterObjectDepth()
	{
		for (int index = 0; index < m_outer_game_objects.Count; ++index)
		{
			GameObject go = m_outer_game_objects[index];
			
			SetOuterObjectDepth(go);
		}
	}
	
	private void SetOuterObjectDepth(GameObject outer_go)
	{
		if (outer_go != null)
		{
            Vector3 outerPos = outer_go.transform.localPosition;
            outer_go.transform.localPosition = new Vector3(outerPos.x, outerPos.y, -1);
		}
	}
	
	public void RegisterOuterGameObject(GameObject outer_go)
	{
		//effect inside same layer with parent, so can't mix this wildly
		if(outer_go != null)
		{
			m_outer_game_objects.Add(outer_go);
		}
	}
	
	/// <summary>
	/// Detaches only the objects still parented here; those already moved elsewhere are left alone.
	/// The list itself is cleared in Awake, not here.
	/// </summary>
	private void UnregisterAllOuterGameObject()
	{
		for (int index = 0; index < m_outer_game_objects.Count; ++index)
		{
			GameObject go = m_outer_game_objects[index];
			//code for check effect child: is in use as an auto-release effect, the parent-param can be reset
			if (go != null && go.transform.parent == transform)
			{
				go.transform.parent = null;
			}
		}
	}
	
	protected virtual void Die()
	{
        // Runs once. A second call while already in DIE does nothing.
        if (m_soldier_state != SoldierState.DIE)
        {
            // Cast effects, triggers and buffs tied to this soldier are stopped before the state
            // becomes DIE, while they can still find it in its last state.
            CastSkillEffect.Instance.StopAllEffect(this);

			SkillEffectTrigger.GetInstance().StopIfSoldierMatches(this);
            BuffHandles.NotifyBuffHandle(GetSoldierAttribute(), BUFF_HANDLE_TYPE.DEATH, null);
			
            ChangeState(SoldierState.DIE);

            if (m_blood_bar != null)
            {
                m_blood_bar.Destroy();
            }

            m_life_bar_trans = null;

            m_target_soldier = null;
            ReleaseTryLockTarget();

            // The fight controller and the attack-slot manager hear of the death only after the
            // state is DIE.
            FightController.GetInstance().HandleSoldierDeath(this);
            AttackPositionManager.GetInstance().ReleaseAndRemoveSoldier(this);

            GetSoldierAttribute().ClearBuffs();

            // Coroutines are stopped before DieCoroutine starts, so only the death sequence runs
            // from here on.
            MyStopAllCoroutines();
            UnregisterAllOuterGameObject();

            //active Go
			if(IsActiveGameObject())
			{
            	StartCoroutine(DieCoroutine());
			}
			else
			{
				CoroutineDriver.Instance.BeginCoroutine(DieCoroutine());
			}

            HideSelectFlag();
        }
	}

	protected virtual IEnumerator DieCoroutine()
	{
        // All clips are stopped first, so the death clip starts from a clean state.
        StopAnimation();
        
		PlayAnimation(ANIMATION_DEATH);
		
		if (m_death_anim_state != null)
		{
			// The death clip is held 0.5 s past its length; with no death clip, only the 0.5 s
			// wait remains.
			yield return new WaitForSeconds(m_death_anim_state.length + 0.5f);
		}
		else
		{//in the case that no animation
			yield return new WaitForSeconds(0.5f);
		}
		
		// Enemies and summons flash five times at 0.12 s each, 0.6 s in all, and are then
		// released. Party A soldiers are only deactivated, so they can be revived.
		if (GetParty() == PARTY_TYPE.PARTY_B || m_is_summon)
		{
            for (int i = 0; i < 5; ++i)
            {
                m_soldier_bone_animation.SetMeshColor(new Color(1, 1, 1, 0.5f));
                yield return new WaitForSeconds(0.06f);

                m_soldier_bone_animation.SetMeshColor(new Color(1, 1, 1, 1));
                yield return new WaitForSeconds(0.06f);
            }

            Destory();
		}
		else
		{
			gameObject.SetActive(false);
		}
	}

	protected void Destory()
    {
        //停止所有携程
        MyStopAllCoroutines();

        // The model is shown again and the collider size restored before the object goes back to
        // the model pool, so the next user gets it in its original state.
        ShowModel();
        gameObject.SetActive(false);
        string name = GetSoldierAttribute().RoleConfig().ModelName;
		if(m_soldierHeightCollider != null)
		{
			m_soldierHeightCollider.size = m_colliderOriSize;
		}
		// The model goes back to the pool, the attribute is dropped and this component is
		// destroyed; the GameObject itself stays with the pool.
		FightRoleModelManager.ReleaseModelObject(name, gameObject);
		m_soldier_attribute = null;
		GameObject.Destroy(this);
    }
	
	#endregion

	#region Collision	
	
	protected virtual bool TargetAtOutputRange()
	{
		if (m_target_soldier != null)
		{
			Vector2 my_pos = PivotLocalPosition();
			Vector2 target_pos = m_target_soldier.PivotLocalPosition();
			
			Vector2 delta_x_vector = target_pos - my_pos;
			delta_x_vector.x = Mathf.Abs(delta_x_vector.x);
			delta_x_vector.y = Mathf.Abs(delta_x_vector.y);
			// Range is measured gap to gap. Half of each body width is taken off the horizontal
			// distance; for example a centre gap of 300 with widths 100 and 80 leaves 300 - 50 -
			// 40 = 210. The vertical gap is left as it is.
			delta_x_vector = delta_x_vector - new Vector2(GetBodySize().x / 2, 0) - new Vector2(m_target_soldier.GetBodySize().x / 2, 0);
			
			return m_soldier_attribute.IsInOutputRange(delta_x_vector);
		}
		return false;
	}

	/// <summary>
	/// Overload for callers that do not need the distance.
	/// </summary>
	protected bool IsAtSearchRange(BaseSoldierBehaviour soldier)
	{
		float distance = 0;
		return IsAtSearchRange(soldier, ref distance);
	}

	public bool IsSlideMove()
	{
		return  m_is_slide_move;
	}
	
	protected void SlideMoveOver()
	{
		m_is_slide_move = false;
	}

    /// <summary>
    /// 是否在搜索范围内
    /// </summary>
	public bool IsAtSearchRange(BaseSoldierBehaviour soldier, ref float distance)
	{
		//not make sure (value transfer)
		if (!soldier.gameObject.activeSelf || soldier.IsSyncope())
		{
			return false;
		}
		
		// The soldier argument must not be null. For a soldier of the same party the distance is
		// not written and keeps the caller's value.
		bool result = false;
		
		PARTY_TYPE my_party = GetParty();
		PARTY_TYPE other_party = soldier.GetParty();
		
		if (my_party == other_party)
		{
			result = false;
		}
		else
		{
			Vector2 my_pos = PivotLocalPosition();
			Vector2 other_pos = soldier.PivotLocalPosition();
			
			distance = (other_pos - my_pos).magnitude;
			result = m_soldier_attribute.IsInSearchRange(distance);
		}
		
		return result;
	}
	
	#endregion 
	
	#region Misc

    /// <summary>
    /// 更新当前状态机状态
    /// </summary>
    protected bool ChangeState(SoldierState new_state)
    {
		//死亡状态是否可以更改成新状态
		if(m_soldier_state == SoldierState.DIE && new_state != SoldierState.REVIVE)
		{
			UnityMiddleWare.LogWarning("soldier is dead and change state fail!");
			return false;
		}
		
		//混流排队状态
        if (m_soldier_state == SoldierState.QUEUE_EXIT && new_state != SoldierState.QUEUE_MOVE_TO_TARGET)
        {
            UnityMiddleWare.LogWarning("soldier is curr QueueExit and change state to " + SoldierState.QUEUE_MOVE_TO_TARGET + " fail!");
            return false;
        }

        if (m_soldier_state == SoldierState.QUEUE_MOVE_TO_TARGET && new_state != SoldierState.EXIT_MOVE)
        {
            UnityMiddleWare.LogWarning("soldier is curr QUEUE_MOVE_TO_TARGET and change state to " + SoldierState.EXIT_MOVE + " fail!");
            return false;
        }

        //约束判断
        if (!ActivateConditionJudge(new_state))
        {
            return false;
        }

        //这里特别注意：由于协程的本质关系，不可相互引用导致自己挂起后，父协程将无法返回，造成assert。
        if (m_soldier_state == new_state)
        {
            // Re-entering the current state returns true without stopping coroutines, so a
            // coroutine can set the state it already runs in and keep running.
            return true;
        }

        // Leaving the cross-fade attack state ends any slide in progress, so the slide flag never
        // outlives the state that started it.
        if (m_soldier_state == SoldierState.ATTACKING_WITH_CROSS_FADE)
        {
            SlideMoveOver();
        }

        // Every real state change stops all coroutines on this soldier, including the attack and
        // sing loops. Code that starts a coroutine must change state first, or the new coroutine
        // is stopped at once.
        MyStopAllCoroutines();

        m_soldier_state = new_state;

        return true;
    }

	/// <summary>
	/// For example, "attack" and "attack2" match, while "attack_crit" does not.
	/// </summary>
	protected bool IsNormalAttackAction(string clip_name)
	{
		return clip_name.Contains(ANIMATION_ATTACK) && !clip_name.Contains(ANIMATION_ATTACK_CRIT);
	}
	
	//record attack animation, because there may not actually attack animation 
	/*
	BoneAnimationState:    .Stop PlayQueued
	CrossFadeQueued  Play							CrossFade -->don't care what ever clip state now, next attack animation can be catched by linker
	PlayQueued + speed + eventcalls  				CrossFadeQueued    PlayQueued
	  ||                        / \                           ||                               ||
	  ||                         |                            ||                               ||
	  ||                     PlayQueued                       ||                               ||
	  ||                         |                            ||                               ||
	  ||                         |                            ||                               ||
	  ||                         |                            ||                               ||
	  \//                        |                            \/                              \/
	 idle---------------------attack ------------------------idle---------------------------attack
	  /\                        |                             |                               |                                
	  ||                        |                             |                               |
	(m_state=idle)       (m_state=attack)                  hurt(crossfade while invoking)     die(play while invoking)
	(m_clip=idle)        (m_clip=attack)                   (m_clip = hurt)                    (m_clip = die)
	(m_pre_attack = null)(m_pre_attack=attack)             (m_pre_attack = attack)            (m_per_attack = don't care)
	
	//使用普通的play方法打断当前热动画，直接调用运行wound影响不大
	//调用idle、run、hurt这三个类型动画会打断当前热动画
	
	*/
	
	public void PlayAnimation(string clip_name)
	{
		// Missing clips only log a warning. When the soldier is not alive, only the death clip
		// plays, so late hits cannot restart other clips on a corpse.
		if(AnimationClipExist(clip_name))
		{
			if (IsAlive())
			{
				bool need_pre_attack = false;

				if (clip_name.Contains(ANIMATION_ATTACK) && !clip_name.Contains(ANIMATION_ATTACK_CRIT))
				{
					need_pre_attack = true;
				}
				
				// Normal attack clips (those containing "attack" but not "attack_crit") block
				// movement until AttackEnd runs. AttackEnd is scheduled after the clip's real
				// playback time, clip length divided by speed; for example a 1.2 s clip at speed 2
				// ends after 0.6 s.
				if (need_pre_attack)
				{
					m_soldier_bone_animation.Play(clip_name);
					
					m_attack_animation_over = false;
					
					float length = m_soldier_bone_animation[clip_name].length / m_soldier_bone_animation[clip_name].speed;
					Invoke("AttackEnd", length);
				}
				else if (clip_name == ANIMATION_WOUND)
				{
					// The hurt clip plays only outside casting and singing, and only when
					// CanPlayWound allows it.
					if (!IsInActionProtect() && CanPlayWound())
					{
						m_soldier_bone_animation.Play(clip_name);
					}
				}
				else if (clip_name == ANIMATION_RUN)
				{
					m_soldier_bone_animation.Play(clip_name);
				}
				else
				{
					m_soldier_bone_animation.Play(clip_name);
				}
				
				// The hurt clip never becomes the current clip. IsPlayingAttackAnimation and the
				// facing logic therefore keep seeing the clip that was playing before the hit.
				if (clip_name != ANIMATION_WOUND)
				{
					m_current_clip = clip_name;
				}
				
				// Any clip containing "attack", including crit clips, is remembered.
				// NormalOutputCoroutine uses it to time the next swing.
				if (clip_name.Contains(ANIMATION_ATTACK))
				{
					m_pre_attack_clip = clip_name;	
				}
			}
			else if (clip_name == ANIMATION_DEATH)
			{
				m_soldier_bone_animation.Play (ANIMATION_DEATH);
			}
		}
		else
		{
			UnityMiddleWare.LogWarning("CLIP NAME PLAY ERROR" + clip_name);
		}
	}
	
	/// <summary>
	/// Plays clip_1, waits its length plus two frames, then switches to clip_2. When clip_1 is
	/// missing, the wait is a single frame.
	/// </summary>
	protected IEnumerator PlayQueuedAnimation (string clip_1, string clip_2)
	{
		if (IsAlive())
		{
			StopAnimation (clip_1);
			
			PlayAnimation(clip_1);
			if (AnimationClipExist(clip_1))
			{
				yield return new WaitForSeconds(AnimationClipLength(clip_1));
				// Two extra frames are waited after the clip length before switching clips, so the
				// first clip reaches its final frame before the second replaces it.
				int i=0;
				while(i<2)
				{
					yield return null;
					i++;
				}
			}
			else
			{
				yield return 1;
			}
			
			StopAnimation (clip_1);
			PlayAnimation (clip_2);
		}
	}
	
	/// <summary>
	/// Queues the clip after the current one on the bone animation. Unlike the coroutine overload,
	/// it does no clip tracking at all.
	/// </summary>
	protected void PlayQueuedAnimation(string clip_name)
	{
		if(IsAlive())
		{
			m_soldier_bone_animation.PlayQueued(clip_name);
		}
	}
	
	/// <summary>
	/// Cross-fades without PlayAnimation's attack bookkeeping, so no AttackEnd is scheduled and
	/// movement is not blocked.
	/// </summary>
	protected void CrossFadeAnimation(string clip_name)
	{
		if (IsAlive())
		{
			if (clip_name != ANIMATION_WOUND)
			{
				m_current_clip = clip_name;
			}
			m_soldier_bone_animation.CrossFade(clip_name);
		}
	}
	
	protected bool AnimationClipExist(string clip_name)
	{
		return m_soldier_bone_animation.AnimationClipExists(clip_name);
	}
	
	/// <summary>
	/// Length in real playback seconds; for example a 1.2 s clip at speed 1.5 gives 0.8 s. Missing
	/// clips give 0.
	/// </summary>
	public float AnimationClipLength(string clip_name)
	{
		if (AnimationClipExist(clip_name))
		{
			return m_soldier_bone_animation[clip_name].length / m_soldier_bone_animation[clip_name].speed;
		}
		return 0.0f;
	}

	/// <summary>
	/// Returns to IDLE first, which also stops all coroutines, then stops the attack clip.
	/// </summary>
	protected void StopAttackAnimation()
	{
		if (m_current_clip != null && m_current_clip.Contains(ANIMATION_ATTACK))
		{
			ChangeState(SoldierState.IDLE);
			m_soldier_bone_animation.Stop(m_current_clip);
		}
	}
	
	protected void StopAnimation(string clip_name)
	{
		m_soldier_bone_animation.Stop(clip_name);
	}
	
	public void StopAnimation()
	{
		m_soldier_bone_animation.Stop();
	}

	/// <summary>
	/// Takes the attribute's stored length for the skill and divides it by the cast clip's current
	/// speed when that clip exists; for example 1.0 s at speed 2 gives 0.5 s.
	/// </summary>
	public virtual float SkillAnimationLength(int skill_id)
	{
        //为了守恒
        float time = GetSoldierAttribute().GetSkillAnimationLength(skill_id);
		SkillInstance skill_att = GetSoldierAttribute().FindSkill(skill_id);
		if (skill_att != null && AnimationClipExist(skill_att.GetCastAction()))
		{
			//length value would be changed by speed
			time /= m_soldier_bone_animation[skill_att.GetCastAction()].speed;
		}
		
		return time;
	}
	
	/// <summary>
    /// 兵种播放完攻击动作该动作后调用这个方法将current flag 重置
	/// </summary>
	protected virtual void AttackEnd()
	{
		// Called through Invoke from PlayAnimation. If the soldier was moving when the swing
		// started, it resumes running and facing; in IDLE it returns to the idle clip.
		m_attack_animation_over = true;
		
		//如果是正在移动中的攻击 那么动作结束的时候还要继续移动
		if (m_soldier_state == SoldierState.ATTACKING ||
			m_soldier_state == SoldierState.ATTACKING_WITH_CROSS_FADE)
		{
			PlayAnimation(ANIMATION_RUN);
			if (m_target_soldier != null)
			{
				TurnFaceToTarget(m_target_soldier);
			}
			else
			{
				TurnFaceToTarget(m_target_pos);
			}

		}
		else if (m_soldier_state == SoldierState.MOVE_TO_POSITION)
		{
			PlayAnimation(ANIMATION_RUN);
			
			TurnFaceToTarget(m_target_pos);
		}
		else if (m_soldier_state == SoldierState.IDLE)
		{
			PlayAnimation(ANIMATION_IDLE);
		}
	}
	
	/// <summary>
    /// 留作做更新界面使用
	/// </summary>
	public virtual void OnSoldierHpChanged (BaseSoldierBehaviour soldier, Skill damage)
	{
	}
	
	/// <summary>
    /// 发现我移动通知
	/// </summary>
	public virtual void OnSoldierMove(BaseSoldierBehaviour move_soldier)
	{
	}
	
	/// <summary>
    /// 发现有人死亡了
	/// </summary>
	public virtual void OnSoldierDie(BaseSoldierBehaviour dead_soldier)
	{
		// A backup target that died is also forgotten, so RestoreTarget never returns to a dead
		// soldier.
		if (dead_soldier != null)
		{
			int user_soldier_id = dead_soldier.GetUserSoldierID();
			// Summons are keyed by user soldier id, so a dead summon is dropped from the table by
			// the same key.
			if (m_summon_roles.ContainsKey(user_soldier_id))
			{
				m_summon_roles.Remove(user_soldier_id);
			}
			
			if (IsSameSoldier(dead_soldier, m_backup_target_soldier))
			{
				m_backup_target_soldier = null;
			}
		}
	}
	
	public virtual void OnSummonSoldier(BaseSoldierBehaviour summon_soldier, int skill_id)
	{
        // The summon must name this soldier as its Summoner; other summons are ignored.
        if (null != summon_soldier && IsSameSoldier(this, summon_soldier.Summoner))
        {
            int user_soldier_id = summon_soldier.GetUserSoldierID();
			
            // A summon is recorded once per id, and only when the source skill belongs to this
            // soldier.
            if (!m_summon_roles.ContainsKey(user_soldier_id))
            {
                if (GetSoldierAttribute().FindSkill(skill_id) != null)
                {
                    SummonRole role = new SummonRole(summon_soldier, skill_id);
                    m_summon_roles.Add(user_soldier_id, role);
                }
                else
                {
                    UnityMiddleWare.LogError("[NORMAL DAMAGE WARNING] SKILL_ATTRIBUTE NULL IN SUMMON ON SKILLID : " + skill_id);
                }
            }
        }
	}
	
	public virtual void OnHitted(SkillBehaviour skill_behavior, Skill fight_damage)
	{
		// The hit is ignored without a caster, or when this soldier is already dead. Buffs on both
		// sides and HIT_ENEMY passives hear of the hit before HP changes.
		if (null == skill_behavior || null == skill_behavior.Caster)
		{
			UnityMiddleWare.LogError("soldier hitted error, skill_behavior is null");
			return;
		}

		if (IsAlive())
		{
			//caster
			BaseSoldierBehaviour caster = skill_behavior.Caster;
			FightSoldier caster_att = caster.GetSoldierAttribute();
			
			BuffHandles.NotifyBuffHandle(GetSoldierAttribute(), BUFF_HANDLE_TYPE.ON_HITTED, fight_damage);
            BuffHandles.NotifyBuffHandle(caster_att, BUFF_HANDLE_TYPE.ON_HIT, fight_damage);
            PassiveSkillDispatcher.DispatchPassiveSkill(GetSoldierAttribute(), caster_att, PASSIVE_SKILL_TYPE.HIT_ENEMY);

			// The hit effect plays only when there is damage and the caster is still alive, but HP
			// changes either way.
			if (fight_damage != null && caster.IsAlive())
			{
				bool need_mirror = false;
				// The hit effect is mirrored when the caster stands to the right of this soldier.
				if (caster.PivotLocalPosition().x > PivotLocalPosition().x)
				{
					need_mirror = true;
				}
				
                PlayWoundEffect(fight_damage.Extra(), true, need_mirror, skill_behavior);	
			}
			
			//update blood bar
			ChangeHP(fight_damage);
		}
		else
		{
			UnityMiddleWare.Log("soldier is not alive and no hitted animation");
		}
	}
	
	/// <summary>
	/// Hit with no caster: only this soldier's buffs are notified, and no hit effect or sound
	/// plays.
	/// </summary>
	public virtual void OnHitted(Skill fight_damage)
	{
		if (IsAlive())
		{
			//update blood bar
            BuffHandles.NotifyBuffHandle(GetSoldierAttribute(), BUFF_HANDLE_TYPE.ON_HITTED, fight_damage);
			ChangeHP(fight_damage);
		}
	}
	
	public virtual void OnSoldierBirth(BaseSoldierBehaviour birth_soldier)
	{
		if (FightController.GetInstance().IsInBorder(birth_soldier))
		{
			OnSoldierMove(birth_soldier);
		}
	}
	
    /// <summary>
    /// Plays the caster skill's hurt sound and the hurt clip. It then places the cloned hit effect
    /// either as a child that follows this soldier or at the same spot in the parent's space.
    /// </summary>
    protected void PlayWoundEffect(EffectHandle wound_effect, bool need_follow, bool need_mirror, SkillBehaviour source_skill_behavior)
    {
		if (source_skill_behavior != null && source_skill_behavior.Caster != null)
        {
			BaseSoldierBehaviour skill_caster = source_skill_behavior.Caster;
			SkillInstance skill_att = skill_caster.GetSoldierAttribute().FindSkill(source_skill_behavior.SkillID);
			// The first direct output's hurt audio is the one used.
			List<SkillInstance.SkillDirectOutput> direct_output = skill_att.GetDirectOutputs();
			// 播放受击音效
			if (direct_output.Count > 0)
			{
				int hit_audio = direct_output[0].OutputHurtAudioID;
				AudioPlayer.Instance.PlayAudio(hit_audio);
			}
            if (wound_effect != null)
            {
                //play hitted animation
                if (wound_effect.Visible && !IsInActionProtect() && ModelIsActive() && m_is_animation_pause == false)
                {	
                    PlayAnimation(ANIMATION_WOUND);
                }

                EFFECT_POS orignal_pos = wound_effect.Position;
                GameObject effect = wound_effect.ClonedEffect;
                if (effect != null)
                {
                    Transform tParent = effect.transform;
                    m_wound_effect_trans = tParent;

                    // Effects that follow the soldier are registered as outer objects, so Die can
                    // detach them.
                    if (need_follow)
                    {
                        tParent.parent = m_trans;

                        //y offset
                        switch (orignal_pos)
                        {
                            case EFFECT_POS.POS_CENTER:
                                tParent.localPosition = new Vector3(0, GetBodySize().y / 2, -1);
                                break;
                            case EFFECT_POS.POS_DOWN:
                                tParent.localPosition = new Vector3(0, 0, -1);
                                break;
						case EFFECT_POS.POS_STANDBY:
							Vector3 localPos = Vector3.zero;
							if(m_shadow_transform != null)
							{
								Vector3 worldPos = m_shadow_transform.position;
								localPos = UnityMiddleWare.WorldToLocalPoint(m_trans, worldPos);
							}
							tParent.localPosition = localPos + new Vector3(0,0,-1);
							break;
                            default:
                                UnityMiddleWare.LogError("error effectpos type, sorry for being lost :" + orignal_pos);
                                break;
                        }
						
						tParent.localScale = Vector3.one;
						tParent.localRotation = Quaternion.identity;						
						
						RegisterOuterGameObject(effect);
					}
					else
					{
						tParent.parent = m_trans.parent;
						switch (orignal_pos)
						{
						case EFFECT_POS.POS_CENTER:
							tParent.localPosition = m_trans.localPosition + new Vector3(0, GetBodySize().y / 2, -1);
							break;
						case EFFECT_POS.POS_DOWN:
							tParent.localPosition = m_trans.localPosition + new Vector3(0, 0, -1);
							break;
                        case EFFECT_POS.POS_STANDBY:
							tParent.localPosition = PivotLocalPosition() + new Vector3(0,0,-1);
							break;
						default:
							UnityMiddleWare.LogError("error effectpos type, sorry for being lost :" + orignal_pos);
							break;
						}
						
						tParent.localScale = Vector3.one;
						tParent.localRotation = Quaternion.identity;
					}

					// Uses the same convention as soldier facing, where a y rotation of 0 is left
					// and 180 is right.
					Quaternion quat = tParent.localRotation;
					if (need_mirror)
					{
						quat.eulerAngles = new Vector3(0,0,0);	
					}
					else
					{
						quat.eulerAngles = new Vector3(0,180,0);
					}
					tParent.localRotation = quat;
					
					EffectBehaviour instance = UnityMiddleWare.AddOnlyComponent<EffectBehaviour>(effect);
					
					float timeScale = 1f;
					// Under a black-slow effect the hit effect runs at 1/scale. It is registered
					// with the trigger only when that actually changes the rate.
					if(skill_att.HasBlackSlowOnes())
                    {
						timeScale = 1 / CastSkillEffect.Instance.GetTimeSlowScale(skill_caster);
		                if(timeScale != 1)
		                {
                   	 		instance.StartEffect(skill_caster, wound_effect.ReleaseEffect, timeScale);
		              		SkillEffectTrigger.GetInstance().AddStartCondition(skill_caster, SkillEffectTrigger.EFFECT_CONDITION.WOUND_EFFECT);
		                }
		                else
		                {
	                    	instance.StartEffect(wound_effect.ReleaseEffect, timeScale);
		                }
					}
					else
					{
                    	instance.StartEffect(wound_effect.ReleaseEffect, timeScale);
					}
						
					if (wound_effect.Visible)
					{
						// The hurt colour flash shows only for visible hit effects.
						ChangeColor(ColorType.WOUND);
					}
				}
            }
            else
            {
                UnityMiddleWare.LogWarning("missile has no hitted effect");
            }
        }
    }
	
	/// <summary>
	/// Lock colours are long-lived cells that RESET deletes. Heal and hurt flashes last
	/// WOUND_COLOR_TIME and do not change m_colorType, so the stored lock colour survives a flash.
	/// </summary>
	protected void ChangeColor(ColorType type)
    {
        Color new_color = Color.white;
        switch (type)
        {
			case ColorType.ATTACK_LOCK:
				new_color = new Color(1, 1, 0.7f, 1);
				m_colorType = type;
				SoldierBuffEffect.Instance.StartBuffColor(GetParty(), GetUserSoldierID(), "attackLock", m_soldier_bone_animation,
				                                          SoldierBuffEffectType.CONTINUANCE, new_color, 100000);
				break;
			case ColorType.BE_ATTACK_LOCK:
				new_color = new Color(1, 0.6f, 0.55f, 1);
				m_colorType = type;
				SoldierBuffEffect.Instance.StartBuffColor(GetParty(), GetUserSoldierID(), "beAttackLock", m_soldier_bone_animation,
				                                          SoldierBuffEffectType.CONTINUANCE, new_color, 100000);
				break;
			case ColorType.HEALTH:
                new_color = Color.green;
                SoldierBuffEffect.Instance.StartBuffColor(GetParty(), GetUserSoldierID(), "health", m_soldier_bone_animation, SoldierBuffEffectType.EFFECT, new_color, WOUND_COLOR_TIME);
                break;
            case ColorType.WOUND:
                new_color = new Color(1, 0.6f, 0.55f, 1);
                SoldierBuffEffect.Instance.StartBuffColor(GetParty(), GetUserSoldierID(), "wound", m_soldier_bone_animation, SoldierBuffEffectType.EFFECT, new_color, WOUND_COLOR_TIME);
                break;
            case ColorType.RESET:
                new_color = m_original_mesh_color;
				m_colorType = type;
				
				SoldierBuffEffect.Instance.DeleteCell("attackLock");
				SoldierBuffEffect.Instance.DeleteCell("beAttackLock");
                break;
            default:
                UnityMiddleWare.LogWarning("error color type" + type);
                break;
        }
    }
	
    /// <summary>
    /// Waits one flash length, then reapplies the stored colour type.
    /// </summary>
    private IEnumerator RevertColor()
    {
        yield return new WaitForSeconds(WOUND_COLOR_TIME);
        ChangeColor(m_colorType);
    }
	
	/// <summary>
	/// Drains HP to exactly 0; for example 350 HP gives a slot of -350. Unlike ChangeHP, it skips
	/// the dead skill and the blood-bar numbers.
	/// </summary>
	public void ForceDie()
	{
    	if(IsAlive())
		{
			Skill fight_damage = new Skill();
			fight_damage.Kind(BloodFlyType.HP_REDUCE);
			//avoid hp more than zero
			fight_damage.Slot(-(m_soldier_attribute.CurrentHp()));
			m_soldier_attribute.AddHealth(fight_damage.Slot());
			
			Die();

            PassiveSkillDispatcher.DispatchPassiveSkill(fight_damage.Config(), GetSoldierAttribute(), PASSIVE_SKILL_TYPE.DEATH);
			
			FightController.GetInstance().HandleHpChanged(this, fight_damage);
		}
	}

	/// <summary>
	/// Applied HP changes since the last verification report.
	/// </summary>
	private int HitCount
	{
		get; 
		set;
	}

	public virtual void ChangeHP(Skill fight_damage)
	{
        // Buffs are notified even for null or INVALID damage, which then changes nothing else.
        BuffHandles.NotifyBuffHandle(m_soldier_attribute, BUFF_HANDLE_TYPE.HP_CHANGED, fight_damage);

		if (fight_damage != null && fight_damage.Kind() != BloodFlyType.INVALID)
		{
			// HP is applied before the life check, so a lethal hit fires the dead skill and then
			// Die in the same call; a later hit on the dead soldier fires neither again.
			m_soldier_attribute.AddHealth(fight_damage.Slot());
			RefreshBloodBar(fight_damage);
			
			if ( !IsAlive() && m_soldier_state != SoldierState.DIE )
			{
				UseDeadSkill();
				Die();
				
				PassiveSkillDispatcher.DispatchPassiveSkill(fight_damage.Config(), GetSoldierAttribute(), PASSIVE_SKILL_TYPE.DEATH);
			}

			FightController.GetInstance().HandleHpChanged (this, fight_damage);
			
			HitCount++;

			ReportFightVerifyData(fight_damage);

		}
	}

	private void ReportFightVerifyData(Skill fight_damage)
	{
		if(fight_damage != null)
		{
			// A report is sent every HitCountFactor hits, and always on death or for a
			// skill-configured hit; the counter then restarts from zero.
			if(HitCount % QMConfigCenter.Instance.GeneralConfigManager.HitCountFactor == 0 
			   || !IsAlive() 
			   || fight_damage.IsSkillConfigType)
			{
                // For example, with a factor of 5 the fifth hit sends a report and the count
                // starts again at 0.
                HitCount = 0;
                FightVerifyNotifyRequest.Send(fight_damage.Config(), GetSoldierAttribute(), fight_damage, !IsAlive());
			}
		}
	}

	private void UseDeadSkill()
	{
        // A silenced soldier never casts its dead skill.
        if (m_soldier_attribute.HasDeadSkill() && !m_is_noskill_silence)
		{
			var deadSkill = m_soldier_attribute.FindSkill(m_soldier_attribute.DeadSkillId());
			if (deadSkill != null)
			{
				// The dead skill is cast only when its related skills are ready.
				// BeginSkillBehaviour starts it directly, without sing or state checks.
				if (deadSkill.AreRelatedSkillsReady(m_soldier_attribute))
				{
					m_current_skill_id = deadSkill.GetSkillId();
					BeginSkillBehaviour(deadSkill.GetSkillId(), deadSkill.GetSkillType());
				}
			}
		}
	}

	/// <summary>
	/// The hurt clip follows the HP change, so after a lethal hit PlayAnimation refuses it and the
	/// death clip keeps playing.
	/// </summary>
	public virtual void ChangeHP(Skill fight_damage, bool play_wound)
	{
		if (fight_damage != null)
		{
			ChangeHP(fight_damage);
			
            if (play_wound && !IsInActionProtect() && ModelIsActive() && m_is_animation_pause == false)
			{	
				PlayAnimation(ANIMATION_WOUND);
			}
		}
	}
	
	/// <summary>
	/// HP loss on a party B soldier also starts the sing-fire cast effect on it.
	/// </summary>
	protected void RefreshBloodBar(Skill fight_damage)
	{
		if (fight_damage != null)
		{
			//极限兵兵怪不显示血条
			if(m_soldier_attribute.RoleConfig().FightRoleType != FIGHT_ROLE_TYPE.EXTREME_SOLDIER)
			{
				SoldierBloodFlyWord (fight_damage.Slot(), fight_damage.Kind(), fight_damage.CanTriggerSkill);
			}

			if (fight_damage.Kind() == BloodFlyType.HP_REDUCE && GetParty() == PARTY_TYPE.PARTY_B)
			{
				CastSkillEffect.Instance.StartEffect(CastEffectType.SKILL_SING_FIRE, this, null);
			}
		}
	}

	protected void SoldierBloodFlyWord(int flyValue, BloodFlyType effectType, bool isSkill)
	{
		if (m_blood_bar != null)
		{
			m_blood_bar.OnChangeBlood (flyValue, effectType, isSkill);
		}
	}

	public void ForceBloodBarFlyWords(string showString, string fontColor, Color effectColor)
	{
		if(m_blood_bar != null)
		{
			m_blood_bar.FlyBuffEffect(m_trans, showString, fontColor, effectColor);
		}
	}
	
	/// <summary>
	/// Applies the change straight to current HP, without buff notification, and only when a blood
	/// bar exists. A value of 0 does nothing.
	/// </summary>
	public void ForceAddBlood(int addBloodValue, bool useFlyWords)
	{
		if(m_blood_bar != null)
		{
			if(addBloodValue > 0)
			{
				m_blood_bar.OnChangeBlood(addBloodValue, BloodFlyType.ADD_BLOOD, false);
				m_soldier_attribute.CurrentHp(GetCurrentHP()+addBloodValue);
			}
			else if(addBloodValue < 0)
			{
				m_blood_bar.OnChangeBlood(addBloodValue, BloodFlyType.REDUCE_BLOOD, false);
				m_soldier_attribute.CurrentHp(GetCurrentHP()+addBloodValue);
			}

		}
	}

	/// <summary>
	/// Forces the skill fly words.显示技能效果
	/// </summary>
	/// <param name="showString">Show string.</param>
	/// <param name="fontColor">Font color.</param>
	/// <param name="effectColor">Effect color.</param>
	public void ForceSkillFlyWords(string showString, string fontColor, Color effectColor)
	{
		if(m_blood_bar != null)
		{
			m_blood_bar.FlySkillEffect(showString, fontColor, effectColor);	
		}
	}
	
	#endregion 
	
	
	#region 
	
	public void SetTryLockTarget(BaseSoldierBehaviour target)
	{
		// Try-locking the same soldier again does nothing. Otherwise the old lock is released
		// first, so only one soldier at a time shows the lock colour.
		if (IsSameSoldier(target, m_try_lock_target_soldier))
		{
			return;
		}
		
		ReleaseTryLockTarget();
		if (target != null)
		{
			m_try_lock_target_soldier = target;
			target.OnTryLocked(GetSoldierAttribute().OutputType());
		}
	}
	
	/// <summary>
	/// Tells the old target to reset its colour before forgetting it.
	/// </summary>
	protected void ReleaseTryLockTarget()
	{
		if (m_try_lock_target_soldier != null)
		{
			m_try_lock_target_soldier.OnTryLockRelease();
			m_try_lock_target_soldier = null;
		}
	}

	public BaseSoldierBehaviour GetTryLockTargetSoldier()
	{
		return m_try_lock_target_soldier;
	}
	
	/// <summary>
	/// A FRIENDLY locker gives the pale-yellow lock colour; any other output type gives the reddish
	/// one.
	/// </summary>
	protected void OnTryLocked(SOLDIER_OUTPUT_TYPE locker_output_type)
	{
		if (locker_output_type == SOLDIER_OUTPUT_TYPE.FRIENDLY)
		{
			ChangeColor(ColorType.ATTACK_LOCK);
		}
		else
		{
			ChangeColor(ColorType.BE_ATTACK_LOCK);
		}
	}
	
	//被锁定的target释放
	public void OnTryLockRelease()
	{
		// RESET deletes both lock colour cells, not just the one the releasing locker set.
		ChangeColor (ColorType.RESET);
	}

	#endregion
	
	#region Actiona about delegate function

	/// <summary>
	/// The delegate is registered on the bone animation and receives its user triggers.
	/// </summary>
	public void RegisterUserTriggerDelegate(UserTriggerDelegate trigger_delegate)
	{
		m_soldier_bone_animation.RegisterUserTriggerDelegate(trigger_delegate);
	}
	
	public void UnregisterUserTriggerDelegate(UserTriggerDelegate trigger_delegate)
	{
		m_soldier_bone_animation.UnregisterUserTriggerDelegate(trigger_delegate);
	}
	
	#endregion

	#region DragIntercode 2014-4-17

	//是否有锁定的敌人
	public bool HasLockTarget()
	{
		if (m_target_soldier != null)
		{
			return true;
		}
		
		return false;
	}
	
	#endregion

	#region Lua Invoke Method

	/// <summary>
	/// For skill play template
	/// </summary>
	public void PlayTalentOutputAnimation()
	{
		// Like the other attack loops, it is stopped by the next real state change.
		StartCoroutine(TalentOutputCoroutine());
	}
	
	/// <summary>
	/// If the cast action exists as a clip, it plays once and then returns to idle. Otherwise the
	/// three suffixed clips play in sequence, with the hold clip looping for the cast duration, and
	/// then the output gap is waited.
	/// </summary>
	protected virtual IEnumerator TalentOutputCoroutine()
	{
		SkillInstance current_skill = GetSoldierAttribute().FindSkill(m_current_skill_id);
		string fight_animation = current_skill.GetCastAction();
		//是否播放单段攻击
		if (IsSingleSectionClip(fight_animation))
		{
			//调整技能动画播放速度
			if (current_skill.HasBlackSlowOnes())
			{
				// Under a black-slow effect the clip speed is divided by the slow scale; for
				// example a base speed of 1 with a scale of 0.5 plays at 2.
				float animation_speed = (m_soldier_attribute.GetAnimationSpeed(fight_animation) / CastSkillEffect.Instance.GetTimeSlowScale(this));
				m_soldier_bone_animation[fight_animation].speed = animation_speed;
			}

			StopCoroutine("PlayQueuedAnimation");
			StartCoroutine(PlayQueuedAnimation(fight_animation, ANIMATION_IDLE));

			// The wait covers the output gap plus the clip's playback time at its current speed.
			float duration = m_soldier_attribute.FightOutputGapTime().GetCurrentValue() + AnimationClipLength(fight_animation);
			m_stop_time_normal_coroutine = TimeScaleManager.ElapsedTime();
			
			yield return new WaitForSeconds(duration);
			
			//恢复技能动画播放速度
			m_soldier_bone_animation[fight_animation].speed = 1.0f;
		}
		else
		{
			fight_animation = current_skill.GetCastAction() + SKILL_CLIP_SUFFIX_START;
			PlayAnimation (fight_animation);
			yield return new WaitForSeconds(AnimationClipLength(fight_animation));
			StopAnimation(fight_animation);
			
			fight_animation = current_skill.GetCastAction() + SKILL_CLIP_SUFFIX_HOLD;
			if (AnimationClipExist(fight_animation))
			{
				m_soldier_bone_animation[fight_animation].wrapMode = WrapMode.Loop;
			}
			PlayAnimation (fight_animation);
			yield return new WaitForSeconds(current_skill.GetCastDuration());
			StopAnimation(fight_animation);
			
			fight_animation = current_skill.GetCastAction() + SKILL_CLIP_SUFFIX_END;
			PlayAnimation(fight_animation);
			yield return new WaitForSeconds(AnimationClipLength(fight_animation));
			StopAnimation(fight_animation);
			
			PlayAnimation(ANIMATION_IDLE);
			
			yield return new WaitForSeconds(m_soldier_attribute.FightOutputGapTime().GetCurrentValue());
		}
	}

	/// <summary>
	/// Determines whether this instance is single section clip the specified clip_name.
	/// 是否播放单段攻击
	/// </summary>
	/// <returns><c>true</c> if this instance is single section clip the specified clip_name; otherwise, <c>false</c>.</returns>
	/// <param name="clip_name">Clip_name.</param>
	public bool IsSingleSectionClip(string clip_name)
	{
		// A skill is single-section when its cast action exists as a clip under its bare name.
		return AnimationClipExist(clip_name);
	}
	
	//used for general attack to make sure the animation work correctly
	protected void PlayNormalOutputAnimation()
	{
		StartCoroutine(NormalOutputCoroutine());
	}
	
	protected virtual IEnumerator NormalOutputCoroutine()
	{
		float duration = 0.0f;
		string attack_clip = m_pre_attack_clip;
		
		//radio of attack speed indications how long animation will be completed for one time
		if (m_soldier_bone_animation.AnimationClipExists(attack_clip))
		{
            // Normal attack timing is the output gap plus the clip time divided by attack speed.
            duration = m_soldier_attribute.FightOutputGapTime().GetCurrentValue() + AnimationClipLength(attack_clip) / m_soldier_attribute.FightAttackSpeed().GetCurrentValue();
		}
		
		// The gap since the last swing is honoured across restarts of this coroutine. For example,
		// with a duration of 1.5 s and 0.5 s already elapsed, it waits 1.0 s in idle before
		// swinging again.
		float now = TimeScaleManager.ElapsedTime();
		float delta = now - m_stop_time_normal_coroutine;
		if (delta < duration)
		{
			CrossFadeAnimation(ANIMATION_IDLE);
			yield return new WaitForSeconds(duration - delta);
		}
		
		// Each pass either swings, waits a frame for a skill that replaced the normal attack, or
		// goes idle when no target is left.
		while (m_soldier_state == SoldierState.ATTACKING_NORMAL)
		{
			if (InitNewNormalOutput())
			{
				//keep turning face when attack
				TurnFaceToTarget(m_target_soldier);
				
				SkillInstance current_skill = GetSoldierAttribute().FindSkill(m_current_skill_id);
				string fight_animation = current_skill.GetCastAction();

				StopCoroutine("PlayQueuedAnimation");
				StartCoroutine(PlayQueuedAnimation(fight_animation, ANIMATION_IDLE));
				
	            // Later swings are timed by the skill animation length, not by the cached attack
	            // clip.
	            duration = m_soldier_attribute.FightOutputGapTime().GetCurrentValue() + SkillAnimationLength(m_current_skill_id);
	            m_stop_time_normal_coroutine = TimeScaleManager.ElapsedTime();
				yield return new WaitForSeconds(duration);
			}
			else
			{
				SkillInstance current_skill = GetSoldierAttribute().FindSkill(m_current_skill_id);
				if (current_skill != null && (current_skill.GetSkillType() == SKILL_TYPE.SINGLE_SECTION || current_skill.GetSkillType() == SKILL_TYPE.TALENT_SKILL))
				{
					// A skill that was picked instead of a normal attack makes the loop wait a
					// frame and check again until the state changes away from ATTACKING_NORMAL.
					yield return null;
					continue;
				}
				
                if (GetTargetSoldier() == null)
				{
					ChangeState(SoldierState.IDLE);
					PlayAnimation (ANIMATION_IDLE);
				}
			}
		}
	}
	
	/// <summary>
	/// Returns false when an auto skill was started instead, or when the target is invalid, in
	/// which case it is cleared and a new search runs. On success a SkillBehaviour carries the
	/// prepared damage to the target.
	/// </summary>
	protected virtual bool InitNewNormalOutput()
	{
		//whether has auto attack
		if (InitAutoSkillOutput())
		{
			return false;
		}
		
		m_current_skill_id = GetRandomNormalSkillID();
		if (!CheckNormalSkillTarget())
		{
			SetNewTarget(null);
            TrySearchNewTarget();
			return false;
		}

		m_fight_damage = GetNormalDamage(m_current_skill_id, GetTargetSoldier());
		
		if (m_fight_damage != null)
		{
			SkillInstance current_skill = GetSoldierAttribute().FindSkill(m_current_skill_id);
			string fight_animation = current_skill.GetCastAction();

            // Attack speed becomes the clip speed, so faster attackers also swing faster on
            // screen.
            m_soldier_bone_animation[fight_animation].speed = m_soldier_attribute.FightAttackSpeed().GetCurrentValue();
			
			SkillBehaviour skill_behavior = SkillFactory.CreateSkill(m_current_skill_id, this, m_fight_damage);
			skill_behavior.SkillTarget = m_target_soldier;
			
			return true;
		}
		else
		{
			UnityMiddleWare.LogWarning("current output damage is not effective!");
			return false;
		}
	}

	/// <summary>
	/// An id of 0 means no auto skill is ready.
	/// </summary>
	protected virtual bool InitAutoSkillOutput()
	{
		int auto_skill_id = GetAutoSkillID();
		
		if (auto_skill_id != 0)
		{
			m_current_skill_id = auto_skill_id;
			SkillInstance skill_att = GetSoldierAttribute().FindSkill(m_current_skill_id);
			
			// Party A single-section skills go through the full sing path only in auto-cast mode;
			// talent skills fire directly.
			if (GetParty() == PARTY_TYPE.PARTY_A 
			    && skill_att.GetSkillType() == SKILL_TYPE.SINGLE_SECTION 
			    && FightController.GetInstance().IsAutoCaseSkill())
			{
				UseSkill(m_soldier_attribute.IndexOfPositiveSkill(skill_att));
				return true;
			}
			else if (skill_att != null && skill_att.GetSkillType() == SKILL_TYPE.TALENT_SKILL)
			{
				SetSkillTarget(skill_att);
				
				UseSkill(skill_att);
				return true;
			}
		}
		
		return false;
	}

    /// <summary>
    /// Friendly output needs a living ally target, and any other output needs a living enemy. A
    /// stunned target fails both.
    /// </summary>
    protected virtual bool CheckNormalSkillTarget()
    {
        if (m_soldier_attribute.OutputType() != SOLDIER_OUTPUT_TYPE.FRIENDLY)
        {
            if (m_target_soldier != null && m_target_soldier.IsAlive() && !m_target_soldier.IsSyncope() && m_target_soldier.GetParty() != GetParty())
            {
                return true;
            }
        }
        else
        {
            if (m_target_soldier != null && m_target_soldier.IsAlive() && !m_target_soldier.IsSyncope() && m_target_soldier.GetParty() == GetParty())
            {
                return true;
            }
        }

        return false;
    }

	#endregion 
	
	#region Lua Wrapper Method

	public BaseSoldierBehaviour GetTargetSoldier()
	{
		return m_target_soldier;
	}
	
	/// <summary>
	/// Returns 0 when there is no target.
	/// </summary>
	public int GetTargetSoldierID()
	{
		if (m_target_soldier != null)
		{
			return m_target_soldier.GetUserSoldierID();
		}
		return 0;
	}
	
	protected int GetTryLockSoldierID()
	{
		if (m_try_lock_target_soldier != null)
		{
			return m_try_lock_target_soldier.GetUserSoldierID();
		}
		return 0;
	}

	#endregion 

	#region other

	/// <summary>
	/// Stops all coroutines, ends the sing effects if a sing was cut short, and puts the model back
	/// to its original scale.
	/// </summary>
	protected void MyStopAllCoroutines()
	{
		StopAllCoroutines();
		
		if(m_is_singing)
		{
			CastSkillEffect.Instance.StopEffect(CastEffectType.SKILL_SING_FIRE, this);
			CastSkillEffect.Instance.StopEffect(CastEffectType.SKILL_SING_LIGHT, this);
			SkillEffectTrigger.GetInstance().StopIfSoldierMatches(this);
		}

		m_animation_trans.localScale = m_original_scale;
	}

	#endregion

	#region Skiil Cast

    /// <summary>
    /// Uses the skill.
    /// 参考BossSkillEditorLogic.lua，生成BossBehaviour按skill_index行为
    /// </summary>
	public virtual bool UseSkill (int skill_index)
	{
		// A refused cast returns false and changes nothing. A successful one enters SINGING and
		// starts the sing coroutine, which ends in StartFightOutput.
		if (m_is_noskill_silence || IsInActionProtect() || m_soldier_state == SoldierState.FIXED || IsSyncope())
		{
			return false;
		}
		
		SkillInstance use_skill = m_soldier_attribute.GetPositiveSkillAt(skill_index);
		if (use_skill == null)
		{
			UnityMiddleWare.LogError("GameID:" + m_user_soldier_id + " UseSkill Failed But Using Invalid SKILL_INDEX" + skill_index);
			return false;
		}
		
		if (use_skill.IsCooldownReady())
		{
			UnityMiddleWare.Log("GameID:" + m_user_soldier_id + " UseSkill Refused By Cooldown, SKILL_INDEX" + skill_index);
			return false;
		}
		
		UnityMiddleWare.Log("GameID:" + m_user_soldier_id +" type = "+GetParty()+ " New_Assign Skill is " + use_skill.GetSkillId());

		//change state
		if (ChangeState(SoldierState.SINGING))
		{
			m_current_skill_id = use_skill.GetSkillId();
			
			//play using skill buff progress
			BuffHandles.ClearBuffsByHandle(GetSoldierAttribute(), BUFF_HANDLE_TYPE.USE_SKILL);

			StartCoroutine(SingAndAttackCoroutine());
			
			return true;
		}
		
		return false;
	}
	
	/// <summary>
	/// Casts without the sing phase, using the m_current_skill_id the caller already chose. It
	/// passes through SINGING to IDLE and starts fight output at once, and it does not check
	/// silence.
	/// </summary>
	protected bool UseSkill(SkillInstance use_skill)
	{
		if (IsInActionProtect() || m_soldier_state == SoldierState.FIXED || IsSyncope())
		{
			return false;
		}
		
		//change state
		if (ChangeState(SoldierState.SINGING))
		{
			//play using skill buff progress
			BuffHandles.ClearBuffsByHandle(GetSoldierAttribute(), BUFF_HANDLE_TYPE.USE_SKILL);
			
			TurnFaceToTarget(m_target_soldier);

			PlayAnimation (ANIMATION_IDLE);
			
			CastSkillEffect.Instance.StopEffect(CastEffectType.SKILL_SING_FIRE, this);
			CastSkillEffect.Instance.StopEffect(CastEffectType.SKILL_SING_LIGHT, this);
			
			ChangeState(SoldierState.IDLE);
			PlayAnimation(ANIMATION_IDLE);
			
			StartFightOutput();
			
			return true;
		}
		
		return false;
	}

    //这个方法的使用不会使用技能冷却时间，使用后直接正常改变状态机
	public virtual bool UseSkillToTarget(int skill_index, BaseSoldierBehaviour target)
	{
		// A null target refuses the cast. Otherwise the target is temporary and the usual UseSkill
		// checks apply.
		if (target != null)
		{
			SetTempTarget(target);
			return UseSkill(skill_index);
		}
		return false;
	}

    /// <summary>
    /// 判断武将是否在使用技能中
    /// </summary>
    public bool IsUsingSkill()
    {
        // Only skill ids above 0 are looked up; 0 or less means no skill is in use.
        if (m_current_skill_id > 0)
        {
            SkillInstance sa = GetSoldierAttribute().FindSkill(m_current_skill_id);
            if (sa != null)
            {
                if (sa.GetSkillType() == SKILL_TYPE.SINGLE_SECTION || sa.GetSkillType() == SKILL_TYPE.INTERLUDE_SKILL || sa.GetSkillType() == SKILL_TYPE.TALENT_SKILL)
                {
                    return true;
                }

                return false;
            }

            return false;
        }

        return false;
    }

	protected void SetTempTarget(BaseSoldierBehaviour temp_target)
	{
		// Only the first temporary target saves a backup. Nested temporary targets still restore
		// the original target, not an intermediate one.
		if (null == m_backup_target_soldier)
		{
			m_backup_target_soldier = m_target_soldier;
		}
		
		SetNewTarget(temp_target);
	}
	
	/// <summary>
	/// Returns to the saved target, if there is one, and always clears the backup.
	/// </summary>
	protected void RestoreTarget()
	{
		if ( m_backup_target_soldier != null )
		{
			SetNewTarget(m_backup_target_soldier);
		}
		m_backup_target_soldier = null;
	}
	
	protected void ReleaseAttackPosition()
	{
		// This soldier's own slot records are removed before anyone is retargeted.
		AttackPositionManager.GetInstance().ReleaseAndRemoveSoldier(this);
		List<BaseSoldierBehaviour> soldier_list = FightController.GetInstance().GetAllSoldiersByParty(PARTY_TYPE.PARTY_A);
		
		// Party A soldiers and then party B soldiers that targeted this soldier drop it, and those
		// not frozen or casting resume through EndSilence.
		for(int i=0; i<soldier_list.Count; i++)
		{
			BaseSoldierBehaviour soldier = soldier_list[i];
			
			if (soldier.IsAlive() && IsSameSoldier(soldier.GetTargetSoldier(), this))
			{
				soldier.SetNewTarget(null);
				if ( soldier.CurrentState != SoldierState.FIXED && !soldier.IsInActionProtect() )
				{
					soldier.EndSilence();
				}
			}
		}
		
		List<BaseSoldierBehaviour> enemies = FightController.GetInstance().GetAllSoldiersByParty(PARTY_TYPE.PARTY_B);
		for(int i=0; i<enemies.Count; i++)
		{
			BaseSoldierBehaviour enemy = enemies[i];
			if (enemy.IsAlive() && IsSameSoldier(enemy.GetTargetSoldier(), this))
			{
				enemy.SetNewTarget(null);
				if ( enemy.CurrentState != SoldierState.FIXED && !enemy.IsInActionProtect() )
				{
					enemy.EndSilence();
				}
			}
		}
	}

    /// <summary>
    /// Restores the cast clip's speed from the attribute. For fired skills only, it also reports
    /// the cast and runs the end-stage trigger effects.
    /// </summary>
    private void HandleSkillOver(SkillBehaviour over_skill_behaviour)
    {
        if (null != over_skill_behaviour)
        {
            int skill_id = over_skill_behaviour.SkillID;
            if (GetSoldierAttribute() != null)
            {
                SkillInstance skill_att = GetSoldierAttribute().FindSkill(skill_id);
                
                if (skill_att != null && AnimationClipExist(skill_att.GetCastAction()))
                {
                    m_soldier_bone_animation[skill_att.GetCastAction()].speed = m_soldier_attribute.GetAnimationSpeed(skill_att.GetCastAction());
                }

                if (skill_att != null && over_skill_behaviour.HasFired)
                {
                    FightController.GetInstance().HandleSkillCast(this, skill_att);

                    SkillTriggerHelper.TriggerSkillEffects(over_skill_behaviour,
                                                                      over_skill_behaviour.SkillTarget,
                                                                      skill_att,
                                                                      SKILL_HANDLE_STATE.END);
                }
            }
        }
    }

	/// <summary>
	/// Picks the next action after a skill. A fired skill with a nested skill casts that skill
	/// next. Otherwise only the last attached behaviour, or an empty list, chooses an auto or
	/// random normal skill and then attacks or searches.
	/// </summary>
	private void SkillOverNextBehaviour(SkillBehaviour over_skill_behaviour)
	{
		if (null != over_skill_behaviour)
		{
			int skill_id = over_skill_behaviour.SkillID;
			if (GetSoldierAttribute() != null)
			{
				SkillInstance skill_att = GetSoldierAttribute().FindSkill(skill_id);
				if (skill_att != null && over_skill_behaviour.HasFired && skill_att.GetNestedSkill() != null)
				{
					if (IsAlive())
					{
						RestoreTarget();
						
						if (ChangeState(SoldierState.IDLE))
						{
							PlayAnimation(ANIMATION_IDLE);
						}
						
						m_current_skill_id = skill_att.GetNestedSkill().GetSkillId();
						SetSkillTarget(skill_att.GetNestedSkill());
						
						UseSkill(skill_att.GetNestedSkill());
					}
				}
				else if (m_attached_skill_behaviors.Count <= 0 || 
				         over_skill_behaviour == m_attached_skill_behaviors[m_attached_skill_behaviors.Count - 1])
				{
					//not shield normal attack
					if (skill_att.GetSkillType() == SKILL_TYPE.GENERAL ||
                        ((skill_att.GetSkillType() == SKILL_TYPE.TALENT_SKILL || skill_att.GetSkillType() == SKILL_TYPE.SINGLE_SECTION) && m_soldier_state != SoldierState.ATTACKING_WITH_SKILL))
					{
						// Normal attacks, and skills that end outside ATTACKING_WITH_SKILL, only
						// restore the target; the running loop or the new state carries on from
						// there.
						UnityMiddleWare.Log("SKIP RANDOM: " + m_soldier_state + " Type: " + skill_id);
						
						RestoreTarget();
						return;
					}
					
					m_current_skill_id = GetAutoSkillID();
					// When no auto skill is ready (id 0), the soldier falls back to a random
					// normal skill.
					if (m_current_skill_id == 0)
					{
						m_current_skill_id = GetRandomNormalSkillID();
					}
					
					if (IsAlive())
					{
						RestoreTarget();

						if (ChangeState(SoldierState.IDLE))
						{
							PlayAnimation(ANIMATION_IDLE);
						}
						
                        if (HasLockTarget())
						{
							StartFightOutput();
						}
						else
						{
                            TrySearchNewTarget();
						}
					}
				}
			}
		}
	}

    /// <summary>
    /// 由BaseSolderBehaviour的OnSkillOver调用，认为武将已经完成了一次攻击，开始准备下一次攻击
    /// </summary>
    public virtual void OnSkillOver(SkillBehaviour over_skill_behaviour)
    {
        // Finishing work runs first, so end-stage triggers fire before any next skill starts.
        HandleSkillOver(over_skill_behaviour);
        SkillOverNextBehaviour(over_skill_behaviour);
    }

	#endregion 
	
	#region Public Variable
	
	public Transform GetBoneTransform(string bone_name)
	{
		return m_soldier_bone_animation.GetBoneTransform(bone_name);
	}
	
	public Vector2 WorldToScreenPoint(Vector2 world_pos)
	{
		return m_camera.WorldToScreenPoint(world_pos);
	}
	
	/// <summary>
	/// Active only when the root is active and the model child is active in the hierarchy.
	/// </summary>
	public bool IsActiveGameObject()
	{
		bool gameObjectActive = gameObject.activeSelf;
		if(gameObjectActive && m_soldier_bone_animation != null)
		{
			gameObjectActive = gameObjectActive && m_soldier_bone_animation.gameObject.activeInHierarchy;
		}
		else
		{
			gameObjectActive = false;
		}
		return gameObjectActive;
	}
	
	/// <summary>
	/// Toggles only the skinned mesh renderer; the model object stays active.
	/// </summary>
	public void ShowModelByRenderer()
	{
        if (m_trans != null)
        {
			m_trans.FindChild(Consts.MESH_AND_SKELETON).GetComponent<SkinnedMeshRenderer>().enabled = true;
        }
        else
        {
            UnityMiddleWare.LogError("ShowModel renderer.must be give_value");
        }
	}
	
	public void ShowModel()
	{
		if (m_soldier_bone_animation != null)
		{
			m_soldier_bone_animation.gameObject.SetActive(true); 
		}
		else
		{
			UnityMiddleWare.LogError("ShowModel must be give_value");
		}
	}
	
	public void HideModelByRenderer()
	{
        if (m_trans != null)
        {
			m_trans.FindChild(Consts.MESH_AND_SKELETON).GetComponent<SkinnedMeshRenderer>().enabled = false;
        }
        else
        {
            UnityMiddleWare.LogError("ShowModel renderer.must be give_value");
        }
	}
	
	public void HideModel()
	{
		if (m_soldier_bone_animation != null)
		{
			m_soldier_bone_animation.gameObject.SetActive(false);
		}
		else
		{
			UnityMiddleWare.LogError("HideModel must be give_value");
		}
	}

	/// <summary>
	/// Checks the model child's own active flag, not its place in the hierarchy.
	/// </summary>
	protected bool ModelIsActive()
	{
		return m_soldier_bone_animation.gameObject.activeSelf;
	}

	public bool IsMoving()
	{
		if (m_soldier_state == SoldierState.MOVE_TO_POSITION || m_soldier_state == SoldierState.ATTACKING || m_soldier_state == SoldierState.ATTACKING_WITH_CROSS_FADE)
		{
			return true;
		}
		
		return false;
	}
	
	/// <summary>
	/// For combat play animation
	/// </summary>
	public virtual void EnterScene()
	{
		gameObject.SetActive(true);
		
		Birth();
	}

	/// <summary>
	/// 搜索范围内，可以继续锁定对方
	/// </summary>
	protected bool CanAutoSetNewTarget()
	{
        if (m_soldier_state == SoldierState.IDLE || m_soldier_state == SoldierState.ATTACKING_NORMAL || m_soldier_state == SoldierState.ATTACKING_WITH_SKILL)
        {
            if (!HasLockTarget() && !IsPlayingAttackAnimation())
            {
                return true;
            }
        }

		return false;
	}

	/// <summary>
	/// The base class cannot pull monsters; derived classes may override this.
	/// </summary>
	public virtual bool CanPullMonster()
	{
		return false;
	}

	/// <summary>
	/// With no sing clip, the polling loop ends at once. The IDLE change stops coroutines, but the
	/// code after it still runs in the same step, so StartFightOutput is reached.
	/// </summary>
	private IEnumerator SingAndAttackCoroutine()
	{
		TurnFaceToTarget(m_target_soldier);
        PlayAnimation (ANIMATION_IDLE);
		
		m_is_singing = true;
		Sing();
		while(m_soldier_bone_animation.IsPlaying(ANIMATION_SING))
		{
			yield return 1;
		}
		m_is_singing = false;
		
		CastSkillEffect.Instance.StopEffect(CastEffectType.SKILL_SING_FIRE, this);
		CastSkillEffect.Instance.StopEffect(CastEffectType.SKILL_SING_LIGHT, this);
		
		ChangeState(SoldierState.IDLE);
		PlayAnimation(ANIMATION_IDLE);
		
		StartFightOutput();
	}
	
	/// <summary>
	/// Returns the sing clip length. It returns 0, and no sing plays, when the effect holder, the
	/// effect, the sing state or the clip is missing.
	/// </summary>
	protected virtual float Sing()
	{
		//保证interlude时间与动作一样长
		float input_interlude = 0.0f;
		
		//读取基本资料
		AutoClonedObject aco = FightEffectManager.FindEffectHolder(ANIMATION_SING);
		if (aco != null)
		{
			GameObject effect = aco.AcquireObject();
			if (effect != null && m_sing_anim_state != null && m_soldier_bone_animation.AnimationClipExists(ANIMATION_SING))
			{
                AudioPlayer.Instance.PlayAudio(51);

                Transform tGo = effect.transform;

				tGo.parent = m_trans;
				tGo.localPosition = new Vector3(0, 0, -1);
				tGo.localRotation = Quaternion.identity;
				tGo.localScale = Vector3.one;

				EffectBehaviour instance = UnityMiddleWare.AddOnlyComponent<EffectBehaviour>(effect);
				
				CastSkillEffect.Instance.StartEffect(CastEffectType.SKILL_SING_FIRE, this, m_soldier_bone_animation);
				CastSkillEffect.Instance.StartEffect(CastEffectType.SKILL_SING_LIGHT, this, m_soldier_bone_animation);
				
				// The effect runs at 1 divided by the slow scale, which matches the sing clip
				// speed set in InitAnimationRule.
				float timeScale = 1 / (CastSkillEffect.Instance.GetTimeSlowScale(this));
				instance.StartEffect(aco.ReleaseObject, timeScale);
				
				PlayAnimation(ANIMATION_SING);
				
				input_interlude = m_sing_anim_state.length;
			}
		}
		return input_interlude;
	}

	public bool HasInit()	
	{
		return m_has_init;
	}
	
	public bool IsInActionProtect()
	{
		// Singing and skill casting form a protected window; moves, blinks and hurt clips are
		// refused during it.
		return m_soldier_state == SoldierState.ATTACKING_WITH_SKILL  || m_soldier_state == SoldierState.SINGING;
	}
	
	/// <summary>
	/// Win and hurt clips block a new hurt. Party A flinches only from run or idle, party B always
	/// can, and any other party never does.
	/// </summary>
	protected virtual bool CanPlayWound()
	{
		if (m_soldier_bone_animation != null)
		{
			//wound animation is the highest priority
			if (m_soldier_bone_animation.IsPlaying(ANIMATION_WIN) || m_soldier_bone_animation.IsPlaying(ANIMATION_WOUND))
			{
				return false;
			}
		}
		
		//游行或混流时转播相同动画（不一定正确）
		if (GetParty() == PARTY_TYPE.PARTY_A && m_soldier_bone_animation != null)
		{
			if (m_soldier_bone_animation.IsPlaying(ANIMATION_RUN) || m_soldier_bone_animation.IsPlaying(ANIMATION_IDLE))
			{
				return true;
			}
		}
		
		if (GetParty() == PARTY_TYPE.PARTY_B)
		{
			return true;
		}
		
		return false;
	}

    /// <summary>
    /// 是否可以移动（或者做攻击动作）
    /// </summary>
    protected bool IsCanAttackAndMove
	{
		// False when dead, fixed or stunned.
		get
		{
			return m_soldier_state != SoldierState.DIE && 
				   m_soldier_state != SoldierState.FIXED &&
                   !IsSyncope();
		}
	}

    /// <summary>
    /// 获得可释放的随机技能
    /// </summary>
    protected int GetRandomNormalSkillID()
    {
        bool is_summon_skill = false;
        // The summon flag returned by the chooser is not used here.
        return m_soldier_attribute.ChooseAttackSkill(out is_summon_skill);
    }

	protected virtual int GetAutoSkillID()
	{
		return m_soldier_attribute.SelectSkillId(m_is_noskill_silence);
	}

	/// <summary>
	/// Finds the body collider again, saves its size for Destory and returns it. The result is zero
	/// when no collider exists.
	/// </summary>
	protected Vector2 CalculateHeight()
	{
		m_soldierHeightCollider = m_soldier_bone_animation.GetComponentInChildren<BoxCollider>();
		if(m_soldierHeightCollider != null)
		{
			Vector3 size = m_soldierHeightCollider.size;
			m_colliderOriSize = size;
			return size;
		}
		else
		{
			UnityMiddleWare.LogWarning("[WARNING] BodyRadius must be give_value : " + GetSoldierAttribute().SoldierId());
			return Vector3.zero;
		}
	}
	
	/// <summary>
	/// Silence cancels unfired skills, then freezes the soldier in FIXED. EndSilence rolls a new
	/// normal skill and looks for a target again.
	/// </summary>
	public void StartSilence()
	{
		if(m_soldier_state != SoldierState.DIE)
		{
			ClearSkillBehavior();
			ChangeState(SoldierState.FIXED);

            PlayAnimation(ANIMATION_IDLE);
		}
	}

    /// <summary>
    /// Like StartSilence, but it stops all clips and marks the animation paused; EndSilence undoes
    /// both.
    /// </summary>
    public void Pause()
    {
        if (m_soldier_state != SoldierState.DIE)
        {
            ClearSkillBehavior();
            ChangeState(SoldierState.FIXED);
            StopAnimation();
            m_is_animation_pause = true;
        }
    }
	
	/// <summary>
	/// Ignored while stunned. Otherwise it clears the pause flag set by Pause or StartSyncope.
	/// </summary>
	public virtual void EndSilence()
    {
        if (!IsSyncope())
        {
            m_is_animation_pause = false;
			m_current_skill_id = GetRandomNormalSkillID();

            ChangeState(SoldierState.IDLE);

            if (!m_soldier_bone_animation.IsPlaying(ANIMATION_IDLE))
            {
                PlayAnimation(ANIMATION_IDLE);
            }

            if (!TrySearchNewTarget())
            {
                PlayAnimation(ANIMATION_IDLE);
            }
        }
    }

	public virtual void StartSyncope()
    {
        if(m_soldier_state != SoldierState.DIE)
        {
            // Stunning drops the target and frees this soldier's attack slot, and it makes every
            // attacker targeting it drop it as well.
            SetNewTarget(null);
            ClearSkillBehavior();
            BuffHandles.ClearBuffsByHandle(GetSoldierAttribute(), BUFF_HANDLE_TYPE.USE_SKILL);
            ChangeState(SoldierState.SYNCOPE);
            StopAnimation ();
			ReleaseAttackPosition();
            m_is_animation_pause = true;
        }
    }

	/// <summary>
	/// Re-registers with the attack-slot manager, which StartSyncope had removed, and sends a move
	/// notification.
	/// </summary>
	public virtual void EndSyncope()
    {
        m_is_animation_pause = false;
        PlayAnimation(ANIMATION_IDLE);
        ChangeState(SoldierState.IDLE);

		m_current_skill_id = GetRandomNormalSkillID();

        AttackPositionManager.GetInstance().AddSoldierRecord(this);
		TrySearchNewTarget();
        FightController.GetInstance().NotifySoldierMove(this);
    }

	/// <summary>
	/// 沉默技能
	/// </summary>
	public void StartNoSkillSilence()
	{
		// Read by UseSkill, the Lua ForceUseSkill, UseDeadSkill and GetAutoSkillID.
		m_is_noskill_silence = true;
	}
	
	/// <summary>
	/// 沉默技能
	/// </summary>
	public void EndNoSkillSlience()
	{
		m_is_noskill_silence = false;
	}
	
	public SmoothMoves.BoneAnimation GetSoldierAnimation()
	{
		return m_soldier_bone_animation;
	}

	#region State Security

	/// <summary>
	/// Empty hooks that derived classes fill in.
	/// </summary>
	public virtual void Revive(float hpRate)
	{
	}

	public virtual void ShowSelectFlag()
	{

	}

	public virtual void HideSelectFlag()
	{

	}

	public virtual void OnGameOver()
	{

	}

	public virtual void ExitScene()
	{

	}

	/// <summary>
	/// In the case change state, check whether the SoldierState is available
	/// </summary>
	protected bool ActivateConditionJudge(SoldierState new_state)
	{
		// A null attribute rejects every state change. Under FAINT only movement, attack, sing and
		// skill states are refused; IDLE, FIXED, DIE and the others still pass.
		if (m_soldier_attribute != null)
		{
			//被眩晕状态无法进行状态改变
			if (m_soldier_attribute.HasBuff(BUFF_TYPE.FAINT))
			{
				if (new_state == SoldierState.MOVE_TO_POSITION ||
				    new_state == SoldierState.ATTACKING ||
					new_state == SoldierState.ATTACKING_WITH_CROSS_FADE ||
				    new_state == SoldierState.ATTACKING_NORMAL ||
				    new_state == SoldierState.SINGING ||
				    new_state == SoldierState.ATTACKING_WITH_SKILL)
				{
					return false;
				}
				
				return true;
			}
			
			return true;
		}
		
		return false;
	}

	#endregion

	/// <summary>
	/// Traps listed here are hidden and shown together with this soldier; null is ignored.
	/// </summary>
	public void AddFollowTrap(Trap trap)
	{
		if(trap != null)
		{
			m_follow_traps.Add(trap);
		}
	}

	public void RemoveFollowTrap(Trap trap)
	{
		if(trap != null)
		{
			m_follow_traps.Remove(trap);
		}
	}

	/// <summary>
	/// Deactivating the object also stops Update and its coroutines until Show reactivates it.
	/// </summary>
	public virtual void Hide()
	{
		ClearSkillBehavior();
		gameObject.SetActive(false);
		for(int index = 0; index < m_follow_traps.Count; index++)
		{
			var trap = m_follow_traps[index];
			if(trap != null)
			{
				trap.HideEffects();
			}
		}
	}

	/// <summary>
	/// Returns to IDLE and announces the soldier again through the birth notification.
	/// </summary>
	public virtual void Show()
	{
		gameObject.SetActive(true);
        ChangeState(SoldierState.IDLE);
        PlayAnimation(ANIMATION_IDLE);
		for(int index = 0; index < m_follow_traps.Count; index++)
		{
			var trap = m_follow_traps[index];
			if(trap != null)
			{
				trap.ShowEffects();
			}
		}
		FightController.GetInstance().NotifySoldierBirth(this);
	}

	public int GetCurrentSkillId()
	{
		return m_current_skill_id;
	}
	
	#endregion 
}
