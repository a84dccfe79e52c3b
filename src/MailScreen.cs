/*
 * The mailbox screen. Init refreshes MailManager's cache, and Show writes the mail count and
 * rebuilds the list through MailItemsManager. Claim-all gathers the ids of mails with attachments,
 * sends a single RecvAttachmentsRequest and masks input until the response. While the logic is
 * enabled, the attachment, read-mail and callback-mail responses trigger Show again. Show does not
 * re-cache, so the list reflects whatever the cache holds at that moment.
 */
using System.Collections.Generic;
using System.Reflection;
using App.Smithy;
using Display;
using GameProtocol;
using ProgressRequests;
using Strings;
using UnityEngine;

[Obfuscation(Exclude = true)]
public class MailScreen : PopRegisteredInScreenType
{
    private bool mSelfInited;
    //mask
    private GameObject mFrontMask;
    //close button
    private GameObject mCloseBtn;
    //get all rewards btn
    private GameObject mGetAllRewardsbtn;
    //mail amount
    private QMUILabelExtend mMailAmountLabel;
    //items manager
    private MailItemsManager mMailItemsManager;

    private void Awake()
    {
        if (false == mSelfInited)
        {
            InitSelf();
        }
    }

    protected override void ReloginRefresh()
    {
        base.ReloginRefresh();
        // Clears the mask on relogin so input is not left blocked by a claim that was still
        // pending.
        mFrontMask.SetActive(false);
    }

    private void InitSelf()
    {
        if (false == mSelfInited)
        {
            mSelfInited = true;

            Transform Frame_Middle = transform.FindChild(EncodedStringCache.GetString5332());
            mFrontMask = Frame_Middle.FindChild(EncodedStringCache.GetString702()).gameObject;

            Transform Sprite_Bg = Frame_Middle.FindChild(EncodedStringCache.GetString987());

            Transform btn_tran = Sprite_Bg.FindChild(EncodedStringCache.GetString1550());
            mCloseBtn = btn_tran.FindChild(EncodedStringCache.GetString3363()).gameObject;
            mGetAllRewardsbtn = btn_tran.FindChild(EncodedStringCache.GetString3782()).gameObject;

            mMailAmountLabel = Sprite_Bg.FindChild(EncodedStringCache.GetString5340()).GetComponent<QMUILabelExtend>();

            mMailItemsManager = Sprite_Bg.FindChild(EncodedStringCache.GetString5341()).GetComponent<MailItemsManager>();

            UIEventListener.Get(mCloseBtn).onClick = CloseBtnClick;

            // A second child outside the button group also closes the screen.
            UIEventListener.Get(transform.FindChild(EncodedStringCache.GetString5182()).gameObject).onClick = CloseBtnClick;

            UIEventListener.Get(mGetAllRewardsbtn).onClick = GetAllRewardsBtnClick;
        }
    }

