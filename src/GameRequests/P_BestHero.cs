/*
 * Sends the best-hero activity's ranking list request and its hero extraction request. Neither
 * takes a batch or activity id from the caller. Each reads the current ACT_BEST_HERO activity from
 * the ActivityManager singleton, copies that activity's batch and activity ids into the request,
 * and sends it at Level.High. Extraction also sets its free flag locally from the free recruit
 * time.
 */
using UnityEngine;
using GameProtocol;
using GameProtocol.CS;
using GameConfig;
using Display;
using Activities;
using App.Smithy;

namespace GameRequests
{
    public class BestHeroRankRequest : MessageSender
    {
        public static void Send()
        {
            ProtocolCSMsg msg = MessageSender.SendRequest(ProtocolMsgID.MSGID_ZONE_BESTHERORANKLIST_REQUEST, ProtocolMsgID.MSGID_ZONE_BESTHERORANKLIST_RESPONSE);
            Zone_BestHeroRankList_Request request = new Zone_BestHeroRankList_Request();
            // Assumes an activity of this type is running; with none, the next line dereferences
            // null.
            ActivityEntry activity = ActivityManager.GetInstance().GetCurrentActivity(SQMActivityType.ACT_BEST_HERO);
            request.iBatchId = activity.GetBatchId();
            request.iActID = activity.GetActivityId();
            msg.m_stMsgBody.m_stZone_BestHeroRankList_Request = request;
            MessageSender.SendMessage(msg, Level.High);
        }
    }

    public class ExtractBestHeroRequest : MessageSender
    {
        /// <summary>
        /// Only the count comes from the caller. With a free recruit time of 1000, a server time of
        /// 1000 or later sends true and a time of 999 sends false, because the comparison includes
        /// equality.
        /// </summary>
        public static void Send(int extractCount)
        {
            ProtocolCSMsg msg = MessageSender.SendRequest(ProtocolMsgID.MSGID_ZONE_EXTRACTBESTHERO_REQUEST, ProtocolMsgID.MSGID_ZONE_EXTRACTBESTHERO_RESPONSE);
            Zone_ExtractBestHero_Request request = new Zone_ExtractBestHero_Request();
            ActivityEntry activity = ActivityManager.GetInstance().GetCurrentActivity(SQMActivityType.ACT_BEST_HERO);
            request.iBatchId = activity.GetBatchId();
            request.iActId = activity.GetActivityId();
            request.iExtractCount = extractCount;
            // The extract is flagged free once the free recruit time has arrived, measured against
            // server time rather than the local clock.
            request.bFreeExtract = TimeLimitHerosState.GetFreeRecruitTime() <= GameUtility.GetServerTimestamp();
            msg.m_stMsgBody.m_stZone_ExtractBestHero_Request = request;
            MessageSender.SendMessage(msg, Level.High);
        }
    }
}
