/*
 * Arena rules popup that shows the rule text, the daily reward for the player's current rank, the
 * historical best rank drawn as digit sprites, and a table of every reward band. On awake it
 * caches the scroll panel's position and clip and shifts the content table 10000 units along x.
 * Each enable fills the content, waits briefly so the table layout takes effect, shifts the table
 * back and enables dragging. Closing reverses this by restoring the panel, shifting the table out
 * if it was in, disabling dragging and destroying the digit sprites; the reward band rows are
 * built once and kept.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using GameConfig;
using Display;
using Battle2;

[Obfuscation(Exclude = true)]
public class RuleIntroScreen : PopScreenInArena
{
    /// <summary>
    /// Per-row height used to scale the ST.ST_Name_44 object beside the reward table: 10 bands give
    /// a y scale of 490.
    /// </summary>
    private const int TOP_REWARD_HEIGHT = 49;

    public QMUILabelExtend m_diamond;
    public QMUILabelExtend m_honour;
    public QMUILabelExtend m_gold;

    
    // 下方总内容
    private Transform mTable;

    //我的奖励
    private QMUILabelExtend mMyRewardTitle;
    private QMUILabelExtend mRule;//竞技场规则

    // 历史最高排名
    private Transform mBestOrder;

    // 最高排名奖励
    private Transform mTopRewardTable;
    public GameObject mTopRewardDemo;//最高排名奖励样板

    /// <summary>
    /// Captured once in DoOnAwake and restored by ResetPanel, which undoes any scrolling done
    /// before closing.
    /// </summary>
    private Vector3 m_originPanelPos;
    private Vector4 m_originPanelClip;

    // Components
    UIDragPanelContents mDragBox;
    private GameObject mMask_go;

    protected override void DoOnAwake()
    {
        mMask_go = transform.FindChild(CommonData.DarkColor_Name).gameObject;
        UIEventListener.Get(mMask_go).onClick = CloseBtnClick;
        ShowTextFromConfig();
        mDragBox = transform.FindChild(ST.ST_Name_18).GetComponent<UIDragPanelContents>();
        mTable = transform.FindChild(ST.ST_Name_594);
        mMyRewardTitle = transform.FindChild(ST.ST_Name_20).GetComponent<QMUILabelExtend>();
        mRule = mTable.FindChild(ST.ST_Name_22).GetComponent<QMUILabelExtend>();
        mBestOrder = mTable.FindChild(ST.ST_Name_28);
        mTopRewardTable = mTable.FindChild(ST.ST_Name_30);
        // Runs before any dragging, so the stored values are the untouched layout; the table then
        // starts shifted out with dragging off until ShowInfo finishes.
        StoreOriginPanelData();
        MoveTableOuttoScreen();
        this.mDragBox.enabled = false;
    }

    /// <summary>
    /// 设置静态文本显示
    /// </summary>
    private void ShowTextFromConfig()
    {
        //规则Title
        Transform label0 = transform.FindChild(ST.ST_Name_16);
        label0.GetComponent<QMUILabelExtend>().SetText(13472);
        //我的奖励Title
        Transform label1 = transform.FindChild("Label_1");
        label1.GetComponent<QMUILabelExtend>().SetText(13473);
    }

    private void StoreOriginPanelData()
    {
        Transform panel = this.transform.FindChild("Camera/Panel");
        this.m_originPanelPos = panel.localPosition;
        this.m_originPanelClip = panel.GetComponent<UIPanel>().clipRange;
    }
    protected override void OnEnable()
    {
        base.OnEnable();
        // Runs on every enable, so the content is refilled each time the popup opens.
        StartCoroutine(this.ShowInfo());
    }


    private IEnumerator ShowInfo()
    {
        // 填充内容需要等待一下
        this.ShowReward();
        this.mRule.SetText(this.GetIntroduction());
        this.ShowBestOrder();
        this.ShowTopTenReward();

        // After this short wait the layout is requested, the table is shifted back into view and
        // dragging is enabled; Reset relies on the drag flag to know the table is in view.
        yield return new WaitForSeconds(0.05f);
        this.mTable.GetComponent<UITable>().repositionNow = true;       // 执行Reposition方法在当前帧是无效的，强制执行一下
        this.MoveTableIntoScreen();
        this.mDragBox.enabled = true;
    }


    /// <summary>
    /// 生成介绍规则文本
    /// </summary>
    private string GetIntroduction()
    {
        string info1 = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13402);
        string info2 = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13403);
        string info3 = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13404);
        string info4 = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13405);
        string info5 = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13406);
        string info6 = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13407);
        string info7 = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13408);
        string info8 = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(134080);
        // Joins eight text entries, each trimmed, with ST.ST_Number_13 between neighbours.
        return info1.Trim() + ST.ST_Number_13 + info2.Trim() + ST.ST_Number_13 + info3.Trim() + ST.ST_Number_13 + info4.Trim() + ST.ST_Number_13 + info5.Trim() + ST.ST_Number_13 + info6.Trim()
            + ST.ST_Number_13 + info7.Trim() + ST.ST_Number_13 + info8.Trim();
    }

    /// <summary>
    /// 显示历史最高排名
    /// </summary>
    private void ShowBestOrder()
    {
        int bestOrder = GameContext.GetInstance().GetPlayerData().BestPvpOrder();
        // The digit count comes from the decimal string, so 305 gives 3.
        int count = bestOrder.ToString().Length;
        List<int> numberList = new List<int>();
        // 计算出每一位的数字
        for (int i = count - 1; i >= 0; i--)
        {
            // Each pass subtracts the digits already found at their place values, then divides by
            // 10^i. For 305, i=2 gives 3, i=1 gives (305-300)/10 = 0 and i=0 gives 305-300-0 = 5,
            // so the list is [3, 0, 5].
            int iNumber = bestOrder;
            for (int index = 0; index < numberList.Count; index++)
                iNumber -= (int)Mathf.Pow(10, count - 1 - index) * numberList[index];
            iNumber /= (int)Mathf.Pow(10, i);
            numberList.Add(iNumber);
        }


        // 生成图片
        Transform parent = mBestOrder.FindChild(ST.ST_Name_32);
        GameObject template = mBestOrder.FindChild(ST.ST_Name_34).gameObject;
        for (int i = 0; i < numberList.Count; i++)
        {
            GameObject temp = UnityMiddleWare.InstantiateGameObject(template);
            temp.name = ST._____ + i.ToString();
            temp.transform.parent = parent;
            temp.transform.localPosition = Vector3.zero;
            temp.transform.localScale = Vector3.one;
            temp.SetActive(true);

            UISprite sprite = temp.GetComponent<UISprite>();
            // Sprite names are the digits as text, 0 through 9.
            sprite.spriteName = numberList[i].ToString();
            sprite.MakePixelPerfect();
            // The table holding the digits is re-laid out after each digit is added.
            parent.GetComponent<UITable>().Reposition();
        }
    }

    /// <summary>
    /// 我的奖励
    /// </summary>
    private void ShowReward()
    {
        // Uses the player's current order from ArenaScreen, not the historical best shown by
        // ShowBestOrder.
        int bestOrder = ArenaScreen.Instance.SelfInfo.Order;
        ArenaRewardConfig config = QMConfigCenter.Instance.ArenaRewardConfigMgr.GetCorrectConfig(bestOrder);
        int iMin = config.iOrderMin;
        int iMax = config.iOrderMax;
        // A band covering a single rank shows one number, as with 1-1; a band such as 11-20 shows
        // both ends.
        if (iMin != iMax)
        {
            //我的奖励 第XX - XX名，每天奖励：	
            mMyRewardTitle.SetText(LocalizedText2.GetTextById(202029)
                + ST.ST_Msg_9 + iMin.ToString() + ST.ST_Number_15 + iMax.ToString() + ST.ST_Msg_10 + LocalizedText2.GetTextById(122153));
        }
        else
        {
            // 第XX名，每天奖励：	
            mMyRewardTitle.SetText(LocalizedText2.GetTextById(202029)
                + ST.ST_Msg_9 + iMin.ToString() + ST.ST_Msg_10 + LocalizedText2.GetTextById(122153));
        }
        m_diamond.SetText(GetRewardAmount(bestOrder, enResourceType.EnResourceType_DiamondCount).ToString());
        m_honour.SetText(GetRewardAmount(bestOrder, enResourceType.EnResourceType_HonourPoint).ToString());
        m_gold.SetText(GetRewardAmount(bestOrder, enResourceType.EnResourceType_SliverMoney).ToString());
             
    }

    /// <summary>
    /// 得到奖励的数量
    /// </summary>
    private int GetRewardAmount(int order,enResourceType rewardType)
    {
        // Returns the amount of the first item whose type matches, or 0 when the order's reward
        // list has no item of that type.
        List<ArenaRewardItem> itemList = QMConfigCenter.Instance.ArenaRewardConfigMgr.GetRewardList(order);
        foreach (ArenaRewardItem item in itemList)
        {           
            if (item.iType == (int)rewardType)
                return item.iAmount;
        }
        return 0;
    }



    /// <summary>
    /// 最高排名奖励
    /// </summary>
    private void ShowTopTenReward()
    {
        // Rows are built only when the table is empty, so they persist across closes; Reset does
        // not remove them.
        if (mTopRewardTable.childCount == 0)
        {
            List<ArenaRewardConfig> configList = QMConfigCenter.Instance.ArenaRewardConfigMgr.AllRewards;
            for (int index = 0; index < configList.Count; index++)
            {
                GameObject temp = UnityMiddleWare.InstantiateGameObject(mTopRewardDemo);
                temp.SetActive(true);
                temp.transform.parent = mTopRewardTable;
                temp.transform.localPosition = Vector3.zero;
                temp.transform.localScale = Vector3.one;

                ArenaRewardConfig config = configList[index];
                
                // 第XX - XX名
                string order = string.Empty;
                if (config.iOrderMin == config.iOrderMax)
                {
                    order = LocalizedText2.GetTextById(15395) + config.iOrderMin.ToString() + LocalizedText2.GetTextById(202030);
                }
                else
                {
                    order = LocalizedText2.GetTextById(15395) + config.iOrderMin.ToString() + ST.ST_Number_15 + config.iOrderMax + LocalizedText2.GetTextById(202030);
                }
                temp.transform.FindChild(ST.ST_Name_36).GetComponent<QMUILabelExtend>().SetText(order);
                // Each band's rewards are looked up by its lowest order, so band 11-20 uses order
                // 11.
                temp.transform.FindChild(ST.ST_Name_38).GetComponent<QMUILabelExtend>().SetText(ST.x_x + GetRewardAmount(config.iOrderMin, enResourceType.EnResourceType_SliverMoney).ToString());
                temp.transform.FindChild(ST.ST_Name_40).GetComponent<QMUILabelExtend>().SetText(ST.x_x + GetRewardAmount(config.iOrderMin, enResourceType.EnResourceType_HonourPoint).ToString());
                temp.transform.FindChild(ST.ST_Name_42).GetComponent<QMUILabelExtend>().SetText(ST.x_x + GetRewardAmount(config.iOrderMin, enResourceType.EnResourceType_DiamondCount).ToString());
                Transform color = temp.transform.FindChild(ST.ST_Name_44);
                // Even rows (0, 2, 4 and so on) activate their ST.ST_Name_44 child and odd rows
                // hide it, so the rows alternate.
                if (index % 2 == 0)
                    color.gameObject.SetActive(true);
                else
                    color.gameObject.SetActive(false);
            }
            Transform mask = mTopRewardTable.parent.FindChild(ST.ST_Name_44);
            Vector3 tempScale = mask.localScale;
            tempScale.y = TOP_REWARD_HEIGHT * configList.Count;
            mask.localScale = tempScale;
            mTopRewardTable.GetComponent<UITable>().repositionNow = true;
        }
    }

    private void MoveTableIntoScreen()
    {
        Vector3 position = this.mTable.localPosition;
        // Exact inverse of MoveTableOuttoScreen; the two must stay paired, or every unmatched call
        // leaves the table 10000 units off.
        position.x -= 10000;
        this.mTable.localPosition = position;
    }


    protected override void DoOnCloseBtnClick()
    {
        // Reset runs before deactivation, so the panel, table and drag flag are back in their
        // awake state for the next enable.
        base.DoOnCloseBtnClick();
        Reset();
        gameObject.SetActive(false);
    }

    /// <summary>
    /// 重置UI
    /// </summary>
    private void Reset()
    {
        this.ResetPanel();
        // Dragging is enabled only after ShowInfo has moved the table in, so only then is it moved
        // out. Closing earlier leaves the single shift from awake in place, and deactivating the
        // object stops the pending coroutine.
        if (this.mDragBox.enabled)
            this.MoveTableOuttoScreen();
        this.mDragBox.enabled = false;
        // 删除排名数字
        Transform parent = mBestOrder.FindChild(ST.ST_Name_32);
        int count =  parent.childCount;
        // Children are destroyed from the last index down, so each GetChild index stays valid
        // while the loop runs.
        for(int index = count -1 ; index >= 0 ; index--)
        {
            Transform child = parent.GetChild(index);
            Destroy(child.gameObject);
        }
    }

    private void ResetPanel()
    {
        Transform panel = this.transform.FindChild("Camera/Panel");
        panel.localPosition = this.m_originPanelPos;
        panel.GetComponent<UIPanel>().clipRange = this.m_originPanelClip;
    }
    private void MoveTableOuttoScreen()
    {
        Vector3 position = this.mTable.localPosition;
        position.x += 10000;
        this.mTable.localPosition = position;
    }
}
