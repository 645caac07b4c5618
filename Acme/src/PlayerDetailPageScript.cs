/*
 * Shows a player's profile: head image, name, id, level, cups, arena rank and card case. On entry
 * it either draws straight from a PlayerEntity passed in Para, or hides the content and asks the
 * server for the player by id, then draws from the reply. Controls depend on whether the profile
 * is the local player's own: own profiles allow nickname and head changes, while others offer a
 * friend request, confirmed through ConfirmPageScript and sent on return. Rename and head change
 * events patch the shown name and image in place.
 */
using Acme.Blocks;
using Acme.Configs.CardMagic;
using Acme.Protoes;
using Acme.Server.CardMagic.GameErr;
using Acme.Svc;
using TalreRia;
using UnityEngine;
using UnityEngine.UI;
using Acme.Server.Common;

/// <summary>
/// 玩家详情页
/// </summary>
public class PlayerDetailPageScript : PageBaseScript
{
    #region Unity面板上绑定的UI对象
    [SerializeField]
    private GameObject mContentScrollNode = null;
    [SerializeField]
    private Image mImg_Head = null;
    [SerializeField]
    private Text mLbl_Title = null;
    [SerializeField]
    private Text mLbl_NickName = null;
    [SerializeField]
    private Text mLbl_PlayerId = null;
    [SerializeField]
    private Text mLbl_Level = null;
    [SerializeField]
    private Text mLbl_Cup = null;
    /// <summary>
    /// 显示玩家竞技场等级的视图
    /// </summary>
    [SerializeField]
    private ArenaViewScript mArenaViewScript = null;
    [SerializeField]
    private CardCase4DispViewScript mCardCase=null;
    [SerializeField]
    private Button mBtn_ModiNickName = null;
    [SerializeField]
    private RectTransform mNode_AddFriend = null;
    [SerializeField]
    private Image mImg_ModiHeadId = null;
    #endregion

    private Para mPara = null;
    /// <summary>
    /// 获取玩家Id
    /// </summary>
    /// <returns></returns>
    private string GetPlayerId()
    {
        // A passed entity takes priority over the bare id, so callers may set either field.
        if (mPara.Player != null)
        {
            return mPara.Player.PlayerId; 
        }
        return mPara.PlayerId;
    }
    #region Unity回调
    public override void EnterPage(Transform parent, object arg)
    {
        base.EnterPage(parent, arg);
        mPara = arg as Para;
        // These handlers are attached in EnterPage and detached in ExitPage. Results only update
        // this page while it is open.
        Singleton<PlayerSvc>.Instance.GetPlayerEvent += OnPlayerSvc_GetPlayer;
        Singleton<PlayerSvc>.Instance.ModiNickNameEvent += OnPlayerSvc_ModiNickName;
        Singleton<PlayerSvc>.Instance.ModiHeadIdEvent += OnPlayerSvc_ModiHeadId;
        Singleton<FriendSvc>.Instance.ApplyFriendCbEvent += OnApplyFriendCb;

        if (mPara.Player != null)
        {
            RefreshUI(mPara.Player);
        }
        else
        {
            // The content stays hidden until OnPlayerSvc_GetPlayer draws the fetched player, and
            // RefreshUI shows it again.
            mContentScrollNode.SetActive(false);
            Singleton<PlayerSvc>.Instance.ReqGetPlayer(mPara.PlayerId);
        }
    }
    
    public override void ExitPage()
    {
        Singleton<PlayerSvc>.Instance.GetPlayerEvent -= OnPlayerSvc_GetPlayer;
        Singleton<PlayerSvc>.Instance.ModiNickNameEvent -= OnPlayerSvc_ModiNickName;
        Singleton<PlayerSvc>.Instance.ModiHeadIdEvent -= OnPlayerSvc_ModiHeadId;
        Singleton<FriendSvc>.Instance.ApplyFriendCbEvent -= OnApplyFriendCb;
        base.ExitPage();
    }

    public override void BackFromPage(string pageId, object arg = null)
    {
        // A friend request is sent only when the returning page is the confirm page and it passed
        // back true. A cancel or a null arg sends nothing.
        base.BackFromPage(pageId, arg);
        //如果是发送好友申请确认框点击确定的返回
        if (pageId == typeof(ConfirmPageScript).Name && (arg!=null && (bool)arg == true))
        {
            Singleton<FriendSvc>.Instance.ReqApplyFriend(GetPlayerId());
        }
    }
    #endregion

