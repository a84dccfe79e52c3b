/*
 * Plays a sequence of splash images found as numbered children, then fades the last one out only
 * once two things have happened: the sequence has ended and LoginLoadSuccess has been called, in
 * either order. Awake first checks the expansion file. When an expansion path exists but the main
 * OBB path does not, it starts the fetch and returns without splashing, and ObbLoaderOver repeats
 * the same start steps. Starting also begins loading a level additively, and application focus
 * sets QMConfigCenter.NeedHoldLoader.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Strings;

/// <summary>
/// 启动画面logo
/// </summary>
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class QMSplashController : MonoBehaviour
{
    /// <summary>
    /// splash资源名称
    /// </summary>
    const string SPLASH_NAME = "Pic";
    /// <summary>
    /// 显示时间
    /// </summary>
    const float STAY_TIME = 2.0f;
    /// <summary>
    /// 当前播放的Splash
    /// </summary>
    int mCurSplashImage = 0;
    /// <summary>
    /// splash Image个数
    /// </summary>
    public int mSplashImageCount = 1;
    /// <summary>
    /// 操作的tween对象
    /// </summary>
    Transform mTweenObject = null;
    /// <summary>
    /// 操作的tweenAlpha
    /// </summary>
    TweenAlpha mTweenAlpha = null;
    /// <summary>
    /// splash是否播放完成
    /// </summary>
    bool mSplashEnd = false;
    /// <summary>
    /// 页面是否加载完成
    /// </summary>
    bool mLoginLoadSuccess = false;

    void Awake()
    {
        string expPath = GooglePlayDownloader.GetExpansionFilePath();
        if (expPath != null)
        {
            string mainPath = GooglePlayDownloader.GetMainOBBPath(expPath);
            if (mainPath == null)
            {
                GooglePlayDownloader.FetchOBB();
                return;
            }
        }

        QMConfigCenter.NeedHoldLoader = false;
        mCurSplashImage = 0;
        mSplashEnd = false;
        mLoginLoadSuccess = false;
        StartSplash();
        Application.LoadLevelAdditiveAsync(EncodedStringCache.GetString39());
    }

    void ObbLoaderOver(string p)
    {
        QMConfigCenter.NeedHoldLoader = false;
        mCurSplashImage = 0;
        mSplashEnd = false;
        mLoginLoadSuccess = false;
        StartSplash();
        Application.LoadLevelAdditiveAsync(EncodedStringCache.GetString39());
    }

    void OnEnable()
    {
    }

    void StartSplash()
    {
        DoSplash();
    }

    void DoSplash()
    {
        if (mCurSplashImage < mSplashImageCount)
        {
            mTweenObject = null;
            mTweenAlpha = null;

            // Children are looked up by a cached prefix plus a 1-based number, so index 0 looks
            // for child 1. A missing child, or one without TweenAlpha, ends the sequence early.
            mTweenObject = transform.FindChild(EncodedStringCache.rp() + (mCurSplashImage + 1).ToString());
            if (mTweenObject != null)
            {
                mTweenAlpha = mTweenObject.GetComponent<TweenAlpha>();
                if (mTweenAlpha != null)
                {
                    StartCoroutine(ImageAlphaCorotine());
                }
                else
                {
                    EndAllSplash();
                }
            }
            else
            {
                EndAllSplash();
            }
        }
        else
        {
            EndAllSplash();
        }
    }

    IEnumerator ImageAlphaCorotine()
    {
        if (mTweenAlpha != null && mTweenObject != null)
        {
            mTweenAlpha.Reset();
            // Holds the image at full alpha for STAY_TIME seconds.
            mTweenAlpha.from = 1.0f;
            mTweenAlpha.to = 1.0f;
            mTweenAlpha.Play(true);
            yield return new WaitForSeconds(STAY_TIME);
            // Every image except the last fades out. With a count of 2, image 1 fades after its 2
            // seconds; image 2 stays visible, and the next step reaches index 2 and ends the
            // sequence.
            if (mCurSplashImage + 1 < mSplashImageCount)
            {
                mTweenAlpha.Reset();
                mTweenAlpha.from = 1.0f;
                mTweenAlpha.to = 0.0f;
                mTweenAlpha.Play(true);
            }
        }

        // Waits a frame, then advances the index and calls DoSplash again, which either shows the
        // next image or ends the sequence.
        yield return 1;
        mCurSplashImage++;

        DoSplash();
    }

    private void EndAllSplash()
    {
        mSplashEnd = true;
        // The final fade of the image still on screen waits for login loading; LoginLoadSuccess
        // repeats this call if the splash finished first.
        if (mLoginLoadSuccess)
        {
            if (mTweenAlpha != null && mTweenObject != null)
            {
                mTweenAlpha.Reset();
                mTweenAlpha.from = 1.0f;
                mTweenAlpha.to = 0.0f;
                mTweenAlpha.Play(true);
            }
        }
    }

    public void LoginLoadSuccess()
    {
        mLoginLoadSuccess = true;
        if (mSplashEnd)
        {
            EndAllSplash();
        }
    }

    void OnApplicationFocus(bool focus)
    {
        // The loader hold follows focus: it is set while the app is out of focus and cleared when
        // focus returns.
        QMConfigCenter.NeedHoldLoader = !focus;
    }
}
