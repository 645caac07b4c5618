/*
 * Keeps one persistent application object that owns the top GUI layers, the audio manager and the
 * component container, and turns service events into page changes. Awake keeps only the first
 * instance and loads the saved language code. Start then subscribes to socket, player, fight,
 * error, SDK logout, friend and JJ events, and OnDestroy removes those subscriptions. The handlers
 * turn these events into page navigation, toasts and the reconnect layer, which is suppressed on
 * the login and server-selection pages. Text is looked up by key against the current language
 * code, which other classes read through LangCode.
 */
using System;
using System.Collections.Generic;
using TalreRia;
using Acme.Svc;
using Acme.Blocks;
using Acme.Client.Net;
using UnityEngine;
using Acme.Protoes;
using Acme.Configs.CardMagic.Mgr;
using Acme.Configs.CardMagic;
using System.Threading;
using Acme.Server.Common;
using Newtonsoft.Json.Linq;
/// <summary>
/// 应用环境
/// </summary>
public class AppEnv : DontDestroyScript
{
    /// <summary>
    /// Set by the first instance to reach Awake and read through Instance.
    /// </summary>
    static AppEnv instance = null;

    [SerializeField]
    StaticTopGUIScript mTopGUI;
    [SerializeField]
    AudioMgr mAudioMgr;
    [SerializeField]
    CtlContainerScript mCtlContainer;

    /// <summary>
    /// Pages, matched by their class name, on which a lost connection does not bring up the
    /// reconnect layer. CanShowReconnectLayer is the only reader.
    /// </summary>
    private List<string> mPageIdList_NoDispConnLayer = new List<string>()
    {
        typeof(LoginPageScript).Name,        
        typeof(UgLoginPageScript).Name,        
        typeof(UgRegisterPageScript).Name,        
        typeof(SelectServerPageScript).Name       
    };

    /// <summary>
    /// Starting language code. LoadLangCode replaces it with the stored one during Awake.
    /// </summary>
    string mLangCode = "zh";

    public StaticTopGUIScript TopGUI
    {
        get { return mTopGUI; }
    }

    public RectTransform HighLayer
    {
        get { return TopGUI.HighLayer; }
    }
    /// <summary>
    /// Returns the text for key in the current language, or an empty string when the key has no
    /// config row, so callers can test the result with IsNullOrEmpty.
    /// </summary>
    public string GetLangContent(string key)
    {
        LangInfo info = LangCfgCollection.Instance.GetLangByKey(key);
        if(info != null)
        {
            return info.GetContent(this.LangCode);
        }
        return string.Empty;
    }

    public AudioMgr AudioMgr
    {
        get { return mAudioMgr; }
    }

    protected override void Awake()
    {   
        base.Awake();

        // Any later copy destroys its own game object and returns before Init. Only the first
        // instance therefore loads the language code and starts the service loader.
        if(AppEnv.instance != null && AppEnv.instance != this)
        {
            Destroy(this.gameObject);
            return;
        }
        else
        {
            AppEnv.instance = this;
        }

        Init();
    }

    protected override void Start()
    {
        base.Start();

        // Every handler added here has a matching removal in OnDestroy, so a new subscription
        // needs its removal added there too.
        NetSvc.SocketSvcInstance.SocketStatusChangedEvent += OnSocketStatusChanged;
        PlayerSvc.Instance.GetAllDataFinishedEvent += OnGetAllDataFinished;
        FightSvc.Instance.EndInitEvent += OnFightSvc_EndInit;
        SysEventSvc.Instance.ErrEvent += OnErr;
        U8SDKInterface.Instance.LogoutCbEvent += OnU8SDKInterface_Logout;
        FriendSvc.Instance.RcvInvitionEvent += OnFriendSvc_RcvInvition;
        JJSvc.Instance.JJAnnouceEvent += OnJJSvc_JJAnnouce;
        JJSvc.Instance.NotiClientEnterJJRoomEvent += OnJJSvc_NotiClientEnterJJRoom;
    }

    protected override void OnDestroy()
    {
        NetSvc.SocketSvcInstance.SocketStatusChangedEvent -= OnSocketStatusChanged;
        PlayerSvc.Instance.GetAllDataFinishedEvent -= OnGetAllDataFinished;
        FightSvc.Instance.EndInitEvent -= OnFightSvc_EndInit;
        SysEventSvc.Instance.ErrEvent -= OnErr;
        FriendSvc.Instance.RcvInvitionEvent -= OnFriendSvc_RcvInvition;
        U8SDKInterface.Instance.LogoutCbEvent -= OnU8SDKInterface_Logout;

        JJSvc.Instance.JJAnnouceEvent -= OnJJSvc_JJAnnouce;
        JJSvc.Instance.NotiClientEnterJJRoomEvent -= OnJJSvc_NotiClientEnterJJRoom;

        // Only the registered instance closes the socket, so a duplicate destroyed in Awake leaves
        // the shared connection open.
        if(AppEnv.instance == this && NetSvc.SocketSvcInstance.IsConnected)
        {
            NetSvc.SocketSvcInstance.Close();
        }
    }

