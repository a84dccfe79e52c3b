/*
 * Handles the compose response. It always clears the chip alert flag first. On success, for items
 * that have a compose cooldown, it stores the server's end time after shifting it so that the
 * remaining time is a whole multiple of ten seconds. Failures are logged and shown as a notice,
 * and listeners get the result code either way.
 */
#region

using System.Reflection;
using App.Smithy;
using Display;
using GameProtocol;
using IntroBehaviours;

#endregion

[Obfuscation(Exclude = true)]
public class ComposeProtocolHandler : ProtocolHandlerBase
{
    #region Public Methods

    public ComposeProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        {
            return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_COMPOSE_RESPONSE, this);
        }
    }

    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        {
            var response = msg.m_stMsgBody.m_stZone_Compose_Response;
            var result = response.iresult;

            BagManager.ChipAlertShown = false;

            if (result == 0) // 请求合成成功
            {
                var itemId = response.iItemid;

                // Items with no cooldown entry get no end time stored.
                if (SnatchState.HasComposeCD(itemId))
                {
                    var timeEnd = response.iEndTime;

                    var oriSecondLeft = response.iEndTime - GameUtility.GetServerTimestamp();

                    // An end time already in the past counts as 0 seconds left, so it is not
                    // shifted.
                    if (oriSecondLeft < 0)
                        oriSecondLeft = 0;


                    // Rounds the remaining time to the nearest ten, with fives going up: 47 s left
                    // adds 3 to the end time (giving 50 s), and 43 s left subtracts 3 (giving 40
                    // s). A multiple of ten is left as it is.
                    if (oriSecondLeft % 10 != 0)
                    {
                        if (oriSecondLeft % 10 >= 5)
                        {
                            timeEnd = timeEnd + (10 - oriSecondLeft % 10);
                        }
                        else
                        {
                            timeEnd = timeEnd - (oriSecondLeft % 10);
                        }
                    }

                    SnatchState.SetComposeCD(itemId,timeEnd);
                }
            }
            else
            {
                UnityMiddleWare.LogError("请求合成结果码错误：" + result);
                NoticeManager.Instance.PopNotice(string.Empty, result, ColorTag.Tone32, NoticeStyle.DefaultParam);
            }

            Notify(result, response);
        }
    }

    #endregion
}
