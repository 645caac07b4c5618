/*
 * Keeps the client mail cache in a MailPool in step with the server. Each Req method sends a
 * request over the shared socket. Each Resp callback, registered in Init, checks the error code,
 * applies the change to the pool, raises the matching public event where one exists and refreshes
 * the mail red point. Marking a mail read is the exception: the pool is updated locally first, and
 * no reply handler is registered for it.
 */
using Acme.Blocks;
using Acme.Client.Net;
using Acme.Protoes;
using Acme.Server.Common;
using Acme.Server.Common.Err;
using System;
using System.Collections.Generic;

namespace Acme.Svc
{
    public class MailSvc : SvcBase<MailSvc>
    {
        private MailPool mMailPool = new MailPool();

        public MailSvc() { }

        public override void Init()
        {
            // Handlers are added in Init, so replies are only handled once Init has run.
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Mail_GetMailList>(cmdId: CMD_Mail.CMD_SC_Mail_GetMailList, callback: RespGetMailList));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Mail_RcvNewMails>(cmdId: CMD_Mail.CMD_SC_Mail_RcvNewMails, callback: RespRcvNewMails));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Mail_RemoveMails>(cmdId: CMD_Mail.CMD_SC_Mail_RemoveMails, callback: RespRemoveMails));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Mail_SendMail>(cmdId: CMD_Mail.CMD_SC_Mail_SendMail, callback: RespSendMail));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Mail_ExtractAttachment>(cmdId: CMD_Mail.CMD_SC_Mail_ExtractAttachment, callback: RespExtractAttachment));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Mail_ExtractAll>(cmdId: CMD_Mail.CMD_SC_Mail_ExtractAll, callback: RespExtractAll));
        }

        public override void Sweep()
        {
            base.Sweep();
            mMailPool.Sweep();
        }

        public MailPool MailPool => mMailPool;

        public void ReqGetMailList()
        {
            CS_Mail_GetMailList pbdata = new CS_Mail_GetMailList();
            NetSvc.SocketSvcInstance.SendProtoData(CMD_Mail.CMD_CS_Mail_GetMailList, pbdata);
        }
        private void RespGetMailList(SocketSvc socketSvc, string cmdId, SC_Mail_GetMailList protoData)
        {
            // On an error code the pool is left as it was, but the red point is still refreshed
            // below.
            if (!ErrInfo.CheckIsSucc(protoData.ErrCode))
            {
                Singleton<SysEventSvc>.Instance.RaiseErrEvent(protoData.ErrCode);
            }
            else
            {
                // The list arrives in segments. The first segment (CurSeg 1) clears the pool so a
                // full reload replaces old mail. A reply with CurSeg 2 or higher appends to what
                // is already cached.
                if (protoData.CurSeg == 1)
                {
                    MailPool.Sweep();
                }
                foreach (var pbData in protoData.MailDataList)
                {
                    mMailPool.AddMail(pbData);
                }
            }
            // Refreshing on every path keeps the mail badge in step with whatever the pool now
            // holds.
            Singleton<RedPointSvc>.Instance.RefreshRedPoint_Mail();
        }

        public event Action<SC_Mail_RcvNewMails> RcvNewMailEvent;
        private void RaiseRcvNewMailEvent(SC_Mail_RcvNewMails pbdata)
        {
            RcvNewMailEvent?.Invoke(pbdata);
        }
        private void RespRcvNewMails(SocketSvc socketSvc, string cmdId, SC_Mail_RcvNewMails protoData)
        {
            // Pushed mails are added without an error check, and then the event fires so listeners
            // can read them from the pool.
            foreach (var pbData in protoData.MailDataList)
            {
                mMailPool.AddMail(pbData);
            }
            RaiseRcvNewMailEvent(protoData);
            Singleton<RedPointSvc>.Instance.RefreshRedPoint_Mail();
        }

        public void ReqRemoveMails(List<string> mailIdList)
        {
            CS_Mail_RemoveMails pbdata = new CS_Mail_RemoveMails();
            // The caller's list is copied into the request. The pool only changes when the reply
            // echoes back the removed ids.
            pbdata.MailIdList.AddRange(mailIdList);
            NetSvc.SocketSvcInstance.SendProtoData(CMD_Mail.CMD_CS_Mail_RemoveMails, pbdata);
        }
        private void RespRemoveMails(SocketSvc session, string cmdId, SC_Mail_RemoveMails protoData)
        {
            if (!ErrInfo.CheckIsSucc(protoData.ErrCode))
            {
                Singleton<SysEventSvc>.Instance.RaiseErrEvent(protoData.ErrCode);
            }
            else
            {
                // Removes the ids listed in the reply, not those passed to ReqRemoveMails.
                mMailPool.RemoveMails(protoData.MailIdList);
            }
            Singleton<RedPointSvc>.Instance.RefreshRedPoint_Mail();
        }

        public event Action<SC_Mail_SendMail> SendMailEvent;
        private void RaiseSendMailEvent(SC_Mail_SendMail pbdata)
        {
            SendMailEvent?.Invoke(pbdata);
        }
        public void ReqSendMail(string toPlayerId, string content)
        {
            // The title is always the fixed string none; only the recipient and content come from
            // the caller. The reply updates no cache and is only forwarded to SendMailEvent.
            CS_Mail_SendMail pbdata = new CS_Mail_SendMail()
            {
                ToPlayerId = toPlayerId,
                Title = "none",
                Content = content,
            };
            NetSvc.SocketSvcInstance.SendProtoData(CMD_Mail.CMD_CS_Mail_SendMail, pbdata);
        }
        private void RespSendMail(SocketSvc session, string cmdId, SC_Mail_SendMail protoData)
        {
            RaiseSendMailEvent(protoData);
        }

        public event Action<SC_Mail_ExtractAttachment> ExtractAttachmentEvent;
        private void RaiseExtractAttachmentEvent(SC_Mail_ExtractAttachment pbdata)
        {
            ExtractAttachmentEvent?.Invoke(pbdata);
        }
        public void ReqExtractAttachment(string mailId)
        {
            CS_Mail_ExtractAttachment pbdata = new CS_Mail_ExtractAttachment()
            {
                MailId = mailId,
            };
            NetSvc.SocketSvcInstance.SendProtoData(CMD_Mail.CMD_CS_Mail_ExtractAttachment, pbdata);
        }
        private void RespExtractAttachment(SocketSvc socketSvc, string cmdId, SC_Mail_ExtractAttachment protoData)
        {
            // The cached mail is marked extracted only on success; the event and red point refresh
            // happen in either case.
            if (ErrInfo.CheckIsSucc(protoData.ErrCode))
            {
                //更新信件
                MailEntity mail = mMailPool.GetMail(protoData.MailId);
                mail.SetMailExtracted();
            }

            //通知
            RaiseExtractAttachmentEvent(protoData);
            Singleton<RedPointSvc>.Instance.RefreshRedPoint_Mail();
        }

        public event Action<SC_Mail_ExtractAll> ExtractAllEvent;
        private void RaiseExtractAllEvent(SC_Mail_ExtractAll pbdata)
        {
            ExtractAllEvent?.Invoke(pbdata);
        }
        public void ReqExtractAll()
        {
            CS_Mail_ExtractAll pbdata = new CS_Mail_ExtractAll();
            NetSvc.SocketSvcInstance.SendProtoData(CMD_Mail.CMD_CS_Mail_ExtractAll, pbdata);
        }
        private void RespExtractAll(SocketSvc socketSvc, string cmdId, SC_Mail_ExtractAll protoData)
        {
            if(ErrInfo.CheckIsSucc(protoData.ErrCode))
            {
                // Uses the ids returned by the server rather than scanning the pool for mails with
                // attachments.
                foreach(string mailId in protoData.MailIdList)
                {
                    MailEntity mail = mMailPool.GetMail(mailId);
                    mail.SetMailExtracted();
                }
            }

            RaiseExtractAllEvent(protoData);
            Singleton<RedPointSvc>.Instance.RefreshRedPoint_Mail();
        }

        public void ReqReaded(string mailId)
        {
            // The read flag is set locally before the request is sent, and the red point is
            // refreshed straight away, so the badge updates without waiting for the server.
            mMailPool.ReadMail(mailId);

            CS_Mail_Readed pbdata = new CS_Mail_Readed()
            {
                MailId = mailId,
            };
            NetSvc.SocketSvcInstance.SendProtoData(CMD_Mail.CMD_CS_Mail_Readed, pbdata);
            Singleton<RedPointSvc>.Instance.RefreshRedPoint_Mail();
        }

    }//end class
}//end namespace
