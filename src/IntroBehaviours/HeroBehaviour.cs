/*
 * Runs a player-side hero soldier. Press and drag events on its own game object become selection,
 * a drag line drawn from the hero to the finger, and on release a tap command that subclasses turn
 * into attack or movement. The class also keeps a selection flag on an overlay camera and a pull
 * lock for the strongest tank. It handles revival through a one-second coroutine, and at game over
 * or scene exit it walks back to a formation slot. Touch state lives in activeTouchId, and Awake
 * must run first because it creates the select flag that Show, Hide and UpdateSelectSpritePos
 * dereference.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SmoothMoves;
using System;
using Battle2;
using Traps;
using Display;
using IntroBehaviours;
using Strings;

namespace IntroBehaviours
{
	public class HeroBehaviour : BaseSoldierBehaviour
	{
		private const float DURATION_SPARK = 0.2f;
		protected const string SoldierGroupKey = "soldier_group";
		protected Camera overlayCamera;
		protected bool isDragging;
		protected Transform selectFlagTransform;
		protected bool isSelectAnimating;
		protected LineBehaviour dragLine;
		protected bool isPullActive;
		protected bool isSkillLocked;
		protected bool isAwaitingSkillEnd;
		protected bool isMovingByPlayer;
		/// <summary>
		/// Holds the id that CoroutineDriver returns for the revive coroutine, so OnGameOver can
		/// end that coroutine if the match ends mid-revive.
		/// </summary>
		private string mReviveCoroutineId;
		/// <summary>
		/// The formation slot the hero walks back to after game over, at scene exit (plus an x
		/// offset), and when an attack ends in state B.
		/// </summary>
		protected FormationSlot rallyPosition = FormationSlot.A;
		/// <summary>
		/// -4 means no touch is tracked. HasTouchId tests only for -4, while IsTouchValid rejects
		/// any negative id. So a touch with some other negative id can select the hero but can
		/// never drag or issue a tap.
		/// </summary>
		protected int activeTouchId = -4;
		/// <summary>
		/// OnSkillOver adds the ids of skill targets here, and OnSoldierDie removes the ids of
		/// enemies that die. AutoHeroBehaviour uses the set to skip retargeting onto these
		/// soldiers.
		/// </summary>
		protected HashSet<int> killedSoldierIds = new HashSet<int>();

		public bool IsSkillLocked()
		{
			return this.isSkillLocked;
		}

		protected void SetSkillLocked(bool locked)
		{
			this.isSkillLocked = locked;
		}

		protected override void Awake()
		{
			this.isMovingByPlayer = false;
			this.GetSoldierAttribute().SetParties(PARTY_TYPE.SELF);
			base.Awake();
			this.isDragging = false;
			// The flag is created here so that selectFlagTransform exists before any later call
			// uses it.
			this.CreateSelectFlag();
		}

		public virtual bool IsPullActive()
		{
			return this.isPullActive;
		}

		/// <summary>
		/// Each call first clears the lock. The lock is then set only if this hero can pull and no
		/// active SELF soldier that can pull has strictly greater max HP. Example: tanks with 5000
		/// and 6000 HP, and only the 6000 one locks; with two 5000 HP tanks, both lock.
		/// </summary>
		public virtual void SetPullActive(bool active)
		{
			this.isPullActive = active;
			this.SetSkillLocked(false);
			if (this.isPullActive && this.CanPullMonster())
			{
				bool flag = true;
				int maxHP = this.GetMaxHP();
				List<BaseSoldierBehaviour> list = FightController.GetInstance().GetActiveSoldiers(PARTY_TYPE.SELF);
				for (int i = 0; i < list.Count; i++)
				{
					BaseSoldierBehaviour baseSoldierBehaviour = list[i];
					if (null != baseSoldierBehaviour && baseSoldierBehaviour.GetMaxHP() > maxHP && baseSoldierBehaviour.CanPullMonster())
					{
						flag = false;
						break;
					}
				}
				if (flag)
				{
					this.SetSkillLocked(true);
				}
			}
		}

		public override bool CanPullMonster()
		{
			HeroConfig heroConfig = this.GetSoldierAttribute().RoleConfig() as HeroConfig;
			// Only heroes whose config is a HeroConfig with the TANK role can pull; any other
			// config returns false.
			return heroConfig != null && heroConfig.HeroRoleType == HERO_ROLE_TYPE.TANK;
		}

		protected internal virtual void RegisterTouchEvents()
		{
			if (this.GetParty() == PARTY_TYPE.SELF)
			{
				// The delegates are assigned rather than added, so calling this again after a
				// revive doesn't stack duplicate handlers.
				UIEventListener.Get(base.gameObject).onPress = new UIEventListener.BoolDelegate(this.OnPressState);
				UIEventListener.Get(base.gameObject).onDrag = new UIEventListener.VectorDelegate(this.OnDragged);
			}
		}

		private void UnregisterTouchEvent()
		{
			if (this.GetParty() == PARTY_TYPE.SELF)
			{
				UIEventListener.Get(base.gameObject).onPress = null;
				UIEventListener.Get(base.gameObject).onDrag = null;
			}
		}

		protected void CreateSelectFlag()
		{
			// Find returns null when no object has the given name, so the next dereference would
			// throw. The flag starts hidden, is parented under a named object, and is scaled to
			// 0.44 of its pixel-perfect size.
			GameObject original = Resources.Load(EncodedStringCache.aVl()) as GameObject;
			GameObject gameObject = UnityEngine.Object.Instantiate(original) as GameObject;
			this.selectFlagTransform = gameObject.transform;
			UISprite component = gameObject.GetComponent<UISprite>();
			this.HideSelectFlag();
			this.overlayCamera = (GameObject.Find(EncodedStringCache.aVM()).camera);
			GameObject flagParent = GameObject.Find(EncodedStringCache.aVm());
			this.selectFlagTransform.parent = flagParent.transform;
			this.selectFlagTransform.localRotation = Quaternion.identity;
			component.MakePixelPerfect();
			this.selectFlagTransform.localScale *= 0.44000003f;
			this.UpdateSelectSpritePos();
		}

		public virtual void SetRallyPosition(FormationSlot slot)
		{
			this.rallyPosition = slot;
		}

		public override void EnterScene()
		{
			base.EnterScene();
			SmoothMoves.BoneAnimation component = this.m_trans.FindChild(EncodedStringCache.El()).GetComponent<SmoothMoves.BoneAnimation>();
			this.RegisterTouchEvents();
		}

		protected override void InitBehaviour()
		{
			if (this.GetParty() == PARTY_TYPE.SELF)
			{
				// For a non-summon, the transform is moved by HeroSpawnPosition only long enough
				// to read the pivot, then put back. So m_target_pos becomes the spawn point while
				// the hero starts where it stands and walks in under state a, until
				// UpdateEntranceState sees it arrive.
				if (!this.m_is_summon)
				{
					Vector3 localPosition = this.m_trans.localPosition;
					this.m_trans.localPosition += (Vector3)FightController.GetInstance().HeroSpawnPosition;
					this.m_target_pos = this.PivotLocalPosition();
					this.m_trans.localPosition = localPosition;
					this.StopAnimation(EncodedStringCache.GetString248());
					this.PlayAnimation(EncodedStringCache.EM());
					this.ChangeState(SoldierState.a);
					this.TurnFaceToTarget(this.m_target_pos);
				}
				else
				{
					this.ChangeState(SoldierState.C);
					this.PlayAnimation(EncodedStringCache.GetString248());
				}
				PassiveSkillDispatcher.DispatchPassiveSkill(this.GetSoldierAttribute(), null, PASSIVE_SKILL_TYPE.ENTER_SCENE);
				this.m_has_init = true;
			}
			else
			{
				// Heroes of other parties only log here and never set m_has_init.
				UnityMiddleWare.Log(EncodedStringCache.aVN());
			}
		}

		protected override void InitEffect()
		{
			base.InitEffect();
			this.LoadReviveFx();
		}

		public override void Revive(float hpRatio)
		{
			// The state changes to H before anything else, which OnGameOver checks to detect a
			// revive in progress. Simulate(0, true) rewinds the particle effect so Play restarts
			// it from the beginning.
			this.ChangeState(SoldierState.H);
			this.MyStopAllCoroutines();
			Transform transform = this.m_trans.FindChild(EncodedStringCache.aVn());
			this.m_soldier_attribute.SetHpByRatio(hpRatio);
			base.gameObject.SetActive(true);
			if (transform != null)
			{
				transform.GetComponent<ParticleSystem>().Simulate(0f, true);
				transform.GetComponent<ParticleSystem>().Play(true);
			}
			this.mReviveCoroutineId = CoroutineDriver.Instance.BeginCoroutine(this.ReviveCoroutine());
		}

		/// <summary>
		/// After one second, this redoes what a fresh spawn needs. It re-registers the touch events
		/// that Die removed and re-adds the attack-position record. It looks up the bone animation,
		/// effect group, camera and shadow again, rebuilds the blood bar and picks a random normal
		/// skill. It then notifies FightController of the birth and searches for a target; the base
		/// search always returns false, but subclasses can search for real.
		/// </summary>
		protected IEnumerator ReviveCoroutine()
		{
			yield return new WaitForSeconds(1f);
			this.PlayAnimation(EncodedStringCache.GetString248());
			this.GetSoldierAttribute().CacheAnimationLengths(this);
			this.RegisterTouchEvents();
			AttackPositionManager.GetInstance().AddSoldierRecord(this);
			this.m_has_init = true;
			this.m_soldier_bone_animation = ((Component)this.m_trans.Find(EncodedStringCache.El())).GetComponent<SmoothMoves.BoneAnimation>();
			this.m_effect_group_trans = this.m_trans.Find(EncodedStringCache.wy());
			this.m_camera = GameObject.Find(EncodedStringCache.TZ()).camera;
			this.m_shadow_transform = this.m_trans.Find(EncodedStringCache.Em());
			this.InitBloodBar();
			this.MyStopAllCoroutines();
			this.m_current_skill_id = this.GetRandomNormalSkillID();
			this.ClearSkillBehavior();
			FightController.GetInstance().NotifySoldierBirth(this);
			this.ChangeState(SoldierState.C);
			this.TrySearchNewTarget();
		}

		private void LoadReviveFx()
		{
			if (this.GetParty() == PARTY_TYPE.SELF)
			{
				// The effect child is created only once, and it gets a fixed name so that Revive
				// and OnGameOver can find it again by name. It sits at the pivot and starts
				// stopped.
				Transform transform = this.m_trans.FindChild(EncodedStringCache.aVn());
				if (transform == null)
				{
					GameObject original = Resources.Load(EncodedStringCache.aVO()) as GameObject;
					transform = ((UnityEngine.Object.Instantiate(original) as GameObject).transform);
					transform.name = EncodedStringCache.aVn();
					transform.parent = this.m_trans;
					transform.localPosition = UnityMiddleWare.WorldToLocalPoint(this.m_trans, this.PivotWorldPosition());
					transform.localScale = Vector3.one;
					transform.GetComponent<ParticleSystem>().Stop();
				}
			}
		}

		private void UpdateDragLine()
		{
			// While a drag is in progress, this keeps the line's start attached to the moving
			// hero.
			if (this.isDragging)
			{
				Vector3 startPosition = this.PivotScreenPosition();
				this.dragLine.RefreshStartPosition(startPosition);
			}
		}

		protected override void UpdateMoveState()
		{
			base.UpdateMoveState();
			if (this.ModelIsActive())
			{
				this.UpdateSelectSpritePos();
				this.UpdateDragLine();
			}
		}

		protected override void UpdateEntranceState()
		{
			this.UpdateMoveState();
			// Arrival from the entrance walk switches the hero to state C, swaps the animations
			// and asks FightController to re-check the battle state.
			if (this.m_soldier_state == SoldierState.a && this.ReachDestination())
			{
				this.ChangeState(SoldierState.C);
				this.StopAnimation(EncodedStringCache.EM());
				this.PlayAnimation(EncodedStringCache.GetString248());
				FightController.GetInstance().CheckBattleState();
			}
		}

		protected override bool ReachDestination()
		{
			bool flag = base.ReachDestination();
			if (flag)
			{
				// Reaching any destination clears isMovingByPlayer, which lets InitAutoSkillOutput
				// run again.
				this.isMovingByPlayer = false;
			}
			return flag;
		}

		protected override bool InitAutoSkillOutput()
		{
			return !this.isMovingByPlayer && base.InitAutoSkillOutput();
		}

		protected internal bool IsDragging()
		{
			return this.isDragging;
		}

		/// <summary>
		/// The hero's screen position on the battle camera is turned into a world point on the
		/// overlay camera. The local z is then forced to -1 whatever the conversion gave.
		/// </summary>
		private void UpdateSelectSpritePos()
		{
			Vector3 position = this.PivotScreenPosition();
			Vector3 position2 = UnityMiddleWare.ScreenToWorldPoint(this.overlayCamera, position);
			this.selectFlagTransform.position = position2;
			Vector3 localPosition = this.selectFlagTransform.localPosition;
			localPosition.z = -1f;
			this.selectFlagTransform.localPosition = localPosition;
		}

		protected virtual void TrySelect()
		{
			if (this.GetParty() == PARTY_TYPE.ENEMY)
			{
				return;
			}
			if (FightController.GetInstance().HasSoldierInActionProtect())
			{
				return;
			}
			AudioPlayer.Instance.PlayAudio(5);
			FightController.GetInstance().SetSelectedSoldier(this);
			this.m_blood_bar.SetSelected = true;
			// The pulse coroutine starts only when none is running, so quick repeated presses
			// don't overlap the tweens.
			if (!this.isSelectAnimating)
			{
				base.StartCoroutine(this.OnSelectedCoroutine());
			}
		}

		/// <summary>
		/// The mesh turns white and scales up by 0.05 over 0.1 s, then scales back over 0.1 s and
		/// gets its original color back, 0.2 s in all.
		/// </summary>
		private IEnumerator OnSelectedCoroutine()
		{
			this.isSelectAnimating = true;
			Color new_mesh_color = new Color(1f, 1f, 1f, 1f);
			this.m_soldier_bone_animation.SetMeshColor(new_mesh_color);
			Vector3 scale_offset = new Vector3(0.05f, 0.05f, 0.05f);
			Vector3 scale = this.m_original_scale;
			TweenScale.Begin(this.m_soldier_bone_animation.gameObject, 0.1f, scale + scale_offset).method = UITweener.Method.EaseInOut;
			yield return new WaitForSeconds(0.1f);
			TweenScale.Begin(this.m_soldier_bone_animation.gameObject, 0.1f, scale).method = UITweener.Method.EaseInOut;
			yield return new WaitForSeconds(0.1f);
			this.m_soldier_bone_animation.SetMeshColor(this.m_original_mesh_color);
			this.isSelectAnimating = false;
			yield break;
		}

		protected override bool TrySearchNewTarget()
		{
			// The base hero never picks targets by itself; AutoHeroBehaviour overrides this.
			return false;
		}

		public override void ShowSelectFlag()
		{
			this.selectFlagTransform.gameObject.SetActive(true);
		}

		public override void HideSelectFlag()
		{
			if (this.m_blood_bar != null)
			{
				this.m_blood_bar.SetSelected = false;
			}
			this.selectFlagTransform.gameObject.SetActive(false);
		}

		protected virtual void OnPressState(GameObject pressedObject, bool pressed)
		{
			if (pressed)
			{
				// Only the first finger is recorded while none is tracked, but every press still
				// tries to select the hero.
				if (!this.HasTouchId())
				{
					this.activeTouchId = UICamera.currentTouchID;
				}
				this.TrySelect();
			}
			else
			{
				// A release counts only if it comes from the tracked touch and that touch id isn't
				// negative.
				if (this.activeTouchId != UICamera.currentTouchID || !this.IsTouchValid())
				{
					return;
				}
				if (this.dragLine != null)
				{
					this.dragLine.Hide();
				}
				// A release after dragging sends a tap at the current touch position, if the hero
				// is controllable. The try-lock soldier is notified first. Any accepted release
				// resets the touch id, whether or not a drag happened.
				if (this.isDragging)
				{
					if (this.CanBeControlled())
					{
						Vector2 try_search_position = this.GetTouchPosition();
						if (this.m_try_lock_target_soldier != null)
						{
							this.m_try_lock_target_soldier.OnTryLockRelease();
						}
						this.HandleTapCommand(try_search_position);
					}
					this.isDragging = false;
				}
				this.activeTouchId = -4;
			}
		}

		/// <summary>
		/// A live forced target that isn't stunned wins over any request. Asking for the current
		/// target again changes nothing. A new target in state f or a is refused and the current
		/// target kept. Otherwise the attack-position claim on the old target is dropped, and the
		/// new target is taken unless it is null, in state h or not targetable, in which case the
		/// target is cleared. Only a real adoption dispatches the SET_TARGET passive; both paths
		/// release the try-lock.
		/// </summary>
		protected override BaseSoldierBehaviour SetNewTarget(BaseSoldierBehaviour target)
		{
			if (this.m_force_target_soldier != null && this.m_force_target_soldier.IsAlive() && !this.m_force_target_soldier.IsSyncope())
			{
				this.m_target_soldier = this.m_force_target_soldier;
				this.m_soldier_attribute.TargetSoldier(this.m_force_target_soldier.GetSoldierAttribute());
				return this.m_force_target_soldier;
			}
			if (!BaseSoldierBehaviour.IsSameSoldier(target, this.m_target_soldier))
			{
				if (null != target && (target.CurrentState == SoldierState.f || target.CurrentState == SoldierState.a))
				{
					return this.GetTargetSoldier();
				}
				AttackPositionManager.GetInstance().ClearApplicantFromTarget(this, this.m_target_soldier);
				if (null != target && target.CurrentState != SoldierState.h && target.GetSoldierAttribute().RoleConfig().FightRoleType != FIGHT_ROLE_TYPE.NOT_TARGETABLE)
				{
					this.m_target_soldier = target;
					this.m_soldier_attribute.TargetSoldier(this.m_target_soldier.GetSoldierAttribute());
					PassiveSkillDispatcher.DispatchPassiveSkill(this.GetSoldierAttribute(), this.m_soldier_attribute.TargetSoldier(), PASSIVE_SKILL_TYPE.SET_TARGET);
				}
				else
				{
					this.m_target_soldier = null;
					this.m_soldier_attribute.TargetSoldier(null);
				}
				this.ReleaseTryLockTarget();
			}
			return this.GetTargetSoldier();
		}

		/// <summary>
		/// Cancels the current skill and the attack animation unless the hero is under action
		/// protection. Subclasses call this first and then decide between attacking and moving.
		/// </summary>
		public virtual void HandleTapCommand(Vector3 screenPosition)
		{
			if (!this.IsInActionProtect())
			{
				this.ClearSkillBehavior();
				this.m_attack_animation_over = true;
				this.StopAttackAnimation();
			}
		}

		public bool HasTouchId()
		{
			bool result = true;
			if (this.activeTouchId == -4)
			{
				result = false;
			}
			return result;
		}

		protected bool IsTouchValid()
		{
			bool result = true;
			if (this.activeTouchId < 0)
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// The result only means something while IsTouchValid holds for activeTouchId.
		/// </summary>
		protected Vector2 GetTouchPosition()
		{
			Vector2 result = default(Vector2);
			result = UICamera.GetTouch(this.activeTouchId).pos;
			return result;
		}

		protected virtual void OnDragged(GameObject draggedObject, Vector2 delta)
		{
			if (this.CanBeControlled() && this.activeTouchId == UICamera.currentTouchID)
			{
				// The first valid drag event creates the line at the hero's pivot; every event
				// after that moves its end.
				if (!this.isDragging && this.IsTouchValid())
				{
					this.isDragging = true;
					Vector2 startPosition = this.PivotScreenPosition();
					this.dragLine = LineMaker.Instance.InstanceNewLine(startPosition);
				}
				this.RefreshDragEnd();
			}
		}

		/// <summary>
		/// This does not call the base. The base hero only keeps the line's end attached while its
		/// try-lock soldier moves.
		/// </summary>
		public override void OnSoldierMove(BaseSoldierBehaviour soldier)
		{
			if (this.IsDragging() && BaseSoldierBehaviour.IsSameSoldier(this.m_try_lock_target_soldier, soldier))
			{
				this.RefreshDragEnd();
			}
		}

		/// <summary>
		/// The touch point is mapped to local space and checked for an enemy under the finger,
		/// which sets the try-lock. It is then clamped to the border and mapped back to the screen,
		/// so the line stops at the battlefield edge. A try-lock target instead snaps the end to
		/// that soldier's pivot. The line must already exist; OnDragged creates it.
		/// </summary>
		public void RefreshDragEnd()
		{
			if (!this.IsTouchValid())
			{
				return;
			}
			Vector2 oppositeStartPosition = default(Vector2);
			Vector2 touchPosition = this.GetTouchPosition();
			Vector2 vector = UnityMiddleWare.ScreenToWorldPoint(this.m_camera, touchPosition);
			Vector2 endPosition = UnityMiddleWare.WorldToLocalPoint(this.m_trans.parent, vector);
			BaseSoldierBehaviour try_search_target_soldier = this.FindEnemyAtScreen(touchPosition);
			this.UpdateLineStyle(try_search_target_soldier);
			Vector2 value = FightController.GetInstance().ClampToBorder(endPosition);
			Vector2 clampedWorldPoint = UnityMiddleWare.LocalToWorldPoint(this.m_trans.parent, value);
			oppositeStartPosition = UnityMiddleWare.WorldToScreenPoint(this.m_camera, clampedWorldPoint);
			if (this.m_try_lock_target_soldier != null)
			{
				oppositeStartPosition = this.m_try_lock_target_soldier.PivotScreenPosition();
			}
			this.dragLine.RefreshEndPosition(oppositeStartPosition);
		}

		/// <summary>
		/// Performs a whole drag at once from a given screen point: it builds and places the line,
		/// hides it, and sends the tap right away. It returns early if LineMaker gives back no
		/// line.
		/// </summary>
		public virtual void StartDragLine(Vector2 screenPosition)
		{
			if (this.CanBeControlled() && !this.isDragging)
			{
				BaseSoldierBehaviour try_search_target_soldier = this.FindEnemyAtScreen(screenPosition);
				this.dragLine = LineMaker.Instance.InstanceNewLine(this.PivotScreenPosition());
				if (this.dragLine == null)
				{
					return;
				}
				Vector2 endPosition = default(Vector2);
				Vector2 vector = UnityMiddleWare.ScreenToWorldPoint(this.m_camera, screenPosition);
				Vector2 position = UnityMiddleWare.WorldToLocalPoint(this.m_trans.parent, vector);
				this.UpdateLineStyle(try_search_target_soldier);
				if (try_search_target_soldier != null)
				{
					try_search_target_soldier.OnTryLockRelease();
				}
				Vector2 value = FightController.GetInstance().ClampToBorder(position);
				Vector2 clampedWorldPoint = UnityMiddleWare.LocalToWorldPoint(this.m_trans.parent, value);
				endPosition = UnityMiddleWare.WorldToScreenPoint(this.m_camera, clampedWorldPoint);
				if (this.m_try_lock_target_soldier != null)
				{
					endPosition = this.m_try_lock_target_soldier.PivotScreenPosition();
				}
				this.dragLine.RefreshStartPosition(this.PivotScreenPosition());
				this.dragLine.RefreshEndPosition(endPosition);
				if (this.dragLine != null)
				{
					this.dragLine.Hide();
				}
				this.HandleTapCommand(screenPosition);
			}
		}

		protected virtual void UpdateLineStyle(BaseSoldierBehaviour target)
		{
			this.SetTryLockTarget(target);
			PARTY_TYPE party = PARTY_TYPE.NONE;
			if (target != null)
			{
				party = target.GetParty();
			}
			PARTY_TYPE party2 = this.GetParty();
			// Mode.End marks a soldier of a different party whose value isn't 0; Mode.Middle
			// covers same-party soldiers and no soldier at all. The call above also stores the
			// target, which may be null, as the try-lock soldier.
			if (party2 != party && party != 0)
			{
				this.dragLine.SetLineType(Mode.End);
			}
			else
			{
				this.dragLine.SetLineType(Mode.Middle);
			}
		}

		/// <summary>
		/// Of the hits whose parent has the expected name, the last qualifying soldier in array
		/// order wins. A qualifying soldier is alive, not stunned, of another party and targetable.
		/// RaycastAll returns hits in no set order, so nearness isn't guaranteed. With no match the
		/// result is null.
		/// </summary>
		public virtual BaseSoldierBehaviour FindEnemyAtScreen(Vector3 screenPosition)
		{
			BaseSoldierBehaviour result = null;
			Ray ray = this.m_camera.ScreenPointToRay(screenPosition);
			RaycastHit[] array = Physics.RaycastAll(ray);
			for (int i = 0; i < array.Length; i++)
			{
				Transform transform = array[i].transform;
				if (EncodedStringCache.aVo() == transform.parent.name)
				{
					BaseSoldierBehaviour component = transform.GetComponent<BaseSoldierBehaviour>();
					if (null != component && component.IsAlive() && !component.IsSyncope() && this.GetParty() != component.GetParty() && component.GetSoldierAttribute().RoleConfig().FightRoleType != FIGHT_ROLE_TYPE.NOT_TARGETABLE)
					{
						result = component;
					}
				}
			}
			return result;
		}

		public override void OnGameOver()
		{
			// An active hero that isn't reviving loses its buffs and touch input; if it is also a
			// living SELF hero, it drops its target and walks back to its rally slot in state B.
			if (base.gameObject.activeSelf && !this.IsReviving())
			{
				this.GetSoldierAttribute().ClearBuffs();
				this.UnregisterTouchEvent();
				if (this.GetParty() == PARTY_TYPE.SELF && this.IsAlive())
				{
					this.SetNewTarget(null);
					if (this.dragLine != null)
					{
						this.dragLine.Hide();
					}
					this.ChangeState(SoldierState.B);
					this.PlayAnimation(EncodedStringCache.EM());
					this.m_target_pos = FightController.GetInstance().GetFormationPosition(this.rallyPosition);
					this.TurnFaceToTarget(this.m_target_pos);
				}
			}
			else if (this.m_soldier_state == SoldierState.H)
			{
				CoroutineDriver.Instance.EndCoroutine(mReviveCoroutineId);
				Transform transform = this.m_trans.FindChild(EncodedStringCache.aVn());
				if (transform != null)
				{
					transform.GetComponent<ParticleSystem>().Stop(true);
				}
				this.m_has_init = true;
				this.GetSoldierAttribute().ClearBuffs();
				this.HideSelectFlag();
				this.InitBloodBar();
				this.SetNewTarget(null);
				this.ChangeState(SoldierState.B);
				this.PlayAnimation(EncodedStringCache.EM());
				this.m_target_pos = FightController.GetInstance().GetFormationPosition(this.rallyPosition);
				this.TurnFaceToTarget(this.m_target_pos);
			}
		}

		public override void ExitScene()
		{
			if (base.gameObject.activeSelf)
			{
				this.UnregisterTouchEvent();
				if (this.GetParty() == PARTY_TYPE.SELF)
				{
					this.ChangeState(SoldierState.b);
					this.PlayAnimation(EncodedStringCache.EM());
					this.m_target_pos = FightController.GetInstance().GetFormationPosition(this.rallyPosition);
					// SELF heroes head for a point 800 units along x past their rally slot, in
					// state b; others go idle in state C.
					this.m_target_pos.x += 800f;
					this.TurnFaceToTarget(this.m_target_pos);
				}
				else
				{
					this.ChangeState(SoldierState.C);
					this.PlayAnimation(EncodedStringCache.GetString248());
				}
			}
		}

		public bool CanBeControlled()
		{
			// Drag, tap and release handling all check this. Example: during the entrance walk
			// (state a) every drag is ignored.
			return this.m_soldier_state != SoldierState.G && this.m_soldier_state != SoldierState.b && this.m_soldier_state != SoldierState.B && this.m_soldier_state != SoldierState.f && this.m_soldier_state != SoldierState.a && !this.IsSyncope();
		}

		protected override void Die()
		{
			base.Die();
			if (this.GetParty() == PARTY_TYPE.SELF)
			{
				AudioPlayer.Instance.PlayAudio(15);
			}
			// Touch input is removed and any drag cancelled, so a finger still held can't issue a
			// command after death.
			this.UnregisterTouchEvent();
			if (this.IsDragging())
			{
				this.dragLine.Hide();
				this.isDragging = false;
			}
			this.activeTouchId = -4;
		}

		public override void OnSoldierDie(BaseSoldierBehaviour soldier)
		{
			base.OnSoldierDie(soldier);
			// A puppet dies together with its summoner.
			if (BaseSoldierBehaviour.IsSameSoldier(this.Summoner, soldier))
			{
				if (this.IsPuppet)
				{
					this.Die();
					return;
				}
			}
			if (null == soldier)
			{
				return;
			}
			if (BaseSoldierBehaviour.IsSameSoldier(this.m_target_soldier, soldier))
			{
				this.ClearSkillBehaviorNeedTarget();
				this.SetNewTarget(null);
				// In states c, E, e and F the hero looks for a new target. If it finds none it
				// falls back to C, and it plays idle only when the attack animation has finished.
				switch (this.m_soldier_state)
				{
				case SoldierState.c:
				case SoldierState.E:
				case SoldierState.e:
				case SoldierState.F:
					if (!this.TrySearchNewTarget())
					{
						this.ChangeState(SoldierState.C);
						if (this.m_attack_animation_over)
						{
							this.PlayAnimation(EncodedStringCache.GetString248());
						}
					}
					break;
				case SoldierState.d:
					break;
				}
			}
			if (BaseSoldierBehaviour.IsSameSoldier(this.m_try_lock_target_soldier, soldier))
			{
				this.ReleaseTryLockTarget();
			}
			// The pull lock is worked out again, because the soldier that died may have been a
			// higher-HP tank or the lock holder.
			if (this.IsPullActive())
			{
				this.SetPullActive(true);
			}
			if (soldier.GetParty() != this.GetParty())
			{
				this.killedSoldierIds.Remove(soldier.GetUserSoldierID());
			}
		}

		public override void OnSkillOver(SkillBehaviour skill)
		{
			base.OnSkillOver(skill);
			if (skill != null)
			{
				BaseSoldierBehaviour skillTarget = skill.SkillTarget;
				if (skillTarget != null)
				{
					// The set ignores duplicates, so the Contains check only skips a repeat Add.
					// isAwaitingSkillEnd is cleared only when the skill had a target.
					int userSoldierID = skillTarget.GetUserSoldierID();
					if (!this.killedSoldierIds.Contains(userSoldierID))
					{
						this.killedSoldierIds.Add(userSoldierID);
					}
					this.isAwaitingSkillEnd = false;
				}
			}
		}

		protected override void AttackEnd()
		{
			base.AttackEnd();
			// An attack that ends during the game-over walk (state B) resumes walking to the rally
			// slot; in state C the hero looks for a new target.
			if (this.m_soldier_state == SoldierState.B)
			{
				this.PlayAnimation(EncodedStringCache.EM());
				this.m_target_pos = FightController.GetInstance().GetFormationPosition(this.rallyPosition);
				this.TurnFaceToTarget(this.m_target_pos);
			}
			if (this.m_soldier_state == SoldierState.C)
			{
				this.TrySearchNewTarget();
			}
		}

		public override void RefreshMoveState()
		{
			// Keeps the select flag and drag line in step after an outside refresh of movement.
			base.RefreshMoveState();
			this.UpdateSelectSpritePos();
			this.UpdateDragLine();
		}

		public FormationSlot GetRallyPosition()
		{
			return this.rallyPosition;
		}
	}
}
