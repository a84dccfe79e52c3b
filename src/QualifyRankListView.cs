/*
 * Shows the qualifying rank list in a table and closes the screen from either its close button or
 * its mask. On enable it rebuilds from the cached rank data when that data exists and was updated
 * less than 30 server-timestamp units ago. Otherwise it sends a rank list request, and the
 * registered response callback rebuilds the table from a copy of the cached data, one
 * QualifyRankListItem per entry.
 */
using Strings;
using App.Smithy;
using Traps;
using Display;
using ProgressRequests;
using GameConfig;
using GameProtocol;
using System.Collections.Generic;
using UnityEngine;


[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class QualifyRankListView : MonoBehaviour
{
    private Transform mTrans;
    private Transform closeBtn;             //关闭窗口按钮
    private Transform mask;         //遮罩层    
    private QMUITableManager mTabManager;
    private GameObject mItemDemo;
    private List<RankEntry> orderList;


    void Awake()
    {
        mTrans = transform;
        closeBtn = mTrans.FindChild(EncodedStringCache.QuitButtonPath());
        mask = mTrans.FindChild(EncodedStringCache.RankMaskPath());
        mTabManager = transform.FindChild(EncodedStringCache.RankTablePath()).GetComponent<QMUITableManager>();
        mItemDemo = transform.FindChild(EncodedStringCache.RankItemDemoPath()).gameObject;

        UIEventListener.Get(closeBtn.gameObject).onClick = CloseClick;
        UIEventListener.Get(mask.gameObject).onClick = CloseClick;

    }

    void OnEnable()
    {
        if (RankBoards.FightRank.HasData() && GameUtility.GetServerTimestamp() - RankBoards.FightRank.LastUpdateTime < 30)
        {
            OnRankListBack(0, null);
        }
        else
        {
            RankListRequest.Send(4, 1, 50);
        }
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.MSGID_ZONE_RANKLIST_RESPONSE, OnRankListBack);
    }

    void OnDisable()
    {
        HandlerRegistry.GetInstance().TriggerHandler(ProtocolMsgID.MSGID_ZONE_RANKLIST_RESPONSE);
    }

    /// <summary>
    /// A result of 0 rebuilds the table from the cache; any other result is passed to a notice, and
    /// the table is left as it was.
    /// </summary>
    public void OnRankListBack(int result, object res)
    {
        if (result == 0)
        {
            Init();
        }
        else
        {
            NoticeManager.Instance.PopNotice(string.Empty, result, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
        }
    }

    private void ServerSelfNotice(int result, object obj)
    {
        ChangeTitle();
    }

    private void ChangeTitle()
    {
    }

    /// <summary>
    /// Rebuilds whatever the result, unlike OnRankListBack.
    /// </summary>
    public void OnRankListNotify(int result, object res)
    {
        Init();
    }

    public void Init()
    {
        // Works on a copy, so later changes to the cached rank data do not reach the rows until
        // Init runs again.
        orderList = RankBoards.FightRank.CopyData();
        mTabManager.StartManager(orderList.Count, 0, mItemDemo,FillRankList);
    }

    private void FillRankList(int index, GameObject go)
    {
        // Slots the table asks for beyond the copied list are hidden instead of filled.
        if (index >= orderList.Count)
        {
            go.SetActive(false);
            return;
        }
        go.GetComponent<QualifyRankListItem>().Init(orderList[index]);
    }

    private void CloseClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.COC_QUALIFY_SCREEN, SCREEN_TYPE.NONE);
    }
}
