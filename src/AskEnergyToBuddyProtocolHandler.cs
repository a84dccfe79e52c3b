/*
 * Handles the server's reply to this client's energy request to a friend. A zero result pops a
 * localized confirmation; any other result pops the error code and logs it. No buddy or message
 * state is touched either way.
 */
using Display;
using GameProtocol;
using GameProtocol.CS;
using System.Reflection;
using App.Smithy;

[Obfuscation(Exclude = true)]
public class AskEnergyToBuddyProtocolHandler : ProtocolHandlerBase
{
    public AskEnergyToBuddyProtocolHandler() : base()
    { }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_ASKENERGY_RESPONSE, this);
    }

    /// <summary>
    /// Success only confirms with a notice; the role id is read but no local state changes.
    /// </summary>
    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_AskEnergy_Response response = msg.m_stMsgBody.m_stZone_AskEnergy_Response;

        int iResult = response.iResult;
        if (iResult == 0)
        {
            int roleId = response.iRoleId;
        
            UnityMiddleWare.Log(Strings.EncodedStringCache.aWo());
            // Title and body both come from localized sources, unlike the failure path, which
            // passes an empty title and the raw code.
            NoticeManager.Instance.PopNotice(Strings.EncodedStringCache.HC(), LocalizedText2.GetTextById(202250), ColorTag.Tone9, NoticeStyle.DefaultParam);
        }
        else
        {
            NoticeManager.Instance.PopNotice(string.Empty, iResult, ColorTag.Tone9, NoticeStyle.DefaultParam);
            UnityMiddleWare.LogError(Strings.EncodedStringCache.aWP() + iResult);
        }
    }
}
