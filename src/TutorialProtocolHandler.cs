/*
 * Handles the reply to a tutorial progress update. On success it tells the tutorial manager that
 * the network call succeeded, and on failure it logs the code. It never notifies listeners.
 */
using System.Reflection;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class TutorialProtocolHandler : Display.ProtocolHandlerBase
{
    public TutorialProtocolHandler()
    { }
    public override int RegisterHandler()
    {
        return Display.HandlerRegistry.GetInstance().AddHandler(GameProtocol.ProtocolMsgID.MSGID_ZONE_UPDATEBEGINNER_RESPONSE, this);
    }
    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        UnityMiddleWare.Log(StringDefine.ProtocolHandle_ExeInitializeGuide);
        GameProtocol.Zone_UpdateBeginner_Response info = msg.m_stMsgBody.m_stZone_UpdateBeginner_Response;
        if (info.iResult == ErrorCodeDefine.Success)
        {
            // When Instance is null, the success reply is dropped with no retry and no log.
            if (TutorialManager.Instance != null)//如果在教学中战斗那么会没有教学管理类
            {
                TutorialManager.Instance.NetWorkServiceSuccess();
            }
        }
        else
        {
            UnityMiddleWare.LogError(StringDefine.ProtocolHandle_SellItemFail + info.iResult);
        }
    }
}
