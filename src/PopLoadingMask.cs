/*
 * MonoBehaviour with a static GameObject field and static Open and Close entry points; Awake calls
 * InitSelf while mSelfInited is false.
 */
using UnityEngine;

[System.Reflection.Obfuscation(Exclude = true)]
public class PopLoadingMask : MonoBehaviour
{
    static GameObject Instance;
    #region core
    bool mSelfInited = false;
    void Awake()
    {
        if (!mSelfInited)
        {
            InitSelf();
        }
    }

    void InitSelf()
    {

    }

    public static void Open()
    {
    }

    public static void Close()
    {

    }
    #endregion
}
