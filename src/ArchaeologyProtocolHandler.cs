/*
 * Handles the archaeology extraction response. On success the integer type from the message is
 * mapped through ConfigTypeConverter to the client archaeology type, and the extraction count is
 * stored as that type's progress in ArchaeologyManager. On any other result the code is logged and
 * shown as a notice. Listeners are notified in both cases with the server result code and the
 * response.
 */
using GameProtocol;
using GameProtocol.CS;
using System.Reflection;
using UnityEngine;
using Activities;
using App.Smithy;
using Display;
[Obfuscation(Exclude = true)]
public class ArchaeologyProtocolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(
            ProtocolMsgID.MSGID_ZONE_ARCHEXTRACT_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_ArchExtract_Response proto_response = msg.m_stMsgBody.m_stZone_ArchExtract_Response;
        if (proto_response.iResult == (int)ERROR_GROUPINTENSIVE.ERROR_SUCCESS)
        {
            QM_ARCHAEOLOGY_TYPE archType = ConfigTypeConverter.ConvertArchaeologyType(proto_response.iType);
            ArchaeologyManager.SetProgress(archType, proto_response.iArchCount);
        }
        else
        {            
            Debug.Log("<color=orange>800008 error id = </color>" + proto_response.iResult);
            NoticeManager.Instance.PopNotice(string.Empty, proto_response.iResult, ColorTag.Tone1, NoticeStyle.DefaultParam);
        }

        Notify(proto_response.iResult, proto_response);
    }
}