    #region 事件处理

    public void OnModiNickNameBtnClicked()
    {
        // Renaming needs at least one nickname-card item. Without one, an error event is raised
        // instead of opening the rename page.
        var itemEnt = Singleton<ItemSvc>.Instance.ItemPool.GetItem(CertainItemEid.NickNameCard);
        if (itemEnt.Cnt>0)
        {
            PageMgr.Instance.ShowPage<ModiNickNamePageScript>();
        }
        else
        {
            Singleton<SysEventSvc>.Instance.RaiseErrEvent(GameErrCode.Player_CantModiNickName);
        }
    }

    public void OnHeadClicked()
    {
        var playerId = GetPlayerId();
        // Only the local player's own head opens the head picker. Taps on other players' heads do
        // nothing.
        if (playerId == Singleton<PlayerSvc>.Instance.Player.PlayerId)
        {
            PageMgr.Instance.ShowPage<ModiHeadIdPageScript>();
        }
    }

    public void OnAddFriendBtnClicked()
    {
        PageMgr.Instance.ShowPage<ConfirmPageScript>(new ConfirmPageScript.Para
        {
            Content = AppEnv.Instance.GetLangContent("Pub_ConfirmToAddFriend")
        });
    }

    /// <summary>
    /// 刷新界面显示
    /// </summary>
    private void RefreshUI(Acme.Blocks.PlayerEntity player)
    {
        var arenaInfo = player.GetArenaLvInfo();
        mContentScrollNode.SetActive(true);
        mImg_Head.sprite = Singleton<ResourcesSvc>.Instance.GetImg_PlayerHead(player.HeadId);
        mLbl_NickName.text = player.NickName;
        mLbl_PlayerId.text = player.PlayerId;
        mLbl_Level.text = player.PlayerLv.ToString();

        // The callback captures this player's arena info, so the arena list opens at that player's
        // level rather than the local player's.
        mArenaViewScript.SetData(arenaInfo, (info) =>
        {
            PageMgr.Instance.ShowPage<ArenaListPageScript>(new ArenaListPageScript.Para { TargetLv = arenaInfo.Level });
        });

        mLbl_Cup.text = player.Cup.ToString();
        mCardCase.SetData(player.PlayerLv, player.CaseData);

        var isSelf = player.PlayerId == Singleton<PlayerSvc>.Instance.Player.PlayerId;
        mBtn_ModiNickName.gameObject.SetActive(isSelf);
        mImg_ModiHeadId.gameObject.SetActive(isSelf);
        // For other players this first shows the add-friend node, then the check below hides it
        // again if the player is already in the friend pool.
        mNode_AddFriend.gameObject.SetActive(!isSelf);
        if (!isSelf)
        {
            var existingFriend = Singleton<FriendSvc>.Instance.FriendPool.GetFriend(player.PlayerId);
            mNode_AddFriend.gameObject.SetActive(null == existingFriend);
        }
    }

    #endregion

    #region 事件处理

    private void OnPlayerSvc_GetPlayer(SC_Player_GetPlayer pbdata)
    {
        // The protobuf data is parsed into a fresh entity each time, so nothing cached in Para is
        // updated.
        var playerEnt = new PlayerEntity();
        playerEnt.ParseFromPb(pbdata.PlayerData);
        RefreshUI(playerEnt);
    }

    /// <summary>
    /// A successful rename redraws the name; the rename page has already closed, returning here.
    /// </summary>
    private void OnPlayerSvc_ModiNickName(string newName)
    {
        mLbl_NickName.text = newName;
    }

    private void OnPlayerSvc_ModiHeadId(int newHeadId)
    {
        mImg_Head.sprite = Singleton<ResourcesSvc>.Instance.GetImg_PlayerHead(newHeadId);
    }

    private void OnApplyFriendCb(Acme.Protoes.SC_Friend_ApplyFriend pb)
    {
        if(Acme.Server.Common.Err.ErrInfo.CheckIsSucc(pb.ErrCode))
        {
            AppEnv.Instance.ShowToastByLangKey("Pub_FriendApplySendSuc");
        }
    }
    #endregion

    #region Types
    public class Para
    {
        /// <summary>
        /// Either this or PlayerId should be set. A non-null Player skips the server fetch in
        /// EnterPage.
        /// </summary>
        public PlayerEntity Player = null;
        /// <summary>
        /// 玩家账号Id
        /// </summary>
        public string PlayerId = string.Empty;
    }
    #endregion
}
