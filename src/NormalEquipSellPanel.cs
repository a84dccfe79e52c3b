/*
 * Offers a sell-by-quality dialog over a list of equipment. Init counts the white and green items
 * with FightIndex -1, sums their gold and sets each option's enabled state and label colour. The
 * checkbox handlers record the choices in mIsWhile and mIsGreen. On confirm the panel hides
 * itself, collects the matching items from the list given to Init, and opens AffirmSellPanel with
 * them and the callback from Init.
 */
using UnityEngine;
using System.Collections.Generic;
using Display;
using IntroBehaviours;

[System.Reflection.Obfuscation(Exclude = true)]
public class NormalEquipSellPanel : MonoBehaviour
{
    private Transform mTran;
    public AffirmSellPanel mAffrimSellPanel;

    /// <summary>
    /// Receives the chosen items. Init stores it, and it is only forwarded to AffirmSellPanel,
    /// never invoked here.
    /// </summary>
    public delegate void SellSelectOver(List<EquipmentBase> equipList);

    private bool mIsWhile = false;
    private bool mIsGreen = false;
    private SellSelectOver mSellSelectOver;
    private UICheckbox mWhiteCheckBox;
    private UICheckbox mGreenCheckBox;
    private QMUILabelExtend mWhiteLable;
    private QMUILabelExtend mGreenLable;
    /// <summary>
    /// Counts and gold sums per quality, reset and rebuilt on each Init from items with FightIndex
    /// -1.
    /// </summary>
    private int mWhileEquipCount;
    private int mGreenEquipCount;
    private int mWhileEquipGold;
    private int mGreenEquipGold;
    private List<EquipmentBase> mEquipList;
    private void Awake()
    {
        mTran = this.transform;
        Transform selectPanel = mTran.FindChild(SortPanelStr.SELECT);
        selectPanel.FindChild(SortPanelStr.TITLE).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(202047, ColorTag.Tone7));
        mWhiteCheckBox = selectPanel.FindChild(SortPanelStr.WHILE_CHECKBOX).GetComponent<UICheckbox>();
        mWhiteCheckBox.onStateChange = OnWhileChange;
        mWhiteLable = selectPanel.FindChild(SortPanelStr.WHILE_LABEL).GetComponent<QMUILabelExtend>();
        mWhiteLable.SetText(LocalizedText2.GetTextByIdColored(15003, ColorTag.Tone1));

