/// <summary>
/// Desc: This script manage points in 9Page, Auto extend, Auto align at 
/// 	  center.
/// </summary>

using UnityEngine;
using System.Collections.Generic;
using System.Reflection;

[Obfuscation(Exclude = true)]
public class TurnPagePointsAttach : MonoBehaviour {

	public Transform mTable;
	public Transform mWhitePoint;
	public GameObject mGrayPointDemo;
	public bool mHideWhenOnePage;

	/// <summary>
	/// Local position the indicator returns to when shown. Hiding offsets it from here.
	/// </summary>
	public Vector3 mOriginPos;
	/// <summary>
	/// The active gray points, in child order, rebuilt by each layout. MoveTo and MakeTableCenter
	/// read it.
	/// </summary>
	List<Transform> mGrayPoints = new List<Transform>();

	void OnEnable () {
		MakePointsCanNotSee();
	}

	/// <summary>
	/// pageAmount below 1 leaves the indicator hidden and the table unchanged.
	/// </summary>
	public void StartLayout(int pageAmount) {
		MakePointsCanNotSee();
		if(pageAmount >= 1) {
			// InitItems.
			CreateFittedAmountItems(pageAmount);
			mTable.GetComponent<UITable>().Reposition();

			// Reposition to start.
			mTable.GetComponent<UITable>().onReposition = MoveToFirst;
			// MoveToFirst is installed as the table's reposition callback, so the white point
			// snaps to the first gray point after a layout.
			MakeTableCenter();

			// Show Points
			if(pageAmount == 1 && mHideWhenOnePage) {
			}
			else {
				MakePointsCanSee();
			}

			
		}
	}

	void MakePointsCanNotSee() {
		Vector3 tPos = mOriginPos;
		// Hides the indicator by moving it a million units away on x and y instead of deactivating
		// it.
		tPos.x += 1000000;
		tPos.y += 1000000;
		transform.localPosition = tPos;
	}

	void MakePointsCanSee() {
		transform.localPosition = mOriginPos;
	}

	// Create equal items. 
	void CreateFittedAmountItems(int amount) {
		mGrayPoints.Clear();
		// create fitted counts.
		int currentCount = mTable.childCount;
		// Create item.
		if(amount > currentCount) {
			// Clones are only ever added, never destroyed. For example, amount 5 with 3 children
			// creates 2 clones, while amount 2 with 3 children creates none.
			for(int i = 0; i < amount - currentCount; i++) {
				GameObject tgameObject = UnityMiddleWare.InstantiateGameObject(mGrayPointDemo) as GameObject;
				tgameObject.transform.parent = mTable;
				tgameObject.transform.localPosition = Vector3.zero;
				tgameObject.transform.localScale = Vector3.one;
			}
		}
		// Show items.
		currentCount = mTable.childCount;
		for(int i = 0; i < currentCount; i++) {
			Transform item = mTable.GetChild(i);
			// Children past amount are deactivated and kept for reuse; only active ones enter
			// mGrayPoints.
			if(i >= amount) {
				item.gameObject.SetActive(false);
			}
			else {
				item.gameObject.SetActive(true);
				mGrayPoints.Add(item);
			}
		}
	}

	// Move point to first point.
	void MoveToFirst() {
		MoveTo(0);		
	}

	// Move point to grayPointIndex point.
	void MoveTo(int grayPointIndex) {
		if(mGrayPoints.Count > 0) {
			// Clamp target.
			if(grayPointIndex <= 0) {
				grayPointIndex = 0;
			}

			// An out-of-range index is clamped to the nearest end. For example, index 7 with 4
			// points becomes 3.
			if(grayPointIndex >= mGrayPoints.Count) {
				grayPointIndex = mGrayPoints.Count - 1;
			}

			Vector3 tWhitePos = mWhitePoint.position;
			Vector3 tTargetPos = mGrayPoints[grayPointIndex].position;
			tWhitePos.x = tTargetPos.x;
			// Only x and y are copied, so the white point keeps its own z.
			tWhitePos.y = tTargetPos.y;
			mWhitePoint.position = tWhitePos;
			
		}
	}

	// Make table at center.
	void MakeTableCenter() {
		if(mGrayPoints.Count > 0) {
			Transform pointDemoTransform = mGrayPointDemo.transform.FindChild("Sprite");
			float scaleX = pointDemoTransform.localScale.x;
			// spaceBetween.
			float space = scaleX + mTable.GetComponent<UITable>().padding.x * 2;
			Vector3 tPosition = Vector3.zero;
			// Shifts the table left by half its span. For example, with 4 points, a sprite scale x
			// of 10 and padding x of 2, the space is 14 and x becomes -3*14/2 = -21.
			tPosition.x -= (mGrayPoints.Count - 1) * space / 2;
			mTable.localPosition = tPosition;
		}
	}

	public void TurnToPage(int pageIndex) {
		// pageIndex is 1-based, so page 1 maps to point 0.
		pageIndex -= 1;
		MoveTo(pageIndex);
	}
}
