/*
 * Two handlers serve the time-limited exchange activity. The exchange reply turns each dropped
 * item into a coloured line of gain text, item name and amount, and shows all the lines in one
 * ItemList notice before calling Notify; failures are logged and shown as a notice. The info push
 * hands the exchange record to ActivityManager when one is present and always notifies with 0.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using GameProtocol;
using GameProtocol.CS;
using Display;
using Strings;
using App.Smithy;
using Activities;

[Obfuscation(Exclude = true)]
public class TimeLimitConvertConvertProtocolHandler : ProtocolHandlerBase
{
    public TimeLimitConvertConvertProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_ACTEXCHANGE_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_ActExchange_Response body = msg.m_stMsgBody.m_stZone_ActExchange_Response;
        int result = body.iResult;

        if (result == (int)XErrorCode.SUCCESS)
        {
            if (null != body.stDropList && null != body.stDropList.stSingleDropInfo)
            {
                List<LocalizedText2> dropInfoElements = new List<LocalizedText2>();
                // Builds one LocalizedText2 per drop, in server order, so the notice lists the
                // items as the server sent them.
                for (int drop = 0; drop < body.stDropList.stSingleDropInfo.Count; ++drop)
                {
                    SingleDropInfo dropInfo = body.stDropList.stSingleDropInfo[drop];
                    // The drop type is mapped to a resource type, which picks the coloured name
                    // and decides the currency branch below.
                    ECONOMY_RESOURCE_TYPE type = ConfigTypeConverter.ConvertResourceType(dropInfo.iDropType);
                    string typeNameKey = QMNGUITools.GetColoredName(type, dropInfo.iDropID);
                    // The first and third Replace calls form a round trip around the second, so
                    // text matching the first marker is kept out of the middle replacement. Text
                    // that already matched the temporary marker also ends up as the first marker,
                    // so reordering these calls would change the name.
                    typeNameKey = typeNameKey.Replace(EncodedStringCache.GetString708(), EncodedStringCache.GetString709());
                    typeNameKey = typeNameKey.Replace(EncodedStringCache.GetString223(), EncodedStringCache.GetString710());
                    typeNameKey = typeNameKey.Replace(EncodedStringCache.GetString709(), EncodedStringCache.GetString708());
                    typeNameKey = typeNameKey.Replace(EncodedStringCache.GetString711(), EncodedStringCache.GetString712());
                    // The amount gets a prefix and Tone14 colour, the same colour given to the
                    // gain text fetched by text id 15361 on the next lines.
                    string amountString = new LocalizedText2(EncodedStringCache.GetString713() + dropInfo.iDropAmt.ToString(), ColorTag.Tone14).GetText();
                    string getString = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(15361);
                    getString = new LocalizedText2(getString, ColorTag.Tone14).GetText();
                    string messageString = getString + typeNameKey + amountString;
                    // For system gold, high gold and LILIAN, two more markers are stripped from
                    // the name and the line is rebuilt with a separator on each side of it,
                    // replacing the message built just above.
                    if (type == ECONOMY_RESOURCE_TYPE.SYSTEM_GOLD || type == ECONOMY_RESOURCE_TYPE.HIGH_GOLD || type == ECONOMY_RESOURCE_TYPE.LILIAN)
                    {
                        typeNameKey = typeNameKey.Replace(EncodedStringCache.GetString714(), string.Empty);
                        typeNameKey = typeNameKey.Replace(EncodedStringCache.GetString715(), string.Empty);
                        messageString = getString + EncodedStringCache.GetString226() + typeNameKey +
                            EncodedStringCache.GetString226() + amountString;
                    }

                    LocalizedText2 message = new LocalizedText2(messageString);
                    dropInfoElements.Add(message);
                }

                // All drop lines go into a single notice with an empty Tone1 title at
                // Vector3.zero.
                NoticeManager.Instance.PopNotice(string.Empty, new LocalizedText2(string.Empty, ColorTag.Tone1), dropInfoElements, UnityEngine.Vector3.zero, NoticeStyle.ItemList);
            }

            // Notify runs on success even when the reply has no drop list, in which case no notice
            // appears.
            this.Notify(result, null);
        }
        else
        {
            UnityMiddleWare.LogError(EncodedStringCache.GetString4975() + result);
            NoticeManager.Instance.PopNotice(string.Empty, result, ColorTag.Tone9, NoticeStyle.DefaultParam);
        }
    }
}

[Obfuscation(Exclude = true)]
public class TimeLimitConvertNotifyProtocolHandler : ProtocolHandlerBase
{
    public TimeLimitConvertNotifyProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_ACTEXCHANGEINFO_NOTIFY, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_ActExchangeInfo_Notify body    = msg.m_stMsgBody.m_stZone_ActExchangeInfo_Notify;
        ACT_EXCHANGE_INFO exchangeInfo      = body.stExchangeInfo;

        if (null != exchangeInfo)
        {
            // A missing exchange record is skipped, but listeners are still notified with 0.
            ActivityManager.GetInstance().UpdateActivityInfo(exchangeInfo);
        }

        this.Notify(0, null);
    }
}
