/*
 * Drives the update part of the login screen. Status methods each stop running coroutines and
 * write a localized line into the notice label, while other methods open the update,
 * optional-update or no-network windows and hook up their buttons. ShowLoadProcess shows download
 * progress as a slider, a bar scaled from mForge1's width, a percent and a size in MB. Confirming
 * an update hides the window and asks ResourceUpdater to start downloading. Forced and optional
 * app updates open the URL from ResourceUpdater, and cancelling an optional update starts the
 * local check instead.
 */
using UnityEngine;
using System.Collections;
using System.Reflection;
using Display;
using Battle2;
using Strings;
/// <summary>
/// 登录界面更新模块
/// </summary>
[Obfuscation(Exclude = true)]
public class UpdateScreen : MonoBehaviour
{
    private QMUILabelExtend mNoticeLabel;
    private QMUILabelExtend mProgressLabel;
    private QMUILabelExtend mProgressLabel2;
    private QMUILabelExtend mSizeLabel;
    private UISlider mSlider;
    private GameObject mProgress;
    private GameObject mForge1;
    private GameObject mForge2;
    /// <summary>
    /// Replaced in Awake by mForge1's x scale, which then serves as the full width of the progress
    /// bar.
    /// </summary>
    private float mOrigiWidth = 526;
    private QMUILabelExtend mVersionUpdateLabel;
    private string[] mIntroStrList;

    void Awake()
    {
        mNoticeLabel = transform.FindChild(EncodedStringCache.NA()).GetComponent<QMUILabelExtend>();
        mProgressLabel = transform.FindChild(EncodedStringCache.Nf()).GetComponent<QMUILabelExtend>();
        mProgressLabel2 = transform.FindChild(EncodedStringCache.NG()).GetComponent<QMUILabelExtend>();
        mSlider = transform.FindChild(EncodedStringCache.Ng()).GetComponent<UISlider>();
        mProgress = transform.FindChild(EncodedStringCache.NH()).gameObject;
        mForge1 = transform.FindChild(EncodedStringCache.Nh()).gameObject;
        mOrigiWidth = mForge1.transform.localScale.x;
        mForge2 = transform.FindChild(EncodedStringCache.NI()).gameObject;
        mSizeLabel = transform.FindChild(EncodedStringCache.Ni()).GetComponent<QMUILabelExtend>();
        mVersionUpdateLabel = transform.FindChild(EncodedStringCache.NJ()).GetComponent<QMUILabelExtend>();
        // Starts the slider empty.
        mSlider.sliderValue = 0;
    }

    public void StartVersionCheck()
    {
        // Stops the intro-text cycling so it cannot overwrite this message two seconds later; the
        // other status methods do the same.
        StopAllCoroutines();
        if (mNoticeLabel != null)
        {
            mNoticeLabel.SetText(LocalizedText.GetInstance().GetText(0));
        }
    }

    public void EndVersionCheck()
    {
        if (mNoticeLabel != null)
        {
            mNoticeLabel.SetText(string.Empty);
        }
    }

    private void ConfigLoading(string str)
    {
        StopAllCoroutines();
        if (mNoticeLabel != null)
        {
            // The file name sits between two localized parts, and str fills the placeholder
            // through TextFormatter.
            string m = TextFormatter.FormatParams(LocalizedText.GetInstance().GetText(1) + "/GameConfig.ftl" + LocalizedText.GetInstance().GetText(2), new object[] { str });
            mNoticeLabel.SetText(m);
        }
    }

    private void InitSDK()
    {
        StopAllCoroutines();
        if (mNoticeLabel != null)
        {
            mNoticeLabel.SetText(LocalizedText.GetInstance().GetText(3));
        }
    }

    private void LoadingGameIntro()
    {
        StopAllCoroutines();
        StartCoroutine(SetLoadingGameIntroStr());
    }

    IEnumerator SetLoadingGameIntroStr()
    {
        // The intro lines are stored '|'-separated in one localized text.
        mIntroStrList = LocalizedText.GetInstance().GetText(4).Split('|');
        int index = 0;

        while (true)
        {
            if (mNoticeLabel != null)
            {
                mNoticeLabel.SetText(mIntroStrList[index]);
            }

            index++;
            if (index == mIntroStrList.Length)
            {
                index = mIntroStrList.Length - 1;
            }

            yield return new WaitForSeconds(2);
        }
    }

    private void ConnectAccountList()
    {
        StopAllCoroutines();
        if (mNoticeLabel != null)
        {
            mNoticeLabel.SetText(LocalizedText.GetInstance().GetText(5));
        }
    }

    public void ShowUpdateWindow(float need_download_size)
    {
        StopAllCoroutines();
        if (mNoticeLabel != null)
        {
            mNoticeLabel.SetText(LocalizedText.GetInstance().GetText(6));
        }

        float ffff = need_download_size;
        // The value from ApplicationConfigLoader.ScaleFactor serves as the size threshold for
        // asking the player first.
        float gb = ApplicationConfigLoader.ScaleFactor;
        UnityMiddleWare.Log("ffff = " + ffff + " ; filesManager.GetMinNeedDownLoadSize() = " + gb);

        // At or above the threshold, the player sees the size formatted to two decimals and must
        // confirm. Below it, the download starts at once through OnUpdateClick with no window.
        if (ffff >= gb)
        {
            transform.FindChild("UpdateWindow").gameObject.SetActive(true);
            string sizeStr = TextFormatter.FormatParams(LocalizedText.GetInstance().GetText(7), new object[] { ffff.ToString("F2") });
            mSizeLabel.SetText(sizeStr);
            UIEventListener.Get(transform.FindChild(EncodedStringCache.NL()).gameObject).onClick = OnUpdateClick;
        }
        else
        {
            mNoticeLabel.SetText(string.Empty);
            OnUpdateClick(null);
        }
    }

