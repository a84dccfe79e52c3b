/*
 * Applies a server push of changed inventory slots to the active player's items, then tells
 * listeners and refreshes red dots. The registry routes each item-update notify to OnRecvProtoMsg
 * once RegisterHandler has added this instance. Dot refreshes run in a fixed order: bag-related
 * dots every time, then exchange-shop and equipment dots. How detailed those last two refreshes
 * are depends on whether their pages are open at that moment.
 */
using System.Reflection;
using UnityEngine;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class ItemsRepProtocolHandler : Display.ProtocolHandlerBase
{
    public ItemsRepProtocolHandler()
    { }
    /// <summary>
    /// Adds this instance to the shared registry under the item-update notify id and returns
    /// whatever AddHandler returns.
    /// </summary>
    public override int RegisterHandler()
    {
        return Display.HandlerRegistry.GetInstance().AddHandler(GameProtocol.ProtocolMsgID.MSGID_ZONE_UPDATEITEM_NOTIFY, this);
    }
    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        // Overwrites each listed inventory slot with the server's item info; an empty list changes
        // nothing but still refreshes every dot below.
        GameProtocol.Zone_Items_Notify info = msg.m_stMsgBody.m_stZone_Items_Notify;

        //直接更改玩家的数据
        for (int i = 0; i < info.stUpdateSingleItem.Count; i++)
        {
            // Entries are applied in list order, so when one slot id appears twice, the later
            // entry is the one applied last.
            GameProtocol.Zone_UpdateSingleItem updateItem = info.stUpdateSingleItem[i];
            GameProtocol.ItemInfo itemInfo = updateItem.stItemInfo;
            Battle2.GameContext.Instance().GetActivePlayer().UpdateItem(updateItem.iItemSlotId, itemInfo);
        }

        // Listeners are told after all slots are written, so they read the updated inventory.
        Notify(ErrorCodeDefine.Success, info);

        //--- 通知玩家性格装备改变 ---- //
        App.Smithy.RedPointManager.RefreshNotice(App.Smithy.RedPointManager.NoticeType.HERO_BAG);
        App.Smithy.RedPointManager.RefreshNotice(App.Smithy.RedPointManager.NoticeType.FIGHT_SOLDIER_FORM);
        App.Smithy.RedPointManager.RefreshNotice(App.Smithy.RedPointManager.NoticeType.OPEN_CHEST);
        App.Smithy.RedPointManager.RefreshNotice(App.Smithy.RedPointManager.NoticeType.BACK_PACK_STUFF_COMPOSE);
        App.Smithy.RedPointManager.RefreshNotice(App.Smithy.RedPointManager.NoticeType.BACK_PACK_CDK_CHEST);

        // Same refresh split as for resource changes: per-slot dots on an open exchange shop,
        // summary dots otherwise.
        GameObject uiConvertPageObj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.CONVERT_SPACE_SHOP);
        // A page counts as open only when it exists and is active in the hierarchy. A page that is
        // loaded but hidden takes the summary branch, so only TIME_LIMIT_CONVERT and
        // TIME_LIMIT_BUY are refreshed.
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
            // The summary dots are not refreshed while the shop is open; only the ten per-slot
            // dots are.
            App.Smithy.RedPointManager.RefreshNotice(App.Smithy.RedPointManager.NoticeType.TIME_LIMIT_CONVERT);
            App.Smithy.RedPointManager.RefreshNotice(App.Smithy.RedPointManager.NoticeType.TIME_LIMIT_BUY);
        }

        // Per-tab equipment dots only while the equipment page is visible; otherwise the bag dot
        // alone.
        GameObject uiEquipPageObj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.EQUIP_TAG);
        // The same open-page test is made for the equipment page, and it is made afresh on each
        // notify.
        if (uiEquipPageObj != null && uiEquipPageObj.activeInHierarchy)
        {
            App.Smithy.RedPointManager.RefreshNotice(App.Smithy.RedPointManager.NoticeType.NORMAL_EQUIP_TAG);
            App.Smithy.RedPointManager.RefreshNotice(App.Smithy.RedPointManager.NoticeType.EQUIP_COMPOSE);
            App.Smithy.RedPointManager.RefreshNotice(App.Smithy.RedPointManager.NoticeType.ACC_TAG);
        }
        else
        {
            // EQUIP_BAG is refreshed only on this branch, never together with the tab dots.
            App.Smithy.RedPointManager.RefreshNotice(App.Smithy.RedPointManager.NoticeType.EQUIP_BAG);
        }
    }
}
