/*
 * Handles the energy claim response. On success it sets the lunch, dinner or night energy value to
 * 1, chosen by the response type. Listeners are notified with the result code whether or not it
 * succeeded.
 */
#region

using System.Reflection;
using Battle2;
using Display;
using GameProtocol;

#endregion

[Obfuscation(Exclude = true)]
public class GetEnergyProtocolHandler : ProtocolHandlerBase
{
    #region Public Methods

    public GetEnergyProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        {
            return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_GETENERGY_RESPONSE, this);
        }
    }

    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        {
            var response = msg.m_stMsgBody.m_stZone_GetEnergy_Response;
            if (response.iResult == 0)
            {
                // The response's integer type is cast to the config enum, and a value matching
                // none of the three cases changes nothing.
                var qmType = (GameConfig.QMDailyGetEnergyType)response.iType;
                switch (qmType)
                {
                    // Each case sets only its own slot, using the same setters that the refresh
                    // notification resets to 0.
                    case GameConfig.QMDailyGetEnergyType.QM_DAILY_GET_ENERGY_3501:
                        GameContext.GetInstance().GetPlayerData().SetLunchEnergy(1);
                        break;
                    case GameConfig.QMDailyGetEnergyType.QM_DAILY_GET_ENERGY_3502:
                        GameContext.GetInstance().GetPlayerData().SetDinnerEnergy(1);
                        break;
                    case GameConfig.QMDailyGetEnergyType.QM_DAILY_GET_ENERGY_3504:
                        GameContext.GetInstance().GetPlayerData().SetNightEnergy(1);
                        break;
                }
            }

            // Runs for failures too, passing the nonzero code on.
            Notify(response.iResult, response);
        }
    }

    #endregion
}
