/*
 * Client-side record of a single mail, built from a Mail_MailData message and stored by MailPool
 * under its MailId. Deserialize overwrites every field. The pool calls it again on a live instance
 * when the same mail id arrives, so references held elsewhere see the update. SetMailStatus and
 * SetMailExtracted change only local state.
 */
namespace Acme.Blocks
{
    using Acme.Configs.CardMagic;
    using Acme.Configs.CardMagic.Mgr;
    using Acme.Svc;
    using Acme.Protoes;
    using System.Collections.Generic;

    public class MailEntity
    {
        private string mMailId = string.Empty;
        private string mSenderId = string.Empty;
        private string mSenderName = string.Empty;
        private int mSenderHeadId;
        private long mRcvTimestamp;
        private string mTitle = string.Empty;
        private string mContent = string.Empty;
        /// <summary>
        /// Attached items as Tid/Cnt pairs. The TCList getter returns this list itself rather than
        /// a copy.
        /// </summary>
        private List<TidCnt> mTCList = new List<TidCnt>();
        private Mail_MailType mMailType = Mail_MailType.MailType_Sys;
        private Mail_MailStatus mMailStatus = Mail_MailStatus.Status_UnRead;

        public MailEntity(Mail_MailData rawData)
        {
            this.Deserialize(rawData);
        }

        public string MailId { get { return this.mMailId; } }
        public string SenderId { get { return this.mSenderId; } }
        public string SenderName { get { return this.mSenderName; } }
        public int SenderHeadId { get { return this.mSenderHeadId; } }
        public long RcvTimestamp { get { return this.mRcvTimestamp; } }
        public string Title { get { return this.mTitle; } }
        public string Content { get { return this.mContent; } }
        public List<TidCnt> TCList { get { return this.mTCList; } }
        public Mail_MailType MailType { get { return this.mMailType; } }
        public Mail_MailStatus MailStatus { get { return this.mMailStatus; } }

        public void SetMailStatus(Mail_MailStatus status)
        {
            this.mMailStatus = status;
        }

        /// <summary>
        /// Marks the mail as Status_Readed and empties its attachment list so the UI shows nothing
        /// left to claim.
        /// </summary>
        public void SetMailExtracted()
        {
            this.SetMailStatus(Mail_MailStatus.Status_Readed);
            this.TCList.Clear();
        }

        /// <summary>
        /// The argument is cast with as, so anything other than a Mail_MailData becomes null and
        /// the first field access throws.
        /// </summary>
        public void Deserialize(object rawData)
        {
            var data = rawData as Mail_MailData;
            this.mMailId = data.MailId;
            this.mSenderId = data.SenderId;
            this.mSenderName = data.SenderName;
            this.mSenderHeadId = data.SenderHeadId;
            this.mRcvTimestamp = data.RcvTimestamp;
            this.mMailType = data.MailType;
            this.mTitle = data.Title;
            this.mMailStatus = data.MailStatus;
            this.mContent = data.Content;
            // Clearing before the copy keeps repeated Deserialize calls from duplicating
            // attachments. New TidCnt objects decouple the list from the message's own items.
            this.mTCList.Clear();
            foreach(var tc in data.TCList)
            {
                this.mTCList.Add(new TidCnt() { Tid = tc.Tid, Cnt = tc.Cnt});
            }
        }
    }
}
