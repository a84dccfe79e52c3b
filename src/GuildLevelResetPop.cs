/*
 * Confirmation popup for opening or resetting one guild level stage. The caller runs InitPop with
 * a stage ID and a mode flag. InitPop fills the title, the stage's damage progress, the cost for
 * that mode from config and the guild's current active value. OnOkClick checks the same cost again
 * against the stored mode and config before sending the request. Cancel and X only hide the popup.
 * Labels are cached in Awake, so InitPop needs Awake to have run first.
 */
using UnityEngine;
using GameProtocol;
using GameConfig;
using Activities;
using App.Smithy;
using Display;
using Strings;

[System.Reflection.Obfuscation(Exclude = true)]
public class GuildLevelResetPop : MonoBehaviour
{
    /// <summary>
    /// Stage ID kept from InitPop and sent by OnOkClick.
    /// </summary>
    int mResetCrossID;
    /// <summary>
    /// Stage config kept from InitPop. OnOkClick reads its reset and open costs.
    /// </summary>
    QMGuildLevelsConfig mConfig;
    /// <summary>
    /// Decides which cost OnOkClick compares against the guild's active value.
    /// </summary>
    bool mIsReset = false;

    QMUILabelExtend mTitleLab;
    QMUILabelExtend mDetailLab1;
    QMUILabelExtend mDetailLab2;
    QMUILabelExtend mDetailLab3;
    QMUILabelExtend mDetailLab4;
    QMUILabelExtend mWarningLab1;
    QMUILabelExtend mWarningLab2;

    void Awake()
    {
        mTitleLab = this.transform.FindChild(GUILDHALL_UI_CONST.S_TITLE_NAME).GetComponent<QMUILabelExtend>();
        mDetailLab1 = this.transform.FindChild(GUILDHALL_UI_CONST.S_DETAIL_LAB_1_NAME).GetComponent<QMUILabelExtend>();
        mDetailLab2 = this.transform.FindChild(GUILDHALL_UI_CONST.S_DETAIL_LAB_2_NAME).GetComponent<QMUILabelExtend>();
        mDetailLab3 = this.transform.FindChild(GUILDHALL_UI_CONST.S_DETAIL_LAB_3_NAME).GetComponent<QMUILabelExtend>();
        mDetailLab4 = this.transform.FindChild(GUILDHALL_UI_CONST.S_DETAIL_LAB_4_NAME).GetComponent<QMUILabelExtend>();
        mWarningLab1 = this.transform.FindChild(GUILDHALL_UI_CONST.S_WARNING_LAB_1).GetComponent<QMUILabelExtend>();
        mWarningLab2 = this.transform.FindChild(GUILDHALL_UI_CONST.S_WANRING_LAB_2).GetComponent<QMUILabelExtend>();
    }

    void Start()
    {
        // Cancel and the X button share one handler that only hides the popup.
        UIEventListener.Get(this.transform.FindChild(GUILDHALL_UI_CONST.S_CANCEL_BTN_NAME).gameObject).onClick = OnCloseClick;
        UIEventListener.Get(this.transform.FindChild(GUILDHALL_UI_CONST.S_X_NAME).gameObject).onClick = OnCloseClick;
        UIEventListener.Get(this.transform.FindChild(GUILDHALL_UI_CONST.S_OK_BTN_NAME).gameObject).onClick = OnOkClick;
    }

    public void InitPop(int resetCross, bool isReset)
    {
        // Stored before the labels are filled, so the OK check matches the text the popup shows.
        mIsReset = isReset;
        if (isReset)
        {
            mTitleLab.SetText(LocalizedText2.GetTextById(136136));
        }
        else
        {
            mTitleLab.SetText(LocalizedText2.GetTextById(136131));
        }
        UnityMiddleWare.LogError(GUILDHALL_UI_CONST.S_RESET_ID + resetCross);
        mResetCrossID = resetCross;
        OneGuildCross info = GuildManager.GetInstance().GetGuildLevelById(mResetCrossID);
        // Shown as-is when GuildManager has no entry for this stage.
        string percentstr = "0%";
        if (info != null)
        {
            // Damage dealt as a share of stage health, capped at 100%, e.g. 1500 of 1000 shows
            // "100.0". A stage with zero health gives a float division result rather than an
            // exception.
            float percent = info.iHurt * 1.0f / info.iBlood;
            if (percent > 1)
            {
                percent = 1;
            }
            // The one-decimal value is followed by a suffix taken from EncodedStringCache.
            percentstr = (percent * 100).ToString("0.0") + EncodedStringCache.GetString229();
        }
        mConfig = QMConfigCenter.Instance.GuildLevelsConfigManager.GetLevelByID(resetCross);
        int needGold = 0;
        if (mConfig != null)
        {
            // Without a config, the shown cost stays 0.
            needGold = isReset ? mConfig.iResetCost : mConfig.iOpenCost;
        }
        // The cost shown is iResetCost when resetting and iOpenCost when opening.
        int haveGold = GuildManager.GetInstance().GetSelfGuildActiveValue();
        // Reset mode fills four detail lines: an intro, the progress percent, the cost and the
        // current active value, plus two warnings.
        if (isReset)
        {
            mDetailLab1.SetText(136113);
            mDetailLab2.SetText(TextFormatter.FormatParams(LocalizedText2.GetTextById(136114), new object[] { percentstr }));
            mDetailLab3.SetText(TextFormatter.FormatParams(LocalizedText2.GetTextById(136115), new object[] { needGold.ToString() }));
            mDetailLab4.SetText(TextFormatter.FormatParams(LocalizedText2.GetTextById(136116), new object[] { haveGold.ToString() }));
            mWarningLab1.SetText(LocalizedText2.GetTextById(136117));
            mWarningLab2.SetText(LocalizedText2.GetTextById(136118));
        }
        else
        {
            // Open mode uses only three detail lines; lab4 and the second warning are blanked so
            // text from an earlier reset popup does not remain.
            mDetailLab1.SetText(136132);
            mDetailLab4.SetText(string.Empty);
            mDetailLab2.SetText(TextFormatter.FormatParams(LocalizedText2.GetTextById(136133), new object[] { needGold.ToString() }));
            // The current active value moves to the third line in open mode, because there is no
            // progress line.
            mDetailLab3.SetText(TextFormatter.FormatParams(LocalizedText2.GetTextById(136116), new object[] { haveGold }));
            mWarningLab1.SetText(LocalizedText2.GetTextById(136134));
            mWarningLab2.SetText(string.Empty);
        }
    }

    void OnCloseClick(GameObject go)
    {
        this.gameObject.SetActive(false);
    }

    void OnOkClick(GameObject go)
    {
        // Checks the cost for the current mode: iResetCost when resetting, iOpenCost when opening.
        // Both modes send the same request with the stage ID, and the popup closes whatever the
        // outcome.
        if ((mIsReset && GuildManager.GetInstance().GetSelfGuildActiveValue() >= mConfig.iResetCost) || (!mIsReset && GuildManager.GetInstance().GetSelfGuildActiveValue() >= mConfig.iOpenCost))
        {
            GuildManager.GetInstance().SendGuildRequestX(mResetCrossID);
        }
        else
        {
            // Reached when the active value is below the cost for the current mode. The popup
            // still closes afterwards.
            NoticeManager.Instance.PopNotice(string.Empty, 136137, ColorTag.Tone1, NoticeStyle.DefaultParam);
        }
        this.gameObject.SetActive(false);
    }
}
