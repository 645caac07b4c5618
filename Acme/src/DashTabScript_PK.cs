/*
 * Main PK dashboard tab, made up of navigation buttons to other pages plus three features locked
 * by player level. Each locked feature has a badge that shows its unlock level. The unlock levels
 * come from FuncOpenCfgCollection by title, through GetFuncOpenLevel. RefreshUI redraws the lock
 * badges and the guide node when SetData is called and again whenever the player's level changes.
 * The announcement button starts a request coroutine; the reply arrives through AnnouncementSvc's
 * event and opens the announcement page.
 */
using Acme.Blocks;
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Protoes;
using Acme.Server.Common;
using Acme.Svc;
using TalreRia;
using UnityEngine;
using UnityEngine.UI;

public class DashTabScript_PK : DashTabBaseScript
{
    [SerializeField]
    OutScrollViewScript mOutScrollView;
    [SerializeField]
    Text mLbl_LockLv_Arena;
    [SerializeField]
    Text mLbl_LockLv_Tavern;
    [SerializeField]
    Text mLbl_LockLv_EVE;
    [SerializeField]
    GameObject mNode_Guide;
    #region init&destroy

    protected override void Start()
    {
        base.Start();

        // These subscriptions are made on the Player object that exists at Start.
        Singleton<PlayerSvc>.Instance.Player.CupChangedEvent += OnPlayer_CupChanged;
        Singleton<PlayerSvc>.Instance.Player.PlayerLvChangedEvent += OnPlayer_PlayerLvChanged;
        Singleton<AnnouncementSvc>.Instance.GetAnnouncementEvent += OnAnnouncementSvc_GetAnnouncement;
    }

    protected override void OnDestroy()
    {
        Singleton<PlayerSvc>.Instance.Player.CupChangedEvent -= OnPlayer_CupChanged;
        Singleton<PlayerSvc>.Instance.Player.PlayerLvChangedEvent -= OnPlayer_PlayerLvChanged;
        Singleton<AnnouncementSvc>.Instance.GetAnnouncementEvent -= OnAnnouncementSvc_GetAnnouncement;

        base.OnDestroy();
    }
    public override void SetData(DashPageScript dashPage, string tabname, object obj)
    {
        base.SetData(dashPage, tabname, obj);

        //为子tab集合标记滚动的scroll框，以便滚动此页面
        mOutScrollView.SetOutScrollRect(dashPage.PageScrollRect);
        // Runs once during setup, so the badges are right before any level change event.
        RefreshUI();
    }
    #endregion

    #region dash outter method

    public override void EnterDashTab()
    {
        base.EnterDashTab();

        // if this play has pass guild battle, hide guide node
        var entity = Singleton<RemoteStorageSvc>.Instance.RemoteStorage.GetRemoteElem(RemoteStorageEntity.KEY_第1场战斗);
        // The guide node shows only while the stored KEY_第1场战斗 value is exactly "0"; any other
        // value, including empty, hides it.
        mNode_Guide.SetActive(entity.Val == "0");
    }

    public override void ExitDashTab()
    {
        base.ExitDashTab();

        // Unity's normalized scroll position uses 1 for the top, so leaving the tab scrolls back
        // to the start.
        var scroll = mOutScrollView.GetComponent<ScrollRect>();
        scroll.verticalNormalizedPosition = 1;
    }
    #endregion

    #region btns

    public void OnSettingBtnClicked()
    {
        PageMgr.Instance.ShowPage<SettingsPageScript>();
    }
    public void OnMailBtnClicked()
    {
        PageMgr.Instance.ShowPage<MailPageScript>();
    }
    public void OnFriendBtnClicked()
    {
        PageMgr.Instance.ShowPage<FriendPageScript>();
    }

    public void OnCupRankBtnClicked()
    {

        PageMgr.Instance.ShowPage<RankPageScript>();
    }

    public void OnOperatingBtnClicked()
    {
        PageMgr.Instance.ShowPage<OperatingPageScript>();
    }

    public void OnAnnouncementBtnClicked()
    {
        // Only sends the request; the page opens later in OnAnnouncementSvc_GetAnnouncement, and
        // only if the reply has content.
        StartCoroutine(Singleton<AnnouncementSvc>.Instance.ReqGetAnnouncement(Singleton<ServerListSvc>.Instance.CurServer.SerId));
    }

