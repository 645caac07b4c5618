// Stand-in for the U8 SDK's Unity bridge (U8SDKInterface and U8SDKCallback), the multi-channel
// login and payment SDK that a Unity project keeps beside its own scripts. There is no channel SDK:
// - GetPkgInfo hands SysSvc the package info of SysSvc's own default, with U8Url taken from
//   ACME_U8_URL (default http://127.0.0.1:9193), which lets the version check start.
// - Login, the SDK's own channel, logs in through the platform stand-in (AccountSvc: the saved own
//   account, else a new one by auto-register) and answers through U8SDKCallback.OnLoginSuc.
// - Logout, OnLogout and RaiseLogoutCbEvent raise LogoutCbEvent.
// - Third-party channel logins (LoginCustom), downloads, app-market links, payment and analytics do
//   nothing; no other app is installed and the SDK leaves the exit to the game.
using System;
using Acme.Blocks;
using Acme.Svc;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

public class U8SDKInterface {
    public static U8SDKInterface Instance { get; } = new U8SDKInterface();

    public event Action<U8LoginResult> LoginSucCbEvent;
    public event Action LogoutCbEvent;

    public void GetPkgInfo() {
        var url = Environment.GetEnvironmentVariable("ACME_U8_URL");
        var pkgInfo = SysSvc.Instance.PkgInfo;
        pkgInfo.U8Url = string.IsNullOrEmpty(url) ? "http://127.0.0.1:9193" : url;
        SysSvc.Instance.SetPkgInfo(pkgInfo);
    }

    public void Login() {
        AccountSvc.Instance.SelfLoginFinishedEvent += OnSelfLoginFinished;
        var self = LocalSvc.Instance.GetSelfLogin();
        AppEnv.Instance.StartCoroutine(self == null ? AccountSvc.Instance.ReqAutoRegister() : AccountSvc.Instance.ReqLogin(self.LoginId, self.LoginPwd));
    }

    void OnSelfLoginFinished(bool isSuc, JObject data) {
        AccountSvc.Instance.SelfLoginFinishedEvent -= OnSelfLoginFinished;
        if (isSuc) LocalSvc.Instance.SetSelfLogin(new SelfLoginEntity { LoginId = data.Value<string>("loginId"), LoginPwd = data.Value<string>("loginPwd") });
        var rst = data ?? new JObject();
        rst["isSuc"] = isSuc;
        U8SDKCallback.Instance.OnLoginSuc(rst.ToString());
    }

    public void LoginCustom(string json) { }
    public void Logout() => RaiseLogoutCbEvent();
    public void RaiseLogoutCbEvent() => LogoutCbEvent?.Invoke();
    internal void RaiseLoginSucCbEvent(U8LoginResult loginRst) => LoginSucCbEvent?.Invoke(loginRst);

    public void Download(string url, bool inApp, bool installNow) { }
    public bool IsInstallApp(string packageName) => false;
    public void OpenUrl(string url) { }
    public void OpenInAppMarket() { }
    public bool SDKExit() => false;
    public void Ana_Logout() { }
    public void Ana_Buy(string goodsId, int cnt, int price) { }
}

public class U8SDKCallback {
    public static U8SDKCallback Instance { get; } = new U8SDKCallback();

    public void OnLoginSuc(string json) => U8SDKInterface.Instance.RaiseLoginSucCbEvent(JsonConvert.DeserializeObject<U8LoginResult>(json));
    public void OnLogout() => U8SDKInterface.Instance.RaiseLogoutCbEvent();
}
