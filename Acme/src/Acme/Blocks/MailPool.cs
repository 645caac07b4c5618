/*
 * Stores the client's mails by id and serves them as a sorted list. AddMail inserts a new mail or
 * refreshes the existing entity in place, and ReadMail marks one mail Status_Readed. RemoveMails
 * deletes by id and then notifies listeners through RemoveMailsEvent. GetMailList filters the
 * mails and orders them so locked and unread mails come ahead of the rest, and Sweep empties the
 * pool.
 */
namespace Acme.Blocks
{
    using Acme.Configs.CardMagic;
    using Acme.Configs.CardMagic.Mgr;
    using Acme.Svc;
    using Acme.Server.Common;
    using Acme.Server.Common.Extend;
    using Acme.Protoes;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class MailPool : ISweep
    {
        private Dictionary<string, MailEntity> mMailMap = new Dictionary<string, MailEntity>();

        public MailPool() { }

        public void Sweep()
        {
            this.mMailMap.Clear();
        }

        public MailEntity GetMail(string mailId)
        {
            MailEntity val = null;
            this.mMailMap.TryGetValue(mailId, out val);
            return val;
        }
        /// <summary>
        /// A null filter keeps every mail. The result is a new list, so sorting it leaves the pool
        /// unchanged.
        /// </summary>
        public List<MailEntity> GetMailList(Func<MailEntity, bool> filter = null)
        {
            var lst = this.mMailMap.Values.Where(x => filter == null ? true : filter(x)).ToList();
            
            // Status shifts the sort key: Status_Lucked sorts as two years newer and Status_UnRead
            // as one year newer, so those groups come first and each is newest first.
            Func<MailEntity, int> func_GetSortVal = x =>
            {
                // The DateTime(long) constructor reads RcvTimestamp as ticks. Example: an unread
                // mail received at time T gets a key of T plus one year, so it sorts above a read
                // mail received up to a year after T.
                var tmpDateTime = new DateTime(x.RcvTimestamp);
                switch (x.MailStatus)
                {
                    case Mail_MailStatus.Status_Lucked:
                        tmpDateTime = tmpDateTime.AddYears(2);
                        break;
                    case Mail_MailStatus.Status_UnRead:
                        tmpDateTime = tmpDateTime.AddYears(1);
                        break;
                    default:
                        break;
                }
                return Singleton<HelpSvc>.Instance.GetSecondsFromBaseTime(tmpDateTime);
            };
            lst.Sort((x, y) =>
            {
                int xSortVal = func_GetSortVal(x);
                int ySortVal = func_GetSortVal(y);
                // Subtracting x from y puts larger keys first, so within each status group the
                // newest mail comes first.
                return ySortVal - xSortVal;
            });
            return lst;
        }
        public int GetMailCnt()
        {
            return this.mMailMap.Count;
        }

        public void AddMail(Mail_MailData mailData)
        {
            // Updating the existing entity keeps references held elsewhere valid. Because of this
            // lookup, the Add below never meets a duplicate key.
            var entity = this.GetMail(mailData.MailId);
            if (null != entity)
            {
                entity.Deserialize(mailData);
                return;
            }
            entity = new MailEntity(mailData);
            this.mMailMap.Add(entity.MailId, entity);
        }

        public event Action<List<string>> RemoveMailsEvent;
        private void RaiseRemoveMailsEvent(List<string> mailIdList)
        {
            if (null != this.RemoveMailsEvent)
            { this.RemoveMailsEvent(mailIdList); }
        }
        public void RemoveMails(List<string> mailIdList)
        {
            // Ids that are not in the pool are skipped silently.
            foreach (var mailId in mailIdList)
            {
                if (this.mMailMap.ContainsKey(mailId))
                {
                    this.mMailMap.Remove(mailId);
                }
            }
            // The event fires once, after all removals, and receives the caller's full list,
            // including any ids that were not present.
            this.RaiseRemoveMailsEvent(mailIdList);
        }

        public void ReadMail(string mailId)
        {
            var mail = this.GetMail(mailId);
            // An unknown id is ignored.
            if (null != mail)
            {
                mail.SetMailStatus(Mail_MailStatus.Status_Readed);
            }
        }
    }
}
