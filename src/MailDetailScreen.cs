/*
 * Shows one mail in full. MailItem opens this screen and calls Init with the mail, and Show fills
 * the title, a recipient line, the content and up to four reward cells. Show switches between the
 * rewards layout and the no-rewards layout depending on whether the mail has attachments. Claiming
 * sends RecvAttachmentsRequest for the mail's id and raises a front mask until the
 * Zone_RecvAttachments_Response callback hides it. That callback is registered only while the
 * screen's logic is enabled. The close paths switch back to no screen and then call
 * OpenNeedOpenScreen.
 */
using System.Collections.Generic;
using System.Reflection;
using Activities;
using App.Smithy;
using Display;
using GameProtocol;
using ProgressRequests;
using Strings;
using UnityEngine;

[Obfuscation(Exclude = true)]
public class MailDetailScreen : PopRegisteredInScreenType
{
    /// <summary>
    /// Show fills reward cells only when the reward container has exactly this many children. With
    /// any other child count, no cell is touched, and rewards beyond the fourth are never shown.
    /// </summary>
    private const int MAX_REWARDS = 4;
    private MailData mData;
    /// <summary>
    /// InitSelf is run only from Awake here. Init and Show read the fields it sets, so the object
    /// must have woken before Init is called.
    /// </summary>
    private bool mSelfInited;

    //mail title
    private QMUILabelExtend mMailTitleLabel;
    //main interface
    private GameObject mHasRewards;
    private GameObject mHasNoRewards;
    //mask
    private GameObject mFrontMask;
    private GameObject mBackMask;
    //get rewards btn
    private GameObject mGetRewardsBtn;
    //confirm btn
    private GameObject mConfirmBtn;
    //panel for drag bar
    private Transform mPanel_hasRewards;
    /// <summary>
    /// These hold each scroll panel's local position and clip range as captured in InitSelf. Show
    /// restores them so every mail opens unscrolled.
    /// </summary>
    private Vector3 mPanelOriginPos_hasRewards;
    private Vector4 mPanelOriginClip_hasRewards;
    private Transform mPanel_noRewards;
    private Vector3 mPanelOriginPos_noRewards;
    private Vector4 mPanelOriginClip_noRewards;

    private void Awake()
    {
        if (false == mSelfInited)
        {
            InitSelf();
        }
    }

    private void InitSelf()
    {
        if (false == mSelfInited)
        {
            mSelfInited = true;

            // The child lookups assume a fixed hierarchy. If a child is missing, FindChild returns
            // null and the next member access throws.
            Transform Frame_Middle = transform.FindChild(EncodedStringCache.GetString5332());
            Transform Sprite_Bg = Frame_Middle.FindChild(EncodedStringCache.GetString987());
            mMailTitleLabel = Sprite_Bg.FindChild(EncodedStringCache.GetString1395()).GetComponent<QMUILabelExtend>();

            mHasRewards = Sprite_Bg.FindChild(EncodedStringCache.GetString5333()).gameObject;
            mHasNoRewards = Sprite_Bg.FindChild(EncodedStringCache.GetString5334()).gameObject;

            mFrontMask = Frame_Middle.FindChild(EncodedStringCache.GetString702()).gameObject;
            mBackMask = Frame_Middle.FindChild(EncodedStringCache.GetString5335()).gameObject;

            mGetRewardsBtn = mHasRewards.transform.FindChild(EncodedStringCache.GetString1909()).gameObject;
            mConfirmBtn = mHasNoRewards.transform.FindChild(EncodedStringCache.GetString996()).gameObject;

            mPanel_hasRewards = mHasRewards.transform.FindChild(EncodedStringCache.GetString5336());
            // Both panels use the same child name but are searched under different layout roots.
            mPanel_noRewards = mHasNoRewards.transform.FindChild(EncodedStringCache.GetString5336());
            mPanelOriginPos_hasRewards = mPanel_hasRewards.localPosition;
            mPanelOriginClip_hasRewards = mPanel_hasRewards.GetComponent<UIPanel>().clipRange;
            mPanelOriginPos_noRewards = mPanel_noRewards.localPosition;
            mPanelOriginClip_noRewards = mPanel_noRewards.GetComponent<UIPanel>().clipRange;

            // The back mask and the confirm button of the no-rewards layout both close the screen.
            UIEventListener.Get(mBackMask).onClick = OnCloseBtnClick;
            UIEventListener.Get(mGetRewardsBtn).onClick = OnGetRewardsBtnClick;
            UIEventListener.Get(mConfirmBtn).onClick = OnCloseBtnClick;
        }
    }

