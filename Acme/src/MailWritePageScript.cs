/*
 * Composes a mail to one player. The target id and nickname arrive in Para. The title names the
 * recipient, and a send goes out through MailSvc. The page stays subscribed to the send result
 * only while open, and closes itself once the server reports success.
 */
using Acme.Server.Common;
using Acme.Svc;
using TalreRia;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 写新邮件界面
/// </summary>
public class MailWritePageScript : PageBaseScript
{
    #region Unity面板上绑定的UI对象
    [SerializeField]
    private Text mLbl_Title = null;
    [SerializeField]
    private InputField mInput_Content = null;
    #endregion

    private Para mPara = null;

    #region Unity回调

    public override void EnterPage(Transform parent, object arg)
    {
        base.EnterPage(parent, arg);
        // Subscribed before any send can happen, so the reply to a request made from this page is
        // not missed.
        Singleton<MailSvc>.Instance.SendMailEvent += OnMailSvc_SendMail;

        mPara = arg as Para;
        RefreshUI();
    }

    public override void ExitPage()
    {
        Singleton<MailSvc>.Instance.SendMailEvent -= OnMailSvc_SendMail;
        base.ExitPage();
    }
    #endregion

    #region 事件处理

    /// <summary>
    /// 发送按钮点击响应
    /// </summary>
    public void OnSendBtnClicked()
    {
        // Leading and trailing whitespace is trimmed, so input of only spaces counts as empty and
        // is rejected with a toast.
        var content = mInput_Content.text.Trim();
        if (string.IsNullOrEmpty(content))
        {
            AppEnv.Instance.ShowToastByLangKey("Pub_ContentCantBeEmpty");
            return;
        }

        Singleton<MailSvc>.Instance.ReqSendMail(mPara.PlayerId, content);
    }
    
    private void RefreshUI()
    {
        mLbl_Title.text = string.Format("{0}: {1}", AppEnv.Instance.GetLangContent("Pub_MailTo"), mPara.PlayerNickName);
    }

    private void OnMailSvc_SendMail(Acme.Protoes.SC_Mail_SendMail pbdata)
    {
        // On a failed send the page stays open with the text intact. No toast is shown here.
        if (Acme.Server.Common.Err.ErrInfo.CheckIsSucc(pbdata.ErrCode))
        {
            AppEnv.Instance.ShowToastByLangKey("Pub_MailSendSuccess");
            OnBackPage();
        }
    }

    #endregion
    #region Types
    public class Para
    {
        public string PlayerId = string.Empty;
        public string PlayerNickName = string.Empty;
    }
    #endregion
}
