/*
 * One row of the mail list. MailItemsManager fills it by calling Init with a MailData. Show writes
 * the title, the sender, the formatted send time and the remaining time, which is hidden for mail
 * types that MailManager treats as special. It also shows either the first attachment's icon or a
 * fallback icon. SetReadState then picks the state text and the background sprite. OnClick marks
 * the mail read, sends ReadMailRequest only on the first open, refreshes the row and opens
 * MailDetailScreen with the same data.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using App.Smithy;
using Display;
using ProgressRequests;
using Strings;
using UnityEngine;

[Obfuscation(Exclude = true)]
public class MailItem : MonoBehaviour
{
    /// <summary>
    /// Set only by InitSelf, which is called from Awake. Init and Show depend on the label fields
    /// it fills.
    /// </summary>
    private bool mSelfInited;
    private MailData mData;

    //mail title
    private QMUILabelExtend mMailTitleLabel;

    //sender
    private QMUILabelExtend mSenderLabel;

    //send time
    private QMUILabelExtend mSendTimeLabel;

    //preview icon
    private Transform mPreviewIcon;

    //have attachment or not
    private QMUILabelExtend mMailStateLabel;

    //rest time
    private QMUILabelExtend mRestTimeLabel;

    //bg
    private UISprite mBg;

    private void Awake()
    {
        if (!mSelfInited)
        {
            InitSelf();
        }
    }

    private void InitSelf()
    {
        if (!mSelfInited)
        {
            mSelfInited = true;

            mMailTitleLabel = transform.FindChild(EncodedStringCache.GetString1395()).GetComponent<QMUILabelExtend>();
            mSenderLabel = transform.FindChild(EncodedStringCache.GetString1396()).GetComponent<QMUILabelExtend>();
            mSendTimeLabel = transform.FindChild(EncodedStringCache.GetString1397()).GetComponent<QMUILabelExtend>();
            mPreviewIcon = transform.FindChild(EncodedStringCache.GetString1398());
            mMailStateLabel = transform.FindChild(EncodedStringCache.GetString1399()).GetComponent<QMUILabelExtend>();
            mRestTimeLabel = transform.FindChild(EncodedStringCache.GetString1400()).GetComponent<QMUILabelExtend>();
            mBg = transform.FindChild(EncodedStringCache.GetString1401()).GetComponent<UISprite>();
        }
    }

    public void Init(MailData mail)
    {
        mData = mail;
        Show();
    }

    private void Show()
    {
        mMailTitleLabel.SetText(mData.Title());

        mSenderLabel.SetText(mData.SenderName());

        mSendTimeLabel.SetText(mData.SendTime().ToString(EncodedStringCache.GetString1402()));

        //rest time
        bool isNeverExpire = MailManager.IsSpecialMailType(mData.MailType());
        // The parent of the label is toggled, so the whole remaining-time group disappears for
        // mails that never expire.
        mRestTimeLabel.transform.parent.gameObject.SetActive(!isNeverExpire);
        if (!isNeverExpire)
        {
            // The remaining seconds are rounded up to whole units. At 86400 s or more, days are
            // shown; from 3600 s to 86399 s, hours; anything lower, including negative values,
            // uses localized text 23001.
            int timeStamp = MailManager.GetRemainingStayTime(mData);
            string restTime = string.Empty;

            if (timeStamp >= 86400)
            {
                // Rounds up to whole days: 86400 s gives 1, and 90000 s gives 1 with a remainder
                // of 3600, so it shows 2.
                int day = timeStamp % 86400 == 0 ? timeStamp / 86400 : timeStamp / 86400 + 1;
                string hour = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(15234);
                restTime = day.ToString() + hour;
            }
            else if (timeStamp >= 3600)
            {
                // Rounds up to whole hours: 3600 s gives 1, and 5400 s gives 2.
                int hour = timeStamp % 3600 == 0 ? timeStamp / 3600 : timeStamp / 3600 + 1;
                string minute = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(15230);
                restTime = hour.ToString() + minute;
            }
            else
            {
                string minute = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(15230);
                // Text 23001 is filled with a fixed string and the unit text 15230 instead of a
                // computed count.
                LocalizedText2 cs = new LocalizedText2(23001, ColorTag.Tone0, new string[] { EncodedStringCache.GetString567(), minute });
                restTime = cs.GetText();
            }

            mRestTimeLabel.SetText(restTime);
        }

        //show rewards icon
        List<MailAttachment> rewards = mData.Attachments();
        Transform icon_GM = mPreviewIcon.FindChild(EncodedStringCache.GetString1403());
        Transform icon_Rewards = mPreviewIcon.FindChild(EncodedStringCache.GetString705());
        if (null != rewards && rewards.Count > 0)
        {
            icon_GM.gameObject.SetActive(false);
            icon_Rewards.gameObject.SetActive(true);

            // Only the first attachment is previewed, however many the mail has.
            MailAttachment reward = rewards[0];

            icon_Rewards.GetComponent<QuaAndIconAttach>().Init(reward.ResourceType(), reward.ResourceId(),
                QuaAndIconAttach.CheckType.NOT_NEED_CHECK);

            SetStreamLightState(reward.ResourceType(), reward.ResourceId(), icon_Rewards.transform.parent.FindChild(EncodedStringCache.GetString776()).gameObject);
        }
        else
        {
            icon_GM.gameObject.SetActive(true);
            icon_Rewards.gameObject.SetActive(false);
            // SetStreamLightState is not called on this path, so the effect object is switched off
            // here directly. This keeps a reused row from showing the previous mail's effect.
            icon_Rewards.transform.parent.FindChild(EncodedStringCache.GetString776()).gameObject.SetActive(false);
        }

        //whether has attachment || read or not
        SetReadState();
    }

    /// <summary>
    /// Attachments take precedence over the read flag. Any attachment shows text 13305 with the
    /// default background. Without attachments, unread mail shows 202151, and read mail shows
    /// 202152 with the second background sprite.
    /// </summary>
    private void SetReadState()
    {
        string mailSate = string.Empty;
        string bgSpName = EncodedStringCache.GetString1404();
        if (null != mData.Attachments() && mData.Attachments().Count > 0)
        {
            mailSate = new LocalizedText2(13305, ColorTag.Tone34).GetText();
        }
        else
        {
            if (!mData.IsRead())
            {
                mailSate = new LocalizedText2(202151, ColorTag.Tone34).GetText();
            }
            else
            {
                mailSate = new LocalizedText2(202152, ColorTag.Tone17).GetText();
                bgSpName = EncodedStringCache.GetString1405();
            }
        }

        mMailStateLabel.SetText(mailSate);

        mBg.spriteName = bgSpName;
    }

    /// <summary>
    /// Uses the same rule as MailDetailScreen's version: a prop of equipment type is resolved
    /// through UseParam, equipment is resolved directly, and the effect is shown only for a
    /// NormalEquipConfig whose SuitId is nonzero.
    /// </summary>
    private void SetStreamLightState(ECONOMY_RESOURCE_TYPE rType, int itemId, GameObject streamLight_go)
    {
        EquipConfig ec = null;

        if (rType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_PROP)
        {
            PropConfig prop = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(itemId);
            if (null != prop)
            {
                if (prop.Type == PROP_TYPE.PROP_TYPE_EQUIPMENT)
                {
                    ec = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(prop.UseParam);
                }
            }
        }
        else if (rType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_EQUIPMENT)
        {
            ec = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(itemId);
        }

        streamLight_go.SetActive(false);

        if (null != ec && ec is NormalEquipConfig && (ec as NormalEquipConfig).SuitId != 0)
        {
            streamLight_go.SetActive(true);
        }
    }

    private void OnClick()
    {
        // The request is sent only for unread mail. The local flag is still set unconditionally,
        // and the row is redrawn before the detail screen opens.
        if (!mData.IsRead())
        {
            ReadMailRequest.Send(mData.MailId());
        }

        mData.SetIsRead(true);
        SetReadState();

        // The switch happens before the detail page object is fetched and given this mail, so Init
        // runs on the page that is now shown.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_NONE, SCREEN_TYPE.SCREEN_MAIL_DETAIL);
        GameObject go = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_MAIL_DETAIL);
        go.GetComponent<MailDetailScreen>().Init(mData);
    }
}
