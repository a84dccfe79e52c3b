/*
 * Handles an item-use reply. On success it looks up the item's config by id, and the config's use
 * type decides what to update and what payload listeners get. On failure it shows a notice for the
 * code and logs it, without notifying.
 */
using System.Reflection;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class UseItemProtocolHandler : Display.ProtocolHandlerBase
{
    public UseItemProtocolHandler()
    { }
    public override int RegisterHandler()
    {
        return Display.HandlerRegistry.GetInstance().AddHandler(GameProtocol.ProtocolMsgID.MSGID_ZONE_USEITEM_RESPONSE, this);
    }
    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        GameProtocol.Zone_UseItem_Response info = msg.m_stMsgBody.m_stZone_UseItem_Response;
        int result = info.iResult;
        if (result == ErrorCodeDefine.Success)
        {
            // The reply carries only the item id, so the use type comes from the local prop config
            // rather than from the server.
            PropConfig stPropInfo = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(info.iItemId);
            GameConfig.QMFuncType stPropItem = stPropInfo.UseType;
            //更新数据
            if(stPropItem == GameConfig.QMFuncType.FUNC_PVPTIMES)
            {
                Battle2.GameContext.Instance().GetActivePlayer().SetRestPvpChallengeCount(info.iPVPFightCount);
                Notify(result, info);
            }
            else if(stPropItem == GameConfig.QMFuncType.FUNC_MASTERINHERIT)
            {
                Activities.FightMasterState.SetRestChallengeCount(info.iMasterCount);
                Notify(result, info);
            }
            else if (stPropItem == GameConfig.QMFuncType.FUNC_PRESTIGEADD)
            {
                // Prestige items send only the daily used count. PVP-times and master-inherit
                // items first store their new counts and then send the whole reply, and every
                // other type sends the drop list.
                Notify(result, info.iDailyUsedCount );
            }
            else
            {
                //其他的箱子或者随机的掉落表
                Notify(result, info.stDropList.stSingleDropInfo);
            }
        }
        else
        {
            NoticeManager.Instance.PopNotice(string.Empty, result, Display.ColorTag.Tone1, App.Smithy.NoticeStyle.DefaultParam);
            UnityMiddleWare.LogError(StringDefine.ProtocolHandle_UseItemFail + result);
        }
    }
}
