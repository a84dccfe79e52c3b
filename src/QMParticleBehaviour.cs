/*
 * Collects every ParticleSystem under the object, inactive ones included, and drives playback by
 * toggling the object's active state. Duration fetches the systems lazily when Awake has not yet
 * run.
 */
using UnityEngine;
using System.Reflection;

[Obfuscation(Exclude = true)]
public class QMParticleBehaviour : MonoBehaviour
{
	private Transform mTrans;
	private ParticleSystem[] mSystems;
	void Awake()
	{
		mTrans = transform;
		mSystems = mTrans.GetComponentsInChildren<ParticleSystem>(true);
	}

	public float Duration
	{
		get
		{
			if (mSystems == null || mSystems.Length <= 0)
			{
				if (mTrans == null)
				{
					mTrans = transform;
				}
				if (mTrans != null)
				{
					mSystems = mTrans.GetComponentsInChildren<ParticleSystem>(true);
				}
			}
			// Longest duration plus start delay across the systems, never below 0.1 seconds.
			float duration = 0.1f;
			for (int i = 0; i < mSystems.Length; ++i)
			{
				float d = mSystems[i].duration + mSystems[i].startDelay;
				if (d > duration)
				{
					duration = d;
				}
			}
			return duration;
		}

	}

	public void Play()
	{
		gameObject.SetActive(true);
	}
    //增加循环播放效果的方法
    public void PlayLoop()
    {
        gameObject.SetActive(true);
        if (mSystems == null || mSystems.Length <= 0)
        {
            if (mTrans != null)
            {
                mSystems = mTrans.GetComponentsInChildren<ParticleSystem>(true);
            }
        }
        for (int i = 0; i < mSystems.Length; ++i)
        {
            ParticleSystem ps = mSystems[i];
            ps.loop = true;
        }
    }
	public void Stop()
	{
		if (gameObject != null)
		{
			gameObject.SetActive(false);
		}
	}
}
