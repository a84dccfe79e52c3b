/*
 * Lets the player pick one sort order for the equipment list. Init stores the current SortType and
 * callback, counts items by quality to enable or grey out the four colour options, then ticks the
 * box matching the current type. Checkbox handlers change mType only when a box turns on. Confirm
 * passes mType to the callback and hides the panel, and OnDisable then drops the callback, so it
 * runs at most once per Init.
 */
using UnityEngine;
using System.Collections.Generic;
using Display;
using IntroBehaviours;

[System.Reflection.Obfuscation(Exclude = true)]
public class NormalEquipSortPanel : MonoBehaviour
{
    private Transform mTran;
    /// <summary>
    /// The list view supplies GetSortType for this.
    /// </summary>
    public delegate void SelectOver(NormalEquipListView.SortType type);
    private NormalEquipListView.SortType mType;

    private SelectOver mOnSelectOver;
    private QMUILabelExtend mWhiteLable;
    private QMUILabelExtend mGreenLable;
    private QMUILabelExtend mBlueLable;
    private QMUILabelExtend mPurpleLable;
    private UICheckbox mWhiteCheckBox;
    private UICheckbox mGreenCheckBox;
    private UICheckbox mBlueCheckBox;
    private UICheckbox mPurpleCheckBox;
    
	private void Awake()
    {
        mTran = this.transform;
        Transform selectPanel = mTran.FindChild(SortPanelStr.SELECT);
        // The default and time labels are fixed here. The four colour labels are set in Init
        // because their colour depends on the counts.
        selectPanel.FindChild(SortPanelStr.TITLE).GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextByIdColored(200067, ColorTag.Tone7));

