/*
 * Runs the fight-scene soldiers: a selectable base class places each soldier on a formation slot,
 * shows a selection marker, and handles entrance, revive, death, game over and scene exit. Two
 * subclasses choose targets: AggressiveSoldierBehaviour locks opposing soldiers and
 * SupportSoldierBehaviour targets wounded soldiers of its own party. InitBehaviour turns
 * CurrentSlot into a walk target, and UpdateEntranceState moves the soldier until
 * ReachDestination, then sets it FREE. Targeting goes through LockTarget, SetNewTarget and
 * TrySearchNewTarget, which lead to StartFightOutput. Revive starts ReviveRoutine through
 * CoroutineDriver and keeps its id in mReviveCoroutineId, so OnGameOver can end it.
 */
using UnityEngine;
using SmoothMoves;
using System.Collections;
using System.Collections.Generic;

using Battle2;
using Traps;
using Display;
using IntroBehaviours;

namespace IntroBehaviours {

public class SelectableSoldierBehaviour : BaseSoldierBehaviour {
private bool mIsFocus;
/// <summary>
/// Starts as INVALID_GRID until SetSlot is called, and InitBehaviour casts it to a grid index, so
/// the slot must be set before init.
/// </summary>
protected FormationSlot CurrentSlot = FormationSlot.INVALID_GRID;
protected UISprite SelectSprite;
protected UnityEngine.Camera SelectCamera;
/// <summary>
/// Each entry pairs a skill with its original position in PositiveSkills. BindAttribute fills the
/// list, which is then sorted by cast priority.
/// </summary>
private List<TupleClass<int, SkillInstance>> m_positive_priority_skill_list = new List<TupleClass<int, SkillInstance>>();

public SelectableSoldierBehaviour() {
}

protected override void Awake() {
	base.Awake();
}

protected override void InitEffect() {
	base.InitEffect();
	LoadReviveFx();
}

private void LoadReviveFx() {
	//revive effect
	Transform fx_trans = m_trans.FindChild(TableConst.Revive_FX_NAME);
	if(null == fx_trans) {
		GameObject fx_obj = Resources.Load(TableConst.Revive_FX_PATH) as GameObject;
		fx_trans = (Instantiate(fx_obj) as GameObject).transform;
		fx_trans.name = TableConst.Revive_FX_NAME;
		fx_trans.parent = m_trans;
		// Places the effect at the soldier's pivot, converted from world space into this
		// transform's local space.
		fx_trans.localPosition = UnityMiddleWare.WorldToLocalPoint(m_trans, PivotWorldPosition());
		fx_trans.localScale = Vector3.one;
		// The effect stays stopped until Revive simulates it from time 0 and plays it.
		fx_trans.GetComponent<ParticleSystem>().Stop();
	}
}

public void SetParty(PARTY_TYPE party) {
	GetSoldierAttribute().SetParties(party);
}

public override void BindAttribute(FightSoldier attr) {
	base.BindAttribute(attr);
	InitSkillPriorityList();
}

private void InitSkillPriorityList() {
	// The index advances for null entries too, so Value1 still matches the position in
	// PositiveSkills. For example, [A, null, B] gives (0, A) and (2, B).
	int skillIndex = 0;
	List<SkillInstance> mSkillAttrList = GetSoldierAttribute().PositiveSkills();
	for(int i = 0; i < mSkillAttrList.Count;i++) {
		SkillInstance skill = mSkillAttrList[i];
		if(null != skill) {
			m_positive_priority_skill_list.Add(new TupleClass<int, SkillInstance>(skillIndex, skill));
		}
		skillIndex++;
	}
	m_positive_priority_skill_list.Sort(CompareSkillByPriority);
}

/// <summary>
/// Sorts ascending by GetCastPriority, so skills with lower priority values come first. Pairs with
/// a null side compare as equal.
/// </summary>
private int CompareSkillByPriority(TupleClass<int, SkillInstance> skill1, TupleClass<int, SkillInstance> skill2) {
	if(null != skill1 && null != skill2) {
		if(skill1.Value2.GetCastPriority() > skill2.Value2.GetCastPriority()) {
			return 1;
		} else if(skill1.Value2.GetCastPriority() < skill2.Value2.GetCastPriority()) {
			return -1;
		}
		// On equal priority, the integer overload of Random.Range excludes its max, so it returns
		// -1 or 0 and ties are broken at random.
		return Random.Range(-1,1);
	}
	return 0;
}

public void Select() {
	// A dead soldier cannot be focused or marked.
	if(IsAlive()) {
		IsFocus = true;
		SetSelectSprite();
	}
}

private string mReviveCoroutineId;

private void SetSelectSprite() { 
	// The marker sprite is built once, on the first selection. It is parented under the soldier
	// anchor object, and the UI camera is cached for positioning.
	if(null == SelectSprite) {
		GameObject sprite_obj = (GameObject)Instantiate(Resources.Load(TableConst.Soldier_Sprite_Select_PATH));
		SelectSprite = sprite_obj.GetComponent<UISprite>();
		Transform trans = sprite_obj.transform;
		SelectCamera = GameObject.Find(TableConst.UICamera).camera;
		GameObject anchor = GameObject.Find(TableConst.Soldier_Anchor);

		trans.parent = anchor.transform;
		trans.localRotation = Quaternion.identity;

		SelectSprite.MakePixelPerfect();
		// Applied after MakePixelPerfect, so the factor shrinks the sprite's native pixel size.
		trans.localScale *= 0.44000003f;
	}

	SelectSprite.gameObject.SetActive(true);
	// Defense-party soldiers get the self marker and every other party gets the enemy marker.
	if(this.GetParty() == PARTY_TYPE.DEFENSE) {
		SelectSprite.spriteName = TableConst.Base_Soldier_Self_Select_SpriteName;
	} else {
		SelectSprite.spriteName = TableConst.Base_Soldier_Enemy_Select_SpriteName;;
	}
	UpdateSelectSpritePos();

}
private void UpdateSelectSpritePos() {
	if(null != SelectSprite) {
		// Converts the soldier's pivot from screen space into the UI camera's world space, then
		// pins local z to -1 whatever depth that conversion produced.
		Vector3 crotchPos = PivotScreenPosition();
		Vector3 worldPos = UnityMiddleWare.ScreenToWorldPoint(SelectCamera, crotchPos);
		SelectSprite.transform.position = worldPos;
		Vector3 tempPos = SelectSprite.transform.localPosition;
		tempPos.z = -1f;
		SelectSprite.transform.localPosition = tempPos;
	}
}

public bool IsFocus {
	get {
		return mIsFocus;
	}
	protected set {
		mIsFocus = value;
	}
}

public void SetSlot(FormationSlot value) {
	CurrentSlot = value;
}

#region protected function
protected override void InitBehaviour () {
	if(this.GetParty() != PARTY_TYPE.NONE) {
		// The slot index maps onto a 3-row grid: column = index / 3 and row = index % 3. For
		// example, slot 7 gives column 2, row 1. Defense uses SelfColumnSpacings, offense uses
		// EnemyColumnSpacings, and both share RowOffsetsY.
		int gridIndex = (int)CurrentSlot;
		if(this.GetParty() == PARTY_TYPE.DEFENSE && !IsSummon) {
			int targetPosX = JourneyFight.GetTopMargin().SelfColumnSpacings[gridIndex / 3];
			int targetPosY = JourneyFight.GetTopMargin().RowOffsetsY[gridIndex % 3];
			// Summons skip both branches and keep whatever m_target_pos they already had.
			m_target_pos = new Vector2(targetPosX, targetPosY);
		} else if( this.GetParty() == PARTY_TYPE.OFFENSE && !IsSummon ) {
			int targetPosX = JourneyFight.GetTopMargin().EnemyColumnSpacings[gridIndex / 3];
			int targetPosY = JourneyFight.GetTopMargin().RowOffsetsY[gridIndex % 3];
			m_target_pos = new Vector2(targetPosX,targetPosY);
		}
		// Switches from idle to walk in MOVE state facing the slot. UpdateEntranceState then
		// drives the walk until arrival.
		StopAnimation(TableConst.ANIMATION_IDLE);
		PlayAnimation(TableConst.ANIMATION_WALK);
		ChangeState(SoldierState.MOVE);
		TurnFaceToTarget(m_target_pos);
		PassiveSkillDispatcher.DispatchPassiveSkill(GetSoldierAttribute(), null, PASSIVE_SKILL_TYPE.PST_ADD_BLOOD_WHEN_INIT);
		// Set only on this path, so a soldier without a party is logged and stays uninitialised.
		m_has_init = true;
	} else {
		UnityMiddleWare.Log(TableConst.SOLDIER_NAME_NO_DEFINE_PARTY_ILLEGAL);
	}
}

protected override void UpdateMoveState() {
	base.UpdateMoveState();
}

public override void RefreshMoveState(){
	base.RefreshMoveState();
}

protected override void UpdateEntranceState() {
	UpdateMoveState();
	// The entrance ends only while the soldier is in MOVE state and ReachDestination reports
	// arrival. The controller then rechecks the battle state.
	if(m_soldier_state == SoldierState.MOVE && ReachDestination()) {
		ChangeState( SoldierState.FREE);
		StopAnimation(TableConst.ANIMATION_WALK);
		PlayAnimation(TableConst.ANIMATION_IDLE);
		FightController.GetInstance().CheckBattleState();
	}
}

protected override bool InitAutoSkillOutput() {
	int skillID = GetAutoSkillID();
	// An id of 0 means no auto skill is available.
	if(skillID != 0) {
		m_current_skill_id = skillID;
		SkillInstance skillAttr = GetSoldierAttribute().FindSkill(m_current_skill_id);
		if(skillAttr.GetSkillType() == SKILL_TYPE.ST_ACTIVE) {
			SetSkillTarget(skillAttr);
			// Active skills are used by their index in the positive skill list, while assist
			// skills are passed as the instance itself.
			UseSkill(m_soldier_attribute.IndexOfPositiveSkill(skillAttr));
			return true;
		} else if(null != skillAttr && skillAttr.GetSkillType() == SKILL_TYPE.ST_ASSIT){
			SetSkillTarget(skillAttr);
			UseSkill(skillAttr);
			return true;
		}
	}
	return false;
}

protected override void SetSkillTarget(SkillInstance currSkillAttr) {
	// Value1 says whether a target was found and Value2 whether it becomes the main target. Value3
	// is the soldier. If nothing is found, current targets are left unchanged.
	TupleStruct<bool,bool,BaseSoldierBehaviour> ret = currSkillAttr.EvaluatePvpTargets(this);
	if(ret.Value1) {
		if(ret.Value2) {
			SetNewTarget(ret.Value3);
			m_backup_target_soldier = null;
		} else {
			SetTempTarget(ret.Value3);
		}
	}
}

protected override bool TrySearchNewTarget() {
	// The base selectable soldier does no searching of its own. The subclasses override this to
	// relock and start output.
	return false;
}

public override void ForceLockTarget(BaseSoldierBehaviour target) {
	// Acts only when the forced target actually changes. It also needs a living target and an
	// output type other than NORMAL_OUTPUT or SKILL_OUTPUT.
	if(!IsSameSoldier(target,m_force_target_soldier)) {
		SOLDIER_OUTPUT_TYPE output_type = m_soldier_attribute.RoleConfig().OutputType;
		ATTACK_RANGE_TYPE atk_range_type = m_soldier_attribute.RoleConfig().AttackRangeType;
		if(null != target && target.IsAlive() && output_type != SOLDIER_OUTPUT_TYPE.NORMAL_OUTPUT && output_type != SOLDIER_OUTPUT_TYPE.SKILL_OUTPUT) {
			m_force_target_soldier = target;
			LockTarget(m_force_target_soldier);

		} 
	}                            
}

public override void ReleaseForceLockTarget() {
	m_force_target_soldier = null;
	// Clears the forced target and then lets the search logic pick a replacement. That search is
	// subclass-specific.
	TrySearchNewTarget();
}




public override void StartSyncope() {
	base.StartSyncope();
	if(IsSyncope()) {
		JourneyFight.GetTopMargin().GetAllSoldiersByParty(PARTY_TYPE.OFFENSE);
		JourneyFight.GetTopMargin().GetAllSoldiersByParty(PARTY_TYPE.DEFENSE);
	}  
}

public override void EndSyncope() {
	base.EndSyncope();
	JourneyFight.GetTopMargin().GetAllSoldiersByParty(PARTY_TYPE.OFFENSE);
	JourneyFight.GetTopMargin().GetAllSoldiersByParty(PARTY_TYPE.DEFENSE);
}

protected override bool CanPlayWound() {
	// A hit reaction never interrupts skill 1 or skill 2 animations. It may play only over walk or
	// idle, and it is refused when there is no bone animation.
	if(null != m_soldier_bone_animation){
		if(m_soldier_bone_animation.IsPlaying(TableConst.ANIMATION_ROLE_SKILL_1) ||
			m_soldier_bone_animation.IsPlaying(TableConst.ANIMATION_ROLE_SKILL_2)) {
			return false;
		}
	}
	if(null != m_soldier_bone_animation){
		if(m_soldier_bone_animation.IsPlaying(TableConst.ANIMATION_WALK) ||
			m_soldier_bone_animation.IsPlaying(TableConst.ANIMATION_IDLE)) {
			return true;
		}
	}
	return false;
}

public virtual void LockTarget(BaseSoldierBehaviour target) {
	// While IsSyncope() is true, the soldier drops its target instead of locking. Otherwise the
	// top margin is told that this soldier now moves toward the target.
	if(!IsSyncope()) {
		SetNewTarget(target);
		JourneyFight.GetTopMargin().UpdateMoveSource(this,target);
	} else {
		SetNewTarget(null);
	}
}

public override void OnGameOver() {
	// Active soldiers that are not reviving clear their buffs, and only living ones walk back to
	// their formation slot in DANCE state.
	if(gameObject.activeSelf && !IsReviving()) {
		GetSoldierAttribute().ClearBuffs();
		HideSelectFlag();
		if(IsAlive()) {
			SetNewTarget(null);
			ChangeState(SoldierState.DANCE);
			PlayAnimation(TableConst.ANIMATION_WALK);
			m_target_pos = FightController.GetInstance().GetFormationPosition(CurrentSlot);
			TurnFaceToTarget(m_target_pos);
		}
	} else if(m_soldier_state == SoldierState.REVIVE) {
		// Ends ReviveRoutine so it cannot later set the state to FREE and lock a target after the
		// game has ended.
		CoroutineDriver.Instance.EndCoroutine(mReviveCoroutineId);
		Transform fx_trans = m_trans.FindChild(TableConst.Revive_FX_NAME);
		if(null != fx_trans) {
			fx_trans.GetComponent<ParticleSystem>().Stop(true);
		}
		m_has_init = true;
		GetSoldierAttribute().ClearBuffs();
		HideSelectFlag();
		InitBloodBar();
		SetNewTarget(null);
		ChangeState(SoldierState.DANCE);
		PlayAnimation(TableConst.ANIMATION_WALK);
		m_target_pos = FightController.GetInstance().GetFormationPosition(CurrentSlot);
		TurnFaceToTarget(m_target_pos);
	}
}

protected override void Die() {
	// The defense party also gets a death sound.
	base.Die();
	HideSelectFlag();
	if(this.GetParty() == PARTY_TYPE.DEFENSE) {
        AudioPlayer.Instance.PlayAudio(15);
	}
}

protected override IEnumerator DieCoroutine() {
	StopAnimation();
	PlayAnimation(TableConst.ANIMATION_DEATH);
	// Waits for the death animation plus 0.5 s before the body is removed.
	yield return new WaitForSeconds(m_death_anim_state.length + 0.5f);

	if(m_is_summon) {
		int blinky_count = 0;
		// Summons blink 5 times. Each cycle spends 0.06 s at half alpha and 0.06 s at full alpha,
		// about 0.6 s in total, before being destroyed.
		while(blinky_count < 5) {
			m_soldier_bone_animation.SetMeshColor(new Color(1,1,1,0.5f));
			yield return new WaitForSeconds(0.06f);
			m_soldier_bone_animation.SetMeshColor(new Color(1,1,1,1f));
			yield return new WaitForSeconds(0.06f);
			blinky_count++;
		}
		Destory();
	} else {
		// Non-summons are only deactivated, so Revive can bring the same object back.
		gameObject.SetActive(false);
	}
}

public override void Revive(float percent) {
	// Enters REVIVE first so OnGameOver can recognise a revive in progress. Coroutines are stopped
	// before HP is restored by ratio and the object is reactivated.
	ChangeState(SoldierState.REVIVE);
	MyStopAllCoroutines();
	Transform fx_trans = m_trans.FindChild(TableConst.Revive_FX_NAME);
	m_soldier_attribute.SetHpByRatio(percent);
	gameObject.SetActive(true);
	if(null != fx_trans) {
		fx_trans.GetComponent<ParticleSystem>().Simulate(0);
		fx_trans.GetComponent<ParticleSystem>().Play(true);
	}
	// The stored id lets OnGameOver end this routine early.
	mReviveCoroutineId = CoroutineDriver.Instance.BeginCoroutine(ReviveRoutine());
}

/// <summary>
/// After the transition wait, the routine rebuilds the runtime state a fresh soldier needs. That
/// covers animation caches, attack-position registration, bone animation, effect point, scene
/// camera, shadow and blood bar.
/// </summary>
protected IEnumerator ReviveRoutine() {
	yield return new WaitForSeconds(1f); //1秒過渡時間
	PlayAnimation(TableConst.ANIMATION_IDLE);
	GetSoldierAttribute().CacheAnimationLengths(this);
	AttackPositionManager.GetInstance().AddSoldierRecord(this);
	m_has_init = true;
	m_soldier_bone_animation = m_trans.Find(TableConst.BONEANIMATION_NAME).GetComponent<BoneAnimation>();
	m_effect_group_trans = m_trans.Find(TableConst.EFFECT_POINT_NAME);
	m_camera = GameObject.Find(TableConst.SCENE_CAMERA).camera;
	m_shadow_transform = m_trans.Find(TableConst.Shadow_Name);
	InitBloodBar();
	if(null != m_blood_bar) {
		m_blood_bar.SetSelected = true;
	}
	MyStopAllCoroutines();
	// Restarts with a random normal skill and no pending skill behaviour. The controller is
	// notified as if the soldier were newly born.
	m_current_skill_id = GetRandomNormalSkillID();
	ClearSkillBehavior();
	FightController.GetInstance().NotifySoldierBirth(this);
	ChangeState(SoldierState.FREE);
	// What happens next depends on the subclass: the aggressive LockTarget starts output, while
	// the support one ignores the request.
	BaseSoldierBehaviour target = JourneyFight.GetTopMargin().FindTargetSoldier(this);
	LockTarget(target);
}

public override void HideSelectFlag() {
	// Clears both the blood bar's selected flag and the marker sprite.
	if(null != m_blood_bar) {
		m_blood_bar.SetSelected = false;
	}
	if(SelectSprite != null) {
		SelectSprite.gameObject.SetActive(false);
	}
}

public override void OnSoldierDie(BaseSoldierBehaviour dieSoldier) {
		base.OnSoldierDie(dieSoldier);
		// A puppet dies together with its summoner.
		if(IsSameSoldier(Summoner,dieSoldier) && IsPuppet) {
			Die();
			return;
		}
		// Returning here also skips the try-lock check further down.
		if(m_target_soldier == null || dieSoldier == null) {
			return;
		}
		if(IsSameSoldier(m_target_soldier,dieSoldier)) {
			ClearSkillBehaviorNeedTarget();
			SetNewTarget(null);
			// Only attacking or casting states try to retarget. If no target is found, the soldier
			// goes FREE and plays idle only once its attack animation is over.
			switch(m_soldier_state) {
			case SoldierState.ATTACK:
			case SoldierState.LEAVEHALL:
			case SoldierState.CASTING:
			case SoldierState.SKILLIDLE:
				if(!TrySearchNewTarget()) {
					ChangeState(SoldierState.FREE);
					if(m_attack_animation_over) {
						PlayAnimation(TableConst.ANIMATION_IDLE);
					}
				}
				break;
			case SoldierState.WOUND:
				break;
			default:
				break;
			}
		}
		// A pending tentative lock on the dead soldier is released separately from the main
		// target.
		if(IsSameSoldier(m_try_lock_target_soldier,dieSoldier)) {
			ReleaseTryLockTarget();
		}
}

public override void OnSkillOver(SkillBehaviour _skill) {
	base.OnSkillOver(_skill);
	if(null != _skill) {

	}
}

protected override void AttackEnd() {
	base.AttackEnd();
	// A soldier that ends its attack in FREE state looks for its next target straight away.
	if(m_soldier_state == SoldierState.FREE) {
		TrySearchNewTarget();
	}
}

#endregion

public FormationSlot Slot() {
	return CurrentSlot;
}

public override void OnSoldierHpChanged(BaseSoldierBehaviour ob,Skill sec) {
	base.OnSoldierHpChanged(ob,sec);
}

protected override void UpdateSpecialAction() {
	// Dead soldiers run no special actions.
	if(!IsAlive()) {
		return;
	}
	base.UpdateSpecialAction();
}

public override void ExitScene() {
	// Inactive soldiers do nothing here. The defense party walks off 800 local units to the right
	// of its slot, while the other party idles in place.
	if(gameObject.activeSelf) { 
		if(this.GetParty() == PARTY_TYPE.DEFENSE) {
			ChangeState(SoldierState.EXIT_SCENE);
			PlayAnimation(TableConst.ANIMATION_WALK);
			m_target_pos = FightController.GetInstance().GetFormationPosition(CurrentSlot);
			m_target_pos.x += 800;
			TurnFaceToTarget(m_target_pos);
		} else {
			ChangeState(SoldierState.FREE);
			PlayAnimation(TableConst.ANIMATION_IDLE);
		}
	}
}

private bool SkillForSelfPartner(SkillInstance skillAttr) {
	// The first direct output's target type decides the result. Self, ally and summoner types give
	// true, and enemy types or any unlisted type give false. A skill with no direct outputs gives
	// true.
	if(skillAttr.GetDirectOutputs().Count > 0) {
		bool forSelfPartner = false;
		switch(skillAttr.GetDirectOutputs()[0].TargetType) {
		case SKILL_TARGET_TYPE.STT_1V1ALLINCLUSIVE:
		case SKILL_TARGET_TYPE.STT_SELF:
		case SKILL_TARGET_TYPE.STT_SELFPARTNER_ALLIVE_FIRST:
		case SKILL_TARGET_TYPE.STT_SELFPARTNER_ALLIVE_ALL:
		case SKILL_TARGET_TYPE.STT_SELFPARTNER_ALLIVE_RANDOM:
		case SKILL_TARGET_TYPE.STT_SELFPARTNER_ALLDEAD_FIRST:
		case SKILL_TARGET_TYPE.STT_SELFPARTNER_ALLDEAD_ALL:
		case SKILL_TARGET_TYPE.STT_SELFPARTNER_ALLDEAD_RANDOM:
		case SKILL_TARGET_TYPE.STT_SUMMONMER_ONLY:
			forSelfPartner = true;
			break;
			case SKILL_TARGET_TYPE.STT_ENEMY_ALLIVE_FIRST:
			case SKILL_TARGET_TYPE.STT_ENEMY_ALLILVE_ALL:
			case SKILL_TARGET_TYPE.STT_ENEMY_ALLIVE_RANDOM:
			case SKILL_TARGET_TYPE.STT_ENEMY_ALLDEAD_FIRST:
			case SKILL_TARGET_TYPE.STT_ENEMY_ALLDEAD_ALL:
			case SKILL_TARGET_TYPE.STT_ENEMY_ALLDEAD_RANDOM:
				forSelfPartner = false;
				break;
		}
		return forSelfPartner;
	}
	return true;
}
}
}