    public void ShowToast(string content)
    {
        this.TopGUI.ToastLayer.ShowToast(content);
    }

    /// <summary>
    /// A key with no text in the current language shows no toast at all.
    /// </summary>
    public void ShowToastByLangKey(string langKey)
    {
        string content = this.GetLangContent(langKey);
        if(!string.IsNullOrEmpty(content))
        {
            this.ShowToast(content);
        }
    }

    public void ShowLoading(string content = "")
    {
        TopGUI.LoadingLayer.Show(content, true, 15f);
    }

    public void HideLoading()
    {
        TopGUI.LoadingLayer.Hide();
    }

    public void ShowReconnectLayer()
    {
        TopGUI.ReconnectLayer.Show();
    }

    public void HideReconnectLayer()
    {
        TopGUI.ReconnectLayer.Hide();
    }

    /// <summary>
    /// Components come from the serialized container, so it must be assigned in the inspector
    /// before any page calls this.
    /// </summary>
    public T CreateRefComp<T>() where T : CtlCompBaseScript
    {
        return mCtlContainer.CreateRefComp<T>();
    }

    void Init()
    {
        LoadLangCode();

        Loom.StartSingleThread(new ThreadStart(() =>
        {
            return;
        }), System.Threading.ThreadPriority.Normal, true);

        SvcLoader svcLoader = SvcLoader.Instance;
    }

    /// <summary>
    /// Runs when PlayerSvc has loaded all data. The loading layer is hidden and the page stack
    /// cleared before the landing page is chosen.
    /// </summary>
    private void OnGetAllDataFinished()
    {
        HideLoading();
        PageMgr.Instance.ClearAllPages(false);
        PlayerStatus playerStatus = PlayerSvc.Instance.Player.PlayerStatus;
        // A player who is already fighting only gets the dash page id pushed rather than shown.
        // The battle page is shown later by OnFightSvc_EndInit.
        if(playerStatus == PlayerStatus.Fighting)
        {
            PageMgr.Instance.PushPageId(typeof(DashPageScript).Name);
        }
        else
        {
            PageMgr.Instance.ShowPage<DashPageScript>();
        }
    }

    void OnFightSvc_EndInit()
    {
        PageMgr.Instance.ShowPage<BattlePageScript>();
    }

    /// <summary>
    /// Does nothing when no page is showing or the player is already on a login page. Otherwise the
    /// teardown runs in this order: SDK logout notice, socket, page stack, services, account, and
    /// finally the login page.
    /// </summary>
    void OnU8SDKInterface_Logout()
    {
        PageBaseScript curPage = PageMgr.Instance.GetCurPage();
        if (curPage == null)
        {
            return;
        }

        List<string> tmpList = new List<string>()
        {
            typeof(LoginPageScript).Name,
            typeof(UgLoginPageScript).Name
        };

        if(tmpList.Contains(curPage.GetType().Name))
        {
            return;
        }

        U8SDKInterface.Instance.Ana_Logout();
        NetSvc.SocketSvcInstance.DistablishSocket();
        PageMgr.Instance.ClearAllPages(false);
        SvcLoader.Instance.Sweep();
        AccountSvc.Instance.Clear();
        PageMgr.Instance.ShowPage<LoginPageScript>();
    }

    /// <summary>
    /// Drops the socket and sweeps the services, but skips the page and account reset that
    /// OnU8SDKInterface_Logout also performs.
    /// </summary>
    public void DistablishSocketAndClearData()
    {
        NetSvc.SocketSvcInstance.DistablishSocket();

        SvcLoader.Instance.Sweep();
    }

    private void OnFriendSvc_RcvInvition(SC_Friend_RcvInvition pbdata)
    {
        // The inviting friend is looked up by id in the friend pool and passed as the argument of
        // the approve-or-refuse page.
        FriendEntity friend = FriendSvc.Instance.FriendPool.GetFriend(pbdata.FromFriendId);
        PageMgr.Instance.ShowPage<FriendPKApproveOrRefusePageScript>(friend);
    }

    private void OnJJSvc_JJAnnouce(SC_JJ_Annouce pbData)
    {
        string langFmt = instance.GetLangContent("Pub_JJ_AnnounceFmt");
        // The first placeholder of the format string receives the countdown to NextMatchTime, as
        // formatted by HelpSvc.
        string content = string.Format(langFmt, HelpSvc.Instance.GetTimeDownStrByServerTime(pbData.NextMatchTime));
        ConfirmPageScript.Para para = new ConfirmPageScript.Para()
        {
            Content = content
        };
        PageMgr.Instance.ShowPage<ConfirmPageScript>(para);
    }

