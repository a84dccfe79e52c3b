/*
 * Runs a timed treasure search animation and reports its result. While the object is active it
 * listens for the zone search treasure response; enabling fades the fog in, plays the search tool
 * animation and sends the search request 3.2 seconds later. The response starts a half-second
 * fade-out of the fog and tool, deactivates the object and pops a notice that depends on whether
 * anything was found. OnDisable removes the listener, so each activation registers it exactly
 * once.
 */
using UnityEngine;
using GameProtocol;
using Display;
using App.Smithy;
using GameRequests;
using Activities;
using System.Collections;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class GnomeTreasureSearchingBehavior : MonoBehaviour 
{
	private GameObject mFog;
	private GameObject mSearchTool;
	
	void Awake()
	{
		mFog = transform.FindChild("fog").gameObject;
		mSearchTool = transform.FindChild("searchTool").gameObject;
		// The collider is sized from the screen plus 200 on each axis; a 1920x1080 screen gives
		// 2120 by 1280 by 1.
		GetComponent<BoxCollider>().size = new Vector3(Screen.width + 200, Screen.height + 200, 1);
	}

	void OnEnable()
	{
		HandlerRegistry.GetInstance().AddProtocolCallback (ProtocolMsgID.ZONE_SEARCH_TREASURE_RESPONSE, OnRecSearchMsg);
		StartCoroutine (StartToSearch ());
	}

	private void OnRecSearchMsg(int result, object res)
	{
		Zone_SearchTreasure_Response res_Msg = (Zone_SearchTreasure_Response)res;
		// A null list and an empty list both count as nothing found.
		bool bFind = res_Msg.stList != null && res_Msg.stList.Count > 0;
		StartCoroutine (EndSearch (bFind));
	}
	
	IEnumerator EndSearch(bool ifFindOne)
	{
		mSearchTool.GetComponent<Animation> ().Stop ("searchToolAni");
		float duration = 0.5f;
		TweenAlpha.Begin(mFog,  duration, 0f);
		TweenAlpha.Begin(mSearchTool, duration, 0f);
		
		yield return new WaitForSeconds (duration);
		// These run only after the 0.5 second wait, when both fades have had their full duration.
		DestroyImmediate (mFog.GetComponent<TweenAlpha> ());
		DestroyImmediate (mSearchTool.GetComponent<TweenAlpha> ());
		// Deactivating runs OnDisable, so the response listener is removed before the notice is
		// chosen.
		gameObject.SetActive (false);
		if (ifFindOne) 
		{
			string allTitles = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID (MineTreasureManager.CurrentCrossGroup.Config.iMineTimeTitleID);
			// The title text is split on every underscore, and the third piece becomes the notice
			// text.
			string[] strParts = allTitles.Split ("_".ToCharArray (), System.StringSplitOptions.None);
			NoticeManager.Instance.PopNotice (string.Empty, strParts [2], ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
		}
		else 
		{
			NoticeManager.Instance.PopNotice (string.Empty, 17779, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
		}
	}

	void OnDisable()
	{
		HandlerRegistry.GetInstance().RemoveProtocolCallback (ProtocolMsgID.ZONE_SEARCH_TREASURE_RESPONSE, OnRecSearchMsg);
	}
	
	IEnumerator StartToSearch()
	{
		mFog.GetComponent<UISprite> ().alpha = 0f;
		mSearchTool.transform.FindChild ("Sprite").GetComponent<UISprite> ().alpha = 1f;
		mSearchTool.GetComponent<Animation> ().Play ("searchToolAni");
		
		float duration = 0.7f;
		TweenAlpha.Begin(mFog,  duration, 1f);
		
		// The wait is 0.7 + 2.5 = 3.2 seconds, so the request goes out 2.5 seconds after the fog
		// has fully faded in.
		yield return new WaitForSeconds (duration + 2.5f);

		SearchTreasureRequest.Send ();
	}
}
