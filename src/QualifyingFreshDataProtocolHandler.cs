/*
 * Turns the qualifying refresh reply into a single Notify call carrying its result code, so
 * registered listeners decide what success or failure means.
 */
using Display;
using GameProtocol;
using GameProtocol.CS;

/// <summary>
/// Passes only the refresh result code to listeners. No local data changes here.
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
public class QualifyingFreshDataProtocolHandler : ProtocolHandlerBase
{
    #region Constructor

    public QualifyingFreshDataProtocolHandler()
    {
    }

    #endregion

    #region Method

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_REFRSHQUALIFYINGINFO_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_RefreshQualifyingInfo_Response responMsg = msg.m_stMsgBody.m_stZone_RefreshQualifyingInfo_Response;

        // The result field is cast to int before it is passed on, and the second Notify argument
        // is always null.
        int ret = (int)responMsg.iResult;

        Notify(ret,null);
    }

    #endregion
}