    private void OnJJSvc_NotiClientEnterJJRoom()
    {
        // The JJ room page is shown only when IsPageOf does not already report it, so repeated
        // notifications do not open it again.
        if (!PageMgr.Instance.IsPageOf(typeof(JJRoomPageScript).Name))
        {
            PageMgr.Instance.ShowPage<JJRoomPageScript>();
        }
    }

    private void OnErr(int errCode, string errMsg)
    {
        // Code 0 shows errMsg as given. Any other code replaces it with the configured description
        // in the current language, or with "err: " plus the code when no row exists, so 1234
        // becomes "err: 1234".
        if(errCode != 0)
        {
            ErrCodeInfo info = ErrCodeCfgCollection.Instance.GetCfgRow(errCode);
            if (info != null)
            {
                errMsg = info.GetDescByLangId(this.LangCode);
            }
            else
            {
                errMsg = "err: " + errCode;
            }
        }
        this.ShowToast(errMsg);
    }

    public static AppEnv Instance
    {
        get { return instance; }
    }

    /// <summary>
    /// False when no page is current or when the current page's class name is in
    /// mPageIdList_NoDispConnLayer; true otherwise.
    /// </summary>
    public bool CanShowReconnectLayer
    {
        get
        {
            bool rlt = true;
            PageBaseScript page = PageMgr.Instance.GetCurPage();
            if (page == null)
            {
                rlt = false;
            }
            else if (mPageIdList_NoDispConnLayer.Contains(page.GetType().Name))
            {
                rlt = false;
            }
            else
            {

            }

            return rlt;
        }
    }

    void OnSocketStatusChanged(SocketSvc sock, string alias)
    {     
        // Only "closed", "error" and "timeout" act, and all three act the same way. "connected"
        // and any unknown alias do nothing.
        switch (alias)
        {
            case "connected":
                break;
            case "closed":
                if (this.CanShowReconnectLayer)
                {
                    this.ShowReconnectLayer();
                    // Player status values ordered at or after Fighting also sweep the fight game
                    // whenever the reconnect layer appears.
                    if (PlayerSvc.Instance.Player.PlayerStatus >= PlayerStatus.Fighting)
                    {
                        FightSvc.Instance.Game.Sweep();
                    }
                }
                break;
            case "error":
                if (this.CanShowReconnectLayer)
                {
                    this.ShowReconnectLayer();
                    if (PlayerSvc.Instance.Player.PlayerStatus >= PlayerStatus.Fighting)
                    {
                        FightSvc.Instance.Game.Sweep();
                    }
                }              
                break;
            case "timeout":
                if (this.CanShowReconnectLayer)
                {
                    this.ShowReconnectLayer();
                    if (PlayerSvc.Instance.Player.PlayerStatus >= PlayerStatus.Fighting)
                    {
                        FightSvc.Instance.Game.Sweep();
                    }
                }             
                break;
            default:
                break;
        }
    }

    public string LangCode
    {
        get { return mLangCode; }
    }

    /// <summary>
    /// Updates the in-memory code first and then persists it through LocalSvc, so LoadLangCode can
    /// read it back.
    /// </summary>
    public void SaveLangCode(string langCode)
    {
        mLangCode = langCode;
        LocalSvc.Instance.SaveLangCode(mLangCode);
    }

    public void LoadLangCode()
    {
        // Passes the current code (initially "zh") to ReadLangCode as its argument.
        mLangCode = LocalSvc.Instance.ReadLangCode(this.LangCode);
    }

    /// <summary>
    /// Cached design-space screen size. Vector2.zero means it has not been computed yet, and it is
    /// never recomputed once set.
    /// </summary>
    Vector2 mMyScreenSize = Vector2.zero;
    /// <summary>
    /// 取得当前屏幕尺寸(以宽640为基准)
    /// </summary>
    /// <returns></returns>
    public Vector2 GetMyScreenSize()
    {
        if(mMyScreenSize == Vector2.zero)
        {
            // Width is fixed at 640. A screen taller than 16:9 keeps its own aspect ratio: for
            // 1080x2340, 2340*9 = 21060 is greater than 1080*16 = 17280, so height = 640 * 2340 /
            // 1080 ≈ 1386.7. Screens that are exactly 16:9 or wider get 640x1136.
            if (Screen.height * 9 > Screen.width * 16)
            {
                float y = 640 * (Screen.height / (Screen.width * 1f));
                mMyScreenSize = new Vector2(640, y);
            }
            else
            {
                mMyScreenSize = new Vector2(640, 1136);
            }
        }

        return mMyScreenSize;
    }
}
