/*
 * Shows the list of snatch records returned by the server, reusing pooled row objects under a
 * table. When enabled, it stops the list camera's drawing and input, resets the camera position
 * and registers for the history response. Show sends the request, and the response handler fills
 * the rows and turns the camera back on. CreateFittedAmountItems makes the number of active rows
 * match the number of records.
 */
using System.Collections.Generic;
using UnityEngine;
using Display;
using ProgressRequests;
using Strings;



[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class SnatchRecordsManager : MonoBehaviour {

    public GameObject mItemDemo;
    Transform mVCamTrans;
    Transform mTable;
    List<SnatchRecord> mItems = new List<SnatchRecord>();
    List<GameProtocol.WrestHistoryInfo> mRecords = new List<GameProtocol.WrestHistoryInfo>();
	void Awake()
    {
        mVCamTrans = transform.FindChild(EncodedStringCache.Ie());
        mTable = transform.FindChild(EncodedStringCache.HD());
        mVCam = mVCamTrans.GetComponent<Camera>();
        mVUiCam = mVCamTrans.GetComponent<UICamera>();
        mVCamOriginPos = mVCamTrans.localPosition;
    }
    Camera mVCam;
    UICamera mVUiCam;
    Vector3 mVCamOriginPos;
    void OnEnable()
    {
        // Zero masks stop the view camera from drawing or taking input until a response arrives,
        // and the camera goes back to the position cached in Awake.
        mVCam.cullingMask = 0;
        mVUiCam.eventReceiverMask = 0;
        mVCamTrans.localPosition = mVCamOriginPos;

        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.Zone_WrestHistory_Res, DoWhenReceiveRecords); //夺宝记录
    }
    public void Show()
    {
        GetRecordsFromServer();
    }

    private void GetRecordsFromServer()
    {
        WrestStopRequest.Send();
    }

    private void DoWhenReceiveRecords(int result, object response)
    {
        GameProtocol.Zone_WrestHistory_Response opcode = (GameProtocol.Zone_WrestHistory_Response)response;

        if (result == (int)XErrorCode.SUCCESS)
        {
            mRecords.Clear();
            mRecords.AddRange(opcode.stHistory.stHistory);
            CreateFittedAmountItems();
            // A row count that differs from the record count is treated as fatal: it logs and
            // forces the app to exit instead of filling the rows.
            if (mRecords.Count != mItems.Count)
            {
                UnityMiddleWare.LogError(EncodedStringCache.rO());
                UnityMiddleWare.ForceExit();
            }
            else
            {
                for (int i = 0; i < mItems.Count; i++)
                {
                    mItems[i].Init(mRecords[i]);
                }
                mTable.GetComponent<UITable>().Reposition();
            }
        }
        // Drawing and input are restored on the named layer whatever the result. After a failed
        // request, any rows from an earlier response are shown as they were.
        mVCam.cullingMask = 1 << LayerMask.NameToLayer(EncodedStringCache.GetString128());
        mVUiCam.eventReceiverMask = 1 << LayerMask.NameToLayer(EncodedStringCache.GetString128());
    }
    private void CreateFittedAmountItems()
    {
        mItems.Clear();
        int poolChildAmount = mTable.childCount;
        int needAmount = mRecords.Count;

        // Only the missing rows are created. With 3 children and 5 records, 2 copies of mItemDemo
        // are added at zero local position and unit scale.
        if (needAmount > poolChildAmount)
        {
            int differ = needAmount - poolChildAmount;
            for (int i = 0; i < differ; i++)
            {
                GameObject newObj = UnityMiddleWare.InstantiateGameObject(mItemDemo);
                newObj.transform.parent = mTable;
                newObj.transform.localPosition = Vector3.zero;
                newObj.transform.localScale = Vector3.one;
            }
        }
        poolChildAmount = mTable.childCount;
        for (int i = 0; i < poolChildAmount; i++)
        {
            Transform t = mTable.GetChild(i);
            // Children beyond the record count are hidden, not destroyed; with 7 children and 5
            // records, the last 2 are deactivated. Visible rows get a SnatchRecord added if they
            // lack one, and mItems follows child order, which is also record order.
            if (i >= needAmount)
            {
                t.gameObject.SetActive(false);
            }
            else
            {
                t.gameObject.SetActive(true);
                SnatchRecord item = t.GetComponent<SnatchRecord>();
                if (item == null)
                {
                    item = t.gameObject.AddComponent<SnatchRecord>();
                }
                mItems.Add(item);
            }
        }
    }
    void OnDisable()
    {
        HandlerRegistry.GetInstance().TriggerHandler(GameProtocol.ProtocolMsgID.Zone_WrestHistory_Res);
    }
}
