/*
 * Three handlers for item reply messages, each bound by RegisterHandler to one reply id and
 * otherwise identical in logic. OnRecvProtoMsg reads iResult from its typed body. On success it
 * hands the result and the body to the protocolDelegate inherited from ProtocolHandlerBase, and on
 * any other code it logs the code and shows it in a pop-up notice. Nothing is written to player
 * data here, so applying the change is left to whoever sets the delegate.
 */
using System.Reflection;
using GameProtocol;
using GameProtocol.CS;
using Display;
using Strings;
using App.Smithy;

/// <summary>
/// The three handlers below forward the raw reply body to protocolDelegate on success, not through
/// Notify. When no delegate is set, a successful reply is dropped.
/// </summary>
[Obfuscation(Exclude = true)]
public class GraverPosyProtocolHandler : ProtocolHandlerBase
{
    public GraverPosyProtocolHandler()
    {
      
    }
    public override int RegisterHandler()
    {
       // The int returned is whatever HandlerRegistry.AddHandler gives back for binding this
       // instance to the grave reply id.
       return  HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_GRAVE_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_Grave_Response body = msg.m_stMsgBody.m_stZone_Grave_Response;
        if ((int)XErrorCode.SUCCESS == body.iResult)
        {
            if (null != protocolDelegate)
            {
                protocolDelegate(body.iResult, body);
            }
        }
        else 
        {
            // All three failure paths log through Debug.Log with the same prefix, so only the code
            // tells which reply failed.
            UnityEngine.Debug.Log(EncodedStringCache.GetString4986()+body.iResult);
            NoticeManager.Instance.PopNotice(string.Empty, body.iResult, ColorTag.Tone1, NoticeStyle.DefaultParam);
        }
    }
}
[Obfuscation(Exclude = true)]
public class GraverPosyComposeReponseHandler : ProtocolHandlerBase
{
    public GraverPosyComposeReponseHandler()
    {
    }
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_POSYCOMPOSE_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_PosyCompose_Response body = msg.m_stMsgBody.m_stZone_PosyCompose_Response;
        // Same flow as the grave handler; only the message id and body type differ.
        if ((int)XErrorCode.SUCCESS == body.iResult)
        {
            if (null != protocolDelegate)
            {
                protocolDelegate(body.iResult, body);
            }
        }
        else
        {
            UnityEngine.Debug.Log(EncodedStringCache.GetString4986() + body.iResult);
            NoticeManager.Instance.PopNotice(string.Empty, body.iResult, ColorTag.Tone1, NoticeStyle.DefaultParam);
        }
    }
}
[Obfuscation(Exclude = true)]
public class GraverPosyChangeReponseHandler : ProtocolHandlerBase
{
    public GraverPosyChangeReponseHandler()
    {
    }
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_POSYCHANGE_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_PosyChange_Response body = msg.m_stMsgBody.m_stZone_PosyChange_Response;
        // Again the same flow, bound to the change reply id.
        if ((int)XErrorCode.SUCCESS == body.iResult)
        {
            if (null != protocolDelegate)
            {
                protocolDelegate(body.iResult, body);
            }
        }
        else
        {
            UnityEngine.Debug.Log(EncodedStringCache.GetString4986() + body.iResult);
            NoticeManager.Instance.PopNotice(string.Empty, body.iResult, ColorTag.Tone1, NoticeStyle.DefaultParam);
        }
    }
}
