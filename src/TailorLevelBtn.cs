/*
 * Sets up one level tab of the reward preview screen. The tab switches between a selected and an
 * unselected child and shows an unlock hint while the player is below the required level. A click
 * first runs the shared refresh callback, then asks the screen to show the rewards for the level
 * parsed from the button's own name, and finally marks this button selected.
 */
using System.Reflection;
using Battle2;
using Display;
using Strings;
using UnityEngine;

[Obfuscation(Exclude = true)]
public class TailorLevelBtn : MonoBehaviour
{
    //按钮
    private Transform mtrans;
    //按钮选中
    private Transform mSelected;
    //按钮未选中
    private Transform mUnSelected;
    //选中文字
    private Transform mSelectedText;
    //未选中文字
    private Transform mUnSelectedText;
    //未选中开放文字
    private Transform mUnSelOpenText;
    public delegate void RefreshBtns();
    private RefreshBtns mrefresh_Btns;
    private TailorRewardPreviewScreen mtailorScreen;

    public void InitBtns(string tailorlevel, int openLevel, Color32 effcolor, bool isSelect, RefreshBtns refresh_Btns, TailorRewardPreviewScreen tailorScreen)
    {
        // A null callback leaves any previously stored one in place.
        if (refresh_Btns != null)
        {
            mrefresh_Btns = refresh_Btns;
        }
        mtrans = base.transform;
        mtailorScreen = tailorScreen;
        mSelected = mtrans.FindChild("Button_Selected");
        mSelectedText = mSelected.FindChild("Text");
        mUnSelected = mtrans.FindChild("Button_Unselected");
        mUnSelectedText = mUnSelected.FindChild("Text");
        mUnSelOpenText = mUnSelected.FindChild("Text_open");
        UIEventListener.Get(mtrans.gameObject).onClick = SelectedClick;
       
        mSelectedText.GetComponent<QMUILabelExtend>().SetText(tailorlevel);
        mSelectedText.GetComponent<QMUILabelExtend>().effectColor = effcolor;
        mUnSelectedText.GetComponent<QMUILabelExtend>().SetText(tailorlevel);
        mUnSelectedText.GetComponent<QMUILabelExtend>().effectColor = effcolor;

        // The open-level hint appears only while the player's level is below openLevel; otherwise
        // that label is hidden.
        if (GameContext.GetInstance().GetPlayer().GetLevel() < openLevel)
        {
            mUnSelOpenText.GetComponent<QMUILabelExtend>().SetText(EncodedStringCache.GetOpenLevelPrefix() + LocalizedText2.GetTextByIdColoredFormat(13271, ColorTag.DefaultNoticeText, openLevel) + EncodedStringCache.GetOpenLevelSuffix());
        }else
        {
            mUnSelOpenText.gameObject.SetActive(false);
        }

        if (isSelect)
        {
            mSelected.gameObject.SetActive(true);
            mUnSelected.gameObject.SetActive(false);
        }else
        {
            mSelected.gameObject.SetActive(false);
            mUnSelected.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// 设定未选中
    /// </summary>
    public void SetBtnUnSelected()
    {
        // Looks the children up by name rather than through the cached fields, so this works even
        // before InitBtns has run.
        base.transform.FindChild("Button_Selected").gameObject.SetActive(false);
        base.transform.FindChild("Button_Unselected").gameObject.SetActive(true);
    }
    /// <summary>
    /// 按钮点击事件
    /// </summary>
    /// <param name="go"></param>
    private void SelectedClick(GameObject go)
    {
        // The callback runs before this button sets its own selected state, so a reset of all
        // buttons inside it cannot undo this selection.
        if (mrefresh_Btns != null)
        {
            mrefresh_Btns();
        }
        // The GameObject's name must be an integer string such as "3". Otherwise int.Parse throws,
        // and this button's state is left unchanged.
        mtailorScreen.RefreshTailorLevelRewards(int.Parse(go.name));
        mSelected.gameObject.SetActive(true);
        mUnSelected.gameObject.SetActive(false);
    }

   

}
