/*
 * Shows the local player's buddy list. On enable it takes the buddy ids from BuddyManager, fills
 * the header labels and sorts the ids. After a 0.2 second delay it passes the count to a
 * QMUITableManager, which calls OnFillBubbyContent once per row. mPlayerBuddyList is the state all
 * of these share: DeleteBuddySuccess removes an id and refreshes the header and table, and
 * OnAllSendClick walks the list to send energy. The protocol callbacks are added in LogicOnEnable,
 * so delete and send replies are handled through this object only after it has been enabled.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using App.Smithy;
using Battle2;
using Display;
using GameProtocol;
using ProgressRequests;
using UnityEngine;

[Obfuscation(Exclude = true)]
public class PlayerBuddyList : BaseUI
{
    private Transform mTran;
    private Transform mPanel;
    private Transform mTable;

    private List<int> mPlayerBuddyList;

    private int mLoadCount;
    private GameConfig.QMBuddyEnergyLimitConfig mBuddyLimit;

    private int mSendCount;

    private const string BUDDY_ITEM_NAME = "ITEM_BUDDY_";

    /// <summary>
    /// Panel position and clip range captured once in Awake, so FillBubbyList can put the scroll
    /// view back at its start each time the table is rebuilt.
    /// </summary>
    private Vector3 mPanelPosition = Vector3.zero;
    private Vector4 mPanelRange = Vector4.zero;

    private void Awake()
    {
        this.mTran = base.transform;
        this.mPanel = this.mTran.FindChild("Panel");
        this.mTable = this.mTran.FindChild("Table");

        this.mPanelPosition = this.mPanel.localPosition;
        this.mPanelRange = this.mPanel.GetComponent<UIPanel>().clipRange;

        // This one config supplies both the maximum buddy count and the total send count that
        // FillMessage displays.
        this.mBuddyLimit = QMConfigCenter.Instance.BuddyEnergyLimitConfigManager.GetBuddyEnergyLimitConfig();
    }


    protected override void LogicOnEnable()
    {
        // The table stays hidden until StartInit turns it on after its delay, which is after
        // EndLogic has sorted the ids.
        this.mTable.gameObject.SetActive(false);
        this.StartLogicInit();

        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.MsgGetHeroDiscipleFeelingTable, new ProtocolHandlerBase.ProtocolDelegate(this.DeleteBuddySuccess));
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.SendHeartReq, new ProtocolHandlerBase.ProtocolDelegate(this.SendEnergySuccess));
    }

    protected override void LogicOnDisable()
    {
        HandlerRegistry.GetInstance().TriggerHandler(ProtocolMsgID.MsgGetHeroDiscipleFeelingTable);
        HandlerRegistry.GetInstance().TriggerHandler(ProtocolMsgID.SendHeartReq);
    }

    private void DeleteBuddySuccess(int result, object obj)
    {
        // The reply object is cast directly to int as the removed role id. Only the first matching
        // entry is removed. An id that is not in the list leaves the list unchanged, but the
        // header and table are still refreshed.
        int roleid = (int)obj;

        for (int i = 0; i < this.mPlayerBuddyList.Count; i++)
        {
            if (this.mPlayerBuddyList[i] == roleid)
            {
                this.mPlayerBuddyList.RemoveAt(i);
                break;
            }
        }

        this.FillMessage();
        // Passing the reduced count lets the table drop the last row, and the rows read ids again
        // by index.
        this.mTable.GetComponent<QMUITableManager>().RefreshTableItem(this.mPlayerBuddyList.Count);
    }

    private void SendEnergySuccess(int result, object obj)
    {
        // Only a zero result clears the counter set by OnAllSendClick; any other result leaves it
        // unchanged.
        if (result == 0)
        {
            if (this.mSendCount != 0)
            {
                this.mSendCount = 0;
            }
        }
    }

    private void StartLogicInit()
    {
        this.mLoadCount = 0;

        // Sorting and removals later in this class act on whatever list GetBuddies returns here.
        this.mPlayerBuddyList = BuddyManager.Instance.GetBuddies();

        this.FillMessage();
        // EndLogic runs immediately, so no per-player loading is waited for; mLoadCount is only
        // reset.
        this.EndLogic();
    }

    private void FillMessage()
    {
        Transform messgeTran = this.mTran.FindChild("Message");

        QMUILabelExtend label = messgeTran.FindChild("Label_Message1").GetComponent<QMUILabelExtend>();
        messgeTran.FindChild("Label_Message1/Label").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13444, ColorTag.Tone12));
        // Shows the current count over the limit; for example, 7 buddies with iMaxBuddyCount 30
        // displays "7/30".
        label.SetText(new LocalizedText2(this.mPlayerBuddyList.Count.ToString() + "/" + this.mBuddyLimit.iMaxBuddyCount, ColorTag.Tone1));

        messgeTran.FindChild("Label_Message2").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(202165, ColorTag.Tone12));
        QMUILabelExtend label1 = messgeTran.FindChild("Label_Message2/Label").GetComponent<QMUILabelExtend>();
        // Remaining sends are iTotalFightCount minus SendTimes; for example, 10 and 3 show 7, and
        // the value can go negative if SendTimes exceeds the total.
        label1.SetText(new LocalizedText2((this.mBuddyLimit.iTotalFightCount - BuddyManager.Instance.SendTimes).ToString(), ColorTag.Tone1));

        Transform allSendButton = messgeTran.FindChild("Button_AllSend");
        allSendButton.FindChild("Label").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(202166));

        allSendButton.gameObject.SetActive(QMConfigCenter.Instance.GeneralConfigManager.IsFunctionOpen(FUNC_TYPE.FUNC_PLAYERBUDDY));

        // onClick is assigned rather than added, so repeated FillMessage calls keep exactly one
        // handler.
        UIEventListener.Get(allSendButton.gameObject).onClick = this.OnAllSendClick;
    }

    protected override void EndLogic()
    {
        base.EndLogic();

        // An empty list only pops a notice; sorting and the delayed table build still run, and
        // they produce zero rows.
        if (this.mPlayerBuddyList.Count == 0)
        {
            NoticeManager.Instance.PopNotice("", 13649, ColorTag.Tone9, NoticeStyle.DefaultParam);
        }

        // Applies ComparePlayerBuddy before the table reads ids by index, so row order follows the
        // sorted list.
        this.mPlayerBuddyList.Sort(this.ComparePlayerBuddy);

        this.StartCoroutine(this.StartInit());
    }

    private void OnPlayerSimpleInfoLoadOver(PlayerData info)
    {
        // A load counts only when info.VipLevel is one of the buddy ids. When the counter reaches
        // the list size, EndLogic runs again.
        if (this.mPlayerBuddyList.Contains(info.VipLevel))
        {
            ++this.mLoadCount;
        }
        if (this.mLoadCount == this.mPlayerBuddyList.Count)
        {
            this.EndLogic();
        }
    }

    System.Collections.IEnumerator StartInit()
    {
        yield return new WaitForSeconds(0.2f);
        // The table is re-enabled only after the wait, then Init builds the rows.
        if (this.mTable.gameObject != null)
        {
            this.mTable.gameObject.SetActive(true);
        }
        this.Init();
    }

    private void Init()
    {
        this.FillBubbyList();
    }

    private void FillBubbyList()
    {
        this.mPanel.localPosition = mPanelPosition;
        this.mPanel.GetComponent<UIPanel>().clipRange = this.mPanelRange;
        SpringPanel sPanel = this.mPanel.GetComponent<SpringPanel>();
        if (sPanel != null)
        {
            // Removes any SpringPanel left from an earlier scroll, so it cannot keep animating the
            // panel after the position and clip range were restored.
            UnityEngine.Object.DestroyImmediate(sPanel);
        }

        // The table's first child serves as the row template handed to the table manager.
        Transform tran = this.mTable.GetChild(0);
        this.mTable.GetComponent<QMUITableManager>().StartManager(mPlayerBuddyList.Count, 0, tran.gameObject, this.OnFillBubbyContent);
    }

    private void OnFillBubbyContent(int index, GameObject go)
    {
        // Rows the table asks for outside the current list are ignored, which covers calls made
        // after a deletion shrank the list.
        if (index < 0 || index >= this.mPlayerBuddyList.Count)
            return;

        int playerId = this.mPlayerBuddyList[index];

        // Rows are named by position, for example ITEM_BUDDY_0 for the first row.
        go.name = BUDDY_ITEM_NAME + index;

        PlayerBuddyItem pbItem = go.GetComponent<PlayerBuddyItem>();
        if (pbItem == null)
        {
            pbItem = go.AddComponent<PlayerBuddyItem>();
        }
        // Rows are reused, so an existing PlayerBuddyItem is re-initialised rather than added
        // again. The second argument is the 1-based position.
        pbItem.Init(playerId, index + 1);
    }

    void OnAllSendClick(GameObject go)
    {
        // With no buddies, a notice pops and nothing is sent.
        if (this.mPlayerBuddyList == null || mPlayerBuddyList.Count == 0)
        {
            NoticeManager.Instance.PopNotice(string.Empty, 134511, ColorTag.Tone9, NoticeStyle.DefaultParam);
            return;
        }

        if (this.mPlayerBuddyList != null)
        {
            // The first pass only counts buddies whose record is null or not Enabled(); that count
            // decides whether anything is sent.
            this.mSendCount = 0;
            for (int i = 0; i < this.mPlayerBuddyList.Count; ++i)
            {
                PlayerRecord be = BuddyManager.Instance.GetRecord(this.mPlayerBuddyList[i]);

                if (be == null || !be.Enabled())
                {
                    this.mSendCount++;
                }
            }

            // When no buddy qualifies, a notice pops and no request goes out.
            if (this.mSendCount == 0)
            {
                NoticeManager.Instance.PopNotice(string.Empty, 134510, ColorTag.Tone9, NoticeStyle.DefaultParam);
                return;
            }
            else
            {
                // The second pass applies the same test and sends one request per qualifying
                // buddy. mSendCount stays set until SendEnergySuccess sees a zero result.
                for (int i = 0; i < this.mPlayerBuddyList.Count; ++i)
                {
                    PlayerRecord be = BuddyManager.Instance.GetRecord(this.mPlayerBuddyList[i]);
                    if (be == null || !be.Enabled())
                    {
                        SendEnergyRequest.Send(this.mPlayerBuddyList[i]);
                    }
                }

                NoticeManager.Instance.PopNotice(string.Empty, 134501, ColorTag.Tone9, NoticeStyle.DefaultParam);
            }
        }
    }

    private int ComparePlayerBuddy(int left, int right)
    {
        // Online players sort first, then higher FightValue. For example, an online player with
        // 500 sorts before an offline player with 900, and two online players with 900 and 500
        // sort 900 first. If either player is missing from the cache, the pair counts as equal.
        PlayerData ps1 = PlayerSimpleInfoCache.Instance().Get(left);
        PlayerData ps2 = PlayerSimpleInfoCache.Instance().Get(right);
        if (ps1 != null && ps2 != null)
        {
            if(ps1.IsOnline && !ps2.IsOnline)
                return -1;
            if(!ps1.IsOnline && ps2.IsOnline)
                return 1;
            if (ps1.FightValue > ps2.FightValue)
                return -1;
            if (ps1.FightValue < ps2.FightValue)
                return 1;
            return 0;
        }
        return 0;
    }
}
