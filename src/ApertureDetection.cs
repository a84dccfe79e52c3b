/*
 * Raises OnHeroTriggerAperture when any collider enters this object's trigger. Each physics step
 * it also turns a child halo about Z while holding it tilted 60 degrees on X.
 */
using System.Reflection;
using UnityEngine;
using Strings;

[Obfuscation(Exclude = true)]
public class ApertureDetection : MonoBehaviour {
    public delegate void HeroTriggerAperture();

    public HeroTriggerAperture OnHeroTriggerAperture;
    GameObject mHalo;
    float angle;
    int mTouchID = -4;

    void Awake()
    {
        mHalo = transform.FindChild(EncodedStringCache.aAg()).gameObject;
    }
    void OnTriggerEnter(Collider other)
    {
        if (OnHeroTriggerAperture != null)
        {
            OnHeroTriggerAperture();
        }
    }
    void FixedUpdate()
    {
        if (mHalo == null) { return; }
        // Scaled by frame time, the angle falls by 30 degrees each second, so the halo turns at a
        // steady speed.
        angle -= Time.deltaTime * 30;
        if (angle > 360) { angle = 0; }
        mHalo.transform.eulerAngles = new Vector3(60, 0, angle);
    }
}
