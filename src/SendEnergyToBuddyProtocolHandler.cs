/*
 * Handles the send-energy response: on success it removes that player's pending energy-ask
 * message, sets the buddy record flag for them and notifies listeners with the role id; failure
 * only logs the result code.
 */
using Display;
using GameProtocol;
using GameProtocol.CS;
using System.Reflection;
using Battle2;

[Obfuscation(Exclude = true)]
public class SendEnergyToBuddyProtocolHandler : ProtocolHandlerBase
{
    public SendEnergyToBuddyProtocolHandler() : base()
    { }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_SENDENERGY_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_SendEnergy_Response response = msg.m_stMsgBody.m_stZone_SendEnergy_Response;

        int iResult = response.iResult;
        if (iResult == 0)
        {
            int roleId = response.iRoleId;
            // Removing before Notify means listeners already see the ask message gone when they
            // run.
            BuddyMessageManager.Instance.RemoveMessage(roleId, BuddyMessage.MessageType.BUDDY_ASK);
            BuddyManager.Instance.SetRecordFlag(roleId);

            Notify(iResult, roleId);
            UnityMiddleWare.Log(Strings.EncodedStringCache.aWn());
        }
        else
        {
            UnityMiddleWare.LogError(Strings.EncodedStringCache.aWO() + iResult);
        }
    }
}
