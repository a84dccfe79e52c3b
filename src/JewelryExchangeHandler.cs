/*
 * Listens for the zone trinket-exchange response. A zero iResult pops a success notice and calls
 * Notify(0, null) so that subscribed callbacks can refresh. Any nonzero iResult is passed straight
 * to MessageBox.ShowMessage as the code to display.
 */
using GameProtocol;
using GameProtocol.CS;
using UnityEngine;
using App.Smithy;
using Display;

[System.Reflection.Obfuscation(Exclude = true)]
public class JewelryExchangeHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(GameProtocol.ProtocolMsgID.MSGID_ZONE_EXCHANGETRINKET_RESPONSE,
                                                       this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_ExchangeTrinket_Respone result = msg.m_stMsgBody.m_stZone_ExchangeTrinket_Respone;

        if (result.iResult == 0)
        {
            NoticeManager.Instance.PopNotice(string.Empty, 200022, ColorTag.Tone1, NoticeStyle.DefaultParam);
            Notify(0, null);
        }
        else
        {
            MessageBox.ShowMessage(result.iResult, null);
        }
    }
}