    public void OnExtraFoodBtnClicked()
    {
        PageMgr.Instance.ShowPage<ExtractFoodPageScript>();
    }

    public void OnHookBtnClicked()
    {
        PageMgr.Instance.ShowPage<HookPageScript>();
    }
    public void OnArenaBtnClicked()
    {
        // Below the unlock level the click is silently ignored; the lock badge set up in RefreshUI
        // is the only feedback the player gets.
        if (Singleton<PlayerSvc>.Instance.Player.PlayerLv >= GetFuncOpenLevel("竞技场"))
        {
            PageMgr.Instance.ShowPage<ArenaBattlePageScript>();
        }
    }
    public void OnEVERankBtnClicked()
    {
        if (Singleton<PlayerSvc>.Instance.Player.PlayerLv >= GetFuncOpenLevel("挑战赛"))
        {
            PageMgr.Instance.ShowPage<EVERankPageScript>();
        }
    }
    public void OnTavernBtnClicked()
    {
        if (Singleton<PlayerSvc>.Instance.Player.PlayerLv >= GetFuncOpenLevel("酒馆"))
        {
            PageMgr.Instance.ShowPage<TavernPageScript>();
        }
    }
    #endregion

    private void RefreshUI()
    {
        var player = Singleton<PlayerSvc>.Instance.Player;

        var arenaLv = GetFuncOpenLevel("竞技场");
        var tavernLv = GetFuncOpenLevel("酒馆");
        var eveLv = GetFuncOpenLevel("挑战赛");

        // The label's parent is toggled, so the whole badge hides or shows. Example: with a
        // NeedLevel of 5 and player level 3, the badge shows "5级解锁"; at level 5 or higher it is
        // hidden.
        if (player.PlayerLv >= arenaLv)
        {
            mLbl_LockLv_Arena.rectTransform.parent.gameObject.SetActive(false);
        }
        else
        {
            mLbl_LockLv_Arena.rectTransform.parent.gameObject.SetActive(true);
            mLbl_LockLv_Arena.text = string.Format("{0}级解锁", arenaLv);
        }

        if (player.PlayerLv >= tavernLv)
        {
            mLbl_LockLv_Tavern.rectTransform.parent.gameObject.SetActive(false);
        }
        else
        {
            mLbl_LockLv_Tavern.rectTransform.parent.gameObject.SetActive(true);
            mLbl_LockLv_Tavern.text = string.Format("{0}级解锁", tavernLv);
        }

        if (player.PlayerLv >= eveLv)
        {
            mLbl_LockLv_EVE.rectTransform.parent.gameObject.SetActive(false);
        }
        else
        {
            mLbl_LockLv_EVE.rectTransform.parent.gameObject.SetActive(true);
            mLbl_LockLv_EVE.text = string.Format("{0}级解锁", eveLv);
        }

        // if this play has pass guild battle, hide guide node
        var entity = Singleton<RemoteStorageSvc>.Instance.RemoteStorage.GetRemoteElem(RemoteStorageEntity.KEY_第1场战斗);
        mNode_Guide.SetActive(entity.Val == "0");
    }

    #region data event

    private void OnPlayer_CupChanged()
    {
    }
    #endregion
    #region ProtoReturn

    /// <summary>
    /// Opens the page for any reply with non-empty content; the server id check has no effect on
    /// that.
    /// </summary>
    private void OnAnnouncementSvc_GetAnnouncement(AnnouncementEntity announcement)
    {
        if (!string.IsNullOrEmpty(announcement.Content))
        {
            if (announcement.SerId == Singleton<ServerListSvc>.Instance.CurServer.SerId)
            {
            }

            PageMgr.Instance.ShowPage<AnnouncementPageScript>(announcement);
        }
    }

    /// <summary>
    /// Re-running RefreshUI on a level change lets the lock badges disappear as soon as a feature
    /// unlocks.
    /// </summary>
    private void OnPlayer_PlayerLvChanged()
    {
        RefreshUI();
    }
    #endregion

    /// <summary>
    /// Looks up the config entry by its title and returns NeedLevel; the titles passed in must
    /// match entries in FuncOpenCfgCollection.
    /// </summary>
    private int GetFuncOpenLevel(string title)
    {
        var funcOpen = Singleton<FuncOpenCfgCollection>.Instance.GetInfoByTitle(title);
        return funcOpen.NeedLevel;
    }
}
