/*
 * Registers a new id and password through AccountSvc. On success it stores them on the device and
 * returns to the previous page; UgLoginPageScript reads the stored pair to prefill its inputs.
 */
using System;
using Acme.Svc;
using TalreRia;
using Newtonsoft.Json.Linq;
using Acme.Blocks;
using UnityEngine;
using UnityEngine.UI;
using Acme.Server.Common;

public class UgRegisterPageScript : PageBaseScript
{
    [SerializeField]
    private InputField mInput_LoginId;
    [SerializeField]
    private InputField mInput_Password;

    public override void EnterPage(Transform parent, object arg)
    {
        base.EnterPage(parent, arg);
        AccountSvc.Instance.SelfRegisterFinishedEvent += OnSelfRegisterFinished;
    }

    public override void ExitPage()
    {
        AccountSvc.Instance.SelfRegisterFinishedEvent -= OnSelfRegisterFinished;
        base.ExitPage();
    }

    public void OnRegisterBtnClicked()
    {
        string loginId = mInput_LoginId.text.Trim();
        string pwd = mInput_Password.text.Trim();
        // Input is trimmed as on the login page. The outcome arrives in OnSelfRegisterFinished,
        // which is subscribed only while the page is open.
        StartCoroutine(AccountSvc.Instance.ReqRegister(loginId, pwd));
    }

    private void OnSelfRegisterFinished(bool isSuc, JObject obj)
    {
        AppEnv.Instance.HideLoading();
        if (!isSuc)
        {
            AppEnv.Instance.ShowToastByLangKey("Pub_RegistFailed");
            return;
        }

        // The saved pair comes from the server reply, not from the input fields.
        string loginId = obj.Value<string>("loginId");
        string loginPwd = obj.Value<string>("loginPwd");
        LocalSvc.Instance.SetSelfLogin(new SelfLoginEntity() { LoginId = loginId, LoginPwd = loginPwd });

        OnBackPage();
    }
}
