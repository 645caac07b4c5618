/*
 * Shows the mail pool as a list of numbered slots, one element view per mail, and keeps that list
 * in step with the mail service. Start subscribes to the new-mail, removal, extraction and
 * extract-all events before Init builds the slots. OnDestroy releases the same four handlers, so
 * the singleton no longer calls into a destroyed view. Each addition or removal of slots is
 * followed by a sort and a refresh of the no-data label. The button handlers only send requests
 * and never touch the slots themselves.
 */
using UnityEngine;
using System.Collections.Generic;

using Acme.Server.Common;
using Acme.Blocks;
using Acme.Protoes;
using Acme.Svc;
using System.Linq;
using System;
using Acme.Configs.CardMagic;

public class MailListViewScript : ElemCollBaseViewScript<MailSlotViewScript, MailElemViewScript> {

    [SerializeField]
    private UnityEngine.UI.Text mLbl_NoData;

    protected override void Start() {
        base.Start();

        Singleton<MailSvc>.Instance.RcvNewMailEvent += OnMailSvc_RcvNewMail;
        Singleton<MailSvc>.Instance.MailPool.RemoveMailsEvent += OnMailPool_RemoveMails;
        Singleton<MailSvc>.Instance.ExtractAttachmentEvent += OnMailSvc_ExtractAttachment;
        Singleton<MailSvc>.Instance.ExtractAllEvent += OnMailSvc_ExtractAll;

        Init();
    }

    protected override void OnDestroy() {
        Singleton<MailSvc>.Instance.RcvNewMailEvent -= OnMailSvc_RcvNewMail;
        Singleton<MailSvc>.Instance.MailPool.RemoveMailsEvent -= OnMailPool_RemoveMails;
        Singleton<MailSvc>.Instance.ExtractAttachmentEvent -= OnMailSvc_ExtractAttachment;
        Singleton<MailSvc>.Instance.ExtractAllEvent -= OnMailSvc_ExtractAll;
        base.OnDestroy();
    }

    public void Init() {
        var mails = Singleton<MailSvc>.Instance.MailPool.GetMailList();
        // Slot numbers are 1-based: mail i-1 goes into slot i.
        for(int i = 1; i <= mails.Count; ++i) {
            var elemView = CreateMailElemView(mails[i - 1]);
            AddElemViewToSlot(elemView, i);
        }
        RefreshUI();
        Sort();
    }

    protected override void OnElemSlotClicked(MailSlotViewScript slot) {
        var elemView = slot.GetElemView();
        // Clicks on empty slots are ignored.
        if(null == elemView) {
            return;
        }

        var mail = elemView.GetElem<MailEntity>();
        PageMgr.Instance.ShowPage<MailDetailPageScript>(new MailDetailPageScript.Para { Mail = mail });
        // A read request is sent only for unread mail, so reopening a mail that is already read
        // sends nothing.
        if(Acme.Protoes.Mail_MailStatus.Status_UnRead == mail.MailStatus) {
            Singleton<MailSvc>.Instance.ReqReaded(mail.MailId);
        }
        // Redraws the element so its read marker matches the mail's current status.
        elemView.RefreshUI();
    }

    protected override MailSlotViewScript CreateSlot() {
        var slot = AppEnv.Instance.CreateRefComp<MailSlotViewScript>();
        slot.RectTrans.SetParent(this.RectTrans, false);
        // Numbering continues from the current slot count, so with 3 slots the new one gets 4,
        // which matches Init's 1-based numbering.
        slot.SetData(mSlotList.Count + 1, null, OnElemSlotClicked);

        return slot;
    }

    private void RefreshUI() {
        mLbl_NoData.gameObject.SetActive(0 == mSlotList.Count);
    }

    private MailElemViewScript CreateMailElemView(MailEntity mail) {
        var elemView = AppEnv.Instance.CreateRefComp<MailElemViewScript>();
        elemView.SetData(mail);
        return elemView;
    }

    #region Event Handler

    private void OnMailSvc_RcvNewMail(SC_Mail_RcvNewMails pbdata) {
        foreach(var mailData in pbdata.MailDataList) {
            // The element binds the pool's MailEntity, looked up by id, rather than the raw
            // message data.
            var mail = Singleton<MailSvc>.Instance.MailPool.GetMail(mailData.MailId);
            var elemView = this.CreateMailElemView(mail);
            AddElemViewToSlot(elemView, -1);
        }

        // The list is sorted once after all new mails are added, not once per mail.
        Sort();
        RefreshUI();
    }

