/*
 * Builds and sends the client requests for an activity's score ranking, reward extraction, rank
 * reward claims and item exchanges. Each static Send asks MessageSender.SendRequest for a message
 * that carries the request id and its paired response id. It then creates a new request object,
 * copies the arguments into it and stores it in the body field named for that message type.
 * Finally it hands the message to SendMessage at Level.High. No state is kept between calls.
 */
using System.Collections.Generic;
using UnityEngine;
using GameProtocol;
using GameProtocol.CS;
using GameConfig;
using Display;

namespace GameRequests
{
    public class ActScoreRankRequest : MessageSender
    {
        public static void Send(int batchId, int actId)
        {
            // The request id and the response id it is paired with are passed together when the
            // message is created.
            ProtocolCSMsg msg = MessageSender.SendRequest(ProtocolMsgID.MSGID_ZONE_ACTSCORERANK_REQUEST, ProtocolMsgID.MSGID_ZONE_ACTSCORERANK_RESPONSE);
            Zone_ActScoreRank_Request request = new Zone_ActScoreRank_Request();
            request.iBatchId = batchId;
            request.iActID = actId;
            // The request has to go into the body field named for this message type, matching the
            // ids passed above.
            msg.m_stMsgBody.m_stZone_ActScoreRank_Request = request;
            MessageSender.SendMessage(msg, Level.High);
        }
    }

    /// <summary>
    /// Unlike ExtractBestHeroRequest, the caller decides whether the extract is free.
    /// </summary>
    public class ActExtractRewardRequest : MessageSender
    {
        /// <summary>
        /// All four values are copied as given, so the extract count and free flag are not checked
        /// here.
        /// </summary>
        public static void Send(int batchId, int actId, int extractCount, bool freeExtract)
        {
            ProtocolCSMsg msg = MessageSender.SendRequest(ProtocolMsgID.MSGID_ZONE_ACTEXTRACTREWARD_REQUEST, ProtocolMsgID.MSGID_ZONE_ACTEXTRACTREWARD_RESPONSE);
            Zone_ActExtractReward_Request request = new Zone_ActExtractReward_Request();
            request.iBatchId = batchId;
            request.iActId = actId;
            request.iExtractCount = extractCount;
            request.bFreeExtract = freeExtract;
            msg.m_stMsgBody.m_stZone_ActExtractReward_Request = request;
            MessageSender.SendMessage(msg, Level.High);
        }
    }

    /// <summary>
    /// Claims a rank reward for a batch; reward may be null.
    /// </summary>
    public class ActRankRewardRequest : MessageSender
    {
        /// <summary>
        /// Only the batch id is required; the chest and item values come from the reward when one
        /// is given.
        /// </summary>
        public static void Send(int batchId, QMPVPRandomReward reward)
        {
            ProtocolCSMsg msg = MessageSender.SendRequest(ProtocolMsgID.MSGID_ZONE_GETACTRANKREWARD_REQUEST, ProtocolMsgID.MSGID_ZONE_GETACTRANKREWARD_RESPONSE);
            Zone_GetActRankReward_Request request = new Zone_GetActRankReward_Request();
            request.iBatchId = batchId;
            // With a null reward only the batch id is set, and the chest and item fields keep
            // their defaults.
            if (reward != null)
            {
                // The field names differ between the two types: the reward's box id goes into the
                // chest id, and its item count goes into the item number.
                request.iChestId = reward.iBoxID;
                request.iItemID = reward.iItemID;
                request.iItemNum = reward.iItemCount;
                request.iItemType = reward.iItemType;
            }
            msg.m_stMsgBody.m_stZone_GetActRankReward_Request = request;
            MessageSender.SendMessage(msg, Level.High);
        }
    }

    public class ActExchangeRequest : MessageSender
    {
        /// <summary>
        /// Both lists are cleared and then filled, so the request carries only the items offered
        /// for this exchange.
        /// </summary>
        public static void Send(int batchId, int exchangeId, List<int> equipSlotIds, List<int> heroIndexes)
        {
            ProtocolCSMsg msg = MessageSender.SendRequest(ProtocolMsgID.MSGID_ZONE_ACTEXCHANGE_REQUEST, ProtocolMsgID.MSGID_ZONE_ACTEXCHANGE_RESPONSE);
            Zone_ActExchange_Request request = new Zone_ActExchange_Request();
            request.iBatchId = batchId;
            request.iExchangeId = exchangeId;
            request.iEquipSlotIds.Clear();
            // Equip slot ids and hero indexes go into separate lists, each in the order the caller
            // gives them.
            request.iEquipSlotIds.AddRange(equipSlotIds);
            request.iHeroIndexs.Clear();
            request.iHeroIndexs.AddRange(heroIndexes);
            msg.m_stMsgBody.m_stZone_ActExchange_Request = request;
            MessageSender.SendMessage(msg, Level.High);
        }
    }
}
