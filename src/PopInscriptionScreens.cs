/*
 * Drives a three-tab screen for inscription, synthesis and transformation. Each tab handler sets
 * the shared static CurrentOperationType and highlights its tag using the number at the end of its
 * parent's name. It then shows one sub-screen and hides the other two. The right-hand bag preview
 * is filled by ShowRightPosyBagPanel: it copies the sorted POSY bag into mGraverBagList, then asks
 * a table manager for one row per three slots, and CommunicateWithTableManager slices each row
 * from the list. The info button builds a tip for the current type, and ShowFlyWords groups gained
 * ids into counts before showing them as one notice.
 */
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using UnityEngine;
using Strings;
using Battle2;
using Display;
using Traps;
using App.Smithy;
using GameConfig;

[Obfuscation(Exclude = true)]
public class PopInscriptionScreens : BaseUI
{
    //每行个数
    private const int COLUMN_NUMBER = 3;
    /// <summary>
    /// Static, so the chosen type outlives this instance; the close button resets it to
    /// INSCRIPTION, and the info tip and row filling read it.
    /// </summary>
    public static OperationType CurrentOperationType = OperationType.INSCRIPTION;
    private const string TAG_NAME = "Tag_";

    /// <summary>
    /// Set in Awake to the most recently awakened instance, giving other code static access to this
    /// screen.
    /// </summary>
    public static PopInscriptionScreens Instance;
    private Transform mCloseBtn;
    private Transform mPreViewScreen;

    public GameObject mInscriptionBtn;
    public GameObject mSyntheticBtn;
    public GameObject mTransformBtn;
    public GameObject m_inscription_screen;
    public GameObject m_synthetic_screen;
    public GameObject m_transform_screen;
    public GameObject mInfoBtn;
    public GameObject mInSetBtn;
    public GameObject mGraverItems;
    private Transform mTags;

    //备份面板初始参数
    private Vector3 mPanelPosition = Vector3.zero;
    /// <summary>
    /// Together with mPanelPosition, captured in Awake before any scrolling and written back by
    /// RefreshPreViewPanel.
    /// </summary>
    private Vector4 mPanelRange = Vector4.zero;
    /// <summary>
    /// Flat copy of the POSY bag's sorted slots; each preview grid row indexes into it three slots
    /// at a time.
    /// </summary>
    private List<BagSlot> mGraverBagList = new List<BagSlot>();

    #region 重载函数
    /// <summary>
    /// Finds children by their cached names and records the preview panel's starting position and
    /// clip range before anything can move it.
    /// </summary>
    private void Awake()
    {
        Instance = this;
        mTags = transform.FindChild(EncodedStringCache.GetTagsName());
        mPreViewScreen = transform.FindChild(EncodedStringCache.GetPreviewScreenName());
        mCloseBtn = transform.FindChild(EncodedStringCache.GetCloseButtonName());
        mPanelPosition = mPreViewScreen.transform.localPosition;
        mPanelRange = mPreViewScreen.transform.GetComponent<UIPanel>().clipRange;
        UIEventListener.Get(mInscriptionBtn).onClick = mInscriptionClick;
        UIEventListener.Get(mSyntheticBtn).onClick = mSyntheticClick;
        UIEventListener.Get(mTransformBtn).onClick = mTransformClick;
        UIEventListener.Get(mCloseBtn.gameObject).onClick = mCloseBtnClick;
        // The info button uses onPress rather than onClick, so TipsManager gets both the press and
        // the release along with the pressed flag.
        UIEventListener.Get(mInfoBtn).onPress = mInfoBtnClick;
        UIEventListener.Get(mInSetBtn).onClick = mInSetBtnClick;


    }
    
    protected override void LogicOnEnable()
    {
        EndLogic();
    }

    protected override void LogicOnDisable()
    {
        NoticeManager.Instance.EndNoticeByScreenDisable();
    }

