/*
 * Spins a loading indicator. Awake finds the spinner and label children, OnEnable resets the
 * spinner's angle, and Update turns it about Z at mRotateSpeed degrees per second.
 */
using UnityEngine;

[System.Reflection.Obfuscation(Exclude = true)]
public class PopLoadingScript : MonoBehaviour
{
    private Transform mCycle;
    private QMUILabelExtend mLabel;

    private int mCurStep = 0;
    private float mCurTime;
    /// <summary>
    /// -360 degrees per second gives one full turn each second.
    /// </summary>
    private float mRotateSpeed = -360f;

    void Awake()
    {
        mCycle = transform.FindChild(Strings.EncodedStringCache.wt());
        mLabel = transform.FindChild(Strings.EncodedStringCache.wU()).GetComponent<QMUILabelExtend>();
    }

    void OnEnable()
    {
        // Reset on each enable, so every showing starts from a zero angle.
        mCycle.localEulerAngles = Vector3.zero;

    }

    void Update()
    {
        mCycle.Rotate(0, 0, mRotateSpeed * Time.deltaTime);
    }
}
