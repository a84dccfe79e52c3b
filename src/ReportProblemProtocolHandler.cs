/*
 * Handles the feedback reply after RegisterHandler adds it to the registry under the feedback
 * response id. A success result pops one fixed notice, and nothing else happens for any result.
 */
using System.Reflection;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class ReportProblemProtocolHandler : Display.ProtocolHandlerBase
{
    public ReportProblemProtocolHandler()
    { }
    public override int RegisterHandler()
    {
        return Display.HandlerRegistry.GetInstance().AddHandler(GameProtocol.ProtocolMsgID.MSGID_ZONE_FEEDBACK_RESPONSE, this);
    }
    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        // Only success shows a thank-you notice; a failure is dropped without a notice and without
        // notifying listeners.
        GameProtocol.Zone_FeedBack_Response info = msg.m_stMsgBody.m_stZone_FeedBack_Response;
        int result = info.iResult;
        if (result == ErrorCodeDefine.Success)
        {
            // The tip text, notice id 15283 and tone are constants, so every successful reply
            // shows the same notice.
            NoticeManager.Instance.PopNotice(StringDefine.ProtocolHandle_SendFeedbackTip, 15283, Display.ColorTag.Tone9, App.Smithy.NoticeStyle.DefaultParam);
        }
    }
}
