/*
 * Shows a full-screen panel during a version update. It has a carousel of pictures from
 * mContentTexList that advances on its own every five seconds or by the left and right buttons, a
 * row of page dots, and a progress bar with percent and download speed. Instance loads the panel
 * prefab from Resources on first use and keeps it in a static field. UpdateProgree destroys the
 * panel when the update ends, and OnDestroy clears that field, so the next access builds a new
 * panel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Reflection;
using Display;
using Strings;

[Obfuscation(Exclude = true)]
public class VersionUpdateScreen : MonoBehaviour
{
    private const int VIEW_TIME = 5;

    public List<Texture2D> mContentTexList = new List<Texture2D>();

    private Transform mTran;
    private List<GameObject> mPointTranList;
    private QMUILabelExtend mProgressLabel;
    private GameObject mViewPage;
    private UITexture mContentTex;
    private UISlider mProgressSlider;
    private int mCurrentViewIndex;
    private float mTimeCD;
    private float mOldLoadedValue;
    private float mOldLoadedTime;
    private int mLoadSpeed;

    private static VersionUpdateScreen mInstance = null;
    public static VersionUpdateScreen Instance
    {
        get
        {
            if (mInstance == null)
            {
                // The prefab is parented under the object found by name, given unit scale and
                // pushed to z -100.
                GameObject tempGo = Instantiate(Resources.Load("UIPrefab/pnl_version_update")) as GameObject;
                mInstance = tempGo.GetComponent<VersionUpdateScreen>();
                tempGo.transform.parent = GameObject.Find(EncodedStringCache.Np()).transform;
                tempGo.transform.localScale = Vector3.one;
                tempGo.transform.localPosition = new Vector3(0, 0, -100);
            }
            return mInstance;
        }
    }

    void Awake()
    {
        InitSelf();
    }

    private void InitSelf()
    {
        // mTran doubles as the done-once flag, so this setup runs a single time whether Awake or
        // UpdateProgree gets there first.
        if (mTran == null)
        {
            mTimeCD = VIEW_TIME;

            InitTran();
            InitPointList();
            ViewPagePoint();
        }
    }

    void InitTran()
    {
        mTran = transform;
        Transform tempTran = mTran.FindChild("bg_pic");
        mViewPage = tempTran.gameObject;
        mContentTex = tempTran.FindChild("tex_content").GetComponent<UITexture>();
        if (mContentTexList.Count > 0)
        {
            mContentTex.mainTexture = mContentTexList[0];
        }
        mProgressLabel = mTran.FindChild(EncodedStringCache.Nq()).GetComponent<QMUILabelExtend>();
        mProgressSlider = mTran.FindChild(EncodedStringCache.NR()).GetComponent<UISlider>();
        UIEventListener.Get(mTran.FindChild(EncodedStringCache.Nr()).gameObject).onClick = OnLeftClick;
        UIEventListener.Get(mTran.FindChild(EncodedStringCache.NS()).gameObject).onClick = OnRightClick;
    }

    void InitPointList()
    {
        Transform tempTran = mTran.FindChild(EncodedStringCache.Ns());
        mPointTranList = GameUtility.GetOrCreateChildObjects(tempTran, mContentTexList.Count);
        for (int i = 0; i < mPointTranList.Count; i++)
        {
            Transform tempPointTran = mPointTranList[i].transform;
            Vector3 tempPointPos = tempPointTran.localPosition;
            // Spaces the dots 50 units apart. Example: with four dots, x is -100, -50, 0 and 50;
            // with three dots, the odd-count offset of 25 gives -25, 25 and 75.
            tempPointPos.x = (i - mPointTranList.Count / 2) * 50 + (mPointTranList.Count % 2 == 0 ? 0 : 25);
            tempPointTran.localPosition = tempPointPos;
        }
    }

    public void UpdateProgree(float progressValue, bool isOver)
    {
        InitSelf();
        // Sizes from an earlier update are added to both sides, so the bar continues from where a
        // previous session stopped instead of starting at zero.
        float haveDT = ResourceUpdater.GetInstance().GetPreviousUpdateSizeMB() + progressValue;
        float allDT = ResourceUpdater.GetInstance().GetPreviousUpdateSizeMB() + ResourceUpdater.GetInstance().GetUpdateSize();
        float presentValue = haveDT / allDT;
        mProgressSlider.sliderValue = presentValue;
        float presentCent = presentValue * 100;
        // The first call has no earlier sample, so the speed shown is simply the progress so far
        // in KB.
        if (mOldLoadedTime == 0)
        {
            mLoadSpeed = (int)(progressValue * 1024);
            mOldLoadedValue = progressValue;
            mOldLoadedTime = Time.realtimeSinceStartup;
        }
        else if ((Time.realtimeSinceStartup - mOldLoadedTime) >= 1)
        {
            // Speed is resampled at most once per real-time second, as MB gained times 1024
            // divided by elapsed seconds. Example: going from 2.0 MB to 3.5 MB over 1.5 s gives
            // 1024 K/s.
            mLoadSpeed = (int)((progressValue - mOldLoadedValue) * 1024 / (Time.realtimeSinceStartup - mOldLoadedTime));
            mOldLoadedValue = progressValue;
            mOldLoadedTime = Time.realtimeSinceStartup;
        }
        mProgressLabel.SetText(LocalizedText.GetInstance().GetText(14) + presentCent.ToString("F2") + EncodedStringCache.NT() + mLoadSpeed + "K/s");
        if (isOver)
        {
            // DestroyImmediate triggers OnDestroy, which clears mInstance.
            DestroyImmediate(gameObject);
        }
    }

    void OnDestroy()
    {
        mInstance = null;
    }

    void LateUpdate()
    {
        // ViewPageContent resets the countdown to VIEW_TIME, so a page turns every five seconds
        // and a manual click restarts the wait.
        if (mTimeCD < float.Epsilon)
        {
            ViewPageContent(mCurrentViewIndex + 1);
        }
        mTimeCD -= Time.deltaTime;
    }

    void OnLeftClick(GameObject go)
    {
        ViewPageContent(mCurrentViewIndex - 1);
    }

    void OnRightClick(GameObject go)
    {
        ViewPageContent(mCurrentViewIndex + 1);
    }

    /// <summary>
    /// 展示第几页
    /// </summary>
    private void ViewPageContent(int viewIndex)
    {
        // Indices wrap: going past the last picture leads to the first, and going below zero leads
        // to the last.
        if (viewIndex >= mContentTexList.Count)
        {
            viewIndex = 0;
        }
        else if (viewIndex < 0)
        {
            viewIndex = mContentTexList.Count - 1;
        }
        mCurrentViewIndex = viewIndex;
        mTimeCD = VIEW_TIME;
        mViewPage.SetActive(false);
        mContentTex.mainTexture = mContentTexList[mCurrentViewIndex];
        // Stopping any running effect first keeps quick clicks from leaving two scale tweens
        // running on the page.
        StopAllCoroutines();
        StartCoroutine(ViewPageEffect());
    }

    IEnumerator ViewPageEffect()
    {
        // The page is shrunk to 0.9 while hidden and shown a frame later. It then bounces to 1.05
        // over 0.1 s and back to 1 over the next 0.1 s.
        mViewPage.transform.localScale = new Vector3(0.9f, 0.9f, 1);
        yield return 0;
        mViewPage.SetActive(true);
        ViewPagePoint();
        TweenScale.Begin(mViewPage, 0.1f, new Vector3(1.05f, 1.05f, 1));
        yield return new WaitForSeconds(0.1f);
        TweenScale.Begin(mViewPage, 0.1f, Vector3.one);
    }

    private void ViewPagePoint()
    {
        if (mPointTranList != null)
        {
            for (int i = 0; i < mPointTranList.Count; i++)
            {
                Transform tempPointTran = mPointTranList[i].transform;
                // The current page's dot shows the mark child; every other dot shows
                // mark_yellow_circular.
                if (i == mCurrentViewIndex)
                {
                    tempPointTran.FindChild("mark").gameObject.SetActive(true);
                    tempPointTran.FindChild("mark_yellow_circular").gameObject.SetActive(false);
                }
                else
                {
                    tempPointTran.FindChild("mark").gameObject.SetActive(false);
                    tempPointTran.FindChild("mark_yellow_circular").gameObject.SetActive(true);
                }
            }
        }
    }
}
