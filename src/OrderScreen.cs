/*
 * Arena ranking list. Enabling registers handlers for the rank-list response and notify messages,
 * hides mCam and sends the request. Either message reloads the rankings from ArenaData and
 * rebuilds the table, whose manager calls back to fill each row. Closing shows mCam again,
 * destroys the rows and deactivates the screen, which triggers OnDisable to remove the handlers.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Reflection;
using App.Smithy;
using Display;
using ProgressRequests;

[Obfuscation(Exclude = true)]
public class OrderScreen : MonoBehaviour
{
    public Camera mCam;
    public QMUITableManager mTableMgr;
    public GameObject mCloseBtn;
    private GameObject mMask_go;
    public GameObject mPlayerItem;
    private List<ArenaData.ArenaOrder> mPlayersInfos = new List<ArenaData.ArenaOrder>();

    private void Awake()
    {
        mMask_go = transform.FindChild("Mask").gameObject;
        UIEventListener.Get(mMask_go).onClick = CloseBtnClick;
        UIEventListener.Get(mCloseBtn).onClick = CloseBtnClick;
    }

    private void OnEnable()
    {
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.ARENA_RANK_LIST_RESPONSE, new ProtocolHandlerBase.ProtocolDelegate(OnRecOrderInfosMsg));
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.ARENA_RANK_LIST_NOTIFY, new ProtocolHandlerBase.ProtocolDelegate(OnRecOrderInfosNotifyMsg));

        mCam.gameObject.SetActive(false);
        BareRequestOne.Send();
    }

    private void OnDisable()
    {
        HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.ARENA_RANK_LIST_RESPONSE, new ProtocolHandlerBase.ProtocolDelegate(OnRecOrderInfosMsg));
        HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.ARENA_RANK_LIST_NOTIFY, new ProtocolHandlerBase.ProtocolDelegate(OnRecOrderInfosNotifyMsg));
    }

    public void OnRecOrderInfosMsg(int result, object res)
    {
        if (result == 0)
        {
            mPlayersInfos = ArenaData.GetPlayersOrderInfos();
            ShowItems();
        }
        else
        {
            // A failed response leaves the previous list in place and shows a notice for the
            // result code.
            NoticeManager.Instance.PopNotice(string.Empty, result, ColorTag.Tone1, NoticeStyle.DefaultParam);
        }
    }

    /// <summary>
    /// Notifications carry no result check; the list is reloaded whenever one arrives.
    /// </summary>
    public void OnRecOrderInfosNotifyMsg(int result, object res)
    {
        mPlayersInfos = ArenaData.GetPlayersOrderInfos();
        ShowItems();
    }

    private void ShowItems()
    {
        // Passes the row count and the row prefab; the manager fills each row through
        // CommunicateWithTableMgr.
        mTableMgr.StartManager(mPlayersInfos.Count, 0, mPlayerItem, CommunicateWithTableMgr);
    }

    private void CommunicateWithTableMgr(int index, GameObject item_go)
    {
        // An index at or past the list length leaves that row uninitialised.
        if (index < mPlayersInfos.Count)
        {
            item_go.GetComponent<PlayerItemInOrderScreen>().Init(mPlayersInfos[index]);
        }
    }

    private void CloseBtnClick(GameObject go)
    {
        CloseThisScreen();
    }

    private void CloseThisScreen()
    {
        mCam.gameObject.SetActive(true);
        // Destroy is deferred to the end of the frame, so childCount and the child indices stay
        // stable during this loop.
        for (int i = 0; i < mTableMgr.transform.childCount; i++)
        {
            GameObject.Destroy(mTableMgr.transform.GetChild(i).gameObject);
        }
        gameObject.SetActive(false);
    }

    public void CloseAllScreensOfAthletics()
    {
        CloseThisScreen();
        ArenaScreen.Instance.CloseAllScreensOfAthletics();
    }
}
