/*
 * Handles the order id response for a purchase. It first ends the loading popup. On result 0 it
 * parses the item id, looks up that item's recharge config, records the diamond source for
 * analytics and builds a display name from the config's shop name. It then reports the order with
 * the server shop id and price. Any other result pops a notice that contains the error code.
 */
using System;
using System.Reflection;
using GameProtocol;
using GameProtocol.CS;
using Display;
using Battle2;
using UnityEngine;
using A;
using Activities;
using App.Smithy;

[Obfuscation(Exclude = true)]
public class FetchOrderIDProtocolHandler : ProtocolHandlerBase
{
    public FetchOrderIDProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_FETCHORDERID_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        GameProtocol.Zone_FetchOrderID_Response fetchOrderIDResponse =
            msg.m_stMsgBody.m_stZone_FetchOrderID_Response;
        // Runs before the result check, so the loading popup ends on both success and failure.
        RootUIManager.Instance.EndPopLoading();
        if (fetchOrderIDResponse.iResult == 0)
        {
            string orderID = fetchOrderIDResponse.strOrderid;

            string itemIDString = fetchOrderIDResponse.strItemId;
            // int.Parse throws unless strItemId is a plain integer; for example, "1001" gives
            // 1001.
            int itemID = int.Parse(itemIDString);
            GameConfig.QMClientRechargeConfig rechargeConfig =
                QMConfigCenter.Instance.RechargeMallMgr.GetRechargeConfig(itemID);
            AnalyticsManager.Instance().SetDiamondSource(ClaimKind.RechargeOrderId, itemIDString);

            string strArguments = new LocalizedText2(rechargeConfig.iShopName).GetText();
            // Every occurrence of the doubled fixed text is replaced with an empty string. The
            // text is removed outright, not cut down to one copy.
            if (strArguments.Contains("充值充值"))
            {
                strArguments = strArguments.Replace("充值充值", string.Empty);
            }
            // orderID is already a string, so ToString returns the same text.
            ChargeReporter.ReportOrder(orderID.ToString(), itemIDString,
                CommonTools.GetStringFromByteArr(rechargeConfig.szServerShopID),
                strArguments, rechargeConfig.fShopPrice.ToString());
        }
        else
        {
            NoticeManager.Instance.PopNotice(string.Empty, new LocalizedText2("获取订单号失败，错误码：" + fetchOrderIDResponse.iResult), NoticeStyle.DefaultParam);
        }
    }
}
