/*
 * Shows the music and sound-effect settings, lets the player toggle them, and shows the current
 * language. Each toggle flips its flag on SysSvc and then calls RefreshUI, which is the only place
 * that turns that state into label text and highlight visibility. The remaining buttons either
 * replace this page with another page through PageContainer or pass logout, exit and app-market
 * actions to U8SDKInterface.
 */
using Acme.Svc;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SettingsPageScript : TalreRia.PageBaseScript
{
    [SerializeField]
    private Text Lbl_MusicBtn;
    [SerializeField]
    private GameObject Img_MusicHigh;

    [SerializeField]
    private Text Lbl_AudioEffBtn;
    [SerializeField]
    private GameObject Img_AudioEffHigh;

    [SerializeField]
    private Text Lbl_LangBtn;

    protected override void Start()
    {
        base.Start();
        RefreshUI();
    }

    /// <summary>
    /// Both on/off labels use the same two localized strings. Each highlight object is active
    /// exactly when its flag is true, so the label and the image always agree.
    /// </summary>
    private void RefreshUI()
    {
        var strOn = AppEnv.Instance.GetLangContent("Pub_Opened");
        var strOff = AppEnv.Instance.GetLangContent("Pub_Closed");

        var txtMusic = Acme.Server.Common.Singleton<SysSvc>.Instance.IsMusicOn ? strOn : strOff;
        Img_MusicHigh.SetActive(Acme.Server.Common.Singleton<SysSvc>.Instance.IsMusicOn);
        Lbl_MusicBtn.text = txtMusic;

        var txtAudioEff = Acme.Server.Common.Singleton<SysSvc>.Instance.IsSFXOn ? strOn : strOff;
        Img_AudioEffHigh.SetActive(Acme.Server.Common.Singleton<SysSvc>.Instance.IsSFXOn);
        Lbl_AudioEffBtn.text = txtAudioEff;


        // The language label is optional; when it is not assigned, this part is skipped. Any code
        // other than "zh" or "en" keeps the English fallback set just below.
        if (Lbl_LangBtn != null)
        {
            var code = AppEnv.Instance.LangCode;
            var str = "English";
            switch (code)
            {
                case "zh":
                    str = "简体中文";
                    break;
                case "en":
                    str = "English";
                    break;
            }
            Lbl_LangBtn.text = str;
        }
    }

    public void OnMusicBtnClicked()
    {
        Acme.Server.Common.Singleton<SysSvc>.Instance.IsMusicOn = !Acme.Server.Common.Singleton<SysSvc>.Instance.IsMusicOn;
        RefreshUI();
    }

    public void OnAudioEffBtnClicked()
    {
        Acme.Server.Common.Singleton<SysSvc>.Instance.IsSFXOn = !Acme.Server.Common.Singleton<SysSvc>.Instance.IsSFXOn;
        RefreshUI();
    }

    public void OnLangBtnClicked()
    {
        PageContainer.ReplacePage<SelectLangPageScript>(null);
    }

    public void OnCDKeyBtnClicked()
    {
        PageContainer.ReplacePage<CDKeyPageScript>(null);
    }

    public void OnHandHelperBtnClicked()
    {
        PageContainer.ReplacePage<GameDescPageScript>(null);
    }

    /// <summary>
    /// Logout is sent to the SDK, and then the logout callback is invoked directly here rather than
    /// waiting for the SDK to call it.
    /// </summary>
    public void OnSwitchAccountBtnClicked()
    {
        U8SDKInterface.Instance.Logout();
        U8SDKCallback.Instance.OnLogout();
    }

    public void OnExitBtnClicked()
    {
        // Application.Quit runs only when SDKExit returns false; when it returns true, this method
        // does nothing more.
        if (!U8SDKInterface.Instance.SDKExit())
        {
            Application.Quit();
        }
    }

    public void OnOpenAppMarketBtnClicked()
    {
        U8SDKInterface.Instance.OpenInAppMarket();
    }
}
