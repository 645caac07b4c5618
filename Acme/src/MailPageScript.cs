/*
 * Shows the mail count against the configured maximum in a single label. The label is redrawn on
 * entry and whenever MailSvc reports new mail or its pool reports removals. Both handlers are
 * subscribed in EnterPage and removed in ExitPage.
 */
using System.Collections.Generic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Protoes;
using Acme.Svc;
using TalreRia;
using UnityEngine;
using UnityEngine.UI;
using Acme.Server.Common;

/// <summary>
/// 邮件页脚本
/// </summary>
public class MailPageScript : PageBaseScript
{
    #region Unity面板上绑定的UI对象
    [SerializeField]
    private Text mLbl_MailCnt=null;
    #endregion

    #region Unity回调

    public override void EnterPage(Transform parent, object arg)
    {
        base.EnterPage(parent, arg);
        Singleton<MailSvc>.Instance.RcvNewMailEvent += OnMailSvc_RcvNewMail;
        Singleton<MailSvc>.Instance.MailPool.RemoveMailsEvent += OnMailPool_RemoveMails;

        RefreshUI();
    }
    
    public override void ExitPage()
    {
        Singleton<MailSvc>.Instance.RcvNewMailEvent -= OnMailSvc_RcvNewMail;
        Singleton<MailSvc>.Instance.MailPool.RemoveMailsEvent -= OnMailPool_RemoveMails;
        base.ExitPage();
    }
    #endregion

    #region 事件处理

    /// <summary>
    /// 新邮件按钮点击的处理
    /// </summary>
    public void OnNewMailBtnClicked()
    {
    }

    /// <summary>
    /// 刷新界面显示
    /// </summary>
    private void RefreshUI()
    {
        // The maximum is read from the global config entry "Mail_MaxMail" on each refresh. The
        // label reads "count/max", for example "3/50".
        var maxCnt = Singleton<GlobalCfgCollection>.Instance.GetInfoByKey("Mail_MaxMail").GetVal<int>();
        var mailCnt = Singleton<MailSvc>.Instance.MailPool.GetMailCnt();
        mLbl_MailCnt.text = string.Format("{0}/{1}", mailCnt, maxCnt);
    }

    /// <summary>
    /// Both handlers ignore their payload and simply recount from the pool.
    /// </summary>
    private void OnMailPool_RemoveMails(List<string> obj)
    {
        RefreshUI();
    }

    private void OnMailSvc_RcvNewMail(SC_Mail_RcvNewMails obj)
    {
        RefreshUI();
    }

    #endregion
}
