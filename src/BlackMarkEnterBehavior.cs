/*
 * Shows or hides the black market building and its name board according to whether the market can
 * be entered. SetEnterState makes that decision from BlackMarketState: the market is enterable if
 * forever-stay is unlocked or open time remains. It runs on enable, when the server reports that
 * the market opened, and from a roughly once-a-second Update poll. The poll catches closing and
 * any mismatch between the state and what is shown.
 */
using GameProtocol;
using System.Reflection;
using UnityEngine;
using Display;
using Activities;

/// <summary>
/// 黑市进入建筑行为
/// </summary>
[Obfuscation(Exclude = true)]
public class BlackMarkEnterBehavior : MonoBehaviour
{

    #region 成员变量

    /// <summary>
    /// 点击建筑进入黑市
    /// </summary>
    public GameObject mBuilding_go;

    /// <summary>
    /// 游戏内建筑的名字框
    /// </summary>
    private GameObject mNameBoard_go;

    #endregion

    #region 系统回调

    private void Awake()
    {
        // The name board is a sibling named mBuildingName under the same parent, not a child of
        // this object.
        mNameBoard_go = transform.parent.FindChild("mBuildingName").gameObject;
    }

    private void OnEnable()
    {
        // 接受黑市信息的推送
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.MSG_Zone_UpdateBlackMarket_Notify, OnRecBlackMarketInfoNotifyMsg);
        this.SetEnterState();
    }


    private void OnDisable()
    {
        // Removes the same callback added in OnEnable, so a disabled behaviour receives no black
        // market notifications.
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.MSG_Zone_UpdateBlackMarket_Notify, OnRecBlackMarketInfoNotifyMsg);
    }

    float mTimeCounter = -1;
    private void Update()
    {
        // Starting at -1 makes the first frame check at once; after that, the check runs whenever
        // a second or more has built up.
        if (mTimeCounter >= 1 || mTimeCounter == -1)
        {
            mTimeCounter = 0;
            if (BlackMarketState.IsForeverStayUnlocked())
            {
                if ((mBuilding_go != null && !mBuilding_go.activeInHierarchy) || !mNameBoard_go.activeInHierarchy)
                {
                    this.SetEnterState();
                }

            }
            else if (BlackMarketState.GetRemainingOpenTime() <= 0 && ((mBuilding_go != null && mBuilding_go.activeInHierarchy) || mNameBoard_go.activeInHierarchy)
                     || BlackMarketState.GetRemainingOpenTime() > 0 && ((mBuilding_go != null && !mBuilding_go.activeInHierarchy) || !mNameBoard_go.activeInHierarchy))
            {
                // Reached when the market is closed but still shown, or open but hidden; && binds
                // tighter than ||, so these are the two alternatives.
                SetEnterState();
            }
        }

        mTimeCounter += Time.deltaTime;
    }

    #endregion

    #region 网络消息回调

    /// <summary>
    /// 接收黑市信息的推送
    /// </summary>
    private void OnRecBlackMarketInfoNotifyMsg(int result, object res)
    {
        Zone_UpdateBlackMarket_Notify msg = (Zone_UpdateBlackMarket_Notify)res;
        // Only the open trigger resyncs right away; closing is picked up by the Update poll once
        // the remaining time reaches zero.
        if (msg.iTrigType == (int)enBlackMarketTriggerType.BlackMarketTrigger_Open)
        {
            SetEnterState();
        }
    }

    #endregion

    /// <summary>
    /// 根据黑市是否开放状态设置按钮状态
    /// </summary>
    public void SetEnterState()
    {
        bool isEnable = false;
        if (BlackMarketState.IsForeverStayUnlocked() || (BlackMarketState.GetRemainingOpenTime() > 0) )
        {
            isEnable = true;
        }

        if (mNameBoard_go != null)
        {
            mNameBoard_go.SetActive(isEnable);
        }

        if (mBuilding_go != null)
        {
            mBuilding_go.SetActive(isEnable);
        }
    }
}
