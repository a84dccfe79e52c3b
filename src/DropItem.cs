/*
 * Shows one dropped reward icon in the fight UI, lays it out by its drop index, and starts a timer
 * that picks it up after STAY_TIEM seconds unless it is clicked first. Picking up shrinks the
 * object and moves it toward the chest position given by FightHUD. When that move finishes, the
 * object is removed from FightHUD's drop list, handed back to FightScene, and the resource banner
 * is refreshed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using App.Smithy;
using Strings;

[System.Reflection.Obfuscation(Exclude = true)]
public class DropItem : MonoBehaviour 
{
	const float STAY_TIEM = 2;

	Transform m_trans;
	Camera m_camera;

	// 物品掉落数据
	ResourceDropInfo mReward;
	public QuaAndIconAttach mIcon;
	public UILabel mCountLabel;

	void Awake()
	{
		m_trans = transform;
		// The camera is looked up by name once, and pickup uses it to turn the chest's screen
		// position into world space.
		m_camera = GameObject.Find(EncodedStringCache.GetCameraName()).GetComponent<Camera>();
	}

	// 掉落一个奖励物品
	public void DropAnItem(TupleStruct<ResourceDropInfo,int> reward)
	{
		mReward = reward.Value1;
		int index = reward.Value2;

		TweenPosition tp = mIcon.transform.GetComponent<TweenPosition>();
		if (mReward.Amount > 1) 
		{
			// An amount of 1 or less shows no number.
			mCountLabel.text = mReward.Amount.ToString ();
		} 
		else 
		{
			mCountLabel.text = string.Empty;
		}

		// Icons sit 70 units apart, starting at -100: index 0 gives -100 and index 2 gives 40.
		float posX = -100f + index * 70f;
		float posZ = UnityMiddleWare.Random (-3, 0);
		// Only x and z of from are overwritten, so the icon keeps its x and z and moves along y
		// from the old from.y down to 0.
		tp.Reset ();
		tp.to = new Vector3 (posX, 0, posZ);
		tp.from.x = posX;
		tp.from.z = posZ;
		tp.Play (true);

		mIcon.Init(ConfigTypeConverter.ConvertResourceType((int)mReward.ResourceType), mReward.Count, QuaAndIconAttach.CheckType.NOT_NEED_CHECK);

		// The coroutine calls OnPickUpClick with null after STAY_TIEM seconds.
		StartCoroutine (AutoPickUp());
	}



	IEnumerator AutoPickUp()
	{
		yield return new WaitForSeconds (STAY_TIEM);
		OnPickUpClick (null);
	}

	// 点击拾起战斗中奖励获得的物品
	public void OnPickUpClick(GameObject go)
	{
		// This cancels a pending AutoPickUp, so a click does not cause a second pickup when the
		// timer expires.
		StopAllCoroutines ();

		// 捡取掉落物品
		// 缩小作用
		TweenScale.Begin (gameObject, 0.5f, new Vector3 (0.5f, 0.5f, 1));

		Vector3 pricePosScreen = FightHUD.Instance.GetChestPos ();
		Vector3 priceWorld = UnityMiddleWare.ScreenToWorldPoint (m_camera, pricePosScreen);
		// The chest point goes from screen to world space and then into the parent's local space,
		// so it matches the space the position tween works in.
		Vector3 countUILocal = UnityMiddleWare.WorldToLocalPoint (m_trans.parent, priceWorld);

		// An icon child at x = -100, which is where index 0 places it, gets a target 50 units
		// further right.
		if (m_trans.FindChild(EncodedStringCache.GetIconChildName()).localPosition.x == -100f) 
		{
			countUILocal.x += 50f;
			TweenPosition tp = TweenPosition.Begin (gameObject, 0.5f, countUILocal);
			tp.onFinished = pickupFinish;
		} 
		else
		{
			TweenPosition tp = TweenPosition.Begin (gameObject, 0.5f, countUILocal);
			tp.onFinished = pickupFinish;
		}
	}

	private void pickupFinish(UITweener it)
	{
		TweenPosition tp = it as TweenPosition;
		if (tp != null) 
		{
			// The finished callback is detached so it does not stay on the tween.
			tp.onFinished = null;
		}

		// The item is removed from FightHUD's list before the object is released.
		FightHUD.Instance.DropItemList.Remove(gameObject);
		ReleaseGameObject();

		FightHUD.Instance.RefrashResourceBanner (1, 0, 0);
	}


	public void DropTutorialReward(int tutorialId) {

		// With no tutorial reward config, the object is released at once and no timer starts.
		GameConfig.QMTutorialRewardConfig rewardConfig = QMConfigCenter.Instance.TutorialRewardConfigManager.GetTutorialRewardConfig(tutorialId);
		if(rewardConfig != null) {

			gameObject.SetActive(true);

			TweenPosition tp = mIcon.transform.GetComponent<TweenPosition>();
			mCountLabel.text = null;
			tp.Reset ();
			tp.Play (true);

			if (rewardConfig.iItemCount > 1) {
				mCountLabel.text = rewardConfig.iItemCount.ToString();
			} else {
				mCountLabel.text = null;
			}

			float posZ = UnityMiddleWare.Random (-3, 0);
			tp.Reset ();
			// A tutorial reward is placed at x 0 instead of by index.
			tp.to = new Vector3 (0, 0, posZ);
			tp.from.x = 0;
			tp.from.z = posZ;
			tp.Play (true);

			mIcon.Init(ConfigTypeConverter.ConvertResourceType(rewardConfig.iType), rewardConfig.iItemId, QuaAndIconAttach.CheckType.NOT_NEED_CHECK);

			StartCoroutine (AutoPickUp());
		}
		else {
			ReleaseGameObject();
		}
	}

	void CheckDropPosX(ref float posX, int index)
	{
		Vector3 offset = new Vector3 (posX, 0, 0);
		Vector3 currentPos = UnityMiddleWare.LocalToWorldPoint (m_trans, offset);
		Vector3 posInScreen = UnityMiddleWare.WorldToLocalPoint (m_trans.parent, currentPos);
		if (posInScreen.x < -GameConstant.AutoScreenSize.x / 2f + 35) 
		{
			posX += 110;
		} 
		else if (posInScreen.x > GameConstant.AutoScreenSize.x / 2f - 35) 
		{
			posX -= 110;
		}
	}


	void OnDisable()
	{
	}

	void ReleaseGameObject()
	{
		FightScene.Instance.ReleaseDropItem(gameObject);
	}
}
