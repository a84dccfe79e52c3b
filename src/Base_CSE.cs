/*
 * Abstract MonoBehaviour base declaring start, stop and forced-stop entry points; start also
 * receives the source soldier and a bone animation.
 */
using UnityEngine;


/// <summary>
/// <para>被动特效基类</para>
/// </summary>
[System.Reflection.ObfuscationAttribute(Exclude=true)]
public abstract class Base_CSE : MonoBehaviour
{
    public abstract void StartEffect(BaseSoldierBehaviour source_soldier, SmoothMoves.BoneAnimation monitor_anim);

    public abstract void StopEffect(BaseSoldierBehaviour source_soldier);

    public abstract void ForceStopEffect();
}
