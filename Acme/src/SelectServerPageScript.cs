/*
 * Drops any current connection, loads the server list and the announcement, and lets the player
 * pick a server and enter it. The list result builds one element per server, keyed by server Id,
 * and preselects the last entered server or else the first one. Entering checks the server status
 * and the minimum client version, opens a socket, validates the token, then creates a player if
 * none exists or selects the first one. Five quick taps turn on a debug mode that also lists
 * closed servers and skips the status check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Acme.Blocks;
using Acme.Client.Net;
using Acme.Protoes;
using Acme.Server.Common;
using Acme.Server.Common.Err;
using Acme.Svc;
using UnityEngine;
using UnityEngine.UI;

public class SelectServerPageScript : TalreRia.PageBaseScript
{
    [SerializeField] private Text mLbl_Output;
    [SerializeField] private RectTransform mServerElemContainer;

    private Dictionary<int, ServerElemScript> mServerElemDict = new Dictionary<int, ServerElemScript>(); 
    private ServerElemScript mSelectedServerElem;
    /// <summary>
    /// Set ten seconds in the past so the first tap never counts as part of a quick series.
    /// </summary>
    private DateTime tmpLastClickTime = DateTime.Now - TimeSpan.FromSeconds(10);       //上一次点击关闭开关的时间
    private int tmpClickCnt;
    private bool mIsDebugMode;
    
    //界面开启
    public override void EnterPage(Transform parent, object arg) {
        base.EnterPage(parent, arg);
        //断开当前连接
        AppEnv.Instance.DistablishSocketAndClearData();
        
        ServerListSvc.Instance.GetServerListEvent += OnGetServerList;
        AnnouncementSvc.Instance.GetAnnouncementEvent += OnAnnouncementSvc_GetAnnouncement;

        Output(AppEnv.Instance.GetLangContent("Pub_LoadServerList"));
        StartCoroutine(ServerListSvc.Instance.ReqGetServerList());
        //获取公告
        StartCoroutine(AnnouncementSvc.Instance.ReqGetAnnouncement(string.Empty));
    }

    public override void ExitPage() {
        ServerListSvc.Instance.GetServerListEvent -= OnGetServerList;
        AnnouncementSvc.Instance.GetAnnouncementEvent -= OnAnnouncementSvc_GetAnnouncement;
        base.ExitPage();
    }

    /// <summary>
    /// 界面返回回调
    /// </summary>
    public override void OnBackPage() {
        // Back does not pop this page; it raises the SDK logout callback instead.
        U8SDKInterface.Instance.RaiseLogoutCbEvent();
    }

    public void OnEnterBtnClicked() {
        //没有选中服务器
        if (mSelectedServerElem == null) {
            AppEnv.Instance.ShowToastByLangKey("Pub_PlzSelectAServer");
            return;
        }
        ServerEntity server = mSelectedServerElem.Server;

       // In debug mode a server of any status can be entered. Otherwise, a server whose status is
       // not 正常 shows its Desc as a toast.
       if (!mIsDebugMode && server.Status != ESerStatus.正常)
       {
            AppEnv.Instance.ShowToast(mSelectedServerElem.Server.Desc);
            return;
       }
        
        //客户端版本太低，需要提示必须更新
        if (SysSvc.Instance.PkgInfo.VersionCode < server.MinVerCode) {
            AppEnv.Instance.ShowToastByLangKey("Pub_NeedNewVersion");
            return;
        }
        
        //重新建立连接
        AppEnv.Instance.DistablishSocketAndClearData();
        NetSvc.SocketSvcInstance.EstablishSocket(server.Ip, server.Port);
        AppEnv.Instance.ShowLoading();
        
        // Set before connecting, so the current server is recorded even if the connection then
        // fails.
        ServerListSvc.Instance.CurServer = server;
        // On a failed connect, loading is hidden and a toast is shown. On success the flow goes on
        // to ValidateToken.
        NetSvc.SocketSvcInstance.ConnectAsync((sock, alias) => {
                if (!sock.IsConnected) {
                    AppEnv.Instance.HideLoading();
                    AppEnv.Instance.ShowToastByLangKey("Pub_NetworkDisConnect");
                    return;
                }
                //网络连接成功 验证账号
                ValidateToken();
        }, 20);
        
    }

    public void CloseCheckServerStatus() {
        if (mIsDebugMode) {
            return;
        }
        //关闭检查开关
        var now = DateTime.Now;
        // Taps less than 0.5 s apart raise the counter, and a slower tap resets it to 0. Taps at
        // 0, 0.3, 0.6, 0.9, 1.2 and 1.5 s give counts 0, 1, 2, 3, 4 and 5, so the sixth tap turns
        // debug mode on.
        if (now - tmpLastClickTime < TimeSpan.FromSeconds(0.5)) {
            tmpClickCnt++;
            if (tmpClickCnt >= 5)
            {
                mIsDebugMode = true;
                AppEnv.Instance.ShowToast("Debug Mode Opened");
                // Rebuilds the list from the cached ServerList, so closed servers now appear.
                OnGetServerList(true);
            }
        }
        else {
            tmpClickCnt = 0;
        }
        tmpLastClickTime = now;
    }

    /// <summary>
    /// Unknown ids and the already selected id are ignored. Otherwise the old element is deselected
    /// before the new one is marked.
    /// </summary>
    public void OnSelectServer(int id) {
        if (mServerElemDict.ContainsKey(id)) {
            ServerElemScript elem = mServerElemDict[id];
            if (elem == mSelectedServerElem) {
                return;
            }
            if (mSelectedServerElem != null) {
                mSelectedServerElem.SetSelected(false);
            }
            mSelectedServerElem = elem;
            mSelectedServerElem.SetSelected(true);
        }

    }

    #region 私有方法
    private void OnGetServerList(bool isSucc) {

        List<ServerEntity> servers = ServerListSvc.Instance.ServerList;
        //没有开启调试模式 只显示正常状态的服务器
        if (!mIsDebugMode) {
            // Outside debug mode, servers with status 关闭 are filtered out before the empty check,
            // so a list made only of such servers counts as a load failure.
            servers = servers.Where(x => x.Status != ESerStatus.关闭).ToList();
        }
        if(!isSucc || servers.Count == 0)
        {
            mLbl_Output.text = AppEnv.Instance.GetLangContent("Pub_CantLoadServerList");
            return;
        }
        else
        {
            Output(string.Empty);
        }
        ServerElemScript defaultSelectElem = null;
        HelpSvc.Instance.DestroyChildren(mServerElemContainer);
        mServerElemDict.Clear();
        foreach (ServerEntity server in servers) {
            ServerElemScript serverElem = AppEnv.Instance.CreateRefComp<ServerElemScript>();
            serverElem.SetData(new ServerElemScript.Para() {Page = this, Server = server});
            serverElem.RectTrans.SetParent(mServerElemContainer, false);

            // Dictionary.Add throws if two servers share an Id.
            mServerElemDict.Add(serverElem.Server.Id, serverElem);
            if (defaultSelectElem == null) {
                defaultSelectElem = serverElem;
            }
        }

        string lastEnterServerId = ServerListSvc.Instance.LastEnterServerId;
        // The match compares SerId with the saved id, while the dictionary is keyed by Id. A match
        // overrides the first-server default.
        ServerEntity defaultServer = servers.FirstOrDefault(x => x.SerId == lastEnterServerId);
        if (defaultServer != null) {
            defaultSelectElem = mServerElemDict[defaultServer.Id];
        }
        if (null != defaultSelectElem) {
            OnSelectServer(defaultSelectElem.Server.Id);
        }
    }

    //公告
    private void OnAnnouncementSvc_GetAnnouncement(AnnouncementEntity announcement) {
        //没有获取到任何公告
        if (string.IsNullOrEmpty(announcement.Content)) {
            return;
        }
        PageMgr.Instance.ShowPage<AnnouncementPageScript>(announcement);
    }

    #region 业务转移
    private void OnNetConnectCb(SocketSvc sock, string alias) {
        if(!sock.IsConnected)
        {
            mLbl_Output.text = AppEnv.Instance.GetLangContent("Pub_CantConnectGameServer");
            return;
        }
        mLbl_Output.text = AppEnv.Instance.GetLangContent("Pub_VerifingToken");
        UserSvc.Instance.ReqValidateToken(OnValidateTokenCb);
    }

    /// <summary>
    /// Failed validation replaces this page with the login page, and having no players replaces it
    /// with role creation. Otherwise the first player is selected, and only a failure's code is
    /// written to the label.
    /// </summary>
    private void OnValidateTokenCb(SC_User_ValidateToken validateRst) {
        //验证失败
        if (!ErrInfo.CheckIsSucc(validateRst.ErrCode)) {
            mLbl_Output.text = AppEnv.Instance.GetLangContent("Pub_FailToVerifyToken");
            PageContainer.ReplacePage<LoginPageScript>();
            return;
        }
        //没有角色
        if (validateRst.PlayerInfoList.Count == 0) {
            PageContainer.ReplacePage<CreateRolePageScript>();
            return;
        }
        //选择对应角色（切换界面）
        PlayerSvc.Instance.ReqSelectPlayer(validateRst.PlayerInfoList[0].PlayerId, rst => {
            if (!ErrInfo.CheckIsSucc(rst.ErrCode)) {
                mLbl_Output.text = "ErrCode: "+rst.ErrCode;
                return;
            }
        });
    }
    #endregion
    #endregion

    #region private methods

    private void Output(string msg) {
        mLbl_Output.text = msg;
    }

    /// <summary>
    /// Failures here raise an error event and hide the loading indicator. Across this method and
    /// its two helpers, loading is hidden only on those failure paths.
    /// </summary>
    private void ValidateToken() {
        UserSvc.Instance.ReqValidateToken(pbrst => {
            //验证失败
            if(!ErrInfo.CheckIsSucc(pbrst.ErrCode)){
                SysEventSvc.Instance.RaiseErrEvent(pbrst.ErrCode);
                AppEnv.Instance.HideLoading();
                return;
            }
            //没有角色
            if(pbrst.PlayerInfoList.Count == 0) {
                CreatePlayer();
            }
            else {
                //选择对应角色（切换界面）
                SelectPlayer(pbrst.PlayerInfoList[0].PlayerId);
            }
        });
    }

    private void CreatePlayer() {
        PlayerSvc.Instance.ReqCreatePlayer(0, string.Empty, pbrst => {
            if(!ErrInfo.CheckIsSucc(pbrst.ErrCode)){
                AppEnv.Instance.HideLoading();
                SysEventSvc.Instance.RaiseErrEvent(pbrst.ErrCode);
            }
        });
    }

    private void SelectPlayer(string playerId) {
        PlayerSvc.Instance.ReqSelectPlayer(playerId, pbrst => {
            if(!ErrInfo.CheckIsSucc(pbrst.ErrCode)){
                AppEnv.Instance.HideLoading();
                SysEventSvc.Instance.RaiseErrEvent(pbrst.ErrCode);
            }
        });
    }

    #endregion
}
