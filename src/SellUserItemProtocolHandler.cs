/*
 * Handles the item-sale reply. A result of 0 notifies listeners with no payload, while any other
 * code is only logged as an error, so listeners receive no notification for a failed sale.
 */
using System.Reflection;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class SellUserItemProtocolHandler : Display.ProtocolHandlerBase
{
    public SellUserItemProtocolHandler()
    { }
    public override int RegisterHandler()
    {
        return Display.HandlerRegistry.GetInstance().AddHandler(GameProtocol.ProtocolMsgID.MSGID_ZONE_SELLUSERITEM_RESPONSE, this);
    }
    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        GameProtocol.Zone_SellUserItem_Response info = msg.m_stMsgBody.m_stZone_SellUserItem_Response;
        int result = info.iResult;
        if (result == 0)
        {
            Notify(result, null);
        }
        else
        {
            UnityMiddleWare.LogError(StringDefine.ProtocolHandle_SellItemFail + result);
        }
    }
}
