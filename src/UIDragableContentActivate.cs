/*
 * Animates the children of this object that are visible in a panel. GoActicate cancels any
 * previous run, repositions the UITable, and records the visible children and their positions. A
 * coroutine then tweens them one after another, calls the finish delegate, and restores the panel
 * position and clip range captured in Awake.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Display;

//通用动态滑动面板，根据滑动方向将数据渐进显示
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class UIDragableContentActivate : MonoBehaviour {

	public UIPanel 						m_panel;
	public delegate void 				MoveFinish();
	private MoveFinish 					onMoveFinish;

	private List<Transform> 			m_arr_trans       = new List<Transform>();   		/* 所有需要活动的元件（子物体） */
	private List<Transform> 			m_arr_trans_in_rect = new List<Transform>(); 		/* 。。。。。。。。。在panel范围内的 */
	private Transform 					m_parent;

	private Origin						m_active;
	private Vector2 					m_panelClip 	= new Vector2();
	private Vector3 					m_panelVec;
	private Vector4 					m_panelRange;
	private Vector2 					m_direct 		= new Vector2(1,0);
	private List<Vector2> 				m_list_item_oldPos = new List<Vector2>();

	void Awake()
	{
		if(m_panel != null){
			m_panelClip = new Vector2(m_panel.clipRange.z, m_panel.clipRange.w);
			m_panelVec = m_panel.transform.localPosition;
			m_panelRange = m_panel.clipRange;
		}
		else{
			// Without a panel, the slide distance defaults to 100 units.
			m_panelClip = new Vector2(100,100);
		}
	}

	public void GoActicate(Origin active, MoveFinish finish)
	{
		StopAll();
		GetComponent<UITable>().Reposition();
		// StopAll has just nulled the delegate, so only this call's callback is kept.
		onMoveFinish += finish;

		setDirect(active);
		m_parent = this.transform;
		GetAllChildren();

		for (int i=0; i<m_arr_trans.Count; i++) 
		{
			if (m_arr_trans[i] != null)
			{
				// A child counts as visible if any widget under it, inactive ones included, is
				// visible in the panel.
				UIWidget[] itemWidget = m_arr_trans[i].GetComponentsInChildren<UIWidget> (true);
				foreach (UIWidget widget in itemWidget) {
					if (widget != null && m_panel != null && m_panel.IsVisible (widget)) {
						m_arr_trans_in_rect.Add (m_arr_trans[i]);
						// Positions are held as Vector2, so tween targets have a z of 0.
						m_list_item_oldPos.Add (m_arr_trans[i].localPosition);
						break;
					}
				}
			}
		}

		StartCoroutine(startItemsMove());
	}

	private IEnumerator startItemsMove()
	{
		// Off and Dim slide in: items jump one clip width against m_direct and tween back to their
		// recorded place, so Off enters from the left and Dim from the right.
		if (Origin.Off == m_active || Origin.Dim == m_active)
		{
			//将位置提上panel背后
			for (int i=0;i<m_arr_trans_in_rect.Count;i++)
			{
				m_arr_trans_in_rect[i].localPosition = new Vector3(m_arr_trans_in_rect[i].localPosition.x + m_direct.x * -m_panelClip.x, m_arr_trans_in_rect[i].localPosition.y, m_arr_trans_in_rect[i].localPosition.z);
			}
		}

		// On and Bright slide out: targets move one clip width along m_direct, leftward for On and
		// rightward for Bright.
		if (Origin.On == m_active || Origin.Bright == m_active)
		{
			for (int i=0;i<m_arr_trans_in_rect.Count;i++)
			{
				m_list_item_oldPos[i] = new Vector3(m_list_item_oldPos[i].x + m_direct.x * m_panelClip.x, m_list_item_oldPos[i].y,  0f);
			}
		}

		for(int i=0;i<m_arr_trans_in_rect.Count;i++)
		{
			TweenPosition.Begin (m_arr_trans_in_rect[i].gameObject, .15f, m_list_item_oldPos[i]);

			// Items start 0.06 s apart, and each tween lasts 0.15 s.
			yield return new WaitForSeconds(.06f);
		}

		float time = (m_arr_trans_in_rect.Count > 0) ? 0.1f : 0;
		yield return new WaitForSeconds (time);
		if (onMoveFinish != null) {
			onMoveFinish ();
		}

		// The panel is reset 0.3 s after the callback runs.
		yield return new WaitForSeconds(0.3f);
		m_panel.transform.localPosition = m_panelVec;
		m_panel.clipRange = m_panelRange;
	}

	private void StopAll()
	{
		this.StopAllCoroutines();
		onMoveFinish = null;
	}

	//set direct
	private void setDirect(Origin active)
	{
		m_active = active;
		switch (active)
		{
		case Origin.Off:
			m_direct = new Vector2(1,0);
			break;
		case Origin.On:
			m_direct = new Vector2(-1,0);
			break;
		case Origin.Dim:
			m_direct = new Vector2(-1,0);
			break;
		case Origin.Bright:
			m_direct = new Vector2(1,0);
			break;
		}
	}

	//Get all children in gameobject
	private void GetAllChildren()
	{
		if (m_parent != null)
		{
			//init array list
			m_arr_trans.Clear ();
			m_arr_trans_in_rect.Clear ();
			m_list_item_oldPos.Clear ();

			//all parent in panel
			for (int i = 0; i < m_parent.childCount; i++) {
				m_arr_trans.Add (m_parent.GetChild (i));
			}
		}
	}
}
