/*
 * Handles the server's compose-finished notification. On a zero result it looks up the prop config
 * for the notified item, shows a message box with that item's colored name, and resets the compose
 * cooldown stored under the config's UseParam. The notification is then passed to listeners
 * whatever the result.
 */
#region

using System.Reflection;
using App.Smithy;
using Display;
using GameProtocol;

#endregion

[Obfuscation(Exclude = true)]
public class AccComposeFinishNotifyProtocolHandler : ProtocolHandlerBase
{
    #region Public Methods

    public AccComposeFinishNotifyProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_FINCOMPOSE_NOTIFY, this);
    }

    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        var notify = msg.m_stMsgBody.m_stZone_FinCompose_Notify;
        if (notify.iComposeResult == 0)
        {
            var fakePropId = notify.iItemid;
            var propConfig = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(fakePropId);

            // UseParam, not the notified ID, is the key whose cooldown is reset below, while the
            // shown name still comes from the notified ID.
            var realPropId = propConfig.UseParam;
            var realPropName = QMNGUITools.GetColoredName(ECONOMY_RESOURCE_TYPE.RT_PROP, fakePropId);

            //展示奖励弹窗

            var tip = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(137209);
            var messageToShow = new LocalizedText2(137210, ColorTag.Tone1, new[] {realPropName}).GetText();

            MessageBox.ShowMessage(messageToShow, null);
            SnatchState.SetComposeCD(realPropId, 0);
        }

        // Runs for failing results too, always with code 0.
        Notify(0, notify);
    }

    #endregion
}