    private void ShowNoInternetWindow()
    {
        transform.FindChild(EncodedStringCache.Nl()).gameObject.SetActive(true);
        transform.FindChild(EncodedStringCache.NM()).GetComponent<QMUILabelExtend>().SetText(LocalizedText.GetInstance().GetText(8));
        UIEventListener.Get(transform.FindChild(EncodedStringCache.Nm()).gameObject).onClick = OnQuitClick;
    }

    private void ForceUpdateApp()
    {
        StopAllCoroutines();
        if (mNoticeLabel != null)
        {
            mNoticeLabel.SetText(LocalizedText.GetInstance().GetText(9));
        }

        // The same update window is reused, but its confirm button now opens the app update URL
        // rather than starting a resource download.
        transform.FindChild("UpdateWindow").gameObject.SetActive(true);
        UIEventListener.Get(transform.FindChild(EncodedStringCache.NL()).gameObject).onClick = OnForceUpdateClick;
        mSizeLabel.SetText(LocalizedText.GetInstance().GetText(10));
    }

    private void OptionalUpdateApp()
    {
        StopAllCoroutines();
        if (mNoticeLabel != null)
        {
            mNoticeLabel.SetText(LocalizedText.GetInstance().GetText(9));
        }

        transform.FindChild(EncodedStringCache.NN()).gameObject.SetActive(true);
        mVersionUpdateLabel.SetText(LocalizedText.GetInstance().GetText(12));
        // Confirm opens the update URL, while cancel closes the window and resumes the local
        // check.
        UIEventListener.Get(transform.FindChild(EncodedStringCache.Nn()).gameObject).onClick = OnForceUpdateClick;
        UIEventListener.Get(transform.FindChild(EncodedStringCache.NO()).gameObject).onClick = OnCancelClick;
    }

    private void ShowNetError()
    {
        StopAllCoroutines();
        if (mNoticeLabel != null)
        {
            mNoticeLabel.SetText(string.Empty);
            // The no-network window opens only when the notice label exists.
            ShowNoInternetWindow();
        }
    }

    /// <summary>
    /// 显示下载更新文件相关信息
    /// </summary>
    public void ShowLoadProcess(bool over, float has_download_size, float need_download_size)
    {
        if (!over)
        {
            // Fraction of the download done, from 0 to 1 as long as has_download_size stays within
            // need_download_size.
            float t = has_download_size / need_download_size;
            mProgress.SetActive(true);
            if (mSlider != null)
            {
                mSlider.sliderValue = t;
                // The filling bar is a scaled sprite. Example: with a full width of 526 and t at
                // 0.5, its x scale becomes 263; it is capped at mForge1's current width.
                float progressWidth = Mathf.Min(mOrigiWidth * t, mForge1.transform.localScale.x);
                Vector3 v = mForge2.transform.localScale;
                v.x = progressWidth;
                mForge2.transform.localScale = v;
            }
            mNoticeLabel.gameObject.SetActive(false);
            if (mProgressLabel != null && mProgressLabel2 != null)
            {
                float progress = t * 100;
                float has_download = 0;
                float need_download = 0;

                mProgressLabel.SetText(LocalizedText.GetInstance().GetText(13) + progress.ToString("f2") + "%");
                // Downloads of 0.1 MB or less are shown against a fixed 0.05 MB. Example: t at 0.4
                // shows 0.02/0.05MB regardless of the real size.
                if (need_download_size > 0.1)
                {
                    has_download = need_download_size * t;
                    need_download = need_download_size;
                }
                else
                {
                    has_download = 0.05f * t;
                    need_download = 0.05f;
                }

                mProgressLabel2.SetText(has_download.ToString("f2") + "/" + need_download.ToString("f2") + "MB");
            }
        }
        else
        {
            // When finished, the notice text is cleared and the progress group is hidden.
            mNoticeLabel.SetText(string.Empty);
            mProgress.SetActive(false);
        }
    }

    void OnUpdateClick(GameObject go)
    {
        transform.FindChild("UpdateWindow").gameObject.SetActive(false);
        // For updates under 5, the progress display is set to zero right away, before
        // PrepareDownload begins.
        if (ResourceUpdater.GetInstance().GetUpdateSize() < 5.0f)
        {
            ShowLoadProcess(false, 0, ResourceUpdater.GetInstance().GetUpdateSize());
        }
        ResourceUpdater.GetInstance().PrepareDownload();
    }

    void OnQuitClick(GameObject go)
    {
        // Quitting from the no-network window exits the application.
        UnityMiddleWare.ForceExit();
    }

    void OnForceUpdateClick(GameObject go)
    {
        string url = ResourceUpdater.GetInstance().GetPlistUrl();
        Application.OpenURL(url);
    }

    void OnCancelClick(GameObject go)
    {
        transform.FindChild(EncodedStringCache.NN()).gameObject.SetActive(false);
        ResourceUpdater.GetInstance().StartLocalCheck();
    }
}
