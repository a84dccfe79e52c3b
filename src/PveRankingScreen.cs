/*
 * Shows a ranking list screen. On enable it registers protocol callbacks, hides the list and
 * either reuses the rank board when it is recent or sends fresh rank requests. The
 * PveRankingRequestSelf response, or the reuse path, calls EndLogic. EndLogic takes the board's
 * entries, shows the screen centre and waits until the end of the frame before filling the table.
 * The table manager calls OnFillPveOrderContent once per row, and each row gets a PveRankingItem
 * for its entry.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using GameProtocol;
using System.Reflection;
using App.Smithy;
using Battle2;
using Display;
using ProgressRequests;

[Obfuscation(Exclude = true)]
public class PveRankingScreen : BaseUI
{
    /// <summary>
    /// Rows are renamed with this prefix plus their index, e.g. "ITEM_ORDER_4".
    /// </summary>
    private const string ORDER_ITEM_NAME = "ITEM_ORDER_";

    private Transform mTran;

    private GameObject mCenter;

    private Transform mPanel, mTable;

    private List<RankEntry> mPveOrderList;

    /// <summary>
    /// Captured in Awake so each fill can reset the scroll panel to its starting position and clip
    /// range.
    /// </summary>
    private Vector3 mPanelPosition = Vector3.zero;

    private Vector4 mPanelRange = Vector4.zero;

    private void Awake()
    {
        mTran = transform;
        mCenter = mTran.FindChild("GROUP_HERO_LIST_ALL").gameObject;
        Transform title = mTran.FindChild("label_rank_title");
        List<PicTextItem> title_cells = new List<PicTextItem>();
        title_cells.Add(new PicTextItem("$(pve_episode_hero_rank)"));
        title.GetComponent<QMUIPicLabel>().SetTex(title_cells);
        Transform back = mTran.FindChild("GROUP_ORDER_LABELS");
        Transform back1 = back.FindChild("lable_order");
        back1.GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13412, ColorTag.Tone8));
        Transform back2 = back.FindChild("lable_record");
        back2.GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13428, ColorTag.Tone8));
        Transform close_btn = mTran.FindChild("btn_close");
        UIEventListener.Get(close_btn.gameObject).onClick = OnCloseBtnClick;
        mPanel = mTran.FindChild("GROUP_HERO_ORDER_LIST");
        mTable = mTran.FindChild("GROUP_HERO_ORDER_LIST/Table");
        mPanelPosition = mPanel.localPosition;
        mPanelRange = mPanel.GetComponent<UIPanel>().clipRange;
    }

    protected override void LogicOnEnable()
    {
        // The rank response is what drives EndLogic after the requests sent by StartLoginInit.
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.PveRankingRequestSelf, PveRankingReponse);
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.ServerSelfNotice, ServerSelfNotice);
        mCenter.SetActive(false);
        StartLoginInit();
    }

    #region Net Protocol
    
    protected override void LogicOnDisable()
    {
        HandlerRegistry.GetInstance().TriggerHandler(ProtocolMsgID.PveRankingRequestSelf);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.ServerSelfNotice, ServerSelfNotice);
    }

    void PveRankingReponse(int result, object obj)
    {
        EndLogic();
     }

    void ServerSelfNotice(int result, object obj)
    {
        ChangeTitle();
    }

    void ChangeTitle()
    {
        Transform title_grounp = mTran.FindChild("GROUP_TITLE");
        if (title_grounp.Find("GROUP_VIP").childCount != 0)
        {
            title_grounp.FindChild("sprite_vip").GetComponent<QMTextureNumbers>().DisableNums();
        }
        title_grounp.GetComponent<QMTextureNumbers>().Show(GameContext.GetInstance().GetSelfPlayerData().GetCopyRank());
    }

    /// <summary>
    /// 启动逻辑初始化 
    /// </summary>
    private void StartLoginInit()
    {
        // The board is reused when it has data and was updated less than 30 server-timestamp units
        // ago. For example, an update at 1000 checked at 1020 gives 20 and is reused, while a
        // check at 1030 sends new requests.
        if (RankBoards.PowerRank.HasData() && (GameUtility.GetServerTimestamp() - RankBoards.PowerRank.LastUpdateTime) < 30)
        {
            EndLogic();
        }
        else
        {
            // No list is built here; it is built when the PveRankingRequestSelf response arrives
            // and calls EndLogic.
            SelfRankRequest.Send(3);
            RankListRequest.Send(3, 1, 50);
        }

    }
    #endregion

    protected override void EndLogic()
    {
        base.EndLogic();
        // mPveOrderList is set only here, so Init and the row fill must run after this.
        mPveOrderList = RankBoards.PowerRank.CopyData();
        mCenter.SetActive(true);
        base.EndLogic();
        // The panel stays hidden until StartInit reactivates it after the end of the frame and
        // then fills it.
        mPanel.gameObject.SetActive(false);
        StartCoroutine(StartInit());
    }

    private IEnumerator StartInit()
    {
        yield return new WaitForEndOfFrame();
        mPanel.gameObject.SetActive(true);
        Init();
    }

    private void Init()
    {
        RankEntry info = null;
        foreach (RankEntry u in mPveOrderList)
        {
            if (u.PlayerId() == (long)GameContext.GetInstance().GetSelfPlayerData().GetPlayerId())
            {
                //查找自己
                info = u;
                break;
            }
        }
      
        Transform back2 = mTran.FindChild("GROUP_ORDER_LABELS");
        Transform back_record = back2.FindChild("label_record");
        int recordOrder = 0;
        // The record label shows the local player's total stars from level progress.
        recordOrder = GameContext.GetInstance().GetSelfPlayerData().GetLevelProgress().GetTotalStars();
        back_record.GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(recordOrder.ToString(), ColorTag.Tone1));
        FillPveRankingList();
    }

    /// <summary>
    /// 填充 
    /// </summary>
    private void FillPveRankingList()
    {
        mPanel.localPosition = mPanelPosition;
        mPanel.GetComponent<UIPanel>().clipRange = mPanelRange;
        //设置滚动条的属性
        SpringPanel panel = mPanel.GetComponent<SpringPanel>();

        // A leftover SpringPanel is destroyed at once so it cannot keep moving the panel away from
        // the reset position.
        if (panel != null)
        {
            Object.DestroyImmediate(panel);
        }

        // The table's first child serves as the row template, and one row is requested per list
        // entry.
        Transform UITablePrefab = mTable.GetChild(0);
        mTable.GetComponent<QMUITableManager>().StartManager(mPveOrderList.Count, 0, UITablePrefab.gameObject, OnFillPveOrderContent);
    }

    void OnFillPveOrderContent(int index, GameObject go)
    {
        // Indexes outside the list are ignored, so an out-of-range row is left as it is.
        if (index < 0 || index >= mPveOrderList.Count)
        {
            return;
        }
        RankEntry po = mPveOrderList[index];
        go.name = ORDER_ITEM_NAME + index;
        PveRankingItem pveItem = UnityMiddleWare.AddOnlyComponent<PveRankingItem>(go);
        pveItem.Init(po);
    }

    private void OnCloseBtnClick(GameObject go)
    {
        // Closing returns to the activity entrance screen.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_ACTIVITY_ENTRANCE, SCREEN_TYPE.SCREEN_NULL);
    }
}
