/*
 * Builds one zone request per public method and passes it to the MessageSender send path. Most
 * methods get a message from SendRequest with a request and response id, fill the matching request
 * object from their arguments, store it in the matching m_stMsgBody field and call SendMessage at
 * Level.High. Enums and bools are converted to ints where the field is an int. The classes share
 * no state, and methods link only through overloads that forward to a fuller method and a private
 * enum mapper. Some methods set an AnalyticsManager tag before sending, and the item-use request
 * can decline to send after showing a notice.
 */
using GameConfig;
using GameProtocol.CS;
using GameProtocol;
using Display;
using Battle2;
using Activities;
using Strings;
namespace Game.Requests
{
    public class AddRepBlockRequest : MessageSender
    {
        public static void SendAddRepBlock(QMBagType bagType) {
			// The request object is attached to the body field for this message id before
			// SendMessage is called. Every method below that carries a body repeats this order:
			// get the message, fill the body, then send.
			ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ZONE_ADDREPBLOCK_REQUEST, ProtocolMsgID.MSGID_ZONE_ADDREPBLOCK_RESPONSE);
			Zone_AddRepBlock_Request request = new Zone_AddRepBlock_Request();
			// The bag type is sent as its underlying int with no range check, so any QMBagType
			// value reaches the server unchanged.
			request.iBagType = (int)bagType;
			msg.m_stMsgBody.m_stZone_AddRepBlock_Request = request;
			// Level.High is used for every request in this file.
			SendMessage(msg,Level.High);
		}
    }
    
    public class SellItemsRequest : MessageSender
    {
        /// <summary>
        /// A null list throws in AddRange before anything is sent.
        /// </summary>
        public static void SendSellItems(System.Collections.Generic.List<SellSingleItem> items) {
			ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ZONE_SELLUSERITEM_REQUEST, ProtocolMsgID.MSGID_ZONE_SELLUSERITEM_RESPONSE);
			Zone_SellUserItem_Request request = new Zone_SellUserItem_Request();
			// The items go into a SellItemInfo wrapper in list order, and an empty list still
			// sends a sale request with no slots.
			SellItemInfo sif = new SellItemInfo();
			sif.iItemSlot.AddRange(items);
			request.stItemSlots = sif;
			msg.m_stMsgBody.m_stZone_SellUserItem_Request = request;
            // The gold-source analytics tag is set before the send, so it is recorded even if the
            // server rejects the sale.
            AnalyticsManager.Instance().SetGoldSource(ChatEventKey.j, string.Empty);
			SendMessage(msg, Level.High);
		}
    }
    
    public class RefineGoldRequest : MessageSender
    {
        /// <summary>
        /// Unlike the sell request, refining sets no analytics tag before sending.
        /// </summary>
        public static void SendRefineGold(int refineTimes) {
			ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ZONE_REFINEGOLD_REQUEST, ProtocolMsgID.MSGID_ZONE_REFINEGOLD_RESPONSE);
			Zone_RefineGold_Request request = new Zone_RefineGold_Request();
			// refineTimes is copied without a bounds check, so a count of zero or a negative count
			// is sent unchanged.
			request.iRefineTimes = refineTimes;
			msg.m_stMsgBody.m_stZone_RefineGold_Request = request;
			SendMessage(msg, Level.High);
		}
    }
    
    public class ExtractSoulRequest : MessageSender
    {
        /// <summary>
        /// useFirstType selects EXTR_1, otherwise EXTR_2. Only a count of exactly 10 selects
        /// EXTR_COUNT_2. Any other value, including 0 or 5, sends EXTR_COUNT_1.
        /// </summary>
        public static void SendExtractSoul(bool useFirstType, int count) {
			ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ZONE_EXTRACTSOUL_REQUEST, ProtocolMsgID.MSGID_ZONE_EXTRACTSOUL_RESPONSE);
			Zone_ExtractSoul_Request request = new Zone_ExtractSoul_Request();
            ExtractType et = ExtractType.EXTR_1;
            if (!useFirstType)
            {
                et = ExtractType.EXTR_2;
            }
            ExtractCount ec= ExtractCount.EXTR_COUNT_1;
            if (count == 10)
            {
                ec = ExtractCount.EXTR_COUNT_2;

            }

            request.enEXTRType = et;
            request.enEXTRCount = ec;
            msg.m_stMsgBody.m_stZone_ExtractSoul_Request = request;
			SendMessage(msg, Level.High);
		}
    }
    
    public class ExchangeSoulRequest : MessageSender
    {
        /// <summary>
        /// sourceCount is copied unchanged, and only the two resource types are converted.
        /// </summary>
        public static void SendExchangeSoul(ECONOMY_RESOURCE_TYPE sourceType,int sourceCount, ECONOMY_RESOURCE_TYPE destType) {
			ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ZONE_EXCHANGESOUL_REQUEST, ProtocolMsgID.MSGID_ZONE_EXCHANGESOUL_RESPONSE);
			Zone_ExchangeSoul_Request request = new Zone_ExchangeSoul_Request();
			// Both resource types go through getType and are sent as ints.
			request.enSourceSoul = (int)getType(sourceType);
			// getType is called separately for the destination, so source and destination each
			// fall back to Gold on their own.
			request.enDesSoul = (int)getType(destType);
			request.iSourceCount = sourceCount;
                    msg.m_stMsgBody.m_stZone_ExchangeSoul_ReQuest = request;
			SendMessage(msg, Level.High);
		}

        /// <summary>
        /// Maps the economy resource enum to the protocol enum. Any value not listed falls back to
        /// Gold.
        /// </summary>
        private static enResourceType getType(ECONOMY_RESOURCE_TYPE type)
        {
            enResourceType et = enResourceType.Gold;
            // For example, MINE_SOUL maps to MineSoul and GOLD_SOUL to GoldSoul. A type outside
            // the four cases keeps the initial Gold, so it is sent as a Gold exchange rather than
            // rejected.
            switch (type)
            {
                case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_GOLD:
                    et = enResourceType.Gold;
                    break;
                case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_MINE_SOUL:
                    et = enResourceType.MineSoul;
                    break;
                case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_SILVER_SOUL:
                    et = enResourceType.SilverSoul;
                    break;
                case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_GOLD_SOUL:
                    et = enResourceType.GoldSoul;
                    break;
            }
            return et;
        }
    }
    
    public class FosterHeroRequest : MessageSender
    {
        /// <summary>
        /// heroIndex and addLevel are copied unchanged, and the material indices go into a
        /// MatrialInfo. Unlike the step-up and star-up requests, this one also sets an analytics
        /// tag.
        /// </summary>
        public static void SendFosterHero(int heroIndex,int addLevel,System.Collections.Generic.List<int> heroIdxs,System.Collections.Generic.List<int> equipIdxs) {
			ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ZONE_FOSTERHERO_REQUEST, ProtocolMsgID.MSGID_ZONE_FOSTERHERO_RESPONSE);
			Zone_FosterHero_Request request = new Zone_FosterHero_Request();
			request.iHeroIndex = heroIndex;
			request.iAddLevel = addLevel;
			// Hero and equipment material indices go into separate lists inside one MatrialInfo,
			// each in the order given.
			MatrialInfo mfo = new MatrialInfo();
			// Null hero or equipment lists throw in AddRange. Empty lists send no materials.
			mfo.iNeedHeroIdx.AddRange(heroIdxs);
			mfo.iNeedEquipIdx.AddRange(equipIdxs);
			request.stMatrialInfo = mfo;
			msg.m_stMsgBody.m_stZone_FosterHero_Request = request;
            // The item-consume analytics tag is set before sending, so it does not depend on the
            // outcome.
            AnalyticsManager.Instance().SetItemConsume(AnalyticsAction.b, string.Empty);
			SendMessage(msg, Level.High);
		}
    }
    
    public class StepUpHeroRequest : MessageSender
    {
        /// <summary>
        /// Uses the same material layout as the foster request, but with no level count and no
        /// analytics tag.
        /// </summary>
        public static void SendStepUpHero(int heroIdx,System.Collections.Generic.List<int> heroIdxs,System.Collections.Generic.List<int> equipIdxs) {
			ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ZONE_STEPHERO_REQUEST, ProtocolMsgID.MSGID_ZONE_STEPHERO_RESPONSE);
			Zone_StepUpHero_Request request = new Zone_StepUpHero_Request();
			request.iHeroIdx = heroIdx;
			MatrialInfo mfo = new MatrialInfo();
			mfo.iNeedHeroIdx.AddRange(heroIdxs);
			mfo.iNeedEquipIdx.AddRange(equipIdxs);
			request.stMatrialInfo = mfo;
			msg.m_stMsgBody.m_stZone_StepUpHero_Request = request;
			SendMessage(msg, Level.High);
		}
    }
    
    public class StarUpHeroRequest : MessageSender
    {
        /// <summary>
        /// Has the same shape as the step-up request. Only the message id, the request type and the
        /// hero field name iHeroIndex differ.
        /// </summary>
        public static void SendStarUpHero(int heroIndex,System.Collections.Generic.List<int> heroIdxs,System.Collections.Generic.List<int> equipIdxs) {
			ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ZONE_STARUPHERO_REQUEST, ProtocolMsgID.MSGID_ZONE_STARUPHERO_RESPONSE);
			Zone_StarUpHero_Request request = new Zone_StarUpHero_Request();
			request.iHeroIndex = heroIndex;
			MatrialInfo mfo = new MatrialInfo();
			mfo.iNeedHeroIdx.AddRange(heroIdxs);
			mfo.iNeedEquipIdx.AddRange(equipIdxs);
			request.stMatrialInfo = mfo;
			msg.m_stMsgBody.m_stZone_StarUpHero_Request = request;
			SendMessage(msg, Level.High);
		}
    }
    
    public class PveResetRequest : MessageSender
    {
        public static void SendPveReset(int pinstanceId,int crossGroupId) {
			ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ZONE_RESETPVE_REQUEST, ProtocolMsgID.MSGID_ZONE_RESETPVE_RESPONSE);
			Zone_PveReset_Request request = new Zone_PveReset_Request();
			// Both ints are cast to uint without a check, so a negative value wraps. For example,
			// -1 becomes 4294967295.
			request.uPinstanceID = (uint)pinstanceId;
			request.uCrossGrpID = (uint)crossGroupId;
			msg.m_stMsgBody.m_stZone_PveReset_Request = request;
			SendMessage(msg, Level.High);
		}
    }
    
    public class EmptyZoneRequest : MessageSender
    {
        public static void SendEmptyZone() {
            // Sends the message with only its id and no request body.
            ProtocolCSMsg msg = SendRequest(ProtocolMsgID.Zone_RESET_CHAPTER_SCORERD_REQ, ProtocolMsgID.Zone_RESET_CHAPTER_SCORERD_RSP);
			// No request body is set before this send, unlike the heartbeat and sweep-reset
			// requests, which attach an empty request object.
			SendMessage(msg, Level.High);
		}
    }
    
    public class StarRewardRequest : MessageSender
    {
        public static void SendStarReward(int insId,int rewardIndex) {
			ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ZONE_GETSTARREWARD_REQUEST, ProtocolMsgID.MSGID_ZONE_GETSTARREWARD_RESPONSE);
			Zone_GetStarReward_Request request = new Zone_GetStarReward_Request();
			// Both values are copied unchanged, and nothing here checks rewardIndex against insId.
			request.iInsId = insId;
			request.iRewardIndex = rewardIndex;
			msg.m_stMsgBody.m_stZone_GetStarReward_Request = request;
			SendMessage(msg, Level.High);
		}
    }
    
    public class GetEnergyRequest : MessageSender
    {
        public static void SendGetEnergy(int type) {
            ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ZONE_GETENERGY_REQUEST, ProtocolMsgID.MSGID_ZONE_GETENERGY_RESPONSE);
			Zone_GetEnergy_Request request = new Zone_GetEnergy_Request();
			// type is copied as a plain int with no check.
			request.iType = type;
            msg.m_stMsgBody.m_stZone_GetEnergy_Resquest = request;
			SendMessage(msg, Level.High);
		}
    }
    
    public class GetRewardRequest : MessageSender
    {
        public static void SendGetReward(QMRewardModule module,int param) {
            // Convenience overload that sends 0 as the second parameter.
            SendGetRewardWithParam(module, param, 0);
        }

        /// <summary>
        /// The module enum becomes iRewardType as an int, and both params are copied unchanged. For
        /// example, SendGetReward(m, 5) reaches here and sends iRewardParam 5 with iRewardParamB 0.
        /// </summary>
        public static void SendGetRewardWithParam(QMRewardModule module, int param,int paramB)
        {
			ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ZONE_GETREWARD_REQUEST, ProtocolMsgID.MSGID_ZONE_GETREWARD_RESPONSE);
			Zone_GetReward_Request request = new Zone_GetReward_Request();
			request.iRewardType = (int)module;
			request.iRewardParam = param;
			request.iRewardParamB = paramB;
			msg.m_stMsgBody.m_stZone_GetReward_Request = request;
			SendMessage(msg, Level.High);
		}
    }
    
    public class EquipStrengthenRequest : MessageSender
    {
        public static void SendEquipStrengthen(int slotId,bool autoDone) {
			ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ZONE_EQUIPSTRENGTHEN_REQUEST, ProtocolMsgID.MSGID_ZONE_EQUIPSTRENGTHEN_RESPONSE);
			Zone_EquipStrengthen_Request request = new Zone_EquipStrengthen_Request();
			request.iSlotId = slotId;
			// The bool is sent as 1 or 0.
			request.isAutoDone = autoDone?1:0;
			msg.m_stMsgBody.m_stZone_EquipStrengthen_Request = request;
			SendMessage(msg, Level.High);
		}
    }
    
    public class ComposeRequest : MessageSender
    {
        public static void SendCompose(int sourceId,int destId) {
            // Defaults to ONE_KEY_COMPOSE.
            SendComposeWithType(sourceId, destId, ACC_COMPOSE_TYPE.ONE_KEY_COMPOSE);
		}
        public static void SendComposeWithType(int sourceId, int destId,ACC_COMPOSE_TYPE composeType)
        {
			ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ZONE_COMPOSE_REQUEST, ProtocolMsgID.MSGID_ZONE_COMPOSE_RESPONSE);
			Zone_Compose_Request request = new Zone_Compose_Request();
			request.iSourceID = sourceId;
			request.iDesID = destId;
			// The compose type is sent as its int value.
			request.iType = (int)composeType;
			msg.m_stMsgBody.m_stZone_Compose_Request = request;
			// Item source and consume analytics are both set before sending.
			AnalyticsManager.Instance().SetItemSource(ClaimStateKind.j, EncodedStringCache.aWF());
			AnalyticsManager.Instance().SetItemConsume(AnalyticsAction.e, EncodedStringCache.aWf());
			SendMessage(msg, Level.High);
		}
    }
    
    public class EquipDecomposeRequest : MessageSender
    {
        public static void SendEquipDecompose(System.Collections.Generic.List<int> slotIds) {
			ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ZONE_EQUIPDECOMPOSE_REQUEST, ProtocolMsgID.MSGID_ZONE_EQUIPDECOMPOSE_RESPONSE);
			Zone_EquipDecompose_Request request = new Zone_EquipDecompose_Request();
            // A null list throws, and an empty list sends no slots.
            for (int i = 0; i < slotIds.Count;i++)
            {
                // Ids are added one by one in list order, so the request keeps the caller's order.
                request.iSlotId.Add(slotIds[i]);
            }
			msg.m_stMsgBody.m_stZone_EquipDecompose_Request = request;
			SendMessage(msg, Level.High);
		}
    }
    
    public class HeartBeatRequest : MessageSender
    {
        public static void SendHeartBeat() {
			ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ZONE_HEARTBEAT_REQUEST, ProtocolMsgID.MSGID_ZONE_HEARTBEAT_RESPONSE);
			// The heartbeat body is empty. Only the message id matters.
			Zone_HeartBeat_Request request = new Zone_HeartBeat_Request();
			msg.m_stMsgBody.m_stZone_HeartBeat_Request = request;
			SendMessage(msg, Level.High);
		}
    }
    
    public class UseItemRequest : MessageSender
    {
        public static void SendUseItem(int slotId,int count) {
            // b starts true, and only the PropItem check below can clear it. It alone decides
            // whether a message is built and sent.
            bool b = true;
            // Only PropItem slots are checked. For any other slot, or a null one, the request is
            // always sent.
            var slotConfig = GameContext.GetInstance().GetSelfPlayerData().GetItemBySlotId(slotId);
            if (null != slotConfig && slotConfig is IntroBehaviours.PropItem)
            {
                // The as cast cannot yield null here because the is test just passed.
                var tempConfig = slotConfig as IntroBehaviours.PropItem;
                // When the GameContext value is below the item's ItemId(), notice 153100 is shown
                // and nothing is sent.
                if (GameContext.GetInstance().GetSelfPlayerData().GetLevel() < tempConfig.ItemId())
                {
                    b = false;
                    // The notice takes an empty string and a numeric text id. Because b is now
                    // false, the method then ends without calling SendRequest.
                    NoticeManager.Instance.PopNotice(string.Empty, 153100, ColorTag.Tone1, App.Smithy.NoticeStyle.DefaultParam);
                }
            }
            
            if (b)
            {
                // The message is created only after the check passes, so a refused use leaves no
                // request built.
                ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ZONE_USEITEM_REQUEST, ProtocolMsgID.MSGID_ZONE_USEITEM_RESPONSE);
                Zone_UseItem_Request request = new Zone_UseItem_Request();
                request.iSlotId = slotId;
                // count is copied unchanged with no bounds check.
                request.iNum = count;
                msg.m_stMsgBody.m_stZone_UseItem_Request = request;

                // The test is repeated because non-PropItem slots also reach this point.
                if (null != slotConfig && slotConfig is IntroBehaviours.PropItem)
                {
                    // The value from GetMaxStack() is used as a text id for the string lookup. The
                    // result is appended to a cached prefix to form the analytics detail.
                    string name = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID((slotConfig as IntroBehaviours.PropItem).GetMaxStack());
                    // The analytics consume tag is set only for PropItem slots, and always before
                    // the send.
                    AnalyticsManager.Instance().SetItemConsume(AnalyticsAction.a, EncodedStringCache.aWG() + name);
                }

                SendMessage(msg, Level.High);
            }		
		}
    }
    
    public class SweepRequest : MessageSender
    {
        public static void SendSweep(int crossId, bool isDefaultSweep)
        {
			ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ZONE_SWEEPCROSS_REQUEST, ProtocolMsgID.MSGID_ZONE_SWEEPCROSS_RESPONSE);
			Zone_Sweep_Request request = new Zone_Sweep_Request();
			request.iCrossId = crossId;
            // A default sweep sends type 0, and any other sweep sends type 1.
            if (isDefaultSweep)
            {
                request.iSweepType = 0;
            }
            else
            {
                request.iSweepType = 1;
            }
			msg.m_stMsgBody.m_stZone_Sweep_Request = request;
            // Gold and item source analytics are tagged before sending.
            AnalyticsManager.Instance().SetGoldSource(ChatEventKey.k, string.Empty);
            AnalyticsManager.Instance().SetItemSource(ClaimStateKind.l, string.Empty);
			SendMessage(msg, Level.High);
		}
    }
    
    public class ResetSweepCdRequest : MessageSender
    {
        public static void SendResetSweepCd() {
			ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ZONE_RESETSWEEPCD_REQUEST, ProtocolMsgID.MSGID_ZONE_RESETSWEEPCD_RESPONSE);
			// Sends an empty request body. The message id alone selects the action.
			Zone_ResetSweepCD_Request request = new Zone_ResetSweepCD_Request();
			msg.m_stMsgBody.m_stZone_ResetSweepCD_Request = request;
			SendMessage(msg, Level.High);
		}
    }
}
