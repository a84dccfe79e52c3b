/*
 * Handles the resource decompose response. It passes the result code and body to listeners and
 * logs a nonzero code to the debug log. It pops no notice on failure.
 */
#region

using System.Reflection;
using UnityEngine;
using Display;
using GameProtocol;

#endregion

[Obfuscation(Exclude = true)]
public class DecomposeProtocolHandler : ProtocolHandlerBase
{
    #region Public Methods

    public DecomposeProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        {
            return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_RESDECOMPOSE_RESPONSE, this);
        }
    }

    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        {
            var response = msg.m_stMsgBody.m_stZone_ResDecompose_Response;
            // Listeners are notified before a failure is logged. No state changes here.
            Notify(response.iResult, response);

            if (response.iResult != 0)
            {
                Debug.Log("分解英雄结果码错误：" + response.iResult);
            }
        }
    }

    #endregion
}
