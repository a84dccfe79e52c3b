/*
 * Sends the mail requests: fetching the list, reading one mail, collecting attachments and a test
 * mail. Each pairs its request id with a response id and sends at Level.High. Attachment
 * collection takes either one id or a list. The one-id form wraps its id and calls the list form,
 * so both build the same request.
 */
using System;
using System.Collections.Generic;
using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ProgressRequests
{
    public class FetchMailListRequest : MessageSender
    {
        public static void Send()
        {
            ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ZONE_FETCHMAILLIST_REQUEST, ProtocolMsgID.MSGID_ZONE_FETCHMAILLIST_RESPONSE);

            Zone_FetchMailList_Request request = new Zone_FetchMailList_Request();
            msg.m_stMsgBody.m_stZone_FetchMailList_Request = request;

            SendMessage(msg, Level.High);
        }
    }

    public class ReadMailRequest : MessageSender
    {
        public static void Send(Int32 mailId)
        {
            ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ZONE_READMAIL_REQUEST, ProtocolMsgID.MSGID_ZONE_READMAIL_RESPONSE);

            var request = new Zone_ReadMail_Request();
            request.iMailId = mailId;
            msg.m_stMsgBody.m_stZone_ReadMail_Request = request;

            SendMessage(msg, Level.High);
        }
    }

    public class RecvAttachmentsRequest : MessageSender
    {
        public static void Send(Int32 mailId)
        {
            List<Int32> mailIds = new List<Int32>();
            mailIds.Add(mailId);
            // Mail 7 becomes the list [7], so the request matches a batch of one.
            Send(mailIds);
        }

        public static void Send(List<Int32> mailIds)
        {
            ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ZONE_RECVATTACHMENTS_REQUEST, ProtocolMsgID.MSGID_ZONE_RECVATTACHMENTS_RESPONSE);

            Zone_RecvAttachments_Request request = new Zone_RecvAttachments_Request();
            // The ids are added in caller order; an empty list still sends a request, with no ids
            // in it.
            request.iMailIds.AddRange(mailIds);
            msg.m_stMsgBody.m_stZone_RecvAttachments_Request = request;

            SendMessage(msg, Level.High);
        }
    }

    public class TestMailRequest : MessageSender
    {
        public static void Send(Int32 mailId)
        {
            // Uses the mail-module message ids rather than the zone ids above, but carries the
            // mail id the same way.
            ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_MAIL_TESTMAIL_REQUEST, ProtocolMsgID.MSGID_MAIL_TESTMAIL_RESPONSE);

            Zone_TestMail_Request request = new Zone_TestMail_Request();
            request.iMailId = mailId;
            msg.m_stMsgBody.m_stZone_TestMail_Request = request;

            SendMessage(msg, Level.High);
        }
    }
}
