/*
 * Extends the NGUI draggable panel with a saved home position, index-based scrolling, one-way drag
 * locks and an out-of-bounds release callback. Awake snapshots the panel's local position and clip
 * range. ReplaceToOriginalPos restores that snapshot, and the index methods measure from it,
 * either animating through SpringPanel or shifting at once through MoveRelative. Press records the
 * resting position that RestrictWithinBounds springs back to when the content fits inside the
 * clip. IsMoving is set to 2 on enable and on press, and each drag-finished callback lowers it by
 * one.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

[Obfuscation(Exclude = true)]
public class UIDragablePanelExtend : UIDraggablePanel
{
	public delegate void OnDragBottomOrTop();

	/// <summary>
	/// Panel local x and y recorded in Press while no spring is running; RestrictWithinBounds uses
	/// them as the spring target when content fits.
	/// </summary>
	private float mOldClipRX;

	private float mOldClipRY;

	/// <summary>
	/// Starts at 1024×768 and is replaced in OnEnable by the clip width and height; content no
	/// larger than these counts as fitting.
	/// </summary>
	private int mDeltaX = 1024;

	private int mDeltaY = 768;

	/// <summary>
	/// Last offset from CalculateConstrainOffset, written by both RestrictWithinBounds and Press.
	/// </summary>
	private Vector3 constraint;

	/// <summary>
	/// Invoked on release when the panel is out of bounds by more than 0.001; AddPanel sets it.
	/// </summary>
	public UIDragablePanelExtend.OnDragBottomOrTop mDragBtmOrTop;

	/// <summary>
	/// Invoked on every drag step that is dropped because IsStopDragRight is set and the step moves
	/// left (negative x).
	/// </summary>
	public UIDragablePanelExtend.OnDragBottomOrTop mStopRightDrag;

	/// <summary>
	/// Drops drag steps with positive x; checked in Drag after axis scaling.
	/// </summary>
	public bool IsStopDragLeft;

	public bool IsStopDragRight;

	/// <summary>
	/// Home snapshot taken in Awake and again by each ResetPanelValues call; all index methods
	/// compute targets from it.
	/// </summary>
	private Vector3 m_ori_panel_pos = Vector3.zero;

	private Vector4 m_ori_panel_clip = Vector4.zero;

	protected override void Awake()
	{
		base.Awake();
		this.ResetPanelValues();
	}

	public void ResetPanelValues()
	{
		this.m_ori_panel_pos = base.transform.localPosition;
		this.m_ori_panel_clip = base.transform.GetComponent<UIPanel>().clipRange;
	}

	/// <summary>
	/// Position and clip range are restored together so the visible window matches the saved
	/// position.
	/// </summary>
	public void ReplaceToOriginalPos()
	{
		base.transform.localPosition = this.m_ori_panel_pos;
		base.transform.GetComponent<UIPanel>().clipRange = this.m_ori_panel_clip;
	}

	/// <summary>
	/// Replaces any earlier callback rather than adding to it.
	/// </summary>
	public void AddPanel(UIDragablePanelExtend.OnDragBottomOrTop function)
	{
		this.mDragBtmOrTop = function;
	}

	public int IsMoving { get; protected set; }

	protected override void OnEnable()
	{
		base.OnEnable();
		this.IsMoving = 2;
		this.mDeltaX = (int)this.mPanel.clipRange.z;
		this.mDeltaY = (int)this.mPanel.clipRange.w;
		// dragF is combined here and removed in OnDisable, so it is registered once per enabled
		// period.
		this.onDragFinished = (UIDraggablePanel.OnDragFinished)Delegate.Combine(this.onDragFinished, new UIDraggablePanel.OnDragFinished(this.dragF));
	}

	/// <summary>
	/// Without instant and with MomentumAndSpring, animates toward a corrected position; otherwise
	/// it snaps by the constraint and clears momentum and scroll. It returns true in every case.
	/// </summary>
	public override bool RestrictWithinBounds(bool instant)
	{
		this.constraint = this.mPanel.CalculateConstrainOffset(this.bounds.min, this.bounds.max);
		if (!instant && this.dragEffect == UIDraggablePanel.DragEffect.MomentumAndSpring)
		{
			// Clearing the flag makes NGUI recompute bounds the next time they are read.
			this.mCalculatedBounds = false;
			Vector3 constrainOffset = this.mTrans.localPosition + this.constraint;
			// Example: bounds x from -300 to 500 give a width of 800, which fits a 1024 clip, so
			// the x target is replaced below.
			float contentWidth = Mathf.Abs(this.bounds.min.x - this.bounds.max.x);
			float contentHeight = Mathf.Abs(this.bounds.min.y - this.bounds.max.y);
			// When the content is no wider than the clip, the spring target is the larger of the
			// press-time x and the original x, rather than NGUI's computed offset.
			if (this.scale.x >= 1f && contentWidth <= (float)this.mDeltaX)
			{
				constrainOffset.x = Mathf.Max(this.mOldClipRX, this.m_ori_panel_pos.x);
			}
			if (this.scale.y >= 1f && contentHeight <= (float)this.mDeltaY)
			{
				// As for x, the panel goes back to its press-time y, never below the original y.
				constrainOffset.y = Mathf.Max(this.mOldClipRY, this.m_ori_panel_pos.y);
			}
			// 13 is the spring strength used by every animated move in this class.
			SpringPanel.Begin(this.mPanel.gameObject, constrainOffset, 13f);
		}
		else
		{
			this.MoveRelative(this.constraint);
			this.mMomentum = Vector3.zero;
			this.mScroll = 0f;
		}
		return true;
	}

	/// <summary>
	/// Scrolls only when the target lies past the first num_in_range items. Example: total 20,
	/// visible 5, target 8 and content width 2000 give offset 2000×3/20 = 300, so the panel springs
	/// to origin x − 300.
	/// </summary>
	public void MoveToTargetIndex(int total_index, int num_in_range, int target_index)
	{
		if (target_index > num_in_range && this.mTrans != null)
		{
			this.ReplaceToOriginalPos();
			float offset = 0f;
			Vector3 v = Vector3.zero;
			// The horizontal test runs first, so a panel scaled 1 on both axes scrolls only along
			// x.
			if (this.scale.x == 1f)
			{
				offset = this.bounds.size.x * (float)(target_index - num_in_range) * 1f / (float)total_index;
				v = new Vector3(this.mTrans.localPosition.x - offset, this.mTrans.localPosition.y, this.mTrans.localPosition.z);
			}
			else if (this.scale.y == 1f)
			{
				offset = this.bounds.size.y * (float)(target_index - num_in_range) * 1f / (float)total_index;
				v = new Vector3(this.mTrans.localPosition.x, this.mTrans.localPosition.y + offset, this.mTrans.localPosition.z);
			}
			SpringPanel.Begin(this.mPanel.gameObject, v, 13f);
		}
	}

	/// <summary>
	/// Acts only on horizontal panels with a positive target x; the spring goes to current x −
	/// (target x − current x).
	/// </summary>
	public void MoveTo(Vector3 targetPos)
	{
		if (this.mTrans != null)
		{
			float offset = 0f;
			Vector3 v = Vector3.zero;
			if (this.scale.x == 1f && targetPos.x > 0f)
			{
				offset = targetPos.x - this.mTrans.localPosition.x;
				v = new Vector3(this.mTrans.localPosition.x - offset, this.mTrans.localPosition.y, this.mTrans.localPosition.z);
				// The bounds check runs first, so the spring toward the current x moved by
				// -(target x - current x) is the one that plays.
				this.RestrictWithinBounds(false);
				SpringPanel.Begin(this.mPanel.gameObject, v, 13f);
			}
		}
	}

	/// <summary>
	/// Shifts instantly instead of animating. Example: current x 100 and target 250 give
	/// MoveRelative(−150, 0, 0), then a spring back if that overshoots the bounds.
	/// </summary>
	public void JumpTo(Vector3 targetPos)
	{
		if (this.mTrans != null)
		{
			float offset = 0f;
			Vector3 vector = Vector3.zero;
			if (this.scale.x == 1f && targetPos.x > 0f)
			{
				offset = targetPos.x - this.mTrans.localPosition.x;
				vector = new Vector3(-offset, 0f, 0f);
				this.MoveRelative(vector);
				this.RestrictWithinBounds(false);
			}
		}
	}

	/// <summary>
	/// Centers the target in view. Example: total 20, visible 5, target 8 gives start 8 − 2.5 =
	/// 5.5, clamped to [0, 15]; with width 2000 the offset is 550. Target 1 clamps to 0, so the
	/// panel springs home. The vertical branch does no centering, and when it is skipped v stays at
	/// the origin.
	/// </summary>
	public void MoveToTargetIndex(int total_index, float num_in_range, int target_index)
	{
		if (this.mTrans != null)
		{
			float offset = 0f;
			Vector3 v = this.m_ori_panel_pos;
			if (this.scale.x == 1f)
			{
				float startIndex = (float)target_index - num_in_range / 2f;
				if (startIndex < 0f)
				{
					startIndex = 0f;
				}
				else if (startIndex >= (float)total_index - num_in_range)
				{
					startIndex = (float)total_index - num_in_range;
				}
				offset = this.bounds.size.x * startIndex / (float)total_index;
				v = new Vector3(this.m_ori_panel_pos.x - offset, this.m_ori_panel_pos.y, this.m_ori_panel_pos.z);
			}
			else if (this.scale.y == 1f && (float)target_index > num_in_range)
			{
				offset = this.bounds.size.y * ((float)target_index - num_in_range) * 1f / (float)total_index;
				v = new Vector3(this.m_ori_panel_pos.x, this.m_ori_panel_pos.y + offset, this.m_ori_panel_pos.z);
			}
			SpringPanel.Begin(this.mPanel.gameObject, v, 13f);
		}
	}

	/// <summary>
	/// Instant version of the int MoveToTargetIndex: it restores the origin, then moves by b −
	/// origin, which is (−offset, 0, 0) horizontally or (0, offset, 0) vertically.
	/// </summary>
	public void JumpToTargetIndex(int total_index, int num_in_range, int target_index)
	{
		if (target_index > num_in_range && this.mTrans != null)
		{
			this.ReplaceToOriginalPos();
			float offset = 0f;
			Vector3 b = Vector3.zero;
			if (this.scale.x == 1f)
			{
				offset = this.bounds.size.x * (float)(target_index - num_in_range) * 1f / (float)total_index;
				b = new Vector3(this.m_ori_panel_pos.x - offset, this.m_ori_panel_pos.y, this.m_ori_panel_pos.z);
			}
			else if (this.scale.y == 1f)
			{
				offset = this.bounds.size.y * (float)(target_index - num_in_range) * 1f / (float)total_index;
				b = new Vector3(this.m_ori_panel_pos.x, this.m_ori_panel_pos.y + offset, this.m_ori_panel_pos.z);
			}
			Vector3 v = b - this.m_ori_panel_pos;
			this.MoveRelative(v);
		}
	}

	public void JumpToTargetIndex(int total_index, float num_in_range, int target_index)
	{
		if ((float)target_index > num_in_range && this.mTrans != null)
		{
			this.ReplaceToOriginalPos();
			float offset = 0f;
			Vector3 b = Vector3.zero;
			if (this.scale.x == 1f)
			{
				offset = this.bounds.size.x * (float)(target_index - num_in_range) * 1f / (float)total_index;
				b = new Vector3(this.m_ori_panel_pos.x - offset, this.m_ori_panel_pos.y, this.m_ori_panel_pos.z);
			}
			else if (this.scale.y == 1f)
			{
				offset = this.bounds.size.y * (float)(target_index - num_in_range) * 1f / (float)total_index;
				b = new Vector3(this.m_ori_panel_pos.x, this.m_ori_panel_pos.y + offset, this.m_ori_panel_pos.z);
			}
			Vector3 v = b - this.m_ori_panel_pos;
			this.MoveRelative(v);
		}
	}

	/// <summary>
	/// A fractional target is allowed. Example: total 10, visible 4, target 6.5 and width 1000 give
	/// offset 250.
	/// </summary>
	public void JumpToTargetIndex(int total_index, float num_in_range, float target_index)
	{
		if (target_index > num_in_range && this.mTrans != null)
		{
			this.ReplaceToOriginalPos();
			float offset = 0f;
			Vector3 b = Vector3.zero;
			if (this.scale.x == 1f)
			{
				offset = this.bounds.size.x * (target_index - num_in_range) * 1f / (float)total_index;
				b = new Vector3(this.m_ori_panel_pos.x - offset, this.m_ori_panel_pos.y, this.m_ori_panel_pos.z);
			}
			else if (this.scale.y == 1f)
			{
				offset = this.bounds.size.y * (target_index - num_in_range) * 1f / (float)total_index;
				b = new Vector3(this.m_ori_panel_pos.x, this.m_ori_panel_pos.y + offset, this.m_ori_panel_pos.z);
			}
			Vector3 v = b - this.m_ori_panel_pos;
			this.MoveRelative(v);
		}
	}

	public override void Press(bool pressed)
	{
		if (pressed)
		{
			SpringPanel component = base.GetComponent<SpringPanel>();
			// Pressing during a running spring keeps the earlier rest position as the spring-back
			// target.
			if (component == null || (component != null && !component.enabled))
			{
				this.mOldClipRX = base.transform.localPosition.x;
				this.mOldClipRY = base.transform.localPosition.y;
				this.IsMoving = 2;
			}
		}
		else
		{
			// Computed before base.Press, so the callback sees the overscroll as it was at
			// release.
			this.constraint = this.mPanel.CalculateConstrainOffset(this.bounds.min, this.bounds.max);
			if (this.constraint.magnitude > 0.001f && this.mDragBtmOrTop != null)
			{
				this.mDragBtmOrTop();
			}
		}
		base.Press(pressed);
	}

	public override void Drag()
	{
		if (base.enabled && NGUITools.GetActive(base.gameObject) && this.mShouldMove)
		{
			// −10 marks no owning touch; the first touch to drag claims the panel.
			if (this.mDragID == -10)
			{
				this.mDragID = UICamera.currentTouchID;
			}
			UICamera.currentTouch.clickNotification = UICamera.ClickNotification.BasedOnDelta;
			if (this.smoothDragStart && !this.mDragStarted)
			{
				this.mDragStarted = true;
				this.mDragStartOffset = UICamera.currentTouch.totalDelta;
			}
			Ray ray = (!this.smoothDragStart) ? UICamera.currentCamera.ScreenPointToRay(UICamera.currentTouch.pos) : UICamera.currentCamera.ScreenPointToRay(UICamera.currentTouch.pos - this.mDragStartOffset);
			float distance = 0f;
			if (this.mPlane.Raycast(ray, out distance))
			{
				Vector3 point = ray.GetPoint(distance);
				Vector3 vector = point - this.mLastPos;
				this.mLastPos = point;
				if (vector.x != 0f || vector.y != 0f)
				{
					vector = this.mTrans.InverseTransformDirection(vector);
					// Scaling in local space weights or removes axes; for example, scale (1, 0, 0)
					// cancels vertical movement.
					vector.Scale(this.scale);
					vector = this.mTrans.TransformDirection(vector);
				}
				// mLastPos is already updated, so a blocked step leaves no jump for the next one.
				if (this.IsStopDragLeft && vector.x > 0f)
				{
					return;
				}
				if (this.IsStopDragRight && vector.x < 0f)
				{
					if (this.mStopRightDrag != null)
					{
						this.mStopRightDrag();
					}
					return;
				}
				// Momentum eases 67% of the way toward momentum + delta × 0.01 × momentumAmount.
				this.mMomentum = Vector3.Lerp(this.mMomentum, this.mMomentum + vector * (0.01f * this.momentumAmount), 0.67f);
				if (!this.iOSDragEmulation)
				{
					this.MoveAbsolute(vector);
				}
				else
				{
					// While out of bounds, movement and momentum are halved to give rubber-band
					// resistance.
					Vector3 constrainOffset = this.mPanel.CalculateConstrainOffset(this.bounds.min, this.bounds.max);
					if (constrainOffset.magnitude > 0.001f)
					{
						this.MoveAbsolute(vector * 0.5f);
						this.mMomentum *= 0.5f;
					}
					else
					{
						this.MoveAbsolute(vector);
					}
				}
				if (this.restrictWithinPanel && this.mPanel.clipping != UIDrawCall.Clipping.None && this.dragEffect != UIDraggablePanel.DragEffect.MomentumAndSpring)
				{
					this.RestrictWithinBounds(true);
				}
			}
		}
	}

	public override void ResetPosition()
	{
		base.ResetPosition();
		// Cleared after the base reset, so Drag ignores input until mShouldMove is set again.
		this.mShouldMove = false;
	}

	private void dragF()
	{
		this.IsMoving--;
	}

	private void OnDisable()
	{
		this.onDragFinished = (UIDraggablePanel.OnDragFinished)Delegate.Remove(this.onDragFinished, new UIDraggablePanel.OnDragFinished(this.dragF));
	}
}
