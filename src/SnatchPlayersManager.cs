/*
 * Fills a UITable with one row per opponent from SnatchState.OppositePlayers. Show uses the cached
 * list when it is not empty and was fetched for the current ExtraSnatchCount, and otherwise sends
 * FreshWrestListRequest. The SRES_OPPONENTS reply, registered in OnEnable, draws the rows through
 * DoShow when it succeeds. RefreshPlayers asks the server again unconditionally. Rows are reused
 * table children, and copies of mItemDemo are added only when there are too few.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using GameProtocol;
using App.Smithy;
using Display;
using ProgressRequests;
using Strings;

[Obfuscation(Exclude = true)]
public class SnatchPlayersManager : MonoBehaviour
{
    public GameObject mItemDemo;
    private Transform mVCamTrans;
    private Transform mTable;
    private Camera mVCam;
    private UICamera mVUiCam;
    private List<SnatchPlayer> mItems = new List<SnatchPlayer>();
    public SelectSnatchPlayerScreen mPlayerSelectScreen;

    private Vector3 mVCamOriginPos;

    private bool mSelfInited = false;

    void Awake()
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
            mVCamTrans = transform.FindChild(EncodedStringCache.GetString841());
            mTable = transform.FindChild(EncodedStringCache.GetString734());
            mVCam = mVCamTrans.GetComponent<Camera>();
            mVUiCam = mVCamTrans.GetComponent<UICamera>();
            mVCamOriginPos = mVCamTrans.localPosition;
        }
    }

    #region RegisterNetMsg
    void OnEnable()
    {
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.SRES_OPPONENTS, new ProtocolHandlerBase.ProtocolDelegate(OnRecPlayersMsg));
    }

    void OnDisable()
    {
        HandlerRegistry.GetInstance().TriggerHandler(ProtocolMsgID.SRES_OPPONENTS);
    }
    #endregion

    public void Show()
    {
        // SortMode stores the ExtraSnatchCount that the list was requested for. A change of target
        // item, or an empty list, therefore triggers a new request instead of drawing the cached
        // rows.
        if (SnatchState.OppositePlayers().Count == 0 || SnatchState.SortMode() != SnatchState.ExtraSnatchCount())
        {
            SnatchState.SortMode(SnatchState.ExtraSnatchCount());
            FreshWrestListRequest.Send(SnatchState.ExtraSnatchCount());
        }
        else
        {
            DoShow();
        }
    }

    private void DoShow()
    {
        if (!mSelfInited)
        {
            InitSelf();
        }
        CreateFittedAmountItems();
        var players = SnatchState.OppositePlayers();
        // Rows are filled only when the counts match, with player i going into row i; otherwise an
        // error is logged and the rows are left as they are.
        if (players.Count == mItems.Count)
        {
            for (var i = 0; i < mItems.Count; ++i)
            {
                mItems[i].Init(players[i]);
            }
            // Reposition lays the active rows out again after their content changed.
            mTable.GetComponent<UITable>().Reposition();
        }
        else
        {
            UnityMiddleWare.LogError(EncodedStringCache.GetString1848());
        }
    }

    public void RefreshPlayers()
    {
        FreshWrestListRequest.Send(SnatchState.ExtraSnatchCount());
    }

    #region NetRecMsg
    private void OnRecPlayersMsg(int result, object response)
    {
        if (result == 0)
        {
            DoShow();
        }
    }
    #endregion

    private void CreateFittedAmountItems()
    {
        // mItems is rebuilt on every call, so it holds exactly the active rows, in child order.
        mItems.Clear();
        var childCount = mTable.childCount;
        var playerCount = SnatchState.OppositePlayers().Count;
        //创建物品
        if (playerCount > childCount)
        {
            // Extra rows are never destroyed, only hidden below; e.g. 3 children and 5 players add
            // 2 copies and show all 5, and a later list of 2 shows the first 2 and hides 3.
            for (var i = 0; i < playerCount - childCount; ++i)
            {
                var go = UnityMiddleWare.InstantiateGameObject(mItemDemo);
                go.transform.parent = mTable;
                go.transform.localPosition = Vector3.zero;
                go.transform.localScale = Vector3.one;
            }
        }
        childCount = mTable.childCount;
        //选择需要的物品
        for (var i = 0; i < childCount; ++i)
        {
            var child = mTable.GetChild(i);
            if (i >= playerCount)
            {
                child.gameObject.SetActive(false);
            }
            else
            {
                child.gameObject.SetActive(true);
                var snatchPlayer = child.GetComponent<SnatchPlayer>();
                // Each active row must carry a SnatchPlayer for DoShow to fill it, so one is added
                // when it is missing.
                if (snatchPlayer == null)
                {
                    snatchPlayer = child.gameObject.AddComponent<SnatchPlayer>();
                }
                mItems.Add(snatchPlayer);
            }
        }
    }
}