    /// <summary>
    /// Selects a tab by calling the same handler a click would, passing that tab's button so its
    /// parent's name yields the tag index; a type other than the three still sets the stored type
    /// and labels but switches no tab.
    /// </summary>
    public void InitCurrentType(OperationType my_type)
    {
        CurrentOperationType = my_type;
        if (CurrentOperationType == OperationType.INSCRIPTION)
        {
            mInscriptionClick(mInscriptionBtn);
        }
        else if (CurrentOperationType == OperationType.SYNTHETIC)
        {
            mSyntheticClick(mSyntheticBtn);
        }
        else if (CurrentOperationType == OperationType.TRANSFORM)
        {
            mTransformClick(mTransformBtn);
        }
        SetCurrentPanelContents();
    }

    private void SetCurrentPanelContents()
    {
        mTags.FindChild(EncodedStringCache.GetTag1LabelName()).GetComponent<QMUILabelExtend>().SetText(18272);
        mTags.FindChild(EncodedStringCache.GetTag1LabelName2()).GetComponent<QMUILabelExtend>().SetText(18272);
        mTags.FindChild(EncodedStringCache.GetTag2LabelName()).GetComponent<QMUILabelExtend>().SetText(15334);
        mTags.FindChild(EncodedStringCache.GetTag2LabelName2()).GetComponent<QMUILabelExtend>().SetText(15334);
        mTags.FindChild(EncodedStringCache.GetTag3LabelName()).GetComponent<QMUILabelExtend>().SetText(18273);
        mTags.FindChild(EncodedStringCache.GetTag3LabelName2()).GetComponent<QMUILabelExtend>().SetText(18273);
        mPreViewScreen.FindChild(EncodedStringCache.GetPreviewTitleName()).GetComponent<QMUILabelExtend>().SetText(18281);

    }
    //关闭界面的按钮
    private void mCloseBtnClick(GameObject go)
    {
        // Resetting the static type makes the next open start on inscription unless
        // InitCurrentType chooses another.
        CurrentOperationType = OperationType.INSCRIPTION;
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.POSY_UP, SCREEN_TYPE.UNKNOWN);
    }

    //铭刻功能
    private void mInscriptionClick(GameObject go)
    {
        CurrentOperationType = OperationType.INSCRIPTION;
        // The parent's name is the tag prefix followed by a 1-based number, so a prefix plus 2
        // gives index 2; if the rest does not parse, the tag highlight is left as it was but the
        // sub-screens still switch.
        string number_str = go.transform.parent.name.Substring(EncodedStringCache.GetTagPrefix().Length);
        int index = 0;
        if (int.TryParse(number_str, out index))
        {
            ControlTagBtn(index);

        }
        m_inscription_screen.SetActive(true);
        m_synthetic_screen.SetActive(false);
        m_transform_screen.SetActive(false);
        // The bag panel is shown for inscription and synthesis; only mTransformClick hides it.
        transform.FindChild(EncodedStringCache.GetBagPanelName()).gameObject.SetActive(true);
    }

    //合成功能
    private void mSyntheticClick(GameObject go)
    {
        
        CurrentOperationType = OperationType.SYNTHETIC;
        string number_str = go.transform.parent.name.Substring(EncodedStringCache.GetTagPrefix().Length);
        int index = 0;
        if (int.TryParse(number_str, out index))
        {
            ControlTagBtn(index);
        }
        m_inscription_screen.SetActive(false);
        m_synthetic_screen.SetActive(true);
        m_transform_screen.SetActive(false);
        transform.FindChild(EncodedStringCache.GetBagPanelName()).gameObject.SetActive(true);
    }

    //转化功能
    private void mTransformClick(GameObject go)
    {
        
        CurrentOperationType = OperationType.TRANSFORM;
        string number_str = go.transform.parent.name.Substring(EncodedStringCache.GetTagPrefix().Length);
        int index = 0;
        if (int.TryParse(number_str, out index))
        {
            ControlTagBtn(index);
        }
        m_inscription_screen.SetActive(false);
        m_synthetic_screen.SetActive(false);
        m_transform_screen.SetActive(true);
        transform.FindChild(EncodedStringCache.GetBagPanelName()).gameObject.SetActive(false);
    }

    //跳转英雄界面
    private void mInSetBtnClick(GameObject go)
    {
        // Acts as a toggle: if the hero team page is already active, the screen switches with
        // UNKNOWN as the target; otherwise it switches to HERO_TEAM and sets that page up for
        // inscription.
        GameObject target = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.HERO_TEAM);
        if (target != null && target.activeInHierarchy)
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.POSY_UP, SCREEN_TYPE.UNKNOWN);
        }
        else
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.POSY_UP, SCREEN_TYPE.HERO_TEAM);
            // The page is fetched again after the switch, and either null check ends the call
            // without initialising anything.
            target = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.HERO_TEAM);
            if (target == null) { return; }
            HeroTeamScreen team_screen = target.GetComponent<HeroTeamScreen>();
            if (team_screen == null) {
                return;
            }
            team_screen.InitTeamScreen(INSCRIPTION_OR_EQUIP.INSCRIPTION);
        }
        
    }

    //页签按钮切换
    private void ControlTagBtn(int index)
    {
        // Tries numbers 1 up to the child count of mTags; the child named with a number shows its
        // selected child only when that number equals index, so index 0 or one out of range leaves
        // every tag unselected, and numbers with no matching child are skipped.
        int childcount = mTags.GetChildCount();
        for (int i = 0; i < childcount; i++)
        {
            Transform target = mTags.FindChild(EncodedStringCache.GetTagPrefix() + (i + 1));
            if (target != null)
            {
                if (i + 1 == index)
                {
                    target.FindChild(EncodedStringCache.GetSelectedName()).gameObject.SetActive(true);
                    target.FindChild(EncodedStringCache.GetUnselectedName()).gameObject.SetActive(false);
                }
                else
                {
                    target.FindChild(EncodedStringCache.GetSelectedName()).gameObject.SetActive(false);
                    target.FindChild(EncodedStringCache.GetUnselectedName()).gameObject.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// Runs on both press and release; the tip text is chosen by the stored type, and any other
    /// type passes an empty string.
    /// </summary>
    private void mInfoBtnClick(GameObject go, bool isPressed)
    {
        string str = string.Empty;
        if (CurrentOperationType == OperationType.INSCRIPTION)
        {
            str = GetInscriptionTipString();
        }
        else if (CurrentOperationType == OperationType.SYNTHETIC)
        {
            str = GetSyntheticTipString();
        }
        else if (CurrentOperationType == OperationType.TRANSFORM)
        {
            str = GetTransformString();
        }
        TipsManager.GetInstance().Show(go, isPressed, new LocalizedText2(str, ColorTag.Tone1), 22, 550);
    }

    #endregion

    /// <summary>
    /// Joins three configured texts with a separator string after each but the last.
    /// </summary>
    private string GetInscriptionTipString()
    {

        StringBuilder sBuilder = new StringBuilder();

        sBuilder.Append(QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(18294) + EncodedStringCache.GetString279());
        sBuilder.Append(QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(18296) + EncodedStringCache.GetString279());
        sBuilder.Append(QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(18297));

        return sBuilder.ToString();
    }

    /// <summary>
    /// Same pattern with four texts, separator after all but the last.
    /// </summary>
    private string GetSyntheticTipString()
    {
        StringBuilder sBuilder = new StringBuilder();

        sBuilder.Append(QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(18298) + EncodedStringCache.GetString279());
        sBuilder.Append(QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(18299) + EncodedStringCache.GetString279());
        sBuilder.Append(QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(18300) + EncodedStringCache.GetString279());
        sBuilder.Append(QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(18301));

        return sBuilder.ToString();
    }

    /// <summary>
    /// Same pattern with three texts for the transform tab.
    /// </summary>
    private string GetTransformString()
    {

        StringBuilder sBuilder = new StringBuilder();

        sBuilder.Append(QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(18302) + EncodedStringCache.GetString279());
        sBuilder.Append(QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(18303) + EncodedStringCache.GetString279());
        sBuilder.Append(QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(18304));

        return sBuilder.ToString();
    }

    /// <summary>
    /// 刷新预览面板
    /// </summary>
    public void RefreshPreViewPanel()
    {
        // Puts back the values saved in Awake, returning the scroll view to its starting place and
        // clipping.
        mPreViewScreen.transform.localPosition = mPanelPosition;
        mPreViewScreen.transform.GetComponent<UIPanel>().clipRange = mPanelRange;
    }

    //供合成，转化使用，把铭刻袋装入List，进行显示
    public void ShowRightPosyBagPanel()
    {
        // Order matters: the list must be refilled before the grid is rebuilt, because the row
        // count and each row's slice come from it.
        SetCurrentData();
        GraverShowRightPanelContents();
    }

    public void SetCurrentData()
    {
        // Cleared first so repeated calls never duplicate slots; if the bag or its sorted items
        // are missing, the list stays empty.
        mGraverBagList.Clear();
        BagContainer netInventory = GameContext.GetInstance().GetPlayerData().GetBagManager().GetBag(QMBagType.POSY);
        int currentnumber = 0;
        if (netInventory != null && netInventory.GetSortedItems() != null)
        {
            mGraverBagList.AddRange(netInventory.GetSortedItems());
            currentnumber = netInventory.Capacity();
        }
    }


    /// <summary>
    /// 转化，合成，铭刻界面右边
    /// </summary>
    public void GraverShowRightPanelContents()
    {
        if (mGraverBagList == null)
        {
            return;
        }
        BagContainer netInventory = GameContext.GetInstance().GetPlayerData().GetBagManager().GetBag(QMBagType.POSY);
        mPreViewScreen.FindChild(EncodedStringCache.GetBagTitleName()).GetComponent<QMUILabelExtend>().SetText(18282);
        int bag_current_str = mGraverBagList.Count;
        string bagstrcolor = LocalizedText2.ApplyColor(bag_current_str.ToString(), ColorTag.Tone3);
        // An empty list shows a hint text; a non-empty one clears it.
        if (bag_current_str > 0)
        {
            mPreViewScreen.FindChild(EncodedStringCache.GetEmptyHintName()).GetComponent<QMUILabelExtend>().SetText(string.Empty);
        }
        else
        {
            mPreViewScreen.FindChild(EncodedStringCache.GetEmptyHintName()).GetComponent<QMUILabelExtend>().SetText(18315);
        }



        // Shows filled slots over capacity, e.g. 7 slots in a bag of capacity 20 give the colored
        // 7, the separator string, then 20; capacity reads 0 when there is no bag.
        mPreViewScreen.FindChild(EncodedStringCache.GetBagCountName()).GetComponent<QMUILabelExtend>().SetText(bagstrcolor + EncodedStringCache.GetString46() + (netInventory != null ? netInventory.Capacity() : 0).ToString());
        Transform mGridsSource = mPreViewScreen.FindChild(EncodedStringCache.GetGridsName());
        GameObject mGridPrefab = mPreViewScreen.FindChild(EncodedStringCache.GetGridPrefabName()).gameObject;

        if (netInventory != null)
        {
            int row_num = 0;
            // Rows are the ceiling of count over COLUMN_NUMBER: 7 slots give 7/3 = 2 plus 1 for
            // the remainder, so 3 rows, while 6 give exactly 2.
            if (mGraverBagList.Count % COLUMN_NUMBER == 0)
            {
                row_num = mGraverBagList.Count / COLUMN_NUMBER;
            }
            else
            {
                row_num = mGraverBagList.Count / COLUMN_NUMBER + 1;
            }
            // StartManager is skipped when there is no bag, while the UITable is enabled either
            // way.
            mGridsSource.GetComponent<QMUITableManager>().StartManager(row_num, 0, mGridPrefab, CommunicateWithTableManager);
        }
        mGridsSource.GetComponent<UITable>().enabled = true;
    }

    /// <summary>
    /// Called by the table manager for each row with its index and GameObject; it renames the row
    /// and hands it the slots min_num through max_num inclusive.
    /// </summary>
    private void CommunicateWithTableManager(int index, GameObject obj)
    {
        obj.name = EncodedStringCache.GetRowPrefix() + index.ToString();
        int min_num = 0;
        int max_num = 0;
        if (index == 0)
        {
            // Row 0 takes slots 0 to 2, or 0 to count-1 when fewer than three exist; with an empty
            // list max_num is -1 and the loop adds nothing.
            max_num = mGraverBagList.Count >= COLUMN_NUMBER ? 2 : mGraverBagList.Count - 1;
        }
        else
        {
            min_num = index * COLUMN_NUMBER;
            // Row n starts at n*3 and ends at most two further; e.g. 7 slots, row 2: min 6, 7-6 =
            // 1 left, so max 6+1-1 = 6, one slot.
            max_num = mGraverBagList.Count - index * COLUMN_NUMBER >= COLUMN_NUMBER ? min_num + COLUMN_NUMBER - 1 : min_num + mGraverBagList.Count - index * COLUMN_NUMBER - 1;
        }
        List<BagSlot> _temp = new List<BagSlot>();
        for (int i = min_num; i <= max_num; i++)
        {
            _temp.Add(mGraverBagList[i]);
        }
        // Each operation type passes the same arguments to GraverGroup.Init.
        if (CurrentOperationType == OperationType.INSCRIPTION)
        {
            obj.GetComponent<GraverGroup>().Init(_temp, OperationType.NONE, null, 0);
        }
        else if (CurrentOperationType == OperationType.SYNTHETIC)
        {
            obj.GetComponent<GraverGroup>().Init(_temp, OperationType.NONE, null, 0);
        }
        else if (CurrentOperationType == OperationType.TRANSFORM)
        {
            obj.GetComponent<GraverGroup>().Init(_temp, OperationType.NONE, null, 0);
        }
    }



    //漂字显示,包括铭刻成功，转化成功，合成成功
    public void ShowFlyWords(List<int> strs)
    {
        // Turns inscription ids, one entry per item gained, into one line per distinct id with its
        // count, e.g. ids 5, 5, 9 give two lines with counts 2 and 1.
        Dictionary<int, int> cur_show = new Dictionary<int, int>();
        cur_show = getCurrentShow(strs);
        List<LocalizedText2> current_content = new List<LocalizedText2>();

        List<int> key = new List<int>();
        key.AddRange(cur_show.Keys);
        for (int i = 0; i < key.Count; i++)
        {
            // Each id is looked up in the posy config; the name is wrapped in open and close
            // strings, with a different closing string when the quality color is Tone1, then
            // colored by quality.
            GameConfig.QMInscriptionsConfig posyConfig = QMConfigCenter.Instance.PosyConfigManager.GetConfig(key[i]);
            string name = LocalizedText2.GetTextById(posyConfig.iNameId);
            ITEM_QUALITY quality = ConfigTypeConverter.ConvertItemQuality(posyConfig.iQuality);
            ColorTag qua_color = QMNGUITools.GetFontColorByQuality(quality);
            if (qua_color == ColorTag.Tone1)
            {
                name = EncodedStringCache.GetNameOpen() + name + EncodedStringCache.GetNameClosePlain();
            }
            else
            {
                name = EncodedStringCache.GetNameOpen() + name + EncodedStringCache.GetNameClose();
            }
            name = new LocalizedText2(name, qua_color).GetText();
            string number = new LocalizedText2(EncodedStringCache.GetCountPrefix() + cur_show[key[i]].ToString(), ColorTag.Tone14).GetText();
            string gainstring = new LocalizedText2(15361, ColorTag.Tone14).GetText();
            // Each line is the gain text, then the colored name, then the count, in that order.
            current_content.Add(new LocalizedText2(gainstring + name + number));
        }

        // All lines go out together in one notice with an empty title at the zero position.
        NoticeManager.Instance.PopNotice(string.Empty, new LocalizedText2(string.Empty, ColorTag.Tone1), current_content, Vector3.zero, NoticeStyle.NOTICE);
    }

    /// <summary>
    /// Counts how many times each id appears; an empty list gives an empty dictionary and so a
    /// notice with no lines.
    /// </summary>
    private Dictionary<int, int> getCurrentShow(List<int> str)
    {
        Dictionary<int, int> result = new Dictionary<int, int>();
        for (int i = 0; i < str.Count; i++)
        {
            if (result.ContainsKey(str[i]))
            {
                int number = result[str[i]];
                result[str[i]] = number + 1;
            }
            else
            {
                result.Add(str[i], 1);
            }
        }

        return result;
    }
}
