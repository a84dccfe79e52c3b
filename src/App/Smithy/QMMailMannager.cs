/*
 * Keeps the client's mail in a static dictionary keyed by mail ID, plus a second snapshot
 * dictionary that a mail view reads from. MailData values are built from protocol OneMail records
 * and carry a precomputed sort key. They are structs, so every read out of a dictionary is a copy
 * that must be written back after a change. Adding, removing, replacing or marking mail read
 * refreshes the MAIL red-point notice. CacheMails first drops expired mail, except two exempt
 * types, then copies the live set into the snapshot, which RemoveCachedMail and MarkMailRead then
 * edit alongside the live set.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Display;
using GameConfig;
using GameProtocol;

namespace App.Smithy
{
    /// <summary>
    /// 邮件管理器
    /// </summary>
    public class MailManager
    {
        /// <summary>
        /// 当前所有邮件
        /// </summary>
        private static Dictionary<int, MailData> mAllMails = new Dictionary<int, MailData>();
        /// <summary>
        /// 获取当前所有邮件
        /// </summary>
        public static List<MailData> GetAllMails()
        {
            // Builds a new list, so callers can sort or edit it without touching the dictionary;
            // the entries are struct copies, though each copy's attachment list is the same List
            // object as the stored one.
            List<MailData> result = new List<MailData>();
            foreach (int id in mAllMails.Keys)
            {
                result.Add(mAllMails[id]);
            }
            // Sorting by SortKey puts unread or attachment-bearing mail first, and newer mail
            // before older within each group; see UpdateOrderTag.
            result.Sort(MailDataCompare);
            return result;
        }

        /// <summary>
        /// 邮件排序
        /// </summary>
        static int MailDataCompare(MailData left, MailData right)
        {
            // Plain string comparison works here because every key has the same length and holds
            // only digits, so string order matches numeric order.
            return String.Compare(left.SortKey, right.SortKey);
        }

        /// <summary>
        /// 添加邮件
        /// </summary>
        public static void AddMail(MailData mail)
        {
            // A duplicate ID keeps the mail already stored and drops the new one.
            if (!mAllMails.ContainsKey(mail.MailId()))
            {
                mAllMails.Add(mail.MailId(), mail);
            }

            // The notice is refreshed even when nothing was added.
            RedPointManager.RefreshNotice(RedPointManager.NoticeType.MAIL);
        }

        /// <summary>
        /// 删除邮件
        /// </summary>
        public static void RemoveMail(int mailId)
        {
            // An unknown ID is ignored, but the notice still refreshes.
            if (mAllMails.ContainsKey(mailId))
            {
                mAllMails.Remove(mailId);
            }

            RedPointManager.RefreshNotice(RedPointManager.NoticeType.MAIL);
        }

        /// <summary>
        /// 添加一系列邮件
        /// </summary>
        public static void ReplaceAllMails(List<MailData> mails)
        {
            // Only the live set is replaced; the snapshot in mCachedMails keeps its old entries
            // until CacheMails runs again.
            mAllMails.Clear();
            for (int i = 0; i < mails.Count; i++)
            {
                MailData mail = mails[i];
                // If the incoming list repeats an ID, the first occurrence wins.
                if (!mAllMails.ContainsKey(mail.MailId()))
                {
                    mAllMails.Add(mail.MailId(), mail);
                }
            }
            RedPointManager.RefreshNotice(RedPointManager.NoticeType.MAIL);
        }

        /// <summary>
        /// 设置已读
        /// </summary>
        public static void MarkMailRead(int mailId)
        {
            if (mAllMails.ContainsKey(mailId))
            {
                // The indexer returns a copy of the struct, so SetIsRead only changes tempMail;
                // storing it back is what makes the change stick.
                MailData tempMail = mAllMails[mailId];
                // SetIsRead also rebuilds the sort key, so a read mail without attachments moves
                // behind the unread ones.
                tempMail.SetIsRead(true);
                mAllMails[mailId] = tempMail;
            }
            // The snapshot holds its own struct copies, so it has to be updated separately or the
            // open view would still show the mail as unread.
            if (mCachedMails.ContainsKey(mailId))
            {
                MailData tempMail = mCachedMails[mailId];
                tempMail.SetIsRead(true);
                mCachedMails[mailId] = tempMail;
            }

            RedPointManager.RefreshNotice(RedPointManager.NoticeType.MAIL);
        }

        /// <summary>
        /// 处理过期邮件
        /// </summary>
        private static void HandleOverdueMails()
        {
            // IDs are collected first and removed afterwards, because removing from mAllMails
            // while enumerating its Keys would throw InvalidOperationException.
            List<int> overidueMailIDList = new List<int>();

            foreach( int iMailID in mAllMails.Keys)
            {
                MailData thisMail = mAllMails[iMailID];

                // 1. 邮件已过期
                if (GetRemainingStayTime(thisMail) <= 0)
                {
                    // 2. 优先判断免除列表，免除列表中的过期邮件不会去删除
                    if (!IsSpecialMailType(thisMail.MailType()))
                    {
                        overidueMailIDList.Add(iMailID);
                    }
                }
            }

            for (int i = 0; i < overidueMailIDList.Count; ++i)
            {
                // Each removal goes through RemoveMail, so the notice refreshes once per expired
                // mail; the snapshot is not touched here.
                RemoveMail(overidueMailIDList[i]);
            }

        }

        /// <summary>
        /// 已缓存好的邮件
        /// </summary>
        private static Dictionary<int, MailData> mCachedMails = new Dictionary<int, MailData>();
        /// <summary>
        /// 获取已缓存的邮件
        /// </summary>
        public static List<MailData> GetCachedMails()
        {
            List<MailData> result = new List<MailData>();
            foreach (int id in mCachedMails.Keys)
            {
                result.Add(mCachedMails[id]);
            }
            result.Sort(MailDataCompare);
            return result;
        }

        /// <summary>
        /// 打开界面时会缓存邮件
        /// </summary>
        public static void CacheMails()
        {
            // Expired mail is purged from the live set first, so the snapshot does not start out
            // with mail that should already be gone.
            HandleOverdueMails();

            // The snapshot is rebuilt from scratch; Add cannot hit a duplicate because the live
            // keys are unique.
            mCachedMails.Clear();
            foreach (int mailId in mAllMails.Keys)
            {
                MailData mail = mAllMails[mailId];
                mCachedMails.Add(mailId, mail);
            }
        }

        /// <summary>
        /// 删除缓存刷新界面时邮件
        /// </summary>
        public static void RemoveCachedMail(int mailId)
        {
            // Removes the mail only from the snapshot, leaving it in the live set and leaving the
            // red-point notice unchanged.
            if (mCachedMails.ContainsKey(mailId))
            {
                mCachedMails.Remove(mailId);
            }
        }

        /// <summary>
        /// 获取是否有未读或带附件的邮件
        /// </summary>
        public static bool HasClaimableMails()
        {
            {
                bool haveClaimableMail = false;
                foreach (int mailId in mAllMails.Keys)
                {
                    // Returns true as soon as one mail is unread or still has attachments; an
                    // empty mailbox gives false.
                    if (!mAllMails[mailId].IsRead() || mAllMails[mailId].Attachments().Count > 0)
                    {
                        haveClaimableMail = true;
                        break;
                    }
                }
                return haveClaimableMail;
            }
        }

        /// <summary>
        /// 获取有奖励的邮件
        /// </summary>
        public static List<MailData> GetMailsWithAttachments()
        {
            List<MailData> rewardMails = new List<MailData>();
            foreach (int mailId in mAllMails.Keys)
            {
                MailData mail = mAllMails[mailId];
                // Any mail with at least one attachment counts, whether read or not.
                if (mail.Attachments().Count > 0)
                {
                    rewardMails.Add(mail);
                }
            }
            return rewardMails;
        }
        /// <summary>
        /// 获取邮件剩余存在时间
        /// </summary>
        public static int GetRemainingStayTime(MailData qmMail)
        {
            DateTime current = GameUtility.GetServerTime();
            // Age in whole seconds from the send time to the current server time; no time-zone
            // conversion happens here.
            int alreadyExistTime = (int)(current - qmMail.SendTime()).TotalSeconds;
            QMMailParams mailCfg = QMConfigCenter.Instance.MailParamsConfigMgr.Config;

            // 有附件和无附件的邮件存在时间不同
            int leftTime = qmMail.Attachments().Count > 0 ? mailCfg.iStayTime_HasRewards : mailCfg.iStayTime_NoRewards;

            // Example: with a configured stay time of 86400 seconds and a mail sent 3600 seconds
            // ago, the result is 82800. Once the age reaches the stay time, the result is zero or
            // below, which HandleOverdueMails treats as expired.
            int totalStayTime = leftTime - alreadyExistTime;
            return totalStayTime;
        }

        /// <summary>
        /// 是否免除自动清理的某类邮件
        /// </summary>
        public static bool IsSpecialMailType( QMMailType mailType )
        {
            // Mail of these two types is kept by HandleOverdueMails even after its stay time runs
            // out.
            return mailType == QMMailType.TYPE_MAIL_DAILY_REWARD ||
                   mailType == QMMailType.TYPE_MAIL_SPAWN_INVITE_CODE;
        }
    }

    /// <summary>
    /// 邮件数据
    /// </summary>
    public struct MailData
    {
        /// <summary>
        /// 排序信息
        /// </summary>
        private string mOrderTimeString;
        /// <summary>
        /// 是否已读
        /// </summary>
        private bool mHaveRead;
        /// <summary>
        /// 获取排序信息
        /// </summary>
        public string SortKey
        {
            get { return mOrderTimeString; }
            private set { mOrderTimeString = value; }
        }
        /// <summary>
        /// 邮件ID
        /// </summary>
        private int mId;
        /// <summary>
        /// 获取邮件ID
        /// </summary>
        public int MailId() { return mId; }
        private void MailId(int value) { mId = value; }
        /// <summary>
        /// 发送者
        /// </summary>
        private string mSenderName;
        /// <summary>
        /// 获取发送者
        /// </summary>
        public string SenderName() { return mSenderName; }
        private void SenderName(string value) { mSenderName = value; }
        /// <summary>
        /// 接收者
        /// </summary>
        private string mRecieverName;
        /// <summary>
        /// 获取接收者
        /// </summary>
        public string RecipientName() { return mRecieverName; }
        private void RecipientName(string value) { mRecieverName = value; }
        /// <summary>
        /// 标题
        /// </summary>
        private string mTitle;
        /// <summary>
        /// 获取邮件标题
        /// </summary>
        public string Title() { return mTitle; }
        private void Title(string value) { mTitle = value; }
        /// <summary>
        /// 邮件内容
        /// </summary>
        private string mContent;
        /// <summary>
        /// 获取邮件内容
        /// </summary>
        public string Content() { return mContent; }
        private void Content(string value) { mContent = value; }
        /// <summary>
        /// 发送时间
        /// </summary>
        private DateTime mSendDateTime;
        /// <summary>
        /// 获取发送时间
        /// </summary>
        public DateTime SendTime() { return mSendDateTime; }
        private void SendTime(DateTime value) { mSendDateTime = value; }
        /// <summary>
        /// 邮件类型
        /// </summary>
        private QMMailType mMailType;
        /// <summary>
        /// 获取邮件类型
        /// </summary>
        public QMMailType MailType() { return mMailType; }
        private void MailType(QMMailType value) { mMailType = value; }
        /// <summary>
        /// 获取是否已读
        /// </summary>
        public bool IsRead() { return mHaveRead; }
        /// <summary>
        /// 设置是否已读
        /// </summary>
        public void SetIsRead(bool value)
        {
            mHaveRead = value;
            // The sort key depends on the read flag, so it is rebuilt on every change.
            UpdateOrderTag();
        }
        /// <summary>
        /// 附件
        /// </summary>
        private List<MailAttachment> mRewards;
        public List<MailAttachment> Attachments() { return mRewards; }
        private void Attachments(List<MailAttachment> value) { mRewards = value; }

        /// <summary>
        /// Chaining to this() zero-initializes every field first, which a struct constructor needs
        /// before it may call its own instance methods such as MailId(value).
        /// </summary>
        public MailData(OneMail oneMail) : this()
        {
            MailId(oneMail.iMailId);
            // A null or empty sender name is replaced with a localized default text.
            SenderName(String.IsNullOrEmpty(oneMail.strSenderName) ? LocalizedText2.GetTextById(202150) : oneMail.strSenderName);
            RecipientName(oneMail.strRecverName);
            Title(oneMail.strTitle);
            Content(oneMail.strContent);
            // Example: iSendDateTime 0 gives 1970-01-01 08:00:00, and 3600 gives 09:00:00 the same
            // day.
            SendTime(new DateTime(1970, 1, 1, 0, 0, 0).AddSeconds(oneMail.iSendDateTime).AddHours(8)); //以1970年起的秒数 + 8个小时
            // Any nonzero read tag counts as read.
            mHaveRead = oneMail.iReadTag == 0 ? false : true;
            // The list is created even when there are no attachments, so Attachments() returns an
            // empty list rather than null for mail built here.
            Attachments(new List<MailAttachment>());
            for (int i = 0; i < oneMail.stMailAttachment.stAttachments.Count; ++i)
            {
                OneAttachment ss = oneMail.stMailAttachment.stAttachments[i];
                MailAttachment tempReward = new MailAttachment(ss);
                Attachments().Add(tempReward);
            }
            MailType((QMMailType)oneMail.iMailType);
            // 邮件是否已读与领奖状态
            UpdateOrderTag();
        }

        /// <summary>
        /// Builds the 15-digit SortKey: a leading 0 for mail that is unread or has attachments, or
        /// 1 otherwise, then a 14-digit descending time value. Ascending string order therefore
        /// gives those mails first, and newer mail before older.
        /// </summary>
        private void UpdateOrderTag()
        {
            StringBuilder sb = new StringBuilder();

            if (!this.IsRead() || this.Attachments().Count > 0)
            {
                sb.Append("0"); //在排序时让这两种标记获得最前方的位置
            }
            else
            {
                sb.Append("1");
            }

            // The time part uses month, day, hour, minute and second.
            string timeValidSeconds = this.SendTime().ToString("MMddHHmmss");
            // Subtracting from 99999999999999 turns later times into smaller numbers. Example:
            // 03-15 12:30:45 gives "0315123045", parsed as 315123045, giving 99999684876954 padded
            // to 14 digits; an unread mail sent then gets the key "099999684876954".
            sb.Append((99999999999999L - long.Parse(timeValidSeconds)).ToString("00000000000000"));

            this.mOrderTimeString = sb.ToString();
        }

    }

    /// <summary>
    /// 邮件附件
    /// </summary>
    public struct MailAttachment
    {
        /// <summary>
        /// 附件奖励类型
        /// </summary>
        private ECONOMY_RESOURCE_TYPE mRewardType;
        /// <summary>
        /// 道具ID
        /// </summary>
        private int mId;
        /// <summary>
        /// 道具数量
        /// </summary>
        private int mAmount;
        /// <summary>
        /// 获取附件奖励类型
        /// </summary>
        public ECONOMY_RESOURCE_TYPE ResourceType() { return mRewardType; }
        private void ResourceType(ECONOMY_RESOURCE_TYPE value) { mRewardType = value; }
        /// <summary>
        /// 获取道具ID
        /// </summary>
        public int ResourceId() { return mId; }
        private void ResourceId(int value) { mId = value; }
        /// <summary>
        /// 获取道具数量
        /// </summary>
        public int ResourceCount
        {
            get { return mAmount; }
            private set { mAmount = value; }
        }
        /// <summary>
        /// Chaining to this() zeroes all fields before the instance setters run. The drop type is
        /// mapped to ECONOMY_RESOURCE_TYPE through ConfigTypeConverter, while the ID and count are
        /// copied as given.
        /// </summary>
        public MailAttachment(OneAttachment t) : this()
        {
            ResourceType(ConfigTypeConverter.ConvertResourceType(t.iDropType));
            ResourceId(t.iDropId);
            ResourceCount = t.iDropNum;
        }
    }
}
