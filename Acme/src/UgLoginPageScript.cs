/*
 * Runs the login screen: login with an id and password kept on the device, registration,
 * auto-registration, and channel logins handed to U8SDKInterface. Saved credentials prefill the
 * inputs on entry, and an AutoLogin argument replays the kind of the last login. A successful self
 * login stores the returned credentials and is forwarded as JSON to U8SDKCallback.OnLoginSuc.
 */
using System;
using Acme.Svc;
using TalreRia;
using Newtonsoft.Json.Linq;
using Acme.Blocks;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using Acme.Server.Common;


public class UgLoginPageScript : PageBaseScript
{
    [SerializeField]
    private GameObject mArea_SelfLogin;
    [SerializeField]
    private InputField mInput_LoginId;
    [SerializeField]
    private InputField mInput_Password;
    [SerializeField]
    private Button mBtn_YKLogin;
    [SerializeField]
    private Button mBtn_WXLogin;
    /// <summary>
    /// Set by the auto-register button. While it is set, a failed login also erases the saved
    /// credentials.
    /// </summary>
    private bool mIsStartAutoRegister = false;
    private bool mIsInstall_WX = false;

    public class PagePara_UgLoginPage
    {
        public bool AutoLogin = false;
    }

    protected override void Awake()
    {
        base.Awake();

        // Checked once when the page awakes. It decides whether the WX button starts a channel
        // login or opens a web page.
        mIsInstall_WX = U8SDKInterface.Instance.IsInstallApp("com.tencent.mm");
    }

    public override void EnterPage(Transform parent, object arg)
    {
        base.EnterPage(parent, arg);

        AccountSvc.Instance.SelfLoginFinishedEvent += OnSelfLoginFinished;

        SelfLoginEntity selfLoginEnt = LocalSvc.Instance.GetSelfLogin();
        if (selfLoginEnt != null)
        {
            mInput_LoginId.text = selfLoginEnt.LoginId;
            mInput_Password.text = selfLoginEnt.LoginPwd;
        }

        mBtn_WXLogin.gameObject.SetActive(SysSvc.Instance.Display_WXLoginBtn);
        mBtn_YKLogin.gameObject.SetActive(SysSvc.Instance.Display_YKLoginBtn);

        // Auto login runs only when the argument asks for it and a last login result is stored. A
        // self account replays the button login; anything else starts a channel login named
        // "auto".
        PagePara_UgLoginPage para = arg as PagePara_UgLoginPage;
        if (para != null && para.AutoLogin)
        {
            U8LoginResult loginRst = LocalSvc.Instance.ReadLastLoginRst();
            if (loginRst != null)
            {
                if (loginRst.isSelfAccount)
                {
                    OnLoginBtnClicked();
                }
                else
                {
                    StartCoroutine(ReqU8CustomLogin("auto"));
                }
            }
        }
    }

    public override void ExitPage()
    {
        AccountSvc.Instance.SelfLoginFinishedEvent -= OnSelfLoginFinished;
        base.ExitPage();
    }

    /// ////////////////////////////////////////////
    /// EventHandler
    public void OnAutoRegisterClicked()
    {
        // When credentials are already saved, this logs in with the input fields, which EnterPage
        // prefilled from them, instead of registering again.
        mIsStartAutoRegister = true;
        SelfLoginEntity selfLoginEnt = LocalSvc.Instance.GetSelfLogin();
        if (selfLoginEnt != null)
        {
            ReqLogin();
        }
        else
        {
            StartCoroutine(AccountSvc.Instance.ReqAutoRegister());
        }
    }

    public void OnLoginBtnClicked()
    {
        AppEnv.Instance.ShowLoading();
        ReqLogin();
    }

    public void OnRegisterBtnClicked()
    {
        PageContainer.ReplacePage<UgRegisterPageScript>();
    }

    public void OnWXLoginBtnClicked()
    {
        if (mIsInstall_WX)
        {
            StartCoroutine(ReqU8CustomLogin("WX"));
        }
        else
        {
            U8SDKInterface.Instance.OpenUrl("http://weixin.qq.com");
        }
    }

    public void OnQQLoginBtnClicked()
    {
        StartCoroutine(ReqU8CustomLogin("QQ"));
    }

    IEnumerator ReqU8CustomLogin(string channelName)
    {
        // The loading layer appears first, and the login request follows half a second later.
        AppEnv.Instance.TopGUI.LoadingLayer.Show("", true, 3);
        yield return new WaitForSeconds(0.5f);

        // The request is compact JSON holding only the channel, for example {"ChannelName":"QQ"}.
        JObject jcontent = new JObject();
        jcontent.Add("ChannelName", channelName);
        string content = jcontent.ToString(Newtonsoft.Json.Formatting.None);
        U8SDKInterface.Instance.LoginCustom(content);
    }

    public void OnShowSelfLoginBtnClicked()
    {

    }
    /// END EventHandler
    /// ////////////////////////////////////////////

    private void ReqLogin()
    {
        AppEnv.Instance.ShowLoading();
        // Both fields are trimmed, so leading or trailing spaces in the id or password are never
        // sent.
        string loginId = mInput_LoginId.text.Trim();
        string pwd = mInput_Password.text.Trim();
        StartCoroutine(AccountSvc.Instance.ReqLogin(loginId, pwd));
    }

    private void OnSelfLoginFinished(bool isSuc, JObject obj)
    {
        AppEnv.Instance.HideLoading();
        if (!isSuc)
        {
            // Clearing the saved credentials makes the next auto-register click register a new
            // account instead of retrying the failed login.
            if (mIsStartAutoRegister)
            {
                LocalSvc.Instance.SetSelfLogin(null);
            }
            mArea_SelfLogin.SetActive(true);
            AppEnv.Instance.ShowToastByLangKey("Pub_LoginFailed");
            return;
        }

        string loginId = obj.Value<string>("loginId");
        string loginPwd = obj.Value<string>("loginPwd");
        LocalSvc.Instance.SetSelfLogin(new SelfLoginEntity() { LoginId = loginId, LoginPwd = loginPwd});


        // JObject.Add throws if the reply already contains isSuc or isSelfAccount. The
        // isSelfAccount name matches the field that EnterPage checks on the last login result.
        obj.Add("isSuc", true);
        obj.Add("isSelfAccount", true);
        U8SDKCallback.Instance.OnLoginSuc(obj.ToString());
    }
}