namespace Battle {

public class AggressiveSoldierBehaviour : SelectableSoldierBehaviour{
	
	public AggressiveSoldierBehaviour() { }
	
	protected override void StartFightOutput() {
		// With a target set, output starts only within 8 units of this soldier's formation
		// position. Without a target, it passes straight to the base.
		if(GetTargetSoldier() != null) {
			Vector2 soldierPos = PivotLocalPosition();
			Vector2 targetPos = JourneyFight.GetTopMargin().GetFormationPosition(this);
			if(Vector2.Distance(soldierPos,targetPos) > 8f) {
				JourneyFight.GetTopMargin().GetOpposingParty(this.GetParty());
				return;
			}
		}
		base.StartFightOutput();
	}
	
	protected override bool TrySearchNewTarget() {
		// An existing lock is kept. Otherwise the top margin picks a target.
		if(HasLockTarget()) {
			StartFightOutput();
			return true;
		}
		BaseSoldierBehaviour target = JourneyFight.GetTopMargin().FindTargetSoldier(this);
		// Calls the base LockTarget, not this class's override, so StartFightOutput runs once
		// below instead of twice.
		base.LockTarget(target);
		if(HasLockTarget()) {
			StartFightOutput();
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// 战斗 返回本地坐标上的偏移量
	/// </summary>
	protected override Vector2 ComputeMoveSpeed() {
		ATTACK_RANGE_TYPE atk_range_type = GetSoldierAttribute().RoleConfig().AttackRangeType;
		// While in LEAVEHALL, the goal is refreshed each frame to the formation position clamped
		// to the border.
		if(m_soldier_state == SoldierState.LEAVEHALL) {
			m_target_pos = JourneyFight.GetTopMargin().GetFormationPosition(this);
			m_target_pos = FightController.GetInstance().ClampToBorder(m_target_pos);
		}
		Vector2 offset = Vector2.zero;
		Vector2 pos = PivotLocalPosition();
		Vector2 target = m_target_pos;
		float distance = Vector2.Distance(pos, target);
		// The epsilon guard avoids dividing by zero at the goal.
		if(float.Epsilon < distance) {
			// The offset is the unit direction times speed times frame time, clamped so it cannot
			// overshoot. For example, 3 units left at speed 200 and dt 0.02 gives a step of 4, so
			// the offset becomes the remaining 3.
			offset = (target - pos) / distance * FightMoveSpeed * Time.deltaTime;
			float cal_offset = Vector2.Distance(Vector2.zero,offset);
			if(cal_offset > distance) {
				offset = target - pos;
			}	
		}	
		return offset;
	}
	
	protected override bool ReachDestination() {	
		bool ret = true;
		Vector2 pos = PivotLocalPosition();
		// Refreshes the goal the same way as ComputeMoveSpeed does, so both work against the same
		// point.
		if(m_soldier_state == SoldierState.LEAVEHALL) {
			m_target_pos = JourneyFight.GetTopMargin().GetFormationPosition(this);;
			m_target_pos = FightController.GetInstance().ClampToBorder(m_target_pos);
		}
		// Within 5 units counts as arrived.
		if(Vector2.Distance(pos,m_target_pos) <= 5f) {
			ret = true;
		} else {
			ret = false;
		}
		return ret;
	}
	
	public override void OnSoldierMove(BaseSoldierBehaviour ob) {
		// Ignores null, self, and any case where this soldier is in SYNCOPE.
		if(null == ob || IsSameSoldier(ob,this) || m_soldier_state == SoldierState.SYNCOPE || IsSyncope()) {
			return;
		}
		base.OnSoldierMove(ob);
		// A moving current target is only turned to face, except in LEAVEHALL. Any other soldier
		// entering search range is taken as a new target when auto-targeting is allowed.
		if(IsSameSoldier(ob,m_target_soldier) && m_soldier_state != SoldierState.LEAVEHALL) {
			TurnFaceToTarget(ob);
		} else if(CanAutoSetNewTarget() && IsAtSearchRange(ob)) {
			SetNewTarget(ob);
			StartFightOutput();
		}
	}
	
	public override void OnHitted(SkillBehaviour skill,Skill sec) {
		base.OnHitted(skill,sec);
		if(IsAlive() && skill != null && skill.Caster != null) {
			BaseSoldierBehaviour attacker = skill.Caster;
			SkillInstance skillAttr = attacker.GetSoldierAttribute().FindSkill(skill.SkillID);
			// Retaliates only against a living selectable attacker that hit with a normal skill in
			// an active section. The attacker must not be in syncope, and the top margin must pick
			// someone other than this soldier as the attacker's target.
			if(attacker is SelectableSoldierBehaviour && skillAttr != null && skillAttr.GetSkillType() == SKILL_TYPE.ST_NORMAL 
			   && Skill.IsActive(sec) && !IsSameSoldier(JourneyFight.GetTopMargin().FindTargetSoldier((SelectableSoldierBehaviour)attacker),this)
			    && attacker.IsAlive() && !attacker.IsSyncope()) {
				LockTarget(attacker);
			}
		}		
	}
	
	public override void EndSilence() {
		base.EndSilence();
		// After silence ends, the soldier resumes on a living target or looks up and locks a new
		// one.
		if(m_target_soldier != null && m_target_soldier.IsAlive()) {
			StartFightOutput();
		} else {
			BaseSoldierBehaviour target = JourneyFight.GetTopMargin().FindTargetSoldier(this);
			LockTarget(target);
		}
	}
	
	public override void LockTarget(BaseSoldierBehaviour target) {
		base.LockTarget(target);
		// Output starts right after a lock, unless the soldier is leaving in LEAVEHALL or no lock
		// took hold.
		if(m_soldier_state != SoldierState.LEAVEHALL && HasLockTarget()) {
			StartFightOutput();
		}
	}
}

/// <summary>
/// Targets soldiers of its own party, favouring wounded ones.
/// </summary>
public class SupportSoldierBehaviour : SelectableSoldierBehaviour {

	public SupportSoldierBehaviour() { }

	protected override void StartFightOutput() {
		if(GetTargetSoldier() != null) {
			Vector2 soldierPos = PivotLocalPosition();
			Vector2 targetPos = JourneyFight.GetTopMargin().GetFormationPosition(this);
			// Uses a tighter 5-unit formation tolerance than the aggressive soldier's 8 units.
			if(Vector2.Distance(soldierPos,targetPos) > 5f) {
				JourneyFight.GetTopMargin().GetOpposingParty(this.GetParty());
				return;
			}
		}
		base.StartFightOutput();
	}

	protected override BaseSoldierBehaviour SetNewTarget(BaseSoldierBehaviour target) {
		// Passing the current target again changes nothing.
		if(!IsSameSoldier(target,m_target_soldier)) { //设置新目标
			if(null != target &&
			   (target.CurrentState == SoldierState.DIE || target.CurrentState == SoldierState.MOVE || target.IsSyncope())) {
				return GetTargetSoldier();
			}
			AttackPositionManager.GetInstance().ClearApplicantFromTarget(this,m_target_soldier);
			// Only same-party soldiers that are not on STANDBY and are not summon beasts are
			// accepted. Null or an enemy clears the target, after the old attack-position
			// application has been removed.
			if(null != target && this.GetParty () == target.GetParty() && target.CurrentState != SoldierState.STANDBY
			   && target.GetSoldierAttribute().RoleConfig().FightRoleType != FIGHT_ROLE_TYPE.SUMMON_BEAST) {
				m_target_soldier = target;
				m_soldier_attribute.TargetSoldier(target.GetSoldierAttribute());
				PassiveSkillDispatcher.DispatchPassiveSkill(GetSoldierAttribute(),m_soldier_attribute.TargetSoldier(),PASSIVE_SKILL_TYPE.PST_ADD_ATTR_WHEN_ICEBOLT);
			} else {
				m_target_soldier = null;
				m_soldier_attribute.TargetSoldier(null);
			}
			ReleaseTryLockTarget();
		}
		return GetTargetSoldier();
	}
	
	protected override bool TrySearchNewTarget() {
		if(!HasLockTarget()) {
			// Without a lock, the lowest-HP soldier of its own party becomes the target.
			BaseSoldierBehaviour target = FightController.GetInstance().GetLowestHpSoldier(this.GetParty());
			if(target != null) {
				SetNewTarget(target);
			}
		}
		if(HasLockTarget()) {
			StartFightOutput();
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// 战斗 返回本地坐标上的偏移量
	/// </summary>
	protected override Vector2 ComputeMoveSpeed() {
		ATTACK_RANGE_TYPE atk_range_type = GetSoldierAttribute().RoleConfig().AttackRangeType;
		// Same movement as the aggressive soldier: the LEAVEHALL goal is refreshed, and the step
		// is clamped so it does not overshoot.
		if(m_soldier_state == SoldierState.LEAVEHALL) {
			m_target_pos = JourneyFight.GetTopMargin().GetFormationPosition(this);
			m_target_pos = FightController.GetInstance().ClampToBorder(m_target_pos);
		}
		Vector2 offset = Vector2.zero;
		Vector2 pos = PivotLocalPosition();
		Vector2 target = m_target_pos;
		float distance = Vector2.Distance(pos, target);
		if(float.Epsilon < distance) {
			offset = (target - pos) / distance * FightMoveSpeed * Time.deltaTime;
			float cal_offset = Vector2.Distance(Vector2.zero,offset);
			if(cal_offset > distance) {
				offset = target - pos;
			}	
		}	
		return offset;
	}

	protected override bool ReachDestination() {	
		bool ret = true;
		Vector2 pos = PivotLocalPosition();
		// Keeps the goal in step with ComputeMoveSpeed. Arrival means within 5 units.
		if(m_soldier_state == SoldierState.LEAVEHALL) {
			m_target_pos = JourneyFight.GetTopMargin().GetFormationPosition(this);
			m_target_pos = FightController.GetInstance().ClampToBorder(m_target_pos);
		}
		if(Vector2.Distance(pos,m_target_pos) <= 5f) {
			ret = true;
		} else {
			ret = false;
		}
		return ret;
	}

	public override void OnSoldierMove(BaseSoldierBehaviour ob) {
		if(null == ob || IsSameSoldier(ob,this) || m_soldier_state == SoldierState.SYNCOPE || IsSyncope()) {
			return;
		}
		base.OnSoldierMove(ob);
		// Only turns to face a moving target and never retargets on movement.
		if(m_soldier_state != SoldierState.LEAVEHALL && IsSameSoldier(m_target_soldier,ob)) {
			TurnFaceToTarget(ob);
		}
	}

	protected override void StopFightOutput() {
	}

	/// <summary>
	/// A soldier needs healing when it is alive and below its max HP.
	/// </summary>
	private bool ReachAutoHealCondition(BaseSoldierBehaviour soldier) {
		if(soldier.IsAlive()){
			if(soldier.GetCurrentHP() < soldier.GetMaxHP()) {
				return true;
			}
			return false;
		} else {
			return false;
		}
	}

	public override void OnSoldierHpChanged(BaseSoldierBehaviour ob,Skill sec) {
		base.OnSoldierHpChanged(ob,sec);
		// Reacts only to HP changes in its own party, and only while able to attack and move.
		if(ob.GetParty() == this.GetParty() && IsCanAttackAndMove) {
			BaseSoldierBehaviour soldier = null;
			BaseSoldierBehaviour min_hp_percent_soldier = FightController.GetInstance().GetLowestHpSoldier(this.GetParty());
			if(min_hp_percent_soldier != null && ReachAutoHealCondition(min_hp_percent_soldier)) {
				soldier = min_hp_percent_soldier;
			} else {
				// Picks a random cutoff index, then keeps the last non-full-HP soldier seen,
				// stopping at the first index at or past the cutoff once one is held. With 4
				// soldiers, a cutoff of 2, and entries 0 and 3 wounded, it stops at i = 2 holding
				// entry 0. If only entry 3 is wounded, it ends holding entry 3.
				List<BaseSoldierBehaviour> soldier_list = FightController.GetInstance().GetTargetableSoldiers(this.GetParty());
				int count = UnityMiddleWare.Random(0,soldier_list.Count);
				for(int i = 0; i < soldier_list.Count; i++) {
					BaseSoldierBehaviour find_target = soldier_list[i];
					if(!IsFullHp(find_target)) {
						soldier = find_target;
					}
					if(i >= count && soldier != null) {
						break;
					}
				}
			}

			// Retargeting is skipped if the choice is unchanged or the soldier is in LEAVEHALL or
			// MOVE.
			if(null != soldier && !IsSameSoldier(soldier,m_target_soldier) && m_soldier_state != SoldierState.LEAVEHALL && m_soldier_state != SoldierState.MOVE) {
				SetNewTarget(soldier);
				TurnFaceToTarget(soldier);
				StartFightOutput();
			}
		}
	}

	protected override bool InitNewNormalOutput() {
		// Before each normal output, it reruns the heal-target choice from OnSoldierHpChanged. It
		// reports true whether or not a soldier was found.
		base.InitNewNormalOutput();
		BaseSoldierBehaviour soldier = null;
		BaseSoldierBehaviour min_hp_percent_soldier = FightController.GetInstance().GetLowestHpSoldier(this.GetParty());
		if(min_hp_percent_soldier != null && ReachAutoHealCondition(min_hp_percent_soldier)) {
			soldier = min_hp_percent_soldier;
		} else {
			List<BaseSoldierBehaviour> soldier_list = FightController.GetInstance().GetTargetableSoldiers(this.GetParty());
			int count = UnityMiddleWare.Random(0,soldier_list.Count);
			for(int i = 0; i < soldier_list.Count; i++) {
				BaseSoldierBehaviour find_target = soldier_list[i];
				if(!IsFullHp(find_target)) {
					soldier = find_target;
				}
				if(i >= count && soldier != null) {
					break;
				}
			}
		}
		if(null != soldier) {
			SetNewTarget(soldier);
			TurnFaceToTarget(soldier);
		}
		return true;
	}

	public override void EndSilence() {
		base.EndSilence();
		if(m_target_soldier != null && m_target_soldier.IsAlive()) {
			// Re-setting the same target does nothing through SetNewTarget. Only the facing and
			// restarted output matter here.
			SetNewTarget(m_target_soldier);
			TurnFaceToTarget(m_target_soldier);
			StartFightOutput();
		} else {
			// Falls back to the lowest-HP soldier of its own party.
			BaseSoldierBehaviour target = FightController.GetInstance().GetLowestHpSoldier(this.GetParty());
			SetNewTarget(target);
			TurnFaceToTarget(target);
			StartFightOutput();
		}
	}

	protected override bool TargetAtOutputRange() {
		if(m_target_soldier != null) {
			SkillInstance skill_attr = GetSoldierAttribute().FindSkill(m_current_skill_id);
			if(skill_attr != null && skill_attr.GetSkillType() == SKILL_TYPE.ST_ACTIVE) {
				Vector2 skill_output_range = skill_attr.GetCastDistance();
				Vector2 pos1 = PivotLocalPosition();
				Vector2 pos2 = m_target_soldier.PivotLocalPosition();
				// Per-axis distance between pivots minus half of each body's width on both axes,
				// compared strictly with the cast distance. For example, (100, 20) apart with
				// widths 40 and 60 gives (100, 20) - (20, 20) - (30, 30) = (50, -30), which is
				// inside a range of (60, 40).
				Vector2 dis = pos2 - pos1;
				dis.x = Mathf.Abs(dis.x);
				dis.y = Mathf.Abs(dis.y);
				dis = dis - new Vector2(GetBodySize().x/2,GetBodySize().x/2) - new Vector2(m_target_soldier.GetBodySize().x/2,m_target_soldier.GetBodySize().x/2);
				if(dis.x < skill_output_range.x && dis.y < skill_output_range.y) {
					return true;
				}
				return false;
			} else {
				// For near-range roles, only the horizontal gap to its own formation position is
				// checked against the output range.
				if(GetSoldierAttribute().RoleConfig().AttackRangeType == ATTACK_RANGE_TYPE.ART_NEAR) {
					Vector2 pos1 = PivotLocalPosition();
					Vector2 pos2 = JourneyFight.GetTopMargin().GetFormationPosition(this);
					return Mathf.Abs(pos2.x - pos1.x) <= GetFightOutputRange().x;
				} else {
					return base.TargetAtOutputRange();
				}
			}
		} else {
			return false;
		}
	}

	/// <summary>
	/// Lock requests have no effect on support soldiers. Their targets come only from SetNewTarget
	/// during heal selection.
	/// </summary>
	public override void LockTarget(BaseSoldierBehaviour target) {
	}

	public override void ForceLockTarget(BaseSoldierBehaviour target) {
		// A forced target is dropped rather than applied.
		m_force_target_soldier = null;
	}

	public override void ReleaseForceLockTarget() {
	}

}
}
