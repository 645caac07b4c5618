/*
 * Drives the login screen: it shows the package version, hooks the U8SDK login and logout
 * callbacks while the page is open, and picks a login route on entry. Packages whose channel id is
 * zero, or whose decimal text ends in the digits tested in EnterPage, open the UG login page and
 * hide the local button. Other packages log in through U8SDK, either on a button click or at once
 * when AutoLogin is set. A successful SDK login stores the result in AccountSvc and moves on to
 * server selection.
 */
using UnityEngine;
using UnityEngine.UI;
using Acme.Svc;
using Newtonsoft.Json;
using TalreRia;
using Acme.Server.Common;
using Acme.Protoes;
using cmpb = Acme.Protoes;

/// <summary>
/// 页面脚本LoginPageScript
/// </summary>
public class LoginPageScript : PageBaseScript
{
    #region Unity面板上绑定的UI对象
    [SerializeField]
    private Text mLbl_Version = null;
    [SerializeField]
    private Button mBtn_Login = null; 
    #endregion

    /// <summary>
    /// 包信息
    /// </summary>
    private U8PkgInfo mPkgInfo = null;

    private Para mPara = new Para();
    
    #region Unity回调
    
    protected override void Start()
    {
        base.Start();
        // The version label reads "VersionName(VersionCode)". For example, name 1.2 and code 12
        // show "1.2(12)". With no package info the label is blanked.
        mPkgInfo = Singleton<SysSvc>.Instance.PkgInfo;
        if (mPkgInfo != null)
        {
            mLbl_Version.text = string.Format("{0}({1})", mPkgInfo.VersionName, mPkgInfo.VersionCode);
        }
        else
        {
            mLbl_Version.text = string.Empty;
        }

        AppEnv.Instance.AudioMgr.PlayMusic(string.Empty, true);
    }

    public override void EnterPage(Transform parent, object arg)
    {
        base.EnterPage(parent, arg);

        if (arg != null)
        {
            // mPara starts as a default Para, so a null arg leaves AutoLogin false.
            mPara = arg as Para;
        }

        // These subscriptions are paired with the removals in ExitPage, so callbacks only reach
        // this page while it is open.
        U8SDKInterface.Instance.LoginSucCbEvent += On_U8SDK_LoginSucCb;
        U8SDKInterface.Instance.LogoutCbEvent += On_U8SDK_LogoutCb;

        mPkgInfo = Singleton<SysSvc>.Instance.PkgInfo;
        // The UG route is checked first, so for these channels AutoLogin is passed on to the UG
        // page rather than acted on here.
        if (mPkgInfo != null && (mPkgInfo.ChannelId==0 ||mPkgInfo.ChannelId.ToString().EndsWith("1103")))
        {
            OpenUgLoginPage();
        }
        else if (mPara.AutoLogin)
        {
            OnLoginBtnClicked();
        }
    }

    public override void ExitPage()
    {
        U8SDKInterface.Instance.LoginSucCbEvent -= On_U8SDK_LoginSucCb;
        U8SDKInterface.Instance.LogoutCbEvent -= On_U8SDK_LogoutCb;
        base.ExitPage();
    }

    #endregion

    #region 事件处理

    /// <summary>
    /// 登录按钮点击事件处理
    /// </summary>
    public void OnLoginBtnClicked()
    {
        U8SDKInterface.Instance.Login();
    }
    
    /// <summary>
    /// U8SDK登录成功的回调处理
    /// </summary>
    /// <param name="loginRst"></param>
    private void On_U8SDK_LoginSucCb(U8LoginResult loginRst)
    {
        // The loading indicator is hidden whether the login succeeded or failed.
        AppEnv.Instance.HideLoading();
        if (loginRst.isSuc)
        {
            AppEnv.Instance.ShowToastByLangKey("Pub_LoginSuccess");
            // The result is stored before the page switch, so the server selection page can read
            // it from AccountSvc.
            Singleton<AccountSvc>.Instance.LoginRst = loginRst;
            EnterSelectServerPage();
        }
        else
        {
            AppEnv.Instance.ShowToastByLangKey("Pub_LoginFailed");
        }
    }

    /// <summary>
    /// U8SDK注销回调
    /// </summary>
    private void On_U8SDK_LogoutCb()
    {
        AppEnv.Instance.HideLoading();
    }

    /// <summary>
    /// 跳转至选择区服的页面
    /// </summary>
    protected void EnterSelectServerPage()
    {
        // Clears the page stack and records this page's type name as a page id. Only then does it
        // replace the current page with server selection.
        PageContainer.ClearAllPages(false);
        PageContainer.PushPageId(this.GetType().Name);

        PageContainer.ReplacePage<SelectServerPageScript>();
    }

    /// <summary>
    /// 打开UG平台登陆界面
    /// </summary>
    private void OpenUgLoginPage()
    {
        mBtn_Login.gameObject.SetActive(false);
        var info = new UgLoginPageScript.PagePara_UgLoginPage
        {
            AutoLogin = mPara.AutoLogin
        };
        PageContainer.ShowPage<UgLoginPageScript>(info);
    }

    #endregion

    #region Types


    public class Para
    {
        /// <summary>
        /// Defaults to false, so callers must opt in to an immediate login.
        /// </summary>
        public bool AutoLogin = false; //是否自动登录
    }
    #endregion
}
