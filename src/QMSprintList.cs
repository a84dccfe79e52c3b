using UnityEngine;
using System;

#if UNITY_EDITOR
using UnityEditor;
#endif

[AddComponentMenu("QMComponent/QMSprintList")]
[RequireComponent(typeof(UIPanel))]
[System.Reflection.Obfuscation( Exclude= true)]
public class QMSprintList : IgnoreTimeScale
{
    /// <summary>
    /// Target position.
    /// </summary>
    
    public Vector3 target = Vector3.zero;
    
    /// <summary>
    /// How strong is the spring
    /// </summary>
    
    public float strength = 10f;

    public bool isSmooth = true;
	
    /// <summary>
    /// Delegate to trigger when the action finishes.
    /// </summary>
    
    public OnFinished onFinished;
    /// <summary>
    /// Cached transform.
    /// </summary>
    
    Transform mTrans;
	
    /// <summary>
    /// Distance below which the spring stops.
    /// </summary>
    
    float mThreshold;
    
    /// <summary>
    /// Scrollview we drag.
    /// </summary>

    QMBaseDragList mDrag;
	
    /// <summary>
    /// Cache the drag list and the transform.
    /// </summary>
    
    void Start ()
    {
        mDrag = GetComponent<QMBaseDragList>();
		mTrans = transform;
	}
	
    /// <summary>
    /// Advance toward the target position.
    /// </summary>
    
    void Update()
    { 

		
        if (isSmooth)
        {

            float delta = UpdateRealTimeDelta();
            if (mThreshold == 0f)
                mThreshold = (target - mTrans.localPosition).magnitude * 0.005f;

            Vector3 relative = mTrans.localPosition;

            Vector3 offset = NGUIMath.SpringLerp(mTrans.localPosition, target, strength, delta);

            if ( mThreshold >= Vector3.Magnitude(offset - target) || mThreshold < 0.0001f || Vector3.Magnitude(offset - target) < 0.0001f )
            {
                offset = target;
                enabled = false;
                if (onFinished != null) onFinished();
            }

            Vector3 tempPos = offset - relative;
            if (mDrag != null)
            {
                mDrag.MoveRelative(tempPos);
            }
        }
        else
        {
            Vector3 dragMove = target - mTrans.localPosition;
            if (mDrag != null)
            {
                mDrag.MoveRelative(dragMove);
            }
            enabled = false;
            if (onFinished != null) onFinished();
        }
    }

    /// <summary>
    /// Start advancing toward the target position.
    /// </summary>

    static public QMSprintList Begin(GameObject go, Vector3 pos, float strength, OnFinished finish, bool isSmooth)
    {
        QMSprintList sl = go.GetComponent<QMSprintList>();
        if (sl == null)
            sl = go.AddComponent<QMSprintList>();
        sl.target = pos;
        sl.strength = strength;
        sl.onFinished = finish;
        sl.isSmooth = isSmooth;
        if (!sl.enabled)
        {
            sl.mThreshold = 0f;
            sl.enabled = true;
        }
        return sl;
    }
    
    /// <summary>
    /// Notification triggered once the spring action has finished.
    /// </summary>

    public delegate void OnFinished();
}