        mGreenCheckBox = selectPanel.FindChild(SortPanelStr.GREEN_CHECKBOX).GetComponent<UICheckbox>();
        mGreenCheckBox.onStateChange = OnGreenChange;
        mGreenLable = selectPanel.FindChild(SortPanelStr.GREEN_LABEL).GetComponent<QMUILabelExtend>();
        mGreenLable.SetText(LocalizedText2.GetTextByIdColored(15057, ColorTag.Tone22));
        mTran.FindChild(SortPanelStr.IMP).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15001, ColorTag.Tone1));

        UIEventListener.Get(mTran.FindChild(SortPanelStr.SURE).gameObject).onClick = OnAffirmBtnClick;
        UIEventListener.Get(mTran.FindChild(SortPanelStr.CANCEL).gameObject).onClick = OnBackClick;
    }

    void OnEnable()
    {
        // Each activation clears both choices and unticks both checkboxes, hiding their icons at
        // once with zero-duration alpha tweens.
        mIsWhile = false;
        mIsGreen = false;
        TweenAlpha.Begin(mTran.FindChild(SortPanelStr.WHILE_ICON).gameObject, 0.0f, 0);
        TweenAlpha.Begin(mTran.FindChild(SortPanelStr.GREEN_ICON).gameObject, 0.0f, 0);
        mTran.FindChild(SortPanelStr.WHILE_CHECKBOX).GetComponent<UICheckbox>().isChecked = false;
        mTran.FindChild(SortPanelStr.GREEN_CHECKBOX).GetComponent<UICheckbox>().isChecked = false;

    }

    public void Init(SellSelectOver sso, List<EquipmentBase> equipList)
    {
        mSellSelectOver = sso;
        mEquipList = equipList;
        mWhileEquipCount = 0;
        mGreenEquipCount = 0;
        mWhileEquipGold = 0;
        mGreenEquipGold = 0;

        // The title depends only on the first item: JEWELRY uses text 202048 and anything else
        // 202047. An empty list keeps the previous title.
        if(equipList.Count > 0)
        {
            if(equipList[0].GetKind() == EquipmentBase.EquipType.JEWELRY)
            {
                mTran.FindChild(SortPanelStr.TITLE).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(202048, ColorTag.Tone7));
            }
            else
            {
                mTran.FindChild(SortPanelStr.TITLE).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(202047, ColorTag.Tone7));
            }
        }

        for(int i = 0; i < equipList.Count; i++)
        {
            EquipmentBase equip = equipList[i];
            if(equip.FightIndex == -1)
            {
                if(equip.GetQuality() == ITEM_QUALITY.ITEM_QUALITY_WHITE)
                {
                    mWhileEquipCount = mWhileEquipCount + 1;
                    // Gold per item is GetCategory() + ItemType, with no stack count. Two white
                    // items of 3 + 2 and 4 + 1 give mWhileEquipGold 10.
                    mWhileEquipGold = mWhileEquipGold + equip.GetCategory() + ((EquipmentBase)equip).ItemType; 
                }
                else if(equip.GetQuality() == ITEM_QUALITY.ITEM_QUALITY_GREEN)
                {
                    mGreenEquipCount = mGreenEquipCount + 1;
                    mGreenEquipGold = mGreenEquipGold + equip.GetCategory() + ((EquipmentBase)equip).ItemType;
                }
            }
        }

        // The white option is enabled with an outlined Tone1 label only when at least one white
        // item qualifies.
        if(mWhileEquipCount == 0)
        {
            mWhiteCheckBox.enabled = false;
            mWhiteLable.SetText(new LocalizedText2(15003, ColorTag.Tone38));
            mWhiteLable.effectStyle = UILabel.Effect.None;
        }
        else
        {
            mWhiteCheckBox.enabled = true;
            mWhiteLable.SetText(new LocalizedText2(15003, ColorTag.Tone1));
            mWhiteLable.effectStyle = UILabel.Effect.Outline;
        }

        // The green option's checkbox component is disabled and its label greyed on every Init,
        // whatever mGreenEquipCount holds.
        mGreenCheckBox.enabled = false;
        mGreenLable.SetText(new LocalizedText2(15057, ColorTag.Tone38));
        mGreenLable.effectStyle = UILabel.Effect.None;
    }

    private void OnWhileChange(bool state)
    {
        mIsWhile = state;
    }

    private void OnGreenChange(bool state)
    {
        mIsGreen = state;
    }

    /// <summary>
    /// Sums count and gold over the ticked qualities. For example, white ticked with 3 items worth
    /// 10 and green unticked gives 3 and 10.
    /// </summary>
    private void SetEquipSellCount()
    {
        int count = 0;
        int gold = 0;

        if(mIsWhile)
        {
            count = count + mWhileEquipCount;
            gold = gold + mWhileEquipGold;
        }

        if(mIsGreen)
        {
            count = count + mGreenEquipCount;
            gold = gold + mGreenEquipGold;
        }
    }

    private void OnAffirmBtnClick(GameObject go)
    {
        // The panel hides before the choices are checked, so confirming with nothing ticked simply
        // closes it.
        gameObject.SetActive(false);
        if(!mIsGreen && !mIsWhile)
        {
            return;
        }

        List<EquipmentBase> selectEquip = new List<EquipmentBase>();

        for(int i = 0;i <mEquipList.Count; i++)
        {
            EquipmentBase equip = mEquipList[i];
            // Items with FightIndex other than -1 are skipped again here, because mEquipList is
            // the full list from Init. A white item matches only the white choice and a green item
            // only the green one.
            if(equip.FightIndex == -1)
            {
                if(mIsWhile && equip.GetQuality() == ITEM_QUALITY.ITEM_QUALITY_WHITE)
                {
                    selectEquip.Add(equip);
                }
                else if (mIsGreen && equip.GetQuality() == ITEM_QUALITY.ITEM_QUALITY_GREEN)
                {
                    selectEquip.Add(equip);
                }
            }            
        }
        
        // AffirmSellPanel is activated first, then given the forwarded callback and the selection.
        mAffrimSellPanel.gameObject.SetActive(true);
        mAffrimSellPanel.Init(mSellSelectOver, selectEquip);
    }

    private void OnBackClick(GameObject go)
    {
        gameObject.SetActive(false);
    }

}