        selectPanel.FindChild(SortPanelStr.DEFAULT_CHECKBOX).GetComponent<UICheckbox>().onStateChange = OnDefaultChange;
        selectPanel.FindChild(SortPanelStr.TIME_LABEL).GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextByIdColored(200068, ColorTag.Tone1));
        selectPanel.FindChild(SortPanelStr.TIME_CHECKBOX).GetComponent<UICheckbox>().onStateChange = OnTimeChange;
        selectPanel.FindChild(SortPanelStr.DEFAULT_LABEL).GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextByIdColored(200069, ColorTag.Tone1));
        

        mWhiteCheckBox = selectPanel.FindChild(SortPanelStr.WHILE_CHECKBOX).GetComponent<UICheckbox>();
        mWhiteCheckBox.onStateChange = OnWhileChange;
        mWhiteLable = selectPanel.FindChild(SortPanelStr.WHILE_LABEL).GetComponent<QMUILabelExtend>();

        mGreenCheckBox = selectPanel.FindChild(SortPanelStr.GREEN_CHECKBOX).GetComponent<UICheckbox>();
        mGreenCheckBox.onStateChange = OnGreenChange;
        mGreenLable = selectPanel.FindChild(SortPanelStr.GREEN_LABEL).GetComponent<QMUILabelExtend>();

        mBlueCheckBox = selectPanel.FindChild(SortPanelStr.BLUE_CHECKBOX).GetComponent<UICheckbox>();
        mBlueCheckBox.onStateChange = OnBlueChange;
        mBlueLable = selectPanel.FindChild(SortPanelStr.BLUE_LABEL).GetComponent<QMUILabelExtend>();
        
        mPurpleCheckBox = selectPanel.FindChild(SortPanelStr.PURPLE_CHECKBOX).GetComponent<UICheckbox>();
        mPurpleCheckBox.onStateChange = OnPurpleChange;
        mPurpleLable = selectPanel.FindChild(SortPanelStr.PURPLE_LABEL).GetComponent<QMUILabelExtend>();
        mTran.FindChild(SortPanelStr.IMP).GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextByIdColored(15001, ColorTag.Tone1));
        UIEventListener.Get(mTran.FindChild(SortPanelStr.SURE).gameObject).onClick = OnAffirmBtnClick;
        UIEventListener.Get(mTran.FindChild(SortPanelStr.CANCEL).gameObject).onClick = OnBackClick;
	}
    
    public void Init(NormalEquipListView.SortType type, List<EquipmentBase> equipList,SelectOver seo)
    {
        mType = type;
        mOnSelectOver = seo;

        int whiteCount = 0;
        int greenCount = 0;
        int blueCount = 0;
        int purpleCount = 0;

        for(int i = 0; i < equipList.Count; i++)
        {
            EquipmentBase equip = equipList[i];
            // Every item counts, equipped or not, and any quality other than the four listed is
            // ignored.
            switch(equip.GetQuality())
            {
                case ITEM_QUALITY.ITEM_QUALITY_WHITE:
                whiteCount = whiteCount + 1;
                break;
                case ITEM_QUALITY.ITEM_QUALITY_GREEN:
                greenCount = greenCount + 1;
                break;
                case ITEM_QUALITY.ITEM_QUALITY_BLUE:
                blueCount = blueCount + 1;
                break;
                case ITEM_QUALITY.ITEM_QUALITY_PURPLE:
                purpleCount = purpleCount + 1;
                break;
            }
        }

        // A colour with no items gets its checkbox component disabled and a Tone38 label without
        // outline. Otherwise the checkbox is enabled and the label gets that colour's tone with an
        // outline. The default and time options are never disabled.
        if(whiteCount == 0)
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


        if (greenCount == 0)
        {
            mGreenCheckBox.enabled = false;
            mGreenLable.SetText(new LocalizedText2(15057, ColorTag.Tone38));
            mGreenLable.effectStyle = UILabel.Effect.None;
        }
        else
        {
            mGreenCheckBox.enabled = true;
            mGreenLable.SetText(new LocalizedText2(15057, ColorTag.Tone22));
            mGreenLable.effectStyle = UILabel.Effect.Outline;
        }

        if(blueCount == 0)
        {
            mBlueCheckBox.enabled = false;
            mBlueLable.SetText(new LocalizedText2(15058, ColorTag.Tone38));
            mBlueLable.effectStyle = UILabel.Effect.None;
        }
        else
        {
            mBlueCheckBox.enabled = true;
            mBlueLable.SetText(new LocalizedText2(15058, ColorTag.Tone27));
            mBlueLable.effectStyle = UILabel.Effect.Outline;
        }


        if(purpleCount == 0)
        {
            mPurpleCheckBox.enabled = false;
            mPurpleLable.SetText(new LocalizedText2(15059, ColorTag.Tone38));
            mPurpleLable.effectStyle = UILabel.Effect.None;
        }
        else
        {
            mPurpleCheckBox.enabled = true;
            mPurpleLable.SetText(new LocalizedText2(15059, ColorTag.Tone30));
            mPurpleLable.effectStyle = UILabel.Effect.Outline;
        }
        // This runs last so the ticks reflect the incoming type.
        SetCheckBoxStatus();
    }

    private void SetCheckBoxStatus()
    {
        // Exactly one box ends up ticked, the one matching mType, and its icon alpha jumps to 1
        // while the others drop to 0 with zero duration. The change handlers ignore false, so
        // unticking the other boxes cannot alter mType.
        mTran.FindChild(SortPanelStr.DEFAULT_CHECKBOX).GetComponent<UICheckbox>().isChecked = mType == NormalEquipListView.SortType.NORMAL;
        TweenAlpha.Begin(mTran.FindChild(SortPanelStr.DEFAULT_ICON).gameObject, 0.0f, mType == NormalEquipListView.SortType.NORMAL ? 1 : 0);

        mTran.FindChild(SortPanelStr.TIME_CHECKBOX).GetComponent<UICheckbox>().isChecked = mType == NormalEquipListView.SortType.TIME;
        TweenAlpha.Begin(mTran.FindChild(SortPanelStr.TIME_ICON).gameObject, 0.0f, mType == NormalEquipListView.SortType.TIME ? 1 : 0);

        mTran.FindChild(SortPanelStr.WHILE_CHECKBOX).GetComponent<UICheckbox>().isChecked = mType == NormalEquipListView.SortType.WHILE;
        TweenAlpha.Begin(mTran.FindChild(SortPanelStr.WHILE_ICON).gameObject, 0.0f, mType == NormalEquipListView.SortType.WHILE ? 1 : 0);

        mTran.FindChild(SortPanelStr.GREEN_CHECKBOX).GetComponent<UICheckbox>().isChecked = mType == NormalEquipListView.SortType.GREEN;
        TweenAlpha.Begin(mTran.FindChild(SortPanelStr.GREEN_ICON).gameObject, 0.0f, mType == NormalEquipListView.SortType.GREEN ? 1 : 0);

        mTran.FindChild(SortPanelStr.BLUE_CHECKBOX).GetComponent<UICheckbox>().isChecked = mType == NormalEquipListView.SortType.BLUE;
        TweenAlpha.Begin(mTran.FindChild(SortPanelStr.BLUE_ICON).gameObject, 0.0f, mType == NormalEquipListView.SortType.BLUE ? 1 : 0);

        mTran.FindChild(SortPanelStr.PURPLE_CHECKBOX).GetComponent<UICheckbox>().isChecked = mType == NormalEquipListView.SortType.PURPLE;
        TweenAlpha.Begin(mTran.FindChild(SortPanelStr.PURPLE_ICON).gameObject, 0.0f, mType == NormalEquipListView.SortType.PURPLE ? 1 : 0);
    }

    void OnDisable()
    {
        // Both confirm and cancel disable the panel, so no callback is kept for the next opening
        // without a fresh Init.
        mOnSelectOver = null;
    }

    /// <summary>
    /// Only a box turning on sets mType. Turning off is ignored, so the last ticked option remains
    /// the choice.
    /// </summary>
    private void OnDefaultChange(bool state)
    {
        if(state)
        {
            mType = NormalEquipListView.SortType.NORMAL;
        }
    }

    private void OnTimeChange(bool state)
    {
        if(state)
        {
            mType = NormalEquipListView.SortType.TIME;
        }
    }

    private void OnWhileChange(bool state)
    {
        if (state)
        {
            mType = NormalEquipListView.SortType.WHILE;
        }
    }

    private void OnGreenChange(bool state)
    {
        if (state)
        {
            mType = NormalEquipListView.SortType.GREEN;
        }
    }

    private void OnBlueChange(bool state)
    {
        if (state)
        {
            mType = NormalEquipListView.SortType.BLUE;
        }
    }

    private void OnPurpleChange(bool state)
    {
        if (state)
        {
            mType = NormalEquipListView.SortType.PURPLE;
        }
    }

    private void OnAffirmBtnClick(GameObject go)
    {
        // With no callback stored, confirm only closes the panel.
        if(mOnSelectOver != null)
        {
            mOnSelectOver(mType);
        }
        gameObject.SetActive(false);
    }

    private void OnBackClick(GameObject go)
    {
        // Closes without calling back, so the list keeps its current order.
        gameObject.SetActive(false);
    }

}
