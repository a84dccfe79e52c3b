/*
 * Asset holding SmoothMoves trigger frames, lite animation clips and a list of trigger-frame bones
 * as serialized data, with no logic of its own.
 */
using UnityEngine;
using SmoothMoves;
using System.Collections.Generic;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class SMAnimationData : ScriptableObject
{
    public TriggerFrame[] triggerFrames;
    public AnimationClipSM_Lite[] mAnimationClips;

    public List<TriggerFrameBone> reusedTriggerFrameBones = new List<TriggerFrameBone>();

}
