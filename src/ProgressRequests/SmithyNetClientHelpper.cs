/*
 * Sends forge requests: decomposing a list of items, hero revive, equipment reborn, setting the
 * little buddy indexes, and two requests without a body. The decompose sender converts each item's
 * economy resource type into the protocol's resource type before sending. Every sender that passes
 * its checks pairs its request id with a response id through SendRequest and sends at Level.High.
 */
using GameProtocol;
using GameProtocol.CS;
using GameConfig;
using Display;
using System.Collections.Generic;

namespace ProgressRequests
{
    public class SmithyDecomposeRequest : MessageSender
    {
        /// <summary>
        /// 分解
        /// </summary>
        /// <param name="reqType">0表示主界面英雄，1表示扩展界面英雄，2表示装备，3表示小天才</param>
        public static void DecomposeSmithyItems(List<SmithyItemsManager.SmithyItemData> lstSlot, int reqType)
        {
            ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ZONE_RESDECOMPOSE_REQUEST, ProtocolMsgID.MSGID_ZONE_RESDECOMPOSE_RESPONSE);

            List<SingleDecompose> lstSingleDecom = new List<SingleDecompose>();
            // Builds one SingleDecompose per item, in lstSlot order, copying the slot id and
            // count. An empty list sends a request with no entries.
            for(int i = 0; i < lstSlot.Count; i++)
            {
                SingleDecompose decom = new SingleDecompose();
                decom.iResSlotId = lstSlot[i].SlotId;
                decom.iResNum    = lstSlot[i].SmithyNum;

                // Starts as RES_HERO, so soldiers and any type other than equip or rune are sent
                // as RES_HERO. Equip maps to RES_EQUIPMENT, and rune to RES_PROP.
                enResourceType resType = enResourceType.RES_HERO;
                var type = lstSlot[i].ResourceType;
                if (ECONOMY_RESOURCE_TYPE.RES_SOLDIER == type)
                {
                    resType = enResourceType.RES_HERO;
                }
                else if (ECONOMY_RESOURCE_TYPE.RES_EQUIP == type)
                {
                    resType = enResourceType.RES_EQUIPMENT;
                }
                else if (ECONOMY_RESOURCE_TYPE.RES_MAGICAL_RUNE == type)
                {
                    resType = enResourceType.RES_PROP;
                }

                // The field holds the enum's int value.
                decom.iResType = (int)resType;
                lstSingleDecom.Add(decom);
            }

            Zone_ResDecompose_Request request = new Zone_ResDecompose_Request();
            request.stDecompseResList.AddRange(lstSingleDecom);
            // One reqType covers the whole batch, so items that need different reqType values go
            // in separate calls.
            request.iReqType = reqType;
            msg.m_stMsgBody.m_stZone_ResDecompose_Request = request;
            SendMessage(msg, Level.High);
        }
    }

    public class ReviveHeroRequest : MessageSender
    {
        /// <summary>
        /// 英雄再生
        /// </summary>
        /// <param name="reqType">0表示主界面英雄，1表示扩展界面英雄</param>
        public static void Send(SmithyItemsManager.SmithyItemData slotData, int reqType)
        {
            ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ZONE_REVIVEHERO_REQUEST, ProtocolMsgID.MSGID_ZONE_REVIVEHERO_RESPONSE);

            Zone_ReviveHero_Request request = new Zone_ReviveHero_Request();
            // Only the slot id of slotData is used, sent as the hero index.
            request.iHeroIdx = slotData.SlotId;
            request.iReqType = reqType;
            msg.m_stMsgBody.m_stZone_ReviveHero_Request = request;

            SendMessage(msg, Level.High);
        }
    }

    public class EquipRebornRequest : MessageSender
    {
        /// <summary>
        /// 装备重铸
        /// </summary>
        public static void Send(SmithyItemsManager.SmithyItemData slotData, int reqType)
        {
            ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ZONE_EQUIPREBORN_REQUEST, ProtocolMsgID.MSGID_ZONE_EQUIPREBORN_RESPONSE);

            Zone_EquipReborn_Request request = new Zone_EquipReborn_Request();
            // Only SlotId and reqType are sent; the item's count and resource type are not.
            request.iSlotId = slotData.SlotId;
            request.iReqType = reqType;
            msg.m_stMsgBody.m_stZone_EquipReborn_Request = request;

            SendMessage(msg, Level.High);
        }
    }

    public class LittleBuddySetRequest : MessageSender
    {
        /// <summary>
        /// 设置小天才协议
        /// </summary>
        public static void Send(List<int> buddyIndex)
        {
            // Exactly six indexes are required; with five or seven, the method returns before any
            // message is built.
            if (buddyIndex.Count != 6)
            {
                return;
            }
            ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ZONE_SETLITTLEBUDDY_REQUEST, ProtocolMsgID.MSGID_ZONE_SETLITTLEBUDDY_RESPONSE);

            Zone_SetLittleBuddy_Request request = new Zone_SetLittleBuddy_Request();
            LITTLEBUDDYSLOT stLittleBuddySlot = new LITTLEBUDDYSLOT();
            stLittleBuddySlot.stLittleBuddyIndex.Clear();
            // The indexes are copied in list order into a new slot structure, which is then
            // attached to the request.
            stLittleBuddySlot.stLittleBuddyIndex.AddRange(buddyIndex);
            request.stLittleBuddySlot = stLittleBuddySlot;

            msg.m_stMsgBody.m_stZone_SetLittleBuddy_Request = request;
            SendMessage(msg, Level.High);
        }
    }

    /// <summary>
    /// One-key strengthen. The request has no body.
    /// Sends MSGID_ZONE_FIGHTBASEDATA (no one-key id exists): its callers, the ranking and order screens, want the arena top ten.
    /// </summary>
    public class BareRequestOne : MessageSender
    {
        /// <summary>
        /// 一键强化协议
        /// </summary>
        public static void Send()
        {
            ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ZONE_FIGHTBASEDATA_REQUEST, ProtocolMsgID.MSGID_ZONE_FIGHTBASEDATA_RESPONSE);
            SendMessage(msg, Level.High);
        }
    }

    /// <summary>
    /// One-key awaken. The request has no body.
    /// Sends MSGID_ZONE_FRESHFIGHTLIST (no one-key id exists): its callers, the arena screens, refresh the opponent list.
    /// </summary>
    public class BareRequestTwo : MessageSender
    {
        /// <summary>
        /// 一键觉醒协议
        /// </summary>
        public static void Send()
        {
            ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ZONE_FRESHFIGHTLIST_REQUEST, ProtocolMsgID.MSGID_ZONE_FRESHFIGHTLIST_RESPONSE);
            SendMessage(msg, Level.High);
        }
    }
}
