/*
 * Drives the expand/collapse toolbar. A button toggles the open state, which sets an Animator
 * integer, a rotation tween on the button icon and a red dot. The unlock preview panel is told the
 * state, so it hides while the bar is open and comes back shortly after the bar closes.
 */
using UnityEngine;
using System.Reflection;
using System.Collections;
using Activities;

[Obfuscation(Exclude = true)]
public class MainUIToolBar : MonoBehaviour
{
    /// <summary>
    /// 工具条动画
    /// </summary>
    public Animator mAnimator;

    /// <summary>
    /// 提示按钮
    /// </summary>
    public GameObject mBtn;

    /// <summary>
    /// 提示面板
    /// </summary>
    public UnlockModulePreview mModulePreview;

    /// <summary>
    /// 工具条状态
    /// </summary>
    private int mToolBarState = 0; // 1 :向左 -1 ：向右

    /// <summary>
    /// 当前是否是打开状态
    /// </summary>
    private bool mCurrentIsOpen = false;

    /// <summary>
    /// 状态1 icon
    /// </summary>
    GameObject mState1;

    /// <summary>
    /// 状态2 icon
    /// </summary>
    GameObject mState2;

    /// <summary>
    /// 红点
    /// </summary>
    GameObject mRedPoint_go;

    /// <summary>
    /// Rotation tween on the closed-state icon; it plays forward on open and in reverse on close.
    /// </summary>
    TweenRotation mTweenR;

    private void Awake()
    {
        mState1 = mBtn.transform.FindChild("icon").gameObject;
        mState2 = mBtn.transform.FindChild("icon_open").gameObject;
        mTweenR = mState1.GetComponent<TweenRotation>();

        UIEventListener.Get(mBtn).onClick = OnBtnClick;

        if (mAnimator != null)
        {
            mAnimator.SetInteger("Turn", mToolBarState);
        }

        mRedPoint_go = transform.FindChild("Vip_bg").gameObject;
    }

    private void OnEnable()
    {
        // Depending on the feature switch, the bar is forced open each time this object is
        // enabled.
        if (FeatureSwitches.GetInstance().IfNeedOpenteamLevelUp())
        {
            SetToolBarOpen(true);
        }
    }

    /// <summary>
    /// 按钮点击
    /// </summary>
    /// <param name="go"></param>
    void OnBtnClick(GameObject go)
    {
        mCurrentIsOpen = !mCurrentIsOpen;
        SetToolBarOpen(mCurrentIsOpen);
    }

    /// <summary>
    /// 面板打开
    /// </summary>
    /// <param name="isOpen"></param>
    public void SetToolBarOpen(bool isOpen)
    {
        mCurrentIsOpen = isOpen;

        // Cancels a pending delayed preview update from an earlier close, so a quick
        // close-then-open can't later mark the preview as closed while the bar is open.
        StopAllCoroutines();
        if (isOpen)
        {
            mToolBarState = 1;
            mTweenR.Play(true);
            mModulePreview.SetCurrentToolBarStatus(true);
        }
        else
        {
            mToolBarState = -1;
            mTweenR.Play(false);
            StartCoroutine(SetPromptBtnPos());
        }

        if (mAnimator != null)
        {
            mAnimator.SetInteger("Turn", 0);
            mAnimator.SetInteger("Turn", mToolBarState);
        }
        // The red dot shows only while the bar is closed.
        mRedPoint_go.SetActive(!isOpen);
    }

    IEnumerator SetPromptBtnPos()
    {
        // After this 0.3-second wait the preview panel learns that the bar is closed;
        // SetToolBarOpen cancels the wait if it runs again first.
        yield return new WaitForSeconds(0.3f);
        mModulePreview.SetCurrentToolBarStatus(false);
    }

    private void ForceOpenToolBar()
    {
        
    }


}
