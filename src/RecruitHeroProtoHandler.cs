/*
 * Handles the hero-employ reply by logging non-zero results with their code. No notice is shown
 * and no listener is notified, and a zero result leaves all state untouched.
 */
using Display;
using GameProtocol;
using GameProtocol.CS;
using System.Reflection;

[Obfuscation(Exclude = true)]
public class RecruitHeroProtoHandler : ProtocolHandlerBase
{
    public RecruitHeroProtoHandler() : base()
    { }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_HEROEMPLOY_RESPONSE, this);
    }

    /// <summary>
    /// Only failures are handled; success changes nothing here.
    /// </summary>
    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_HeroEmploy_Response response = msg.m_stMsgBody.m_stZone_HeroEmploy_Response;
        if (response.iResult != 0)
        {
            // The raw code is appended to the log text, so the entry shows which failure occurred.
            UnityMiddleWare.LogError(Strings.EncodedStringCache.aWU() + response.iResult);
        }        
    }
}
