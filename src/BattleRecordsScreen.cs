/*
 * Arena popup that lists the player's battle records. On enable it either asks the server for
 * fresh records or builds rows from the records already held. The view camera regains input only
 * after rows are shown or the request fails. Closing destroys the rows, restores the scrolled
 * camera position and turns input off again, so each open starts from an empty list.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Reflection;
using Activities;
using App.Smithy;
using ProgressRequests;

[Obfuscation(Exclude = true)]
public class BattleRecordsScreen : PopScreenInArena
{
    private float m_viewCamOriginPosY;
    public GameObject m_battleRecordDemo;
    public Transform m_table;
    private GameObject mMask_go;
    private List<BattleRecordItem> m_battleRecords = new List<BattleRecordItem>();
    float REFRESH_INTERVAL = 30f;
    /// <summary>
    /// Starts far in the past so that the first enable always counts as a refresh.
    /// </summary>
    float m_lastRefreshTime = -9999f;

    protected override void DoOnAwake()
    {
        mMask_go = transform.FindChild("Mask").gameObject;
        UIEventListener.Get(mMask_go).onClick = CloseBtnClick;
        // Captured once so that closing can undo any scrolling of the view camera.
        m_viewCamOriginPosY = transform.FindChild("ViewCamera").localPosition.y;
        transform.FindChild("ViewCamera").GetComponent<QMUIViewport>().sourceCamera = GameObject.Find("Popup_Box").GetComponent<Camera>();
        RootUIManager.Instance.RegisterScreen(SCREEN_TYPE.SCREEN_PVPRECORD, gameObject);
    }

    protected override void DoOnCloseBtnClick()
    {
        base.DoOnCloseBtnClick();
        // Rows are appended on every show and removed only here; without this, reopening would
        // list every record twice.
        ResetItems();
        ResetViewCam();
        gameObject.SetActive(false);
    }

    private void ResetItems()
    {
        foreach (BattleRecordItem item in m_battleRecords)
        {
            GameObject.Destroy(item.gameObject);
        }
        m_battleRecords.Clear();
    }

    private void ResetViewCam()
    {
        ResetViewCamPos();
        ResetViewCamCulling();
    }

    private void ResetViewCamPos()
    {
        Vector3 pos = transform.FindChild("ViewCamera").localPosition;
        pos.y = m_viewCamOriginPosY;
        transform.FindChild("ViewCamera").localPosition = pos;
    }

    private void ResetViewCamCulling()
    {
        // A mask of zero makes the view camera's UICamera ignore all events until
        // RecoverViewCamCulling sets the mask again.
        transform.FindChild("ViewCamera").GetComponent<UICamera>().eventReceiverMask = 0;
    }

    protected override void OnEnable()
    {
        base.OnEnable();
        ShowBattleRecords();
    }

    private void ShowBattleRecords()
    {
        // The refresh check runs first and records the time whenever it passes. Within 30 seconds
        // of the last refresh, cached records are shown, unless the read flag or an empty cache
        // forces a request.
        if (IfRefreshTimeArrive() || ArenaState.IsFightRecordRead())
        {
            PvpExitRequest.Send();
        }
        else if (BattleRecordManager.IfRecordsExists())
        {
            ShowItems();
        }
        else
        {
            PvpExitRequest.Send();
        }
    }

    private bool IfRefreshTimeArrive()
    {
        if (Time.time - m_lastRefreshTime > REFRESH_INTERVAL)
        {
            m_lastRefreshTime = Time.time;
            return true;
        }
        return false;
    }

    /// <summary>
    /// Completion path for the request: builds rows from the manager's records, then restores
    /// input.
    /// </summary>
    public void DowWhenRequestSuccess()
    {
        ShowItems();
    }

    private void ShowItems()
    {
        CreateItemsAndInit();
        DoWhenShowFinish();
    }

    private void CreateItemsAndInit()
    {
        List<BattleRecordManager.BattleRecord> battleRecords = BattleRecordManager.GetBattleRecords();
        foreach (var item in battleRecords)
        {
            GameObject record = UnityMiddleWare.InstantiateGameObject(m_battleRecordDemo);
            record.transform.parent = m_table;
            record.transform.localScale = Vector3.one;
            record.transform.localPosition = Vector3.zero;
            record.SetActive(true);

            var recordItem = record.GetComponent<BattleRecordItem>();
            recordItem.Init(item);
            m_battleRecords.Add(recordItem);
        }
        // All new rows were placed at the origin, so the table lays them out in one pass.
        m_table.GetComponent<UITable>().Reposition();
    }

    private void DoWhenShowFinish()
    {
        RecoverViewCamCulling();
    }

    private void RecoverViewCamCulling()
    {
        // Enables events only on the Popup_Box layer; for example, layer 9 gives a mask of 1 << 9
        // = 512.
        int layerMask = 1 << LayerMask.NameToLayer("Popup_Box");
        transform.FindChild("ViewCamera").GetComponent<UICamera>().eventReceiverMask = layerMask;
    }

    public void DowWhenRequestFailed()
    {
        // On failure no rows are built, but input is still restored.
        DoWhenShowFinish();
    }
}
