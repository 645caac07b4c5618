/*
 * Shows the waiting screen while the server matches the player in a lobby. On entry it draws the
 * arena or search panel, subscribes to lobby and fight events, and only then sends the enter-lobby
 * request with the pattern and extra data from Para. The page closes itself when entering fails,
 * when the lobby is left for any reason, or when a fight begins initializing. Cancelling asks to
 * leave the lobby, and the resulting exit event then closes the page.
 */
using Acme.Blocks;
using Acme.Configs.CardMagic;
using Acme.Protoes;
using Acme.Server.Common.Err;
using Acme.Svc;
using TalreRia;
using UnityEngine;
using UnityEngine.UI;
using Acme.Server.Common;

/// <summary>
/// 匹配页面
/// </summary>
public class MatchingPageScript : PageBaseScript
{
    #region Unity面板上绑定的UI对象
    [SerializeField]
    private GameObject mNode_Search = null;
    [SerializeField]
    private GameObject mNode_Arena = null;
    [SerializeField]
    private Image mImg_ArenaLv = null;
    [SerializeField]
    private Text mLbl_ArenaName = null;
    #endregion

    private Para mPara = null;

    #region Unity回调

    public override void EnterPage(Transform parent, object arg)
    {
        base.EnterPage(parent, arg);
        mPara = arg as Para;
        RefreshUI();

        Singleton<LobbySvc>.Instance.EnterLobbyEvent += OnLobbySvc_EnterLobby;
        Singleton<LobbySvc>.Instance.ExitLobbyEvent += OnLobbySvc_ExitLobby;
        Singleton<FightSvc>.Instance.BeginInitEvent += OnFightSvc_BeginInit;
        // The request is sent after the handlers are attached, so a fast reply still reaches this
        // page.
        Singleton<LobbySvc>.Instance.ReqEnterLobby(mPara.Pattern, mPara.ExtData);
    }

    public override void ExitPage()
    {
        Singleton<LobbySvc>.Instance.EnterLobbyEvent -= OnLobbySvc_EnterLobby;
        Singleton<LobbySvc>.Instance.ExitLobbyEvent -= OnLobbySvc_ExitLobby;
        Singleton<FightSvc>.Instance.BeginInitEvent -= OnFightSvc_BeginInit;
        base.ExitPage();
    }
    #endregion



    #region 事件处理

    private void RefreshUI()
    {
        var player = Singleton<PlayerSvc>.Instance.Player;
        var arenaInfo = player.GetArenaLvInfo();

        // Only the Arena pattern shows the arena panel, with the player's arena name and level
        // image. Other patterns leave the search node as it is.
        var isArena = (mPara.Pattern == Acme.Protoes.Lobby_LobbyPattern.Arena);
        mNode_Arena.SetActive(isArena);
        if (isArena)
        {
            mNode_Search.SetActive(false);
            mLbl_ArenaName.text = arenaInfo.GetNameByLangId(AppEnv.Instance.LangCode); ;
            mImg_ArenaLv.sprite = Singleton<ResourcesSvc>.Instance.GetImg_Arena(arenaInfo);
        }
    }

    /// <summary>
    /// 取消按钮点击的处理
    /// </summary>
    public void OnCancelBtnClicked()
    {
        // The page does not close here. It waits for the ExitLobby reply, which calls OnBackPage.
        Singleton<LobbySvc>.Instance.ReqExitLobby();
    }

    /// <summary>
    /// 加入房间成功之后的回调
    /// </summary>
    /// <param name="pbdata"></param>
    private void OnLobbySvc_EnterLobby(Acme.Protoes.SC_Lobby_EnterLobby pbdata)
    {
        if (!ErrInfo.CheckIsSucc(pbdata.ErrCode))
        {
            OnBackPage();
        }
    }

    /// <summary>
    /// 离开房间之后的回调
    /// </summary>
    private void OnLobbySvc_ExitLobby(Acme.Protoes.SC_Lobby_ExitLobby pbdata)
    {
        // A manual exit from the cancel button closes the page quietly. Any other reason is raised
        // as an error first.
        if (pbdata.ExitReson != LobbyErrCode.ManualExit)
        {
            Singleton<SysEventSvc>.Instance.RaiseErrEvent(pbdata.ExitReson);
        }
        OnBackPage();
    }

    /// <summary>
    /// When a fight starts, the matching screen pops itself so the fight flow can take over.
    /// </summary>
    private void OnFightSvc_BeginInit()
    {
        OnBackPage();
    }

    #endregion
    #region Types

    public class Para
    {
        /// <summary>
        /// Defaults to Arena when the caller does not set a pattern.
        /// </summary>
        public Lobby_LobbyPattern Pattern = Lobby_LobbyPattern.Arena;
        public string ExtData = string.Empty;
    }
    #endregion
}
