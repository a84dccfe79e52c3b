/*
 * Hosts the smithy window with two tabs, decompose and relive, and switches between their sub
 * screens. The static CurrentOperationType outlives the window, so LogicOnEnable reopens the last
 * chosen tab, while closing resets it to decompose. Changing tabs clears the shared
 * SmithyItemsManager selection. Closing returns to the screen recorded in mNeedOpenOnClose, unless
 * that is a black market that is no longer open. The info button shows a tip built from text
 * config entries for the current tab, and the store button hands over to the mysterious store with
 * a return to this screen.
 */
using System.Text;
using UnityEngine;
using Activities;
using App.Smithy;
using Display;
using Strings;

/// <summary>
/// 重铸与分解界面
/// </summary>
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class SmithyScreen : PopRegisteredInScreenType
{
    public enum OperationType
    {
        /// <summary>
        /// Because the aliases below share the value 0, a comparison with DECOMPOSE is also true
        /// for every alias, and code cannot tell them apart.
        /// </summary>
        DECOMPOSE = 0,
        RELIVE = 1,
        // The sorter, the item list and the sub screens name the decompose tab by these names.
        INTENSIFY = DECOMPOSE,
        COMPOSE = DECOMPOSE,
        STRENGTH = DECOMPOSE,
        INJECTION = DECOMPOSE,
    }

    /// <summary>
    /// Set in Awake so other screens can reach the window, for example to call SwitchToTargetTag.
    /// </summary>
    public static SmithyScreen Instance = null;

    const string TAG_NAME = "Tag_";

    //tag按钮与界面
    public GameObject m_decomposeTagBtn;
    public GameObject m_reliveTagBtn;
    //界面上的按钮
    public GameObject m_decomposeScreen;
    public GameObject m_reliveScreen;
    public GameObject m_closeBtn;
    public GameObject m_infoBtn;
    //遮罩panel
    public GameObject mPreViewPanel;

    //神秘岛商店
    public GameObject mMysteriousBtn;

    //界面打开时的显示状态，有分解界面和重铸界面
    public static OperationType CurrentOperationType = OperationType.DECOMPOSE;

    /// <summary>
    /// Preview panel position and clip range are captured in Awake so SetPanelPosition can put the
    /// panel back after it has been moved or reclipped.
    /// </summary>
    Vector3 mPanelPosition = Vector3.zero;
    Vector4 mPanelRange = Vector4.zero;
	
	void Awake()
	{
		Instance = this;

        Transform tempTrans = transform.FindChild("Button");
        tempTrans.FindChild("BtnText1").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(202210, ColorTag.Tone1));
        tempTrans.FindChild("BtnText2").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(202210, ColorTag.Tone1));
        tempTrans.FindChild("RedPoint1/Text").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(24043, ColorTag.Tone1));
        tempTrans.FindChild("RedPoint2/Text").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(24043, ColorTag.Tone1));

        mPanelPosition = mPreViewPanel.transform.localPosition;
        mPanelRange = mPreViewPanel.transform.GetComponent<UIPanel>().clipRange;

        UIEventListener.Get(m_decomposeTagBtn).onClick = DecomposeTagBtnClick;
        UIEventListener.Get(m_reliveTagBtn).onClick = ReliveTagBtnClick;
        UIEventListener.Get(m_closeBtn).onClick = CloseBtnClick;
        UIEventListener.Get(m_infoBtn).onPress = InfoBtnClick;
        UIEventListener.Get(mMysteriousBtn).onClick = MysteriousClick;
    }

    protected override void LogicOnEnable()
    {
        base.LogicOnEnable();
        EndLogic();

		transform.FindChild("LastRedPointTitle").GetComponent<QMUILabelExtend>().SetText(132696);

        // Clicking the stored tab here does not clear the selection, because the click handlers
        // clear only when the type changes.
        if (CurrentOperationType == OperationType.DECOMPOSE)
        {
            DecomposeTagBtnClick(m_decomposeTagBtn);
        }
        else
        {
            ReliveTagBtnClick(m_reliveTagBtn);
        }
    }

    void DecomposeTagBtnClick(GameObject go)
    {
        // The selection is cleared only on a real tab change, so clicking the active tab keeps the
        // chosen items. The active tab's button is hidden, and its parent's yellowchild is shown
        // as the highlight.
        if (CurrentOperationType != OperationType.DECOMPOSE)
        {
            SmithyItemsManager.ClearSelectedData();
        }
        CurrentOperationType = OperationType.DECOMPOSE;
        m_decomposeTagBtn.SetActive(false);
        m_decomposeTagBtn.transform.parent.FindChild("yellowchild").gameObject.SetActive(true);
        m_reliveTagBtn.SetActive(true);
        m_reliveTagBtn.transform.parent.FindChild("yellowchild").gameObject.SetActive(false);
        m_decomposeScreen.SetActive(true);
        m_reliveScreen.SetActive(false);
    }

    void ReliveTagBtnClick(GameObject go)
    {
        if (CurrentOperationType != OperationType.RELIVE)
        {
            SmithyItemsManager.ClearSelectedData();
        }

        CurrentOperationType = OperationType.RELIVE;
        m_reliveTagBtn.SetActive(false);
        m_reliveTagBtn.transform.parent.FindChild("yellowchild").gameObject.SetActive(true);
        m_decomposeTagBtn.SetActive(true);
        m_decomposeTagBtn.transform.parent.FindChild("yellowchild").gameObject.SetActive(false);

        m_reliveScreen.SetActive(true);
        m_decomposeScreen.SetActive(false);
    }

    void CloseBtnClick(GameObject go)
    {
        //这句语句确保从神秘岛商店跳转过来的时候，打开铁匠铺是分解界面
        CurrentOperationType = OperationType.DECOMPOSE;
        m_decomposeTagBtn.SetActive(false);
        m_decomposeTagBtn.transform.parent.FindChild("yellowchild").gameObject.SetActive(true);
        m_reliveTagBtn.SetActive(true);
        m_reliveTagBtn.transform.parent.FindChild("yellowchild").gameObject.SetActive(false);
        m_decomposeScreen.SetActive(true);
        m_reliveScreen.SetActive(false);

        // Selection is cleared before the switch, so the next opening starts with nothing chosen.
        SmithyItemsManager.ClearSelectedData();
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SmithyScreen, SCREEN_TYPE.NONE);
        //关闭界面
        if (mNeedOpenOnClose == SCREEN_TYPE.BlackMarketScreen && !BlackMarketState.IsForeverStayUnlocked() && BlackMarketState.GetRemainingOpenTime() <= 0)
        {
            // A pending black market is skipped when it is not permanently unlocked and has no
            // open time left, so closing does not lead to a closed market.
            return;
        }
        OpenNeedOpenScreen();
    }

    void InfoBtnClick(GameObject go, bool isPressed)
    {
        string textString = string.Empty;
        if (CurrentOperationType == OperationType.DECOMPOSE)
        {
            //分解的说明
            textString = GetDecomposeTipString();
        }
        else if (CurrentOperationType == OperationType.RELIVE)
        {
            //复活的说明
            textString = GetReliveTipString();
        }
        // Wired to onPress, so the tip follows press and release through isPressed; any other
        // operation type shows an empty string.
        TipsManager.GetInstance().Show(go, isPressed, new LocalizedText2(textString, ColorTag.Tone1), 22, 700);
    }

    /// <summary>
    /// Concatenates five text config entries, with the GetString279 string after each one except
    /// the last.
    /// </summary>
    string GetDecomposeTipString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append(QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(15314) + EncodedStringCache.GetString279());
        sb.Append(QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(15315) + EncodedStringCache.GetString279());
        sb.Append(QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(15316) + EncodedStringCache.GetString279());
        sb.Append(QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13248) + EncodedStringCache.GetString279());
        sb.Append(QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13249));

        return sb.ToString();
    }

    string GetReliveTipString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append(QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13263) + EncodedStringCache.GetString279());
        sb.Append(QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13257) + EncodedStringCache.GetString279());
        sb.Append(QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13258) + EncodedStringCache.GetString279());
        sb.Append(QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13259) + EncodedStringCache.GetString279());
        sb.Append(QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13266));

        return sb.ToString();
    }

    /// <summary>
    /// Only index 0 is handled. It opens the smithy if it is not active and selects the decompose
    /// tab; other values do nothing.
    /// </summary>
    public void SwitchToTargetTag(int index)
    {
        if (index == 0)
        {
            if (!gameObject.activeInHierarchy)
            {
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.SmithyScreen);
            }
            DecomposeTagBtnClick(m_decomposeTagBtn);
        }
    }

    public void SetPanelPosition()
    {
        mPreViewPanel.transform.localPosition = mPanelPosition;
        mPreViewPanel.transform.GetComponent<UIPanel>().clipRange = mPanelRange;
    }

    void MysteriousClick(GameObject go)
    {
        // A pending return to the mysterious store is cleared, because that store opens now and is
        // told to reopen this screen when it closes.
        if (mNeedOpenOnClose == SCREEN_TYPE.MysteriousStoreScreen)
        {
            mNeedOpenOnClose = SCREEN_TYPE.NONE;
        }
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SmithyScreen, SCREEN_TYPE.MysteriousStoreScreen);

        RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.MysteriousStoreScreen).GetComponent<MysteiousStoreScreen>().SetNeedOpenScreenWhenDisable(SCREEN_TYPE.SmithyScreen);
    }
}
