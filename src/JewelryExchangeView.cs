/*
 * Popup for exchanging a configured cost item for a configured target item. Init first runs
 * InitSelf, which caches child widgets, wires the buttons and loads the exchange config. It then
 * fills names, icons and "owned/required" counts for both items. While the popup is enabled it
 * holds a callback for the exchange response, and ExchangeRefrsh repaints both counts from the
 * player's current totals. The exchange button sends a request only when the player owns enough of
 * the cost item.
 */
using GameConfig;
using UnityEngine;
using App.Smithy;
using Battle2;
using Display;
using GameRequests;

[System.Reflection.Obfuscation(Exclude = true)]
public class JewelryExchangeView : MonoBehaviour
{
    private Transform mtrans;
    private Transform closeBtn;
    private Transform maskClick;
    private Transform exchangeBtn;

    private QMUILabelExtend fromCount;
    private QMUILabelExtend toCount;
    private QMUILabelExtend tips;

    /// <summary>
    /// iExchangeID and iExchangeCount describe the item that is given up, and iExchangEDID and
    /// iExchangEDCount the item that is received; this stays null until InitSelf runs.
    /// </summary>
    QMJewelryExchangeConfig exchangeConf;

    // from
    private QMUILabelExtend fromNameLabel;
    private QuaAndIconAttach fromQuaAndIcon;
    private ECONOMY_RESOURCE_TYPE fromresourseType;

    // to
    private QMUILabelExtend toNameLabel;
    private QuaAndIconAttach toQuaAndIcon;
    private ECONOMY_RESOURCE_TYPE toresourseType;

    /// <summary>
    /// Runs on every Init call, so the child lookups repeat each time; the onClick handlers are
    /// assigned with "=", which replaces them, so repeated calls do not stack handlers.
    /// </summary>
    void InitSelf()
    {
        mtrans = transform;
        closeBtn = mtrans.FindChild("background/closeBtn");
        maskClick = mtrans.FindChild("mask_Click");
        exchangeBtn = mtrans.FindChild("exchangeBtn");
        fromCount = mtrans.FindChild("fromDesc").GetComponent<QMUILabelExtend>();
        toCount = mtrans.FindChild("toDesc").GetComponent<QMUILabelExtend>();
        tips = mtrans.FindChild("tips_label").GetComponent<QMUILabelExtend>();

        fromNameLabel = mtrans.FindChild("fromItem/itemname").GetComponent<QMUILabelExtend>();
        fromQuaAndIcon = mtrans.FindChild("fromItem/icon").GetComponent<QuaAndIconAttach>();
        toNameLabel = mtrans.FindChild("toItem/itemname").GetComponent<QMUILabelExtend>();
        toQuaAndIcon = mtrans.FindChild("toItem/icon").GetComponent<QuaAndIconAttach>();
        mtrans.FindChild("background/title").GetComponent<QMUILabelExtend>()
            .SetText(15143);

        tips.SetText(200021);

        UIEventListener.Get(closeBtn.gameObject).onClick = OnCloseClick;
        UIEventListener.Get(maskClick.gameObject).onClick = OnCloseClick;
        UIEventListener.Get(exchangeBtn.gameObject).onClick = OnExchangeClick;

        // The config and both resource types are loaded here because Init reads them right after
        // InitSelf returns.
        exchangeConf = QMConfigCenter.Instance.JewelryExchangeConfigManager.GetConfig();
        toresourseType = ConfigTypeConverter.ConvertResourceType(exchangeConf.iExchangEDType);
        fromresourseType = ConfigTypeConverter.ConvertResourceType(exchangeConf.iExchangeType);
    }

