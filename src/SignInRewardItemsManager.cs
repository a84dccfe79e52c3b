/*
 * Builds and keeps the grid of day cells for the server month's check-in configs. Show rebuilds
 * the cells only when the month differs from the one last built, reusing existing children and
 * adding or removing cells to match the config count. A click on a cell reaches DayRewardClick,
 * which opens the today, make-up or future reward screen for that day. While enabled, it listens
 * for the sign-in page's reward replies, redraws the rewarded day's cell and lifts the front mask.
 * On disable it puts the scroll panel back to its first position.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Traps;
using App.Smithy;
using GameConfig;
using GameProtocol;
using Display;
using Strings;

[Obfuscation(Exclude = true)]
public class SignInRewardItemsManager : MonoBehaviour
{
    private bool mSelfInited = false;
    //	对应的月份的签到奖励的长度已经装配好
    private int mCurrentRewardsMonth = 0;
    /// <summary>
    /// One config per grid cell, in the same order as the cells under mTable.
    /// </summary>
    private List<QMSignInConfig> mRewards = new List<QMSignInConfig>();
    private GameObject mItemDemo;
    private Transform mPanel;
    private Transform mTable;
    /// <summary>
    /// Mask found two levels above this object, which blocks clicks while it is active.
    /// </summary>
    private GameObject mFrontMask;
    private Vector3 mOriginPanelPos;
    private Vector4 mOriginPanelClip;
    /// <summary>
    /// Icon names reported by the cells, without duplicates, passed to the resource manager when
    /// this object is destroyed.
    /// </summary>
    private List<string> mResourceNameList = new List<string>();

    private void Awake()
    {
        if (!mSelfInited)
        {
            InitSelf();
        }
    }

    private void InitSelf()
    {
        if (!mSelfInited)
        {
            mSelfInited = true;
            mItemDemo = transform.FindChild(EncodedStringCache.nB()).gameObject;
            mPanel = transform.FindChild(EncodedStringCache.ML());
            mTable = transform.FindChild(EncodedStringCache.Ml());
            mFrontMask = transform.parent.parent.FindChild(EncodedStringCache.gN()).gameObject;
            mOriginPanelPos = mPanel.localPosition;
            mOriginPanelClip = mPanel.GetComponent<UIPanel>().clipRange;
        }
    }

    /// <summary>
    /// Attaches the reply handler only if the check-in page exists and is active; otherwise this
    /// grid gets no replies.
    /// </summary>
    private void OnEnable()
    {
        GameObject go = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SIGN_IN);
        if ((go != null) && (go.activeInHierarchy))
        {
            SignInScreen sis = go.GetComponent<SignInScreen>();
            if (sis != null)
            {
                sis.OnReceiveSignInMsg += OnReceiveSignInMsg;
            }
        }
    }

    private void OnDisable()
    {
        GameObject go = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SIGN_IN);
        if ((go != null) && (go.activeInHierarchy))
        {
            SignInScreen sis = go.GetComponent<SignInScreen>();
            if (sis != null)
            {
                sis.OnReceiveSignInMsg -= OnReceiveSignInMsg;
            }
        }
        // Puts the scroll back to where it started, so a spring left from the last drag does not
        // move the panel when it is shown again.
        ResetPanel();
    }

    /// <summary>
    /// Called by each cell on every Show; a name already in the list is not added again.
    /// </summary>
    public void SetResourceName(string resourceName)
    {
        if (!mResourceNameList.Contains(resourceName))
        {
            mResourceNameList.Add(resourceName);
        }
    }

    private void OnDestroy()
    {
        // Frees the reward icons used by this grid.
        ResourceManager.Instance().KeepOnlyResources(mResourceNameList);
    }

    /// <summary>
    /// Destroys any SpringPanel left on the panel so it stops moving it, then restores the position
    /// and clip range captured in InitSelf.
    /// </summary>
    private void ResetPanel()
    {
        if (mPanel != null)
        {
            SpringPanel sp = mPanel.GetComponent<SpringPanel>();
            if (sp != null)
            {
                Destroy(sp);
            }
            mPanel.localPosition = mOriginPanelPos;
            mPanel.GetComponent<UIPanel>().clipRange = mOriginPanelClip;
        }
    }

    public void Show()
    {
        if (!mSelfInited)
        {
            InitSelf();
        }
        // For example, a grid built in March is kept through every later Show in March and rebuilt
        // on the first Show in April.
        int currentMonth = GameUtility.GetServerTime().Month;
        // The grid is only rebuilt when the server month changes, not when each day's state
        // changes.
        if (currentMonth != mCurrentRewardsMonth)
        {
            mCurrentRewardsMonth = currentMonth;
            List<QMSignInConfig> rewards = SignInData.GetSignInConfigs();
            mRewards.Clear();
            mRewards.AddRange(rewards);
            CreateAndInitNewItems();
        }
    }

    private void CreateAndInitNewItems()
    {
        //	删除Grid下面多余的孩子节点
        int childCount = mTable.childCount;
        int newCount = mRewards.Count;
        // Existing cells are reused and given the new month's configs below.
        if (childCount > newCount)
        {
            int destroyCount = childCount - newCount;
            for (int i = 0; i < destroyCount; i++)
            {
                // Destroy runs at the end of the frame, so GetChild still sees the old children
                // while this loop runs.
                Transform tf = mTable.GetChild(newCount + i);
                if (tf != null)
                {
                    Destroy(tf.gameObject);
                }
            }
        }
        else if (childCount < newCount)
        {
            //	实例化Grid下面的孩子节点
            int createCount = newCount - childCount;
            for (int i = 0; i < createCount; i++)
            {
                // Each new cell is cloned from the template object and activated before Init is
                // called.
                GameObject go = UnityMiddleWare.InstantiateGameObject(mItemDemo);
                go.SetActive(true);
                go.transform.parent = mTable;
                go.transform.localScale = Vector3.one;
                go.transform.localPosition = Vector3.zero;
                QMSignInConfig config = mRewards[childCount + i];
                SignInRewardItem sri = go.GetComponent<SignInRewardItem>();
                sri.Init(config, this);
                if (sri.onClick == null)
                {
                    sri.onClick = DayRewardClick;
                }
                go.name = EncodedStringCache.oj() + config.iDayIndex.ToString(EncodedStringCache.HF());
            }
        }

        int reuseCount = Mathf.Min(childCount, newCount);
        // Only the first childCount cells need Init here; cells created above were already given
        // their config.
        for (int i = 0; i < reuseCount; i++)
        {
            mTable.GetChild(i).GetComponent<SignInRewardItem>().Init(mRewards[i], this);
        }

        // Reposition runs after each build, but cells destroyed above are still children at that
        // moment.
        mTable.GetComponent<UITable>().Reposition();
    }

    private void DayRewardClick(int dayIndex)
    {
        // Order matters: today's unsigned day goes first, then make-up days, then days not yet
        // signed, which are later days; signed days do nothing.
        if (SignInData.IsCurrentDay(dayIndex) && !SignInData.IsDaySignedIn(dayIndex))
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.TOPMOST, SCREEN_TYPE.TODAY_SIGN_IN);
            SignInRewardsScreen srs = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.TODAY_SIGN_IN).GetComponent<SignInRewardsScreen>();
            srs.InitByDayIndex(dayIndex);
        }
        else if (SignInData.CanRepairDay(dayIndex))
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.TOPMOST, SCREEN_TYPE.SIGN_IN_DIALOG);
            RepairSignInScreen rsis = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SIGN_IN_DIALOG).GetComponent<RepairSignInScreen>();
            rsis.Init(dayIndex);
        }
        else if (!SignInData.IsDaySignedIn(dayIndex))
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.TOPMOST, SCREEN_TYPE.FUTURE_SIGN_IN_REWARD);
            FutureSignInRewardScreen fsis = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.FUTURE_SIGN_IN_REWARD).GetComponent<FutureSignInRewardScreen>();
            fsis.Init(dayIndex);
        }
    }

    /// <summary>
    /// Handles replies for the sign-in module only; a failed result leaves the cells as they are
    /// but still lifts the mask.
    /// </summary>
    private void OnReceiveSignInMsg(Zone_GetReward_Response response)
    {
        GameConfig.QMRewardModule module = (GameConfig.QMRewardModule)response.iRewardType;
        if (module == GameConfig.QMRewardModule.MOD_SIGN_IN)
        {
            if (response.iResult == 0)
            {
                //	刷新这一项
                GameObject item = mTable.GetChild(response.iRewardParam - 1).gameObject;
                // The config is fetched again by day so the cell redraws its signed tag, today
                // mark and background from SignInData.
                QMSignInConfig config = QMConfigCenter.Instance.SignInConfigManager.GetConfig(response.iRewardParam);
                item.GetComponent<SignInRewardItem>().Init(config, this);
            }
            MakeButtonsCanClickOrNot(true);
        }
    }

    /// <summary>
    /// false shows the mask and blocks the grid; true hides it.
    /// </summary>
    private void MakeButtonsCanClickOrNot(bool canOrNot)
    {
        mFrontMask.SetActive(!canOrNot);
    }
}
