/*
 * Handles the hero revive response. On result 0 every soldier is revived through the active
 * FightHUD. A failure is only logged, and Notify is not called on either path.
 */
using Display;
using GameProtocol;
using GameProtocol.CS;

[System.Reflection.Obfuscation(Exclude = true)]
public class PveReviveHandler : ProtocolHandlerBase
{
    #region Constructor

    public PveReviveHandler()
    {
    }

    #endregion

    #region Method

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_REVIVALHERO_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        UnityMiddleWare.Log("复活英雄");

        Zone_RevivalHero_Response responMsg = msg.m_stMsgBody.m_stZone_RevivalHero_Response;
        int ret = responMsg.iResult;

        UnityMiddleWare.Log("Pve复活返回结果是:" + ret);
        if (ret == 0)
        {
            int resType = responMsg.iResType;
            ECONOMY_RESOURCE_TYPE type = ConfigTypeConverter.ConvertResourceType(resType);
            // The revive goes through the FightHUD singleton instance; the converted resource type
            // is not passed on.
            FightHUD.Instance.ReviveAllSoldier();
        }
        else
        {
            UnityMiddleWare.LogError("复活英雄，服务器返回失败" + ret + "");
        }
    }

    #endregion
}
