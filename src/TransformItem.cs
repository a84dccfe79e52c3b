/*
 * Displays one inscription config's icon as a clickable entry. Clicking it passes the config to
 * the delegate set by InitTransformContents and then shows the hide overlay; re-initialising
 * clears the overlay again. Awake must run before InitTransformContents, since the icon transform
 * it uses is looked up there.
 */
using Strings;
using UnityEngine;

[System.Reflection.Obfuscation(Exclude = true)]
public class TransformItem : MonoBehaviour
{
    /// <summary>
    /// 按钮代理
    /// </summary>
    /// <param name="info"></param>
    public delegate void TransformDelegate(GameConfig.QMInscriptionsConfig info);

    private Transform mQuaAndIcon;
    private Transform mHide;

    private GameConfig.QMInscriptionsConfig mPosyInfo;
    private TransformDelegate m_transform_delegate;

    private bool IsHide;

    void Awake()
    {
        mQuaAndIcon = transform.FindChild(EncodedStringCache.GetQuaAndIconPath());
        mHide = transform.FindChild(EncodedStringCache.GetHidePath());
        UIEventListener.Get(mQuaAndIcon.gameObject).onClick = OnQuaAndIconClick;
    }

    /// <summary>
    /// 刷新该Pb对象
    /// </summary>
    /// <param name="info"></param>
    /// <param name="DlegateTransform"></param>
    public void InitTransformContents(GameConfig.QMInscriptionsConfig info, TransformDelegate DlegateTransform)
    {
        IsHide = false;
        mPosyInfo = info;
        m_transform_delegate = DlegateTransform;
        InitContens();
    }

    private void InitContens()
    {
        mQuaAndIcon.GetComponent<QuaAndIconAttach>().Init(ECONOMY_RESOURCE_TYPE.RESOURCE_TYPE_POSY, mPosyInfo.iInscriptionsId, QuaAndIconAttach.CheckType.NOT_NEED_CHECK);
        // The overlay starts hidden on every redraw.
        mHide.gameObject.SetActive(false);
    }

    void OnQuaAndIconClick(GameObject go)
    {
        // Clicks do nothing when no delegate is set or the entry is flagged hidden.
        if (IsHide == false && m_transform_delegate != null)
        {
            m_transform_delegate(mPosyInfo);
            mHide.gameObject.SetActive(true);
        }
    }
}