    protected override void LogicOnEnable()
    {
        base.LogicOnEnable();

        // The handler is added on enable and removed on disable, so reward responses that arrive
        // while the logic is disabled are not seen here. MailScreen registers its own handler for
        // the same message.
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.Zone_RecvAttachments_Response, OnReceiveMailRewards);

        // The mask is shown when a claim starts and hidden only by the response. Clearing it here
        // keeps a re-enabled screen from opening with input blocked.
        SetFrontMaskState(false);
        EndLogic();
    }

    protected override void LogicOnDisable()
    {
        base.LogicOnDisable();

        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.Zone_RecvAttachments_Response, OnReceiveMailRewards);
    }

    public void Init(MailData mail)
    {
        mData = mail;
        Show();
    }

    private void Show()
    {
        // Resets both panels, including the hidden one, so switching layouts between mails never
        // shows a stale scroll offset.
        mPanel_hasRewards.localPosition = mPanelOriginPos_hasRewards;
        mPanel_hasRewards.GetComponent<UIPanel>().clipRange = mPanelOriginClip_hasRewards;
        mPanel_noRewards.localPosition = mPanelOriginPos_noRewards;
        mPanel_noRewards.GetComponent<UIPanel>().clipRange = mPanelOriginClip_noRewards;

        mMailTitleLabel.SetText(mData.Title());

        List<App.Smithy.MailAttachment> rewards = mData.Attachments();
        Transform this_tran = null;
        // A null list and an empty list both select the no-rewards layout.
        if (null != rewards && rewards.Count > 0)
        {
            mHasRewards.SetActive(true);
            mHasNoRewards.SetActive(false);
            this_tran = mPanel_hasRewards;
        }
        else
        {
            mHasRewards.SetActive(false);
            mHasNoRewards.SetActive(true);
            this_tran = mPanel_noRewards;
        }

        // These labels are looked up under whichever panel was chosen, so both layouts need
        // children with the same names.
        QMUILabelExtend sendTimeLabel = this_tran.FindChild(EncodedStringCache.GetString5337()).GetComponent<QMUILabelExtend>();
        sendTimeLabel.SetText(mData.RecipientName() + EncodedStringCache.GetString1865());

        QMUILabelExtend contentLabel = this_tran.FindChild(EncodedStringCache.GetString896()).GetComponent<QMUILabelExtend>();
        string mailContent = mData.Content();
        mailContent = GameUtility.ExpandTokenText(mailContent);
        // The order of these replacements matters. The last one inserts the string that the first
        // one removes, so running the first one later would strip out what the last one inserted.
        mailContent = mailContent.Replace(EncodedStringCache.GetString279(), string.Empty);
        mailContent = mailContent.Replace(EncodedStringCache.GetString5338(), EncodedStringCache.GetString226());
        mailContent = mailContent.Replace(EncodedStringCache.GetString278(), EncodedStringCache.GetString279());
        contentLabel.SetText(mailContent);

        if (null != rewards && rewards.Count > 0)
        {
            Transform rewardsItems = mHasRewards.transform.FindChild(EncodedStringCache.GetString5226());
            int childCount = rewardsItems.childCount;
            if (MAX_REWARDS == childCount)
            {
                for (int i = 0; i < MAX_REWARDS; i++)
                {
                    // Cells are found by a name prefix plus a 1-based index; for example, i = 0
                    // looks up the prefix followed by "1".
                    Transform cell = rewardsItems.FindChild(EncodedStringCache.GetString5339() + (i + 1).ToString());
                    // Cells past the number of rewards are hidden. With two rewards, cells 1 and 2
                    // are filled and cells 3 and 4 are deactivated.
                    if (rewards.Count >= i + 1)
                    {
                        cell.gameObject.SetActive(true);

                        App.Smithy.MailAttachment reward = rewards[i];

                        QMUILabelExtend rewardAmountLabel = cell.FindChild(EncodedStringCache.GetString706()).GetComponent<QMUILabelExtend>();
                        string amountStr = reward.ResourceCount.ToString();
                        rewardAmountLabel.SetText(amountStr);

                        Transform bg = cell.FindChild(EncodedStringCache.GetString707());
                        Vector3 bgScale = bg.localScale;

                        // The background width grows by 12 for each digit after the first and is
                        // capped at 76. For example, "7" gives 25, "350" gives 49, five digits
                        // give 73, and six digits give 85, which is capped to 76.
                        bgScale.x = 25 + (amountStr.Length - 1) * 12;
                        if (bgScale.x > 76)
                        {
                            bgScale.x = 76;
                        }

                        bg.localScale = bgScale;

                        QMUILabelExtend rewardNameLabel = cell.FindChild(EncodedStringCache.GetString775()).GetComponent<QMUILabelExtend>();
                        string coloredName = QMNGUITools.GetColoredName(reward.ResourceType(), reward.ResourceId());
                        rewardNameLabel.SetText(coloredName);

                        QuaAndIconAttach icon = cell.FindChild(EncodedStringCache.GetString705()).GetComponent<QuaAndIconAttach>();
                        icon.Init(reward.ResourceType(), reward.ResourceId(), QuaAndIconAttach.CheckType.NOT_NEED_CHECK);

                        // The effect object is reset on every filled cell, so a reused cell
                        // doesn't keep the previous mail's state.
                        SetStreamLightState(reward.ResourceType(), reward.ResourceId(), cell.FindChild(EncodedStringCache.GetString776()).gameObject);
                    }
                    else
                    {
                        cell.gameObject.SetActive(false);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Resolves an equipment config in one of two ways: directly by id for equipment resources, or
    /// for props of equipment type through the prop's UseParam. The effect is shown only when that
    /// config is a NormalEquipConfig with a nonzero SuitId. Every other type, and every failed
    /// lookup, leaves it off.
    /// </summary>
    private void SetStreamLightState(ECONOMY_RESOURCE_TYPE rType, int itemId, GameObject streamLight_go)
    {
        EquipConfig ec = null;

        if (rType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_PROP)
        {
            PropConfig prop = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(itemId);
            if (null != prop && prop.Type == PROP_TYPE.PROP_TYPE_EQUIPMENT)
            {
                ec = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(prop.UseParam);
            }
        }
        else if (rType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_EQUIPMENT)
        {
            ec = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(itemId);
        }

        // The object is turned off first, so it ends up on only when the check below passes.
        streamLight_go.SetActive(false);

        if (null != ec && ec is NormalEquipConfig && (ec as NormalEquipConfig).SuitId != 0)
        {
            streamLight_go.SetActive(true);
        }
    }

    private void OnCloseBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_MAIL_DETAIL, SCREEN_TYPE.SCREEN_NONE);
        OpenNeedOpenScreen();
    }

    private void OnGetRewardsBtnClick(GameObject go)
    {
        // The mask blocks a second tap until OnReceiveMailRewards runs.
        SetFrontMaskState(true);
        // The mail title is recorded as the diamond and gold source before the request is sent.
        AnalyticsManager.Instance().SetDiamondSource(ClaimKind.Mail, mData.Title());
        AnalyticsManager.Instance().SetGoldSource(ChatEventKey.Mail, mData.Title());
        RecvAttachmentsRequest.Send(mData.MailId());
    }

    private void SetFrontMaskState(bool ifActive)
    {
        mFrontMask.SetActive(ifActive);
    }

    private void OnReceiveMailRewards(int result, object res)
    {
        // The mask is hidden for every result. The screen closes only on result 0, so after a
        // failure the detail stays open and the claim button can be tapped again.
        SetFrontMaskState(false);

        if (result == 0)
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_MAIL_DETAIL, SCREEN_TYPE.SCREEN_NONE);
        }
    }
}
