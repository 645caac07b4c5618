/*
 * Shows the music and sound-effect switches held in SysSvc and sends a surrender request. Each
 * toggle flips the SysSvc flag and then rebuilds both labels from the current flags, so the labels
 * match SysSvc after every click.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using TalreRia;
using Acme.Server;
using Acme.Server.Common;
using Acme.Server.CardMagic.Fight.GameLogic;
using Acme.Client.Core;
using Acme.Configs.CardMagic;
using Acme.Blocks;
using Acme.Protoes;
using Acme.Svc;

/// <summary>
/// 对战设置界面
/// </summary>
public class BattleSettingsPageScript : PageBaseScript
{
    [SerializeField]
    private Text Lbl_MusicBtn = null;

    [SerializeField]
    private Text Lbl_AudioEffBtn = null;

    protected override void Start()
    {
        base.Start();

        this.RefreshUI();
    }

    /// <summary>
    /// 刷新界面
    /// </summary>
    private void RefreshUI()
    {
        // The on and off words come from the language table, while the "音乐" and "音效" prefixes are
        // fixed text.
        string sOpen = AppEnv.Instance.GetLangContent("Pub_Opened");
        string sClosed = AppEnv.Instance.GetLangContent("Pub_Closed");

        //音乐
        string music = String.Format("音乐:{0}", SysSvc.Instance.IsMusicOn ? sOpen : sClosed);
        this.Lbl_MusicBtn.text = music;

        string audioEff = SysSvc.Instance.IsSFXOn ? sOpen : sClosed;
        this.Lbl_AudioEffBtn.text = String.Format("音效:{0}", audioEff);
    }

    /// <summary>
    /// 开关音乐
    /// </summary>
    public void OnMusicBtnClicked()
    {
        SysSvc.Instance.IsMusicOn = !SysSvc.Instance.IsMusicOn;
        this.RefreshUI();
    }

    /// <summary>
    ///　开关音效
    /// </summary>
    public void OnAudioEffBtnClicked()
    {
        SysSvc.Instance.IsSFXOn = !SysSvc.Instance.IsSFXOn;
        this.RefreshUI();
    }

    /// <summary>
    /// 认输
    /// </summary>
    public void OnSurrendBtnClicked()
    {
        //通知认输
        FightSvc.Instance.ReqSurrender();
        // The page closes right after the request is sent, without waiting for any reply.
        OnBackPage();
    }
}