    public void Init()
    {
        InitSelf();
        // Activation comes before the labels are filled; if the object was inactive, this also
        // runs OnEnable and registers the response callback.
        gameObject.SetActive(true);

        GameUtility.SetResourceLabel(fromNameLabel, fromresourseType, exchangeConf.iExchangeID);

        fromQuaAndIcon.Init(fromresourseType,
                            exchangeConf.iExchangeID,
                            QuaAndIconAttach.CheckType.PREVIEW);

        string countText;

        // Chooses the colour of the owned count, e.g. 3 owned with 5 required gives "3" in Tone32,
        // while 5 or more owned gives Tone22.
        if (GameContext.GetInstance().GetPlayer().GetItemCount(exchangeConf.iExchangeID) >=
            exchangeConf.iExchangeCount)
        {
            countText = LocalizedText2.ApplyColor(GameContext.GetInstance().GetPlayer().GetItemCount(exchangeConf.iExchangeID)
                                                .ToString(), ColorTag.Tone22);
        }
        else
        {
            countText = LocalizedText2.ApplyColor(GameContext.GetInstance().GetPlayer().GetItemCount(exchangeConf.iExchangeID)
                                                .ToString(), ColorTag.Tone32);
        }

        // Produces text such as "3/5", where only the owned part carries the colour.
        fromCount.SetText(countText + "/" + exchangeConf.iExchangeCount);
        // Flags the item's BackFitLabel to reposition after the label text has changed.
        mtrans.FindChild("fromItem").GetComponent<BackFitLabel>().repositionNow = true;

        // to 
        GameUtility.SetResourceLabel(toNameLabel, toresourseType, exchangeConf.iExchangEDID);

        toQuaAndIcon.Init(toresourseType,
                          exchangeConf.iExchangEDID,
                          QuaAndIconAttach.CheckType.PREVIEW);

        // The target count is left uncoloured and shows the owned amount of the received item
        // against iExchangEDCount.
        toCount.SetText(GameContext.GetInstance().GetPlayer().GetItemCount(exchangeConf.iExchangEDID) +
                        "/" +
                        exchangeConf.iExchangEDCount);
        mtrans.FindChild("toItem").GetComponent<BackFitLabel>().repositionNow = true;
    }

    /// <summary>
    /// Registered for as long as the popup is enabled, so that an exchange response reaches
    /// ExchangeRefrsh.
    /// </summary>
    private void OnEnable()
    {
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.MSGID_ZONE_EXCHANGETRINKET_RESPONSE,
                                                ExchangeRefrsh);
    }

    private void OnDisable()
    {
        HandlerRegistry.GetInstance().TriggerHandler(GameProtocol.ProtocolMsgID.MSGID_ZONE_EXCHANGETRINKET_RESPONSE);
    }

    /// <summary>
    /// Repeats Init's count logic without touching names or icons, reading live counts from the
    /// player so the totals after the exchange are shown.
    /// </summary>
    private void ExchangeRefrsh(int result, object ob)
    {
        // from
        string countText;

        if (GameContext.GetInstance().GetPlayer().GetItemCount(exchangeConf.iExchangeID) >=
            exchangeConf.iExchangeCount)
        {
            countText = LocalizedText2.ApplyColor(GameContext.GetInstance().GetPlayer().GetItemCount(exchangeConf.iExchangeID)
                                                .ToString(), ColorTag.Tone22);
        }
        else
        {
            countText = LocalizedText2.ApplyColor(GameContext.GetInstance().GetPlayer().GetItemCount(exchangeConf.iExchangeID)
                                                .ToString(), ColorTag.Tone32);
        }

        fromCount.SetText(countText + "/" + exchangeConf.iExchangeCount);
        mtrans.FindChild("fromItem").GetComponent<BackFitLabel>().repositionNow = true;

        // to 
        toCount.SetText(GameContext.GetInstance().GetPlayer().GetItemCount(exchangeConf.iExchangEDID) +
                        "/" +
                        exchangeConf.iExchangEDCount);
        mtrans.FindChild("toItem").GetComponent<BackFitLabel>().repositionNow = true;
    }

    private void OnCloseClick(GameObject go)
    {
        // Closing only deactivates the object, which in turn runs OnDisable.
        gameObject.SetActive(false);
    }

    private void OnExchangeClick(GameObject go)
    {
        // Uses the same owned >= required test that picks the count colour, so the request is sent
        // only when the count is shown in Tone22.
        if (GameContext.GetInstance().GetPlayer().GetItemCount(exchangeConf.iExchangeID) >=
            exchangeConf.iExchangeCount)
        {
            // The request carries only the cost item's ID.
            ExchangeTrinketRequest.Send(exchangeConf.iExchangeID);
        }
        else
        {
            NoticeManager.Instance.PopNotice(string.Empty, 200023, ColorTag.Tone1, NoticeStyle.DefaultParam);
        }
    }
}
