/*
 * One entry button on the login board. InitItemBtn fills the title, meaning and id labels from a
 * LoginBoardItem and sets the selected or unselected look. It also stores the click callback,
 * wires the tap and sets the hot/new badge. A tap reads the id back from its label, invokes the
 * callback with it and marks this button selected. InitBtnToUnSelected switches it back to the
 * unselected look.
 */
using System;
using System.Reflection;
using UnityEngine;
using Activities;
using Display;

[Obfuscation(Exclude = true)]
public class LoginBoardBtmBehavior : MonoBehaviour {
    #region Member Variables
    Transform mSelected;
    Transform mUnSelected;
    Transform mSelectedText;
    Transform mUnSelectedText;
    Transform mIcon;
    cleanAllBtnType clean_all_btn;
    #endregion
    #region Delegate Methods
    //按钮点击后要做什么操作
    public delegate void cleanAllBtnType(int server_id);
    #endregion
    /// <summary>
    /// 0 hides both badges, 2 shows only hot, 1 shows only new; any other value leaves the badges
    /// as they were.
    /// </summary>
    void InitIcon(int id) {
        if (id == 0) {
            this.transform.FindChild("hot_icon").gameObject.SetActive(false);
            this.transform.FindChild("new_icon").gameObject.SetActive(false);
        } else if (id == 2) {
            this.transform.FindChild("hot_icon").gameObject.SetActive(true);
            this.transform.FindChild("new_icon").gameObject.SetActive(false);
        } else if (id == 1) {
            this.transform.FindChild("hot_icon").gameObject.SetActive(false);
            this.transform.FindChild("new_icon").gameObject.SetActive(true);
        }
    }
    //不单独设计其他Item，直接使用该脚本
    public void InitItemBtn(LoginBoardItem config, bool selected_or_not, cleanAllBtnType my_type) {
        // Only the first callback is kept; later calls passing a different delegate do not replace
        // it.
        if (clean_all_btn == null) {
            clean_all_btn = my_type;
        }
        string server_name = config.GetTitle();
        this.transform.FindChild("label_title_1").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(server_name));
        this.transform.FindChild("label_mean").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(server_name));
        // The board id is kept only as this label's text, and UnSelectedClick parses it back from
        // there.
        this.transform.Find("label_Id").GetComponent<QMUILabelExtend>().SetText(config.GetBoardId().ToString());
        if (selected_or_not) {
            this.transform.Find("left_selected").gameObject.SetActive(true);
            this.transform.Find("left_not_selected").gameObject.SetActive(false);
        } else {
            this.transform.Find("left_selected").gameObject.SetActive(false);
            this.transform.Find("left_not_selected").gameObject.SetActive(true);
        }
        UIEventListener.Get(this.transform.gameObject).onClick = UnSelectedClick;
        InitIcon(config.GetLabel());
    }
    public void InitBtnToUnSelected() {
        this.transform.Find("left_not_selected").gameObject.SetActive(true);
        this.transform.Find("left_selected").gameObject.SetActive(false);
    }
    void UnSelectedClick(GameObject go) {
        string id = this.transform.Find("label_Id").GetComponent<QMUILabelExtend>().GetText();
        // int.Parse throws if the label text is not an integer; InitItemBtn writes it from
        // GetBoardId().ToString().
        int id_number = int.Parse(id);
        // The callback runs before this button selects itself, so even if the callback resets
        // every button to unselected, the tapped one still ends selected.
        if (clean_all_btn != null) {
            clean_all_btn(id_number);
        }
        this.transform.Find("left_selected").gameObject.SetActive(true);
        this.transform.Find("left_not_selected").gameObject.SetActive(false);
    }
}
