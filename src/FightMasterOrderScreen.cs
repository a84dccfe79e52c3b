/*
 * Ranking popup. On enable it registers OnRecOrderMsg and sends the list request. A successful
 * reply sizes the table from FightMasterState.GetOrderPlayers, and the table calls
 * CommunicateWithTableManager once per row to pass each FightInfo to FightMasterOrderItem.Init.
 * Disabling removes the callback, so replies no longer reach the hidden popup.
 */
using UnityEngine;

using System.Collections.Generic;
using System.Reflection;
using Activities;
using Display;
using GameProtocol;
using ZoneRequests;

/// <summary>
/// Ranking list popup; requests the list on enable and fills the table when the reply arrives.
/// </summary>
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class FightMasterOrderScreen : PopRegisteredInScreenType
{
    private GameObject mCloseBtn;

    private bool mSelfInited = false;
    private GameObject mBackMask_go;
    private QMUITableManager mTabManager;
    private GameObject mItemDemo;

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

            mCloseBtn = transform.FindChild(StringKeysTowerDefense.CHILD_NAME_BUTTON_CLOSE).gameObject;
            mBackMask_go = transform.FindChild(StringKeysTowerDefense.CHILD_NAME_BACK_2).gameObject;

            mTabManager = transform.FindChild(StringKeysTowerDefense.CHILD_NAME_INFORMATION_LIST).GetComponent<QMUITableManager>();
            mItemDemo = transform.FindChild(StringKeysTowerDefense.CHILD_NAME_INFORMATION_ITEM).gameObject;

            UIEventListener.Get(mCloseBtn).onClick = OnCloseBtnClick;
            UIEventListener.Get(mBackMask_go).onClick = OnCloseBtnClick;
        }
    }

    protected override void LogicOnEnable()
    {
        base.LogicOnEnable();
        // The handler is added before the request is sent, so the reply cannot arrive before the
        // handler exists.
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.ZONE_DEFEATMASTERFIGHTLIST_RESULT, OnRecOrderMsg);
        MasterTenListRequest.Send();
        EndLogic();
    }

    protected override void LogicOnDisable()
    {
        base.LogicOnDisable();
        HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.ZONE_DEFEATMASTERFIGHTLIST_RESULT, OnRecOrderMsg);
    }

    private void OnCloseBtnClick(GameObject go)
    {
        // Both the close button and the backdrop mask lead here and switch this popup off.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.FIGHT_MASTER_ORDER, SCREEN_TYPE.NONE);
    }

    private void OnRecOrderMsg(int result, object res)
    {
        // A failed reply leaves the table as it was.
        if (result == 0)
        {
            Show();
        }
    }

    private void Show()
    {
        if (!mSelfInited)
        {
            InitSelf();
        }

        // The table is sized from the cached list; each visible row is filled through
        // CommunicateWithTableManager.
        mTabManager.StartManager(FightMasterState.GetOrderPlayers().Count, 0, mItemDemo, CommunicateWithTableManager);
    }

    private void CommunicateWithTableManager(int index, GameObject go)
    {
        List<FightInfo> infos = FightMasterState.GetOrderPlayers();
        // The list can shrink between sizing and filling, so rows past its end are hidden rather
        // than indexed.
        if (index >= infos.Count)
        {
            go.SetActive(false);
            return;
        }
        // The row template must carry a FightMasterOrderItem component.
        go.GetComponent<FightMasterOrderItem>().Init(infos[index]);
    }

}
