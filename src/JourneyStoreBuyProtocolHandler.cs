/*
 * Handles a journey store purchase response. On success it looks up the store config by item id
 * and shows a notice with the colored item name and the total quantity. It then updates the store
 * buy count in HeroJourneyManager and passes the response to the protocolDelegate. Failures are
 * only logged.
 */
using GameProtocol;
using GameProtocol.CS;
using System.Reflection;
using UnityEngine;
using App.Smithy;
using Display;

[Obfuscation(Exclude = true)]
public class JourneyStoreBuyProtocolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(
            ProtocolMsgID.MSGID_ZONE_BUYANABASIS_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_AnabasisStore_Buy_Response proto_response = msg.m_stMsgBody.m_stZone_AnabasisStore_Buy_Response;
        if (proto_response.iResult == (int)ERROR_GROUPINTENSIVE.ERROR_SUCCESS)
        {
            int itemId = proto_response.iItemid;
            int itemNum = proto_response.iItemNum;
            int curCount = proto_response.iBuyCount;
            // The response's iItemid keys the store config; the item type and item id used for the
            // name come from that config.
            GameConfig.QMJourneyStoreConfig config = QMConfigCenter.Instance.HeroJourneyStoreConfigManager.GetStoreConfigByID(itemId);
            string name =QMNGUITools.GetColoredName(ConfigTypeConverter.ConvertResourceType(config.iItemType), config.iItemID);
            // The quantity shown is the number bought times the config's per-purchase count, so 3
            // purchases of a 10-item entry show 30.
            int totalNum = itemNum * config.iItemCount;
            string noticeString = new LocalizedText2(13815, ColorTag.Tone1, new string[] { name, totalNum.ToString() }).GetText();
            NoticeManager.Instance.PopNotice(string.Empty, noticeString, ColorTag.Tone1, NoticeStyle.DefaultParam);
            HeroJourneyManager.GetInstance().UpdateStoreBuyCount(itemId, itemNum, curCount);
            if (protocolDelegate != null)
            {
                protocolDelegate(0, proto_response);
            }
        }
        else
        {
            UnityMiddleWare.LogError("荒游商店购买错误返回 ：" + proto_response.iResult);
        }

    }
}