    private void OnMailPool_RemoveMails(List<string> mailIdList) {
        foreach(var mailId in mailIdList) {
            // Finds the slot whose element holds the mail with this id.
            var slot = mSlotList.FirstOrDefault(x=> {
                var elemView = x.GetElemView();
                var mail = elemView.GetElem<MailEntity>();
                return mail.MailId == mailId;
            });
            RemoveSlot(slot);
        }

        Sort();
        RefreshUI();
    }

    private void OnMailSvc_ExtractAttachment(SC_Mail_ExtractAttachment pbdata) {
        // Only the extracted mail's slot is redrawn. Gained items are shown only when the response
        // lists any.
        var slot = this.GetSlot(x=> { return x.GetElemView().GetElem<MailEntity>().MailId == pbdata.MailId; });
        if(null != slot) {
            slot.RefreshUI();
        }

        if(pbdata.TCList.Count > 0) {
            Singleton<HelpSvc>.Instance.ShowGainItems(pbdata.TCList);
        }
    }

    private void OnMailSvc_ExtractAll(SC_Mail_ExtractAll pbdata) {
        // On an error code the error event is raised and no slot is touched.
        if(!Acme.Server.Common.Err.ErrInfo.CheckIsSucc(pbdata.ErrCode)) {
            Singleton<SysEventSvc>.Instance.RaiseErrEvent(pbdata.ErrCode);
            return;
        }

        AppEnv.Instance.ShowToastByLangKey("Pub_CollectSuccess");
        foreach(var mailId in pbdata.MailIdList) {
            var slot = this.GetSlot(x=> { return x.GetElemView().GetElem<MailEntity>().MailId == mailId; });
            if(null != slot) {
                slot.RefreshUI();
            }
        }

        if(pbdata.TCList.Count > 0) {
            Singleton<HelpSvc>.Instance.ShowGainItems(pbdata.TCList);
        }
    }

    #endregion

    #region Sort

    private void Sort() {
        // Passes the default comparison to the base class sort.
        this.Sort(this.Comparision_Default);
    }

    private static DateTime BASE_TIME = new DateTime(2017, 1, 1);
    /// <summary>
    /// Orders mails newest first and puts unread mails ahead. Each value is the number of seconds
    /// since BASE_TIME, and unread mails get 500 days' worth of seconds added. Example: a read mail
    /// 10 days after the base gives 10 days, and an unread mail 2 days after gives 502 days, so the
    /// unread mail has the larger value. Returning yVal minus xVal makes larger values sort first
    /// under the usual Comparison contract.
    /// </summary>
    private int Comparision_Default(MailElemViewScript x, MailElemViewScript y) {
        var xMail = x.GetElem<MailEntity>();
        var yMail = y.GetElem<MailEntity>();
        var xInterval = new DateTime(xMail.RcvTimestamp) - BASE_TIME;
        var yInterval = new DateTime(yMail.RcvTimestamp) - BASE_TIME;
        var xVal = xInterval.TotalSeconds;
        var yVal = yInterval.TotalSeconds;
        if(xMail.MailStatus == Mail_MailStatus.Status_UnRead) {
            xVal += TimeSpan.FromDays(500).TotalSeconds;
        }

        if(yMail.MailStatus == Mail_MailStatus.Status_UnRead) {
            yVal += TimeSpan.FromDays(500).TotalSeconds;
        }

        return (int)(yVal - xVal);
    }
    #endregion

    public void OnAttachAllBtnClicked() {
        Singleton<MailSvc>.Instance.ReqExtractAll();
    }

    public void OnRemoveUselessMailsBtnClicked() {
        PageMgr.Instance.ShowPage<ConfirmPageScript>(new ConfirmPageScript.Para {
            Content = AppEnv.Instance.GetLangContent("Pub_ConfirmToRemoveMails"),
            ConferCb = ()=> {
                // Candidates are read mails whose TCList is empty. Entries without a mail are
                // dropped by the null check.
                var mailIdList = mSlotList.Select(x=> new {
                    slot = x,
                    mail = x.GetElemView().GetElem<MailEntity>()
                }).Where(a=> {
                    return null != a.mail && a.mail.MailStatus == Mail_MailStatus.Status_Readed &&
                        a.mail.TCList.Count == 0;
                }).Select(a=> a.mail.MailId).ToList();

                // No slot is removed here. In this view, slots are removed only in
                // OnMailPool_RemoveMails.
                Singleton<MailSvc>.Instance.ReqRemoveMails(mailIdList);
            }
        });
    }
}
