/*
 * Handles the function-guide step update response. On success it records the current step and
 * looks up the following guide config, recording that config's ID or -1 when none follows. It then
 * asks FeatureSwitches to check for completion, and for one specific step runs the
 * post-newbie-guide routine. A failing result changes nothing and notifies no listeners.
 */
#region

using System.Reflection;
using A;
using Activities;
using Display;
using GameProtocol;

#endregion

[Obfuscation(Exclude = true)]
public class GameGuideProtocolHandler : ProtocolHandlerBase
{
    #region Public Methods

    public GameGuideProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        {
            return HandlerRegistry.GetInstance().AddHandler(
                ProtocolMsgID.MSGID_ZONE_UPDATEFUNGUIDESTEP_RESPONSE, this);
        }
    }

    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        {
            var response = msg.m_stMsgBody.m_stZone_UpdateFunGuideStep_Response;
            var result = response.iResult;

            if (result == 0) // 请求发送成功
            {
                FeatureSwitches.GetInstance().SetCurGameGuide(response.iCurFunGuideStep);

                var nextConfig =
                    QMConfigCenter.Instance.GameGuideConfigMgr.GetNextGameGuideConfigByID(response.iCurFunGuideStep);
                // -1 records that no guide config follows the current step.
                if (nextConfig != null)
                    FeatureSwitches.GetInstance().SetNextGameGuideID(nextConfig.iGuideID);
                else FeatureSwitches.GetInstance().SetNextGameGuideID(-1);

                // Runs after both the current and next IDs are set, so the check sees the updated
                // values.
                FeatureSwitches.GetInstance().CheckAndMarkGameGuideAsComplete();
                // Only this exact step value triggers the end-of-newbie-guide routine.
                if (response.iCurFunGuideStep == 990031)
                    GameRuntime.AfterFinishNewbieGuide();
            }
        }
    }

    #endregion
}
