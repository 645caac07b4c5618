/*
 * Shows one mail in detail: sender, content, receive time and its attachments, each drawn as a
 * card view or an item view. Claiming attachments, replying and deleting all go through MailSvc.
 * While the page is open it listens for extract results, which redraw the page, and for mail
 * removals, which close it. The mail to show arrives in Para at EnterPage and is read again on
 * every redraw.
 */
using System;
using System.Collections.Generic;
using Acme.Blocks;
using Acme.Configs.CardMagic;
using Acme.Svc;
using TalreRia;
using UnityEngine;
using UnityEngine.UI;
using Acme.Server.Common;
using cmpb = Acme.Protoes;

/// <summary>
/// 邮件详情页
/// </summary>
public class MailDetailPageScript : PageBaseScript
{
    #region Unity面板上绑定的UI对象
    [SerializeField]
    private Text mLbl_Title = null;
    [SerializeField]
    private Text mLbl_Content = null;
    [SerializeField]
    private Text mLbl_RcvTime = null;
    [SerializeField]
    private RectTransform mNode_Attachment = null;
    [SerializeField]
    private Text mLbl_NoAttachment = null;
    [SerializeField]
    private Button mBtn_Extract = null;
    [SerializeField]
    private Button mBtn_Reply = null;
    #endregion

    private Para mPara = null;

    #region Unity回调

    public override void EnterPage(Transform parent, object arg)
    {
        base.EnterPage(parent, arg);
        // Handlers are added before RefreshUI and removed in ExitPage, so service events only
        // reach this page while it is open.
        Singleton<MailSvc>.Instance.ExtractAttachmentEvent += OnMailSvc_ExtractAttachment;
        Singleton<MailSvc>.Instance.MailPool.RemoveMailsEvent += OnMailPool_RemoveMails;
        mPara = arg as Para;
        RefreshUI();
    }

    public override void ExitPage()
    {
        Singleton<MailSvc>.Instance.ExtractAttachmentEvent -= OnMailSvc_ExtractAttachment;
        Singleton<MailSvc>.Instance.MailPool.RemoveMailsEvent -= OnMailPool_RemoveMails;
        base.ExitPage();
    }
    #endregion

    #region 事件处理

    public void OnExtractBtnClicked()
    {
        Singleton<MailSvc>.Instance.ReqExtractAttachment(mPara.Mail.MailId);
    }

    public void OnReplyBtnClicked()
    {
        // System mails have no sender id, so there is nothing to reply to. The Reply button is
        // also disabled for them in RefreshUI.
        if (string.IsNullOrEmpty(mPara.Mail.SenderId))
        {
            return;
        }
        // The detail page closes before the write page opens, so going back from writing skips
        // this page.
        OnBackPage();
        var paraMailWartePage = new MailWritePageScript.Para
        {
            PlayerId = mPara.Mail.SenderId,
            PlayerNickName = mPara.Mail.SenderName
        };
        PageMgr.Instance.ShowPage<MailWritePageScript>(paraMailWartePage);
    }

    public void OnDeleteBtnClicked()
    {
        var svc = Singleton<MailSvc>.Instance;
        // Deletion reuses the list-based request with a single id. The page closes only when
        // OnMailPool_RemoveMails sees this id come back.
        var mailIdList = new List<string> { mPara.Mail.MailId };
        svc.ReqRemoveMails(mailIdList);
    }

    private void RefreshUI()
    {
        var mail = mPara.Mail;
        mLbl_Title.text = string.Format("{0}: {1}", AppEnv.Instance.GetLangContent("Pub_MailFrom"), mail.SenderName);
        mLbl_Content.text = mail.Content;
        // The DateTime(long) constructor reads the value as ticks, which are 100-nanosecond units
        // counted from year 1.
        mLbl_RcvTime.text = new System.DateTime(mail.RcvTimestamp).ToString("yyyy-MM-dd HH:mm:ss");
        mLbl_NoAttachment.gameObject.SetActive(0 == mail.TCList.Count);
        mBtn_Extract.interactable = mail.TCList.Count > 0;
        mBtn_Reply.interactable = !string.IsNullOrEmpty(mail.SenderId);

        // Old attachment views are destroyed first, so repeated refreshes after an extract do not
        // stack duplicates.
        Singleton<HelpSvc>.Instance.DestroyChildren(mNode_Attachment);
        foreach (var tc in mail.TCList)
        {
            var item = ItemFactory.CreateItem<ItemEntity>(tc.Tid);
            // An Eid of 0 marks the entity as a display copy built from the template id and count.
            item.Eid = 0L;
            item.Cnt = tc.Cnt;
            var itemType = ItemInfo.GetItemTypeFromTid(tc.Tid);
            ItemBaseViewScript targetView;
            // Both card types get a card view and every other item type gets the generic item
            // view. Both views share the ItemBaseViewScript base.
            if (itemType == ItemType.ComsumeCard || itemType == ItemType.MonsterCard)
            {
                targetView = AppEnv.Instance.CreateRefComp<CardViewScript>();
            }
            else
            {
                targetView = AppEnv.Instance.CreateRefComp<ItemViewScript>();
            }
            targetView.SetData(item);
            targetView.RectTrans.SetParent(mNode_Attachment, false);
        }
    }

    private void OnMailSvc_ExtractAttachment(cmpb.SC_Mail_ExtractAttachment pbdata)
    {
        // The error code from the extract reply is raised as is. The page then redraws from the
        // mail entity.
        Singleton<SysEventSvc>.Instance.RaiseErrEvent(pbdata.ErrCode);
        RefreshUI();
    }

    private void OnMailPool_RemoveMails(List<string> mailIdList)
    {
        // Removals of other mails are ignored. Only when this page's mail is in the list does it
        // play the delete sound and go back.
        if (mailIdList.Contains(mPara.Mail.MailId))
        {
            AppEnv.Instance.AudioMgr.PlaySFX("Delete");
            OnBackPage();
        }
    }

    #endregion


    #region Types

    /// <summary>
    /// 本页入参
    /// </summary>
    public class Para
    {
        public MailEntity Mail;
    }
    #endregion
}
