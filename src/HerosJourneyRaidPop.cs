/*
 * Shows the rewards of a raid as a list that fills in one item at a time. Awake caches the parts
 * and the panel's starting position and clip range. Enabling the popup hides the result group and
 * the confirm button. RaidSuccess stores the rewards and shows the result group off screen.
 * FillMopUpEndList resets the panel, builds one item per reward and lays out the table. The
 * table's reposition callback starts a coroutine that slides the items in one by one and then
 * shows the confirm button. While mIsMopUpBtnClick is true, every close path is ignored.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using System.Reflection;
using UnityEngine;
using App.Smithy;
using Display;
using Battle2;
using Traps;
using Strings;

    [System.Reflection.ObfuscationAttribute(Exclude = true)]
public class HerosJourneyRaidPop : BaseUI
{
    private Transform mTran;
    private Transform mAffirmBtn;

    private Transform mEndTran;
    private QMUILabelExtend mMopUpCountLabel;
    

    private int mDareCount;

    private Transform mPanel;
    private Transform mTable;

    private Vector3 mPanelPosition = Vector3.zero;
    /// <summary>
    /// Saved in Awake and written back by FillMopUpEndList, so each new result list starts from the
    /// panel's original scroll offset and clip.
    /// </summary>
    private Vector4 mPanelRange = Vector4.zero;

    private List<GameProtocol.AnaSingleAward> mRewardList;
    private List<GameObject> mRewardObjList;

    /// <summary>
    /// Saved before anything moves the group: MopUpEnd overwrites localPosition, and
    /// ViewMopUpResult puts this value back.
    /// </summary>
    private Vector3 mEndTranPosition = Vector3.zero;

    /// <summary>
    /// While true, OnCloseClick returns at once. It is cleared on disable, on relogin, on a null
    /// reward list and at the end of ViewMopUpResult.
    /// </summary>
    private bool mIsMopUpBtnClick = false;

    private GameObject mClick;

    private GameObject mItemDemo;

    void Awake()
    {
        mTran = transform;

        mAffirmBtn = mTran.FindChild(HerosJourney.AFFIRM_BTN_NAME);
        mAffirmBtn.FindChild(HerosJourney.AFFIRM_LABEL_NAME).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15001));
        UIEventListener.Get(mAffirmBtn.gameObject).onClick = OnAffirmBtnClick;
        

        UIEventListener.Get(mTran.FindChild(HerosJourney.CLOSE_BTN_NAME).gameObject).onClick = OnCloseClick;
        UIEventListener.Get(mTran.FindChild(HerosJourney.OUT_LAYER_NAME).gameObject).onClick = OnCloseClick;
        
        mEndTran = mTran.FindChild(HerosJourney.END_GROUP_NAME);
        // Taken here, before MopUpEnd first parks the group at x 5000, so the true layout position
        // is the one kept.
        mEndTranPosition = mEndTran.localPosition;

        mPanel = mTran.FindChild(HerosJourney.PANEL_TEMPLATE_NAME);
        mTable = mPanel.FindChild(HerosJourney.TABLE_NAME);
        mPanelPosition = mPanel.localPosition;
        mPanelRange = mPanel.GetComponent<UIPanel>().clipRange;

        mClick = mEndTran.FindChild(EncodedStringCache.GetString111()).gameObject;
        
        mItemDemo = mTran.FindChild(HerosJourney.ITEM_DEMO_NAME).gameObject;

        QMUILabelExtend label = mTran.FindChild(HerosJourney.PROMPT_LBL_NAME).GetComponent<QMUILabelExtend>();

        label.SetText(GetPromptStr());

    }

    /// <summary>
    /// The VIP-based prompt is built but an empty text is always returned.
    /// </summary>
    LocalizedText2 GetPromptStr()
    {
        LocalizedText2 ret = null;

        int vipLevel = Battle2.GameContext.GetInstance().GetPlayerData().GetVipLevel();
        GameConfig.QMVipConfig config = QMConfigCenter.Instance.VIPConfigManager.GetVIPConfig(vipLevel);
        
        if(vipLevel >= QMConfigCenter.Instance.VIPConfigManager.MAX_VIP)
        {
            ret = new LocalizedText2(152251, ColorTag.Tone24,
                QMInfo.LTA + vipLevel.ToString(),
                config.iMop_Up_Free_Times.ToString());
        }
        else
        {
            int extended = 1;
            int start = config.iMop_Up_Free_Times;

            GameConfig.QMVipConfig nextConfig = QMConfigCenter.Instance.VIPConfigManager.GetVIPConfig(vipLevel + extended);

            // Walks up the VIP levels until the free raid count rises above the current count.
            while (nextConfig != null && nextConfig.iMop_Up_Free_Times <= start)
            {
                extended++;
                start = nextConfig.iMop_Up_Free_Times;

                nextConfig = QMConfigCenter.Instance.VIPConfigManager.GetVIPConfig(vipLevel + extended);
            }

            if (nextConfig == null)
            {
                ret = new LocalizedText2(152251, ColorTag.Tone24,
                    QMInfo.LTA + vipLevel.ToString(),
                    config.iMop_Up_Free_Times.ToString());
            }
            else
            {
                ret = new LocalizedText2(152250, ColorTag.Tone24,
                    QMInfo.LTA + nextConfig.iVip_level.ToString(),
                    config.iMop_Up_Free_Times.ToString(),
                    nextConfig.iMop_Up_Free_Times.ToString());
            }
        }

        return new LocalizedText2(string.Empty);
    }

    protected override void LogicOnEnable()
    {
        EndLogic();

        // Hides the result group and the confirm button, so a reopened popup shows no earlier
        // result until RaidSuccess arrives.
        Init();
    }

    protected override void LogicOnDisable()
    {
        mIsMopUpBtnClick = false;
        // Ends a ViewMopUpResult that is still running, so it cannot later move items or show the
        // confirm button on a hidden popup.
        StopAllCoroutines();
    }

    protected override void ReloginRefresh()
    {
        base.ReloginRefresh();
        mIsMopUpBtnClick = false;
        StopAllCoroutines();
    }

    /// <summary>
    /// Shows the end panel and starts filling the reward list.
    /// </summary>
    public void RaidSuccess(List<GameProtocol.AnaSingleAward> rewards)
    {
        // A null list is not rejected here; FillMopUpEndList turns it into a notice instead of a
        // result list.
        mRewardList = rewards;

        MopUpEnd();
    }

    private void Init()
    {
        mEndTran.gameObject.SetActive(false);
        mAffirmBtn.gameObject.SetActive(false);
    }

    private void MopUpEnd()
    {
        mEndTran.gameObject.SetActive(true);
        // Parked off screen until ViewMopUpResult moves it back, after the items have been hidden.
        mEndTran.localPosition = new Vector3(5000.0f, 0, 0);
        mAffirmBtn.gameObject.SetActive(false);

        FillMopUpEndList();
    }

    private void FillMopUpEndList()
    {
        if(mRewardList != null)
        {
            SpringPanel panel = mPanel.GetComponent<SpringPanel>();
            if(panel != null)
            {
                // Removes any running spring so that restoring position and clip range is not
                // undone by it.
                GameObject.DestroyImmediate(panel);
            }
            mPanel.localPosition = mPanelPosition;
            mPanel.GetComponent<UIPanel>().clipRange = mPanelRange;

            // The returned objects are later paired by position with mRewardList, so object i gets
            // reward i.
            mRewardObjList = GameUtility.GetOrCreateChildObjectsFromTemplate(mTable, mItemDemo, mRewardList.Count);

            UITable ui = mTable.GetComponent<UITable>();

            // Set before Reposition is called, so sorting and playback start only after the table
            // has laid out the new items.
            ui.onReposition = OnMessageTableReposition;

            ui.Reposition();
        }
        else
        {
            mIsMopUpBtnClick = false;
            NoticeManager.Instance.PopNotice(string.Empty,
                    LocalizedText2.GetTextById(202137),
                    ColorTag.Tone9,
                    NoticeStyle.DefaultParam);
        }   
    }

    private void OnMessageTableReposition()
    {
        // Sorted top to bottom so that item i and reward i match the order on screen.
        mRewardObjList.Sort(CompareGameobjectPos);

        for (int i = 0; i < mRewardObjList.Count; i++)
        {
            // Runs after the sort, so reward i goes to the i-th item from the top.
            RaidEndItem item = UnityMiddleWare.AddOnlyComponent<RaidEndItem>(mRewardObjList[i]);
            item.Init(i,mRewardList[i]);
        }
        mClick.SetActive(false);
        // Stops an earlier playback so that two runs do not move the same items at once.
        StopAllCoroutines();
        StartCoroutine(ViewMopUpResult());
    }

    /// <summary>
    /// Puts higher items first. Example: y 120 against y -40 returns -1, so the item at 120 sorts
    /// ahead.
    /// </summary>
    private int CompareGameobjectPos(GameObject left, GameObject right)
    {
        if (left.transform.localPosition.y > right.transform.localPosition.y)
        {
            return -1;
        }
        else if (left.transform.localPosition.y < right.transform.localPosition.y)
        {
            return 1;
        }

        return 0;
    }

    IEnumerator ViewMopUpResult()
    {
        // Keeps the x of the last item as the column x for every item. This holds only while the
        // table lays items out in one column.
        float _x = 0.0f;

        for(int i= 0; i< mRewardObjList.Count; i++)
        {
            Vector3 vec = mRewardObjList[i].transform.localPosition;
            _x = vec.x;
            // Moves every item out to x 2000 before the group comes back, so no item shows until
            // its turn in the loop below.
            vec.x = 2000;
            mRewardObjList[i].transform.localPosition = vec;
        }

        // The group is restored only after every item has been moved aside; this keeps the full
        // list from flashing for a frame.
        mEndTran.localPosition = mEndTranPosition;

        for (int i = 0; i < mRewardObjList.Count; i++)
        {
            Vector3 vec = mRewardObjList[i].transform.localPosition;
            vec.x = _x;
            mRewardObjList[i].transform.localPosition = vec;

            // Scrolls the panel to keep item i in view while items appear one by one.
            mPanel.GetComponent<UIDragablePanelExtend>().MoveToTargetIndex(mRewardObjList.Count, 1.5f, i);

            // Each item costs a fixed 0.2 s plus, when active, the time PlayEffect returns.
            // Example: three active items whose effects take 0.5 s finish after 3 × (0.2 + 0.5) =
            // 2.1 s.
            yield return new WaitForSeconds(0.2f);
            // Items that are inactive are skipped without playing an effect or waiting.
            if (mRewardObjList[i].activeInHierarchy)
            {
                float needTime = mRewardObjList[i].GetComponent<RaidEndItem>().PlayEffect();

                yield return new WaitForSeconds(needTime);
            }
        }

        // Closing is allowed again, and the confirm button appears, only once every item has been
        // revealed.
        mIsMopUpBtnClick = false;
        mAffirmBtn.gameObject.SetActive(true);
        mClick.SetActive(true);
    }

    private void BuyMopUpCountPanel()
    {
        mTran.FindChild(HerosJourney.BUY_MOPUP_COUNT_POPUP_NAME).gameObject.SetActive(true);
    }

    private void OnAffirmBtnClick(GameObject go)
    {
        // Passes through OnCloseClick, so the confirm button is subject to the same
        // mIsMopUpBtnClick check as the close button and the outer layer.
        OnCloseClick(null);
    }

    void OnCloseClick(GameObject go)
    {
        //中间不可点击
        if (mIsMopUpBtnClick)
        {
            return;
        }

        // PageManager is given the chance to show its next screen before this popup is closed
        // through the delayed switch.
        PageManager.GetInstance().TryShowNextScreen();

        RootUIManager.Instance.SwitchTargetScreenDelayClose(
           SCREEN_TYPE.HEROJOURNEY_RAIDPOP, SCREEN_TYPE.NULL);
    }
}
