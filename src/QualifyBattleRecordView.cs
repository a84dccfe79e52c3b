/*
 * Popup that lists qualifying battle records. Each enable sends a record request and registers
 * OnBattleRecordBack for MSG_REQ_COMBAT_RECORD. Disable removes that callback, so replies arriving
 * while the popup is hidden do not rebuild the list. On a reply, ShowBattleRecord clears the table
 * and clones the hidden template row once per record from ArenaRecordManager. The back button and
 * the full-screen mask both close the screen.
 */
using GameProtocol;
using Battle2;
using Display;
using GameRequests;
using UnityEngine;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class QualifyBattleRecordView : MonoBehaviour
{
    private Transform mTrans;
    private Transform closeBtn;
    private Transform mask;
    private GameObject battleRecordDemo;
    private Transform battleRecordTable;

    void Awake()
    {
        mTrans = transform;
        closeBtn = mTrans.FindChild("Content/Btns/Back");
        mask = mTrans.FindChild("FullScreenMask");
        battleRecordDemo = mTrans.FindChild("BattleRecordItem").gameObject;
        battleRecordTable = mTrans.FindChild("Content/ContentContainer/Container");

        UIEventListener.Get(closeBtn.gameObject).onClick = OnCloseClick;
        UIEventListener.Get(mask.gameObject).onClick = OnCloseClick;
    }

    void OnEnable()
    {
        QualifyingRecordSender.Send();
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.MSG_REQ_COMBAT_RECORD, OnBattleRecordBack);
    }
    
    /// <summary>
    /// Raises the battleRecord back event.
    /// </summary>
    public void OnBattleRecordBack(int result, object res)
    {
        // The callback's result and payload are not used; the rows are rebuilt from
        // ArenaRecordManager.
        ShowBattleRecord();
    }

    void OnDisable()
    {
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.MSG_REQ_COMBAT_RECORD, OnBattleRecordBack);
    }

    /// <summary>
    /// Shows the battle record.
    /// </summary>
    private void ShowBattleRecord()
    {
        System.Collections.Generic.List<ArenaRecordManager.BattleRecord> battleRecordList = ArenaRecordManager.GetRecords();

        // Every reply removes the existing rows and then adds a new row for each record.
        for (int i = battleRecordTable.childCount - 1; i >= 0; i--)
        {
            Transform oldRow = battleRecordTable.GetChild(i);
            // Detaching first takes the row out of childCount and the UITable layout at once,
            // since Destroy only takes effect at the end of the frame.
            oldRow.parent = null;
            Destroy(oldRow.gameObject);
        }
        foreach (ArenaRecordManager.BattleRecord item in battleRecordList )
        {
            // Each row is a copy of the BattleRecordItem template, set to unit scale and zero
            // local position under the table before Init fills it.
            GameObject battleRecord_obj = UnityMiddleWare.InstantiateGameObject(battleRecordDemo);
            battleRecord_obj.transform.parent = battleRecordTable;
            battleRecord_obj.transform.localScale = Vector3.one;
            battleRecord_obj.transform.localPosition = Vector3.zero;
            battleRecord_obj.SetActive(true);
            QualifyBattleRecordItem battleRecordItem = battleRecord_obj.GetComponent<QualifyBattleRecordItem>();
            battleRecordItem.Init(item);
        }

        // UITable arranges the new rows; every row sits at zero local position until this call.
        battleRecordTable.GetComponent<UITable>().Reposition();
    }
    private void OnCloseClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.QUALIFYING_BATTLE_RECORD_SCREEN, SCREEN_TYPE.NONE);
    }
}
