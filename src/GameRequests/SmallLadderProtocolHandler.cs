/*
 * Builds and sends the qualifying requests: each static Send asks MessageSender.SendRequest for a
 * message paired with its request and expected response ids, fills the matching request body on
 * it, and hands it to SendMessage with Level.High. Callers need no instance, and the six classes
 * differ only in their ids and request fields.
 */
using UnityEngine;
using Display;
using GameProtocol;
using GameProtocol.CS;

namespace GameRequests
{
	public class FetchQualifyingPlySender : MessageSender
	{
		/// <summary>
		/// Fetches a qualifying player by world and role id; the request field is iRoleId here but
		/// iRoleID in the start-fight request.
		/// </summary>
		public static void Send(int worldId, int roleId)
		{
			ProtocolCSMsg msg = MessageSender.SendRequest(ProtocolMsgID.MSGID_ZONE_FETCHQUALIFYINGPLY_REQUEST, ProtocolMsgID.MSGID_ZONE_FETCHQUALIFYINGPLY_RESPONSE);
			Zone_FetchQualifyingPly_Request request = new Zone_FetchQualifyingPly_Request();
			request.iRoleId = roleId;
			request.iWorldId = worldId;
			msg.m_stMsgBody.m_stZone_FetchQualifyingPly_Request = request;
			MessageSender.SendMessage(msg, Level.High);
		}
	}

	public class StartQualifyingFightSender : MessageSender
	{
		/// <summary>
		/// Both ids are copied into the request as given; no range check is made here.
		/// </summary>
		public static void Send(int worldId, int roleId)
		{
			ProtocolCSMsg msg = MessageSender.SendRequest(ProtocolMsgID.MSGID_ZONE_STARTQUALIFYINGFIGHT_REQUEST, ProtocolMsgID.MSGID_ZONE_STARTQUALIFYINGFIGHT_RESPONSE);
			Zone_StartQualifyingFight_Request request = new Zone_StartQualifyingFight_Request();
			request.iRoleID = roleId;
			request.iWorldId = worldId;
			msg.m_stMsgBody.m_stZone_StartQualifyingFight_Request = request;
			MessageSender.SendMessage(msg, Level.High);
		}
	}

	public class FinishQualifyingFightSender : MessageSender
	{
		/// <summary>
		/// The enum result is cast to int for the wire field iResult, so the enum's numeric values
		/// are what the server receives.
		/// </summary>
		public static void Send(GameConfig.QMCombatResult result)
		{
			ProtocolCSMsg msg = MessageSender.SendRequest(ProtocolMsgID.MSGID_ZONE_FINQUALIFYINGFIGHT_REQUEST, ProtocolMsgID.MSGID_ZONE_FINQUALIFYINGFIGHT_RESPONSE);
			Zone_FinQualifyingFight_Request request = new Zone_FinQualifyingFight_Request();
			request.iResult = (int)result;
			msg.m_stMsgBody.m_stZone_FinQualifyingFight_Request = request;
			MessageSender.SendMessage(msg, Level.High);
		}
	}

	public class ClearQualifyingCdSender : MessageSender
	{
		/// <summary>
		/// These requests carry no fields, but an empty body object is still attached before
		/// sending.
		/// </summary>
		public static void Send()
		{
			ProtocolCSMsg msg = MessageSender.SendRequest(ProtocolMsgID.MSGID_ZONE_CLEARQUALIFYINGFIGHTCD_REQUEST, ProtocolMsgID.MSGID_ZONE_CLEARQUALIFYINGFIGHTCD_RESPONSE);
			Zone_ClearQualifyingFightCD_Request request = new Zone_ClearQualifyingFightCD_Request();
			msg.m_stMsgBody.m_stZone_ClearQualifyingFightCD_Request = request;
			MessageSender.SendMessage(msg, Level.High);
		}
	}

	public class RefreshQualifyingInfoSender : MessageSender
	{
		public static void Send()
		{
			ProtocolCSMsg msg = MessageSender.SendRequest(ProtocolMsgID.MSGID_ZONE_REFRSHQUALIFYINGINFO_REQUEST, ProtocolMsgID.MSGID_ZONE_REFRSHQUALIFYINGINFO_RESPONSE);
			Zone_RefreshQualifyingInfo_Request request = new Zone_RefreshQualifyingInfo_Request();
			msg.m_stMsgBody.m_stZone_RefreshQualifyingInfo_Request = request;
			MessageSender.SendMessage(msg, Level.High);
		}
	}

	public class QualifyingRecordSender : MessageSender
	{
		public static void Send()
		{
			ProtocolCSMsg msg = MessageSender.SendRequest(ProtocolMsgID.MSGID_ZONE_FETCHQUALIFYINGRECORD_REQUEST, ProtocolMsgID.MSGID_ZONE_FETCHQUALIFYINGRECORD_RESPONSE);
			Zone_QualifyingCombatRecord_Request request = new Zone_QualifyingCombatRecord_Request();
			msg.m_stMsgBody.m_stZone_QualifyingCombatRecord_Request = request;
			MessageSender.SendMessage(msg, Level.High);
		}
	}
}
