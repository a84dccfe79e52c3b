/*
 * Applies a pushed resource total to the active player, notifies listeners keyed by resource type,
 * then refreshes red dots. Equipment dots are touched only when the changed resource converts to
 * the form threshold type. The exchange-shop dots are refreshed after every resource change.
 * Whether per-tab or summary dots are refreshed depends on whether the matching page is active at
 * that moment.
 */
using System.Reflection;
using UnityEngine;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class ResourceChangeProtocolHandler : Display.ProtocolHandlerBase
{
    public ResourceChangeProtocolHandler()
    { }
    /// <summary>
    /// Adds this instance to the registry under the resource-change notify id; the registry then
    /// calls OnRecvProtoMsg for each such push.
    /// </summary>
    public override int RegisterHandler()
    {
        return Display.HandlerRegistry.GetInstance().AddHandler(GameProtocol.ProtocolMsgID.MSGID_ZONE_RESOURCECHANGE_NOTIFY, this);
    }
    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        // Server push of one resource's new total; the value is set outright, not added to the old
        // one.
        GameProtocol.Zone_ResourceChange_Notify info = msg.m_stMsgBody.m_stZone_ResourceChange_Notify;

        // The raw type is cast to GameConfig.enResourceType only for this log line; the player
        // store is keyed by ConvertResourceType instead.
        UnityMiddleWare.Log("刷新角色资源:" + (GameConfig.enResourceType)info.iResType);
        //直接更改玩家的数据
        Battle2.GameContext.Instance().GetActivePlayer().SetResource(ConfigTypeConverter.ConvertResourceType(info.iResType), info.iNewResNum);

        // Listeners get the resource type as the code and the new amount as the argument, not a
        // success code.
        Notify(info.iResType, info.iNewResNum);
        //如果是次数阈值的变动,在背包或者装备合成分页的话需要刷新
        if (ConfigTypeConverter.ConvertResourceType(info.iResType) == ECONOMY_RESOURCE_TYPE.THE_FORM_THRESHOLD)
        {
            // This is the same open-page test as in the item-update handler: the page must exist
            // and be active in the hierarchy, or else only EQUIP_BAG is refreshed.
            GameObject uiPageObj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.EQUIP_TAG);
            if (uiPageObj != null && uiPageObj.activeInHierarchy)
            {
                App.Smithy.RedPointManager.RefreshNotice(App.Smithy.RedPointManager.NoticeType.NORMAL_EQUIP_TAG);
                App.Smithy.RedPointManager.RefreshNotice(App.Smithy.RedPointManager.NoticeType.EQUIP_COMPOSE);
                App.Smithy.RedPointManager.RefreshNotice(App.Smithy.RedPointManager.NoticeType.ACC_TAG);
            }
            else
            {
                App.Smithy.RedPointManager.RefreshNotice(App.Smithy.RedPointManager.NoticeType.EQUIP_BAG);
            }
        }


        // On an open exchange shop each of the five convert and five buy slots is refreshed;
        // otherwise only the two summary dots.
        GameObject uiConvertPageObj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.CONVERT_SPACE_SHOP);
        // This runs for every resource type, not only the threshold. A shop page that exists but
        // is hidden takes the summary branch.
        if (uiConvertPageObj != null && uiConvertPageObj.activeInHierarchy)
        {
            App.Smithy.RedPointManager.RefreshNotice(App.Smithy.RedPointManager.NoticeType.TIME_LIMIT_CONVERT1);
            App.Smithy.RedPointManager.RefreshNotice(App.Smithy.RedPointManager.NoticeType.TIME_LIMIT_CONVERT2);
            App.Smithy.RedPointManager.RefreshNotice(App.Smithy.RedPointManager.NoticeType.TIME_LIMIT_CONVERT3);
            App.Smithy.RedPointManager.RefreshNotice(App.Smithy.RedPointManager.NoticeType.TIME_LIMIT_CONVERT4);
            App.Smithy.RedPointManager.RefreshNotice(App.Smithy.RedPointManager.NoticeType.TIME_LIMIT_CONVERT5);
            App.Smithy.RedPointManager.RefreshNotice(App.Smithy.RedPointManager.NoticeType.TIME_LIMIT_BUY1);
            App.Smithy.RedPointManager.RefreshNotice(App.Smithy.RedPointManager.NoticeType.TIME_LIMIT_BUY2);
            App.Smithy.RedPointManager.RefreshNotice(App.Smithy.RedPointManager.NoticeType.TIME_LIMIT_BUY3);
            App.Smithy.RedPointManager.RefreshNotice(App.Smithy.RedPointManager.NoticeType.TIME_LIMIT_BUY4);
            App.Smithy.RedPointManager.RefreshNotice(App.Smithy.RedPointManager.NoticeType.TIME_LIMIT_BUY5);
        }
        else
        {
            App.Smithy.RedPointManager.RefreshNotice(App.Smithy.RedPointManager.NoticeType.TIME_LIMIT_CONVERT);
            App.Smithy.RedPointManager.RefreshNotice(App.Smithy.RedPointManager.NoticeType.TIME_LIMIT_BUY);
        }
    }
}
