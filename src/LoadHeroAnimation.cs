/*
 * Plays a hero bone animation each time this object is enabled. It picks one of two clips at
 * random with equal odds, unless sceneName equals one fixed value. In that case the static name
 * chosen last is replayed.
 */
using UnityEngine;
using SmoothMoves;
using Strings;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class LoadHeroAnimation : MonoBehaviour {

	private BoneAnimation mCurrentAnimation = null;

	public string sceneName;

	public static string heroAniName;

	void Awake () {
		mCurrentAnimation = transform.GetComponentInChildren<BoneAnimation>();
	}

	void OnEnable()
	{
		if(mCurrentAnimation != null)
		{
			if(!sceneName.Equals(EncodedStringCache.wn()))
			{
				int random = Random.Range(0, 100);
				if(random >= 50 && random < 100)
					heroAniName = EncodedStringCache.EM();
				else 
					heroAniName = EncodedStringCache.Lg();
			}
			mCurrentAnimation.Play(heroAniName);
		}
	}
}