    protected override void LogicOnEnable()
    {
        base.LogicOnEnable();

        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.Zone_RecvAttachments_Response, OnGetMailRewards);

        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.Zone_ReadMail_Response, OnReadMail);

        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.Zone_RecCallbackMailMsg_Response, OnRecCallbackMailMsg);
    }

    protected override void LogicOnDisable()
    {
        base.LogicOnDisable();

        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.Zone_RecvAttachments_Response, OnGetMailRewards);

        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.Zone_ReadMail_Response, OnReadMail);

        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.Zone_RecCallbackMailMsg_Response, OnRecCallbackMailMsg);
    }

    public void Init()
    {
        if (!mSelfInited)
        {
            InitSelf();
        }

        // The cache is refreshed before Show, because Show and the item manager read only the
        // cache.
        MailManager.CacheMails();

        Show();

        EndLogic();
    }

    private void Show()
    {
        ShowMailAmount();

        mMailItemsManager.ShowMails();
    }

    private void ShowMailAmount()
    {
        List<MailData> mailsList = MailManager.GetCachedMails();

        int validMails = mailsList.Count;
        string amount = LocalizedText2.ApplyColor(validMails.ToString(), ColorTag.Tone11);
        mMailAmountLabel.SetText(LocalizedText2.GetTextByIdFormat(2000221, new object[] { amount }));
    }

    private void CloseBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_MAIL, SCREEN_TYPE.SCREEN_NONE);
        OpenNeedOpenScreen();
    }

    private void GetAllRewardsBtnClick(GameObject go)
    {
        MakeButtonsCanClickOrNot(false);

        // The list from GetMailsWithAttachments decides the outcome. If it is empty, nothing is
        // sent, the mask is released at once and notice 23003 is shown.
        List<MailData> noRewards = MailManager.GetMailsWithAttachments();
        if (noRewards.Count > 0)
        {
            List<int> idOfNoRewards = new List<int>();
            for (int i = 0; i < noRewards.Count; i++)
            {
                idOfNoRewards.Add(noRewards[i].MailId());
            }
            RecvAttachmentsRequest.Send(idOfNoRewards);
        }
        else
        {
            MakeButtonsCanClickOrNot(true);
            NoticeManager.Instance.PopNotice(string.Empty, 23003, ColorTag.Tone1, NoticeStyle.DefaultParam);
        }
    }

    private void MakeButtonsCanClickOrNot(bool canClick)
    {
        mFrontMask.SetActive(!canClick);
    }

    private void OnReadMail(int result, object proto)
    {
        // The cast assumes the payload is a Zone_ReadMail_Response. A null payload throws at the
        // field access.
        Zone_ReadMail_Response res = (GameProtocol.Zone_ReadMail_Response)proto;
        int mailId = res.stOneMail.iMailId;
        // Show is skipped when the read mail still appears among the mails with attachments. Only
        // a mail found absent there triggers a redraw; for example, reading mail 7 while it still
        // has an attachment changes nothing.
        List<MailData> noRewards = MailManager.GetMailsWithAttachments();
        bool hasDeleted = false;
        for (int i = 0; i < noRewards.Count; i++)
        {
            if (noRewards[i].MailId() == mailId)
            {
                hasDeleted = true;
                break;
            }
        }

        if (false == hasDeleted)
        {
            Show();
        }
    }

    private void OnGetMailRewards(int result, object proto)
    {
        if (0 == result)
        {
            if (null != proto)
            {
                // Builds one notice line per dropped item: text 15361 as a prefix, then the name
                // wrapped in one of two delimiter pairs depending on whether its color is Tone1,
                // then the amount in Tone14.
                Zone_RecvAttachments_Response res = ((GameProtocol.Zone_RecvAttachments_Response)proto);
                if (null != res.stDropList && null != res.stDropList.stSingleDropInfo)
                {
                    List<LocalizedText2> messages = new List<LocalizedText2>();

                    List<SingleDropInfo> dropInfos = res.stDropList.stSingleDropInfo;
                    for (int i = 0; i < dropInfos.Count; i++)
                    {
                        SingleDropInfo drop = dropInfos[i];
                        ECONOMY_RESOURCE_TYPE resType = ConfigTypeConverter.ConvertResourceType(drop.iDropType);

                        string attaName = QMNGUITools.GetResourceName(resType, drop.iDropID);
                        ColorTag fontColor = QMNGUITools.GetFontColor(resType, drop.iDropID);
                        if (fontColor == ColorTag.Tone1)
                        {
                            attaName = EncodedStringCache.GetString226() + attaName + EncodedStringCache.GetString226();
                        }
                        else
                        {
                            attaName = EncodedStringCache.GetString714() + attaName + EncodedStringCache.GetString715();
                        }

                        attaName = new LocalizedText2(attaName, fontColor).GetText();

                        string amount = new LocalizedText2(EncodedStringCache.GetString713() + drop.iDropAmt.ToString(), ColorTag.Tone14).GetText();

                        string temp = new LocalizedText2(15361, ColorTag.Tone14).GetText();

                        messages.Add(new LocalizedText2(temp + attaName + amount));
                    }

                    NoticeManager.Instance.PopNotice(string.Empty, new LocalizedText2(string.Empty, ColorTag.Tone1),
                        messages, Vector3.zero, NoticeStyle.ListView);
                }
            }

            // Show runs on every success, including when the payload is null and no notice was
            // built.
            Show();
        }

        // The mask is released for every result, including failures that skipped the redraw.
        MakeButtonsCanClickOrNot(true);
    }

    private void OnRecCallbackMailMsg(int result, object proto)
    {
        // Every callback-mail response redraws, whatever its result.
        Show();
    }
}
