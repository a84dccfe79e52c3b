/*
 * Builds the qualifying rules panel and defines a small notice-badge component. Each time the
 * panel is enabled, Init fills the static labels from localized text ids, shows the division of
 * the player's highest score, the badge and diamond rewards of the current division, the player's
 * best rank as one digit sprite per digit, the joined rule text and a row per division in the
 * reward table. Init then waits for the end of the frame and asks the scroll table to lay out
 * again. Mask and confirm clicks both go to CloseClick, which clears the digit sprites before
 * switching screens. QMRedPointPop registers itself with RedPointManager while enabled and shows
 * either a red point or an exclamation mark when told to.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using GameConfig;
using App.Smithy;
using Battle2;
using Display;
using Strings;

[ObfuscationAttribute(Exclude = true)]
public class QulifyRuleView : MonoBehaviour
{

    //Trans
    private Transform mTrans;
    private Transform confirmBtn;
    private Transform mMaskClick;
    private Transform mBestOrder;
    private Transform mDragTable;
    private Transform rankRewardTable;
    private GameObject rankRewardDemo;
    //Sprites
    private UISprite mformerBestIcon;


    //labels
    private QMUILabelExtend diamondLabel;
    private QMUILabelExtend medalLabel;
    private QMUILabelExtend goldLabel;
    private QMUILabelExtend formerRank;
    private QMUILabelExtend formerRankText;
    private QMUILabelExtend formerRankTitle;
    private QMUILabelExtend ruleTitle;
    private QMUILabelExtend ruleDetail;
    private QMUILabelExtend rewardsTip;
    private QMUILabelExtend rewardsTitle;
   
   
    /// <summary>
    /// Looks up every child once, so the prefab must contain each named child; a missing one makes
    /// FindChild return null and the following GetComponent or gameObject call throws.
    /// </summary>
    private void Awake()
    {
        mTrans = transform;
        mMaskClick = mTrans.FindChild(EncodedStringCache.GetMaskClickName());
        mDragTable = mTrans.FindChild(EncodedStringCache.GetDragTableName());
        ruleTitle = mTrans.FindChild(EncodedStringCache.GetRuleTitleName()).GetComponent<QMUILabelExtend>();
        ruleDetail = mTrans.FindChild(EncodedStringCache.GetRuleDetailName()).GetComponent<QMUILabelExtend>();
        rankRewardDemo = mTrans.FindChild(EncodedStringCache.GetRankRewardDemoName()).gameObject;
        rankRewardTable = mTrans.FindChild(EncodedStringCache.GetRankRewardTableName());
        rewardsTitle = mTrans.FindChild(EncodedStringCache.GetRewardsTitleName()).GetComponent<QMUILabelExtend>();
        mBestOrder = mTrans.FindChild(EncodedStringCache.GetBestOrderName());
        formerRank = mTrans.FindChild(EncodedStringCache.GetFormerRankName()).GetComponent<QMUILabelExtend>();
        formerRankText = mTrans.FindChild(EncodedStringCache.GetFormerRankTextName()).GetComponent<QMUILabelExtend>();
        formerRankTitle = mTrans.FindChild(EncodedStringCache.GetFormerRankTitleName()).GetComponent<QMUILabelExtend>();
        mformerBestIcon = mTrans.FindChild(EncodedStringCache.GetFormerBestIconName()).GetComponent<UISprite>();
        diamondLabel = mTrans.FindChild(EncodedStringCache.GetDiamondLabelName()).GetComponent<QMUILabelExtend>();
        medalLabel = mTrans.FindChild(EncodedStringCache.GetMedalLabelName()).GetComponent<QMUILabelExtend>();
        rewardsTip = mTrans.FindChild(EncodedStringCache.GetRewardsTipName()).GetComponent<QMUILabelExtend>();
        confirmBtn = mTrans.FindChild(EncodedStringCache.GetConfirmBtnName());
        // The background mask and the confirm button share one handler, so both close the panel
        // the same way.
        UIEventListener.Get(mMaskClick.gameObject).onClick = CloseClick;
        UIEventListener.Get(confirmBtn.gameObject).onClick = CloseClick;
    }

   
    /// <summary>
    /// Runs Init as a coroutine because it has to yield one frame before the table reposition.
    /// </summary>
    private void OnEnable()
    {
        StartCoroutine(Init());
    }

    private void OnDisable()
    {
   
    }

    public IEnumerator Init()
    {
        // Init is public and also activates its own object, so it can be started from outside
        // while the panel is hidden.
        mTrans.gameObject.SetActive(true);
        rewardsTip.SetText(LocalizedText2.GetTextById(17831));
        formerRankText.SetText(LocalizedText2.GetTextById(17828));
        formerRank.SetText(LocalizedText2.GetTextById(17829));
        ruleTitle.SetText(LocalizedText2.GetTextById(17852));
        rewardsTitle.SetText(LocalizedText2.GetTextById(17830));
        //获取段位配置，显示前一赛季最高段位
        int bestScore = GameContext.GetInstance().GetPlayer().GetQualifyingData().GetHighestIntegration();
        mformerBestIcon.spriteName = CommonTools.GetStringFromByteArr(QMConfigCenter.Instance.QualifyingDivisionConfigManager.GetDivisionConfigByIntegration(bestScore).szIcon);
        mformerBestIcon.MakePixelPerfect();
        formerRankTitle.SetText(LocalizedText2.GetTextByIdColored(QMConfigCenter.Instance.QualifyingDivisionConfigManager.GetDivisionConfigByIntegration(bestScore).iDivisionNameId, QMNGUITools.GetColorByQMColorType((QMColorType)QMConfigCenter.Instance.QualifyingDivisionConfigManager.GetDivisionConfigByIntegration(bestScore).iColorType)));
        formerRankTitle.effectColor = QMNGUITools.GetEffectColorByQMColorType((QMColorType)QMConfigCenter.Instance.QualifyingDivisionConfigManager.GetDivisionConfigByIntegration(bestScore).iColorType);

        //获取每一胜利才的奖励
        int Score = GameContext.GetInstance().GetPlayer().GetQualifyingData().Integration();
        for (int i = 0; i < QMConfigCenter.Instance.QualifyingDivisionConfigManager.GetDivisionConfigByIntegration(Score).astItemList.Length; i++)
        {
            // Only qualifying badges (medal label) and diamonds (diamond label) are shown, and all
            // other types are skipped. If a type is missing from the list, its label keeps
            // whatever text it had before.
            if (QMConfigCenter.Instance.QualifyingDivisionConfigManager.GetDivisionConfigByIntegration(Score).astItemList[i].iType == (int)enResourceType.EN_QUALIFY_BADGE)
            {
                medalLabel.SetText(QMConfigCenter.Instance.QualifyingDivisionConfigManager.GetDivisionConfigByIntegration(Score).astItemList[i].iCount.ToString());
            }
            else if (QMConfigCenter.Instance.QualifyingDivisionConfigManager.GetDivisionConfigByIntegration(Score).astItemList[i].iType == (int)enResourceType.EN_RESOURCE_DIAMOND)
            {
                diamondLabel.SetText(QMConfigCenter.Instance.QualifyingDivisionConfigManager.GetDivisionConfigByIntegration(Score).astItemList[i].iCount.ToString());
            }
        }
        // Passes the stored best rank to ShowBestOrder, which adds one sprite child per decimal
        // digit.
        ShowBestOrder(GameContext.GetInstance().GetPlayer().GetQualifyingData().GetQualifyingBestRank());


        ruleDetail.SetText(ShowRuleDetail());

        ShowRankRewardList();
        // Waiting for the end of the frame lets the labels and rows set above take their sizes
        // before the drag table is repositioned.
        yield return new WaitForEndOfFrame();
        mDragTable.GetComponent<UITable>().repositionNow = true;


    }
       /// <summary>
       /// Trims each of the fourteen localized rule entries and joins them in id order, putting the
       /// separator between entries and none after the last.
       /// </summary>
       private string ShowRuleDetail()
       {
           string rule1 = LocalizedText2.GetTextById(17853);
           string rule2 = LocalizedText2.GetTextById(17854);
           string rule3 = LocalizedText2.GetTextById(17855);
           string rule4 = LocalizedText2.GetTextById(17856);
           string rule5 = LocalizedText2.GetTextById(17857);
           string rule6 = LocalizedText2.GetTextById(17858);
           string rule7 = LocalizedText2.GetTextById(17859);
           string rule8 = LocalizedText2.GetTextById(17860);
           string rule9 = LocalizedText2.GetTextById(17861);
           string rule10 = LocalizedText2.GetTextById(17862);
           string rule11 = LocalizedText2.GetTextById(17863);
           string rule12 = LocalizedText2.GetTextById(17864);
           string rule13 = LocalizedText2.GetTextById(17865);
           string rule14 = LocalizedText2.GetTextById(17866);

           return rule1.Trim() + EncodedStringCache.GetRuleSeparator() + rule2.Trim() + EncodedStringCache.GetRuleSeparator() + rule3.Trim() + EncodedStringCache.GetRuleSeparator() + rule4.Trim() + EncodedStringCache.GetRuleSeparator() +
                             rule5.Trim() + EncodedStringCache.GetRuleSeparator() + rule6.Trim() + EncodedStringCache.GetRuleSeparator() + rule7.Trim() + EncodedStringCache.GetRuleSeparator() + rule8.Trim() + EncodedStringCache.GetRuleSeparator() +
                             rule9.Trim() + EncodedStringCache.GetRuleSeparator() + rule10.Trim() + EncodedStringCache.GetRuleSeparator() + rule11.Trim() + EncodedStringCache.GetRuleSeparator() + rule12.Trim() + EncodedStringCache.GetRuleSeparator()
                             + rule13.Trim() + EncodedStringCache.GetRuleSeparator() + rule14.Trim();
       }
    /// <summary>
    /// 展示段位奖励列表 
    /// </summary>
    private void ShowRankRewardList()
    {
        // Rows are rebuilt on every enable, so the table always matches the current config list.
        List<QMQualifyingDivisionConfig> configList = QMConfigCenter.Instance.QualifyingDivisionConfigManager.GetAllQualifyingConfigs();
        // Walks children backwards so indices stay valid while they are detached; the inactive
        // template row is kept because it is cloned below.
        for (int c = rankRewardTable.childCount - 1; c >= 0; c--)
        {
            GameObject old = rankRewardTable.GetChild(c).gameObject;
            if (old != rankRewardDemo)
            {
                // Destroy only takes effect at the end of the frame, so detaching first stops the
                // dying rows from being counted and laid out in this frame's table reposition.
                old.transform.parent = null;
                GameObject.Destroy(old);
            }
        }
        // Clones the template once per config, walking the list from its last entry to its first.
        for (int i = configList.Count - 1; i >= 0; i--)
        {
            GameObject item = UnityMiddleWare.InstantiateGameObject(rankRewardDemo);
            item.SetActive(true);
            item.transform.parent = rankRewardTable;
            item.transform.localPosition = Vector3.zero;
            item.transform.localScale = Vector3.one;
            item.transform.FindChild(EncodedStringCache.GetFormerBestRankTitleName()).GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextByIdColored(configList[i].iDivisionNameId, QMNGUITools.GetColorByQMColorType((QMColorType)configList[i].iColorType)));
            item.transform.FindChild(EncodedStringCache.GetFormerBestRankTitleName()).GetComponent<QMUILabelExtend>().effectColor = QMNGUITools.GetEffectColorByQMColorType((QMColorType)configList[i].iColorType);
            for (int j = 0; j < configList[i].astItemList.Length; j++)
            {
                if (configList[i].astItemList[j].iType == (int)enResourceType.EN_QUALIFY_BADGE)
                {
                    item.transform.FindChild(EncodedStringCache.GetMedalRewardLabelName()).GetComponent<QMUILabelExtend>().SetText(configList[i].astItemList[j].iCount.ToString());
                }
                else if (configList[i].astItemList[j].iType == (int)enResourceType.EN_RESOURCE_DIAMOND)
                {
                    item.transform.FindChild(EncodedStringCache.GetDiamondRewardLabelName()).GetComponent<QMUILabelExtend>().SetText(configList[i].astItemList[j].iCount.ToString());
                }
            }
            item.transform.FindChild(EncodedStringCache.GetFormerBestRankIconName()).GetComponent<UISprite>().spriteName = CommonTools.GetStringFromByteArr(configList[i].szIcon);
            item.transform.FindChild(EncodedStringCache.GetFormerBestRankIconName()).GetComponent<UISprite>().MakePixelPerfect();
            //每两次一个背景
            Transform bgTransform = item.transform.FindChild(EncodedStringCache.GetBgName());
            // Rows alternate their background by config index: with five configs, indices 4, 2 and
            // 0 hide it and 3 and 1 show it.
            if (i % 2 == 0)
            {
                bgTransform.gameObject.SetActive(false);
            }
            else
            {
                bgTransform.gameObject.SetActive(true);
            }
        }
        //奖励容器的大小随着奖励数增加变大
        Transform rewardBgTransform = rankRewardTable.parent.FindChild(EncodedStringCache.GetBgName());
        Vector3 vec = rewardBgTransform.localScale;
        vec.y = 60 * configList.Count;
        rewardBgTransform.localScale = vec;
        rankRewardTable.GetComponent<UITable>().repositionNow = true;
    }
    /// <summary>
    /// 创建玩家最高段位
    /// </summary>
    void ShowBestOrder(int bestOrder)
    {
        // Splits the rank into decimal digits, most significant first. Example for 305: the length
        // is 3; for i = 2 the value is 305 / 100 = 3; for i = 1 it is (305 - 100*3) / 10 = 0; for
        // i = 0 it is (305 - 100*3 - 10*0) / 1 = 5, giving [3, 0, 5]. A rank of 0 gives [0].
        int orderLength = bestOrder.ToString().Length;
        List<int> splitOrder = new List<int>();
        for (int i = orderLength - 1; i >= 0; i--)
        {
            int temp = bestOrder;
            for (int j = 0; j < splitOrder.Count; j++)
            {
                temp = temp - (int)Mathf.Pow(10, (orderLength - 1 - j)) * splitOrder[j];
            }
            // Integer division keeps only the current digit once the higher digits have been
            // subtracted.
            temp = temp / (int)(Mathf.Pow(10, i));
            splitOrder.Add(temp);
        }

        Transform table = mBestOrder.FindChild(EncodedStringCache.GetTableName());
        GameObject bestObj = mBestOrder.FindChild(EncodedStringCache.GetBestRankName()).gameObject;
        for (int i = 0; i < splitOrder.Count; i++)
        {
            // Each digit becomes a clone of the template sprite, named with a prefix and its index
            // and parented to the table.
            GameObject temp = UnityMiddleWare.InstantiateGameObject(bestObj);
            temp.name = EncodedStringCache.GetBestRankItemPrefix() + i.ToString();
            temp.transform.parent = table;
            temp.transform.localPosition = Vector3.zero;
            temp.transform.localScale = Vector3.one;
            temp.SetActive(true);
            UISprite temSprite = temp.GetComponent<UISprite>();
            // The sprite atlas is expected to hold one sprite named after each digit "0" to "9".
            temSprite.spriteName = splitOrder[i].ToString();
            temSprite.transform.localScale = bestObj.transform.localScale;
            // Repositions after each clone, so the table is laid out again as each digit is added.
            table.GetComponent<UITable>().Reposition();
        }
    }

    /// <summary>
    /// 清理玩家最高段位
    /// </summary>
    void DestroyBestRank()
    {
        // Removes every child of the digit table, which holds the clones made by ShowBestOrder.
        Transform table = mBestOrder.FindChild(EncodedStringCache.GetTableName());
        int childCount = table.childCount;
        for (int i = childCount - 1; i >= 0; i--)
        {
            Transform child = table.GetChild(i);
            GameObject.Destroy(child.gameObject);
        }
    }

    private void CloseClick(GameObject go)
    {
        // ShowBestOrder adds digit clones without removing existing ones, so they are cleared here
        // before the screen switches; otherwise the next enable would show the new digits after
        // the old ones.
        DestroyBestRank();

        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_QUALIFYING_START, SCREEN_TYPE.NONE);
    }
}



[ObfuscationAttribute(Exclude = true)]
public class QMRedPointPop : MonoBehaviour
{

    /// <summary>
    /// Chooses which of the two child markers Show turns on.
    /// </summary>
    public enum PerformIcon
    {
        RED_POINT,
        EXCLAMATION_MARK       //!
    }

    public RedPointManager.NoticeType m_noticeType;     // 消息类型
    public PerformIcon m_noticeIcon;        // 显示小红点还是感叹号
    private GameObject m_redPoint;
    private GameObject m_exclamationMark;         // 感叹号


    /// <summary>
    /// Both markers start hidden; Unity runs Awake before the first OnEnable, so the badge is
    /// hidden before it registers with the manager.
    /// </summary>
    private void Awake()
    {
        m_redPoint = transform.FindChild(EncodedStringCache.GetRedPointName()).gameObject;
        m_exclamationMark = transform.FindChild(EncodedStringCache.GetExclamationMarkName()).gameObject;

        Hide();
    }

    /// <summary>
    /// The two markers are exclusive: RED_POINT shows only the red point, and any other value shows
    /// only the exclamation mark.
    /// </summary>
    public void Show()
    {
        if (m_noticeIcon == PerformIcon.RED_POINT)
        {
            m_redPoint.SetActive(true);
            m_exclamationMark.SetActive(false);
        }
        else
        {
            m_redPoint.SetActive(false);
            m_exclamationMark.SetActive(true);
        }
    }

    public void Hide()
    {
        m_redPoint.SetActive(false);
        m_exclamationMark.SetActive(false);
    }


    private void OnEnable()
    {
        // Badges left at MODEL_INVALID are never registered, so the manager cannot show or hide
        // them.
        if (m_noticeType != RedPointManager.NoticeType.MODEL_INVALID)
        {
            RedPointManager.RegisterRedPoint(m_noticeType, this);
        }
    }

    private void OnDisable()
    {
        if (m_noticeType != RedPointManager.NoticeType.MODEL_INVALID)
        {
            // Disabling and destroying both unregister, differing only in the last argument, false
            // here and true in OnDestroy.
            RedPointManager.UnregisterRedPoint(m_noticeType, this, false);
        }
    }

    private void OnDestroy()
    {
        if (m_noticeType != RedPointManager.NoticeType.MODEL_INVALID)
        {
            RedPointManager.UnregisterRedPoint(m_noticeType, this, true);
        }
    }
}
