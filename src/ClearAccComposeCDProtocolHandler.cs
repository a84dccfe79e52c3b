/*
 * Handles the instant-compose response that clears an item's compose cooldown. On result zero the
 * item's cooldown end is set to the current server timestamp. Otherwise the code is logged and
 * shown as a notice. Listeners then get the result code and the response.
 */
#region

using System.Reflection;
using UnityEngine;
using App.Smithy;
using Display;
using GameProtocol;

#endregion

[Obfuscation(Exclude = true)]
public class ClearAccComposeCDProtocolHandler : ProtocolHandlerBase
{
    #region Public Methods

    public ClearAccComposeCDProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        {
            return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_IMDTCOMPOSE_RESPONSE, this);
        }
    }

    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        {
            var response = msg.m_stMsgBody.m_stZone_ImdtCompose_Response;
            var result = response.iResult;

            if (result == 0) // 请求加速成功
            {
                // An end time equal to now means no remaining cooldown for this item.
                SnatchState.SetComposeCD(response.iItemid, GameUtility.GetServerTimestamp());
            }
            else
            {
                UnityEngine.Debug.Log("一键加速合成结果码错误：" + result);
                // The notice is given the numeric code rather than a text.
                NoticeManager.Instance.PopNotice(string.Empty, result, ColorTag.Tone1, NoticeStyle.DefaultParam);
            }
            // Listeners are notified whatever the result code is.
            Notify(result, response);
        }
    }

    #endregion
}
