/*
 * Base component whose virtual Init takes an activity type and does nothing.
 */
using UnityEngine;
using GameProtocol;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class TimeLimitActivityScreenBasic : MonoBehaviour
{
    public virtual void Init(DailyActivityType activityType)
    {
    }

}
