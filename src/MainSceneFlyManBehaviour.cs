/*
 * A main-scene object whose LocateOver and OnClickv overrides are empty. As a result, placing it
 * neither starts animations nor reports to OnDownloadFinished. On enable it records the time,
 * resets an animator parameter if an Animator is set and deactivates its own GameObject.
 * Deactivation runs OnDisable, which unlocks MainSceneManager's camera. OnPressv forwards press
 * state to the root script but ignores presses within 0.5 s of the last enable.
 */
using System.Reflection;
using App.Smithy;
using Display;
using Strings;
using UnityEngine;

[Obfuscation(Exclude = true)]
public class MainSceneFlyManBehaviour : MainSceneBaseBehaviour
{
    private Collider mCollider;
    private float mEnableTime;
    private TrailRenderer mTrail;
    private Animator mThisAnim;

	private int mCurIndex;

    private Vector3[] mPosArr = new Vector3[]{
        new Vector3(255f, -156f, -156f),
        new Vector3(60f, -93f, -93f),
        new Vector3(314f, -24f, -24f),
        new Vector3(489f, -195f, -195f),
        new Vector3(563f, -86f, -86f),
        new Vector3(887f, -113f, -113f),
        new Vector3(1016f, -199f, -199f),
        new Vector3(793f, -207f, -207f),
        new Vector3(1215f, -214f, -214f),
        new Vector3(1211f, -70f, -70f),
        new Vector3(1511f, -32f, -32f),
        new Vector3(1488f, -218f, -218f),
        new Vector3(1733f, -129f, -129f),
        new Vector3(1889f, 19f, 19f),
    };

    void Start()
    {
        if (mIsLocateOverStart)
        {
            LocateOver();
        }
    }

    void OnEnable()
    {
        // This timestamp is the reference for the 0.5 s guard in OnPressv.
        mEnableTime = TimeScale.RealtimeSinceStartup();
        if (null != mThisAnim)
        {
            mThisAnim.SetInteger(EncodedStringCache.GetString4155(), 0);
        }
        // Deactivating inside OnEnable sends the object straight back to inactive, and OnDisable
        // then runs.
        this.gameObject.SetActive(false);
    }

    void OnDisable()
    {
        MainSceneManager.GetInstance().SetCameraLocked(false);
    }
    
    protected override void LocateOver()
    {
    }

    private void OnPressv(GameObject go, bool isPress)
    {
        // Presses within 0.5 s of enable are dropped. With the enable at 10.0 s, a press at 10.4 s
        // is ignored and one at 10.6 s is forwarded.
        if (TimeScale.RealtimeSinceStartup() - mEnableTime <= 0.5f) 
        {
            return;
        }

        if (null != MainSceneManager.GetInstance().GetRootScript())
        {
            MainSceneManager.GetInstance().GetRootScript().Press(isPress);    
        }
    }

    protected override void OnClickv(GameObject go)
    {
    }
}
