/*
 * Lets the player look up another player by the text typed into the ID field, shows the result's
 * head icon and nickname, and sends that player a friend application. EnterPage subscribes to the
 * player and friend service callbacks and ExitPage removes them, so replies only reach the page
 * while it is shown. The last search result, held in mSearchedPlayer, decides what RefreshUI shows
 * and whom the add button targets.
 */
using Acme.Server.Common;
using Acme.Server.Common.Err;
using TalreRia;
using Acme.Svc;
using UnityEngine;
using UnityEngine.UI;
using Acme.Configs.CardMagic.Mgr;
using Acme.Blocks;
using Acme.Protoes;


public class AddFriendPageScript : PageBaseScript {


  [SerializeField]
  InputField mPlayerIdInputField;

  [SerializeField]
  Text mLbl_NickName;

  [SerializeField]
  Image mImg_HeadIcon;

  [SerializeField]
  Button mBtn_Search;

  [SerializeField]
  Button mBtn_Add;

  [SerializeField]
  GameObject mFriendNode;

  PlayerEntity mSearchedPlayer;


  public override void EnterPage(Transform parent, object arg) {
    base.EnterPage(parent, arg);

    Singleton<PlayerSvc>.Instance.SearchPlayerCbEvent += OnSearchPlayerCb;
    Singleton<FriendSvc>.Instance.ApplyFriendCbEvent += OnApplyFriendCb;

    RefreshUI();

  }

  public override void ExitPage() {
    Singleton<PlayerSvc>.Instance.SearchPlayerCbEvent -= OnSearchPlayerCb;
    Singleton<FriendSvc>.Instance.ApplyFriendCbEvent -= OnApplyFriendCb;
    base.ExitPage();
  }

  void RefreshUI() {
    // The result node stays hidden until a search returns a player, and it is hidden again when a
    // later search finds nobody.
    if (mSearchedPlayer == null) {
      mFriendNode.SetActive(false);
    }else{
      mFriendNode.SetActive(true);
      mImg_HeadIcon.sprite = Singleton<ResourcesSvc>.Instance.GetImg_PlayerHead(mSearchedPlayer.HeadId);
      mLbl_NickName.text = mSearchedPlayer.NickName;
    }
  }

  public void OnSearchBtnClicked() {
    // Surrounding whitespace is trimmed, so an ID pasted with extra spaces still matches.
    Singleton<PlayerSvc>.Instance.ReqSearchPlayer(this.mPlayerIdInputField.text.Trim());
  }

  public void OnAddFriendBtnClicked() {
    // Without a successful search there is no player ID to apply to, so the click does nothing.
    if(this.mSearchedPlayer == null) {
      return;
    }
    Singleton<FriendSvc>.Instance.ReqApplyFriend(this.mSearchedPlayer.PlayerId);

  }


  /// <summary>
  /// A null result clears the previous player, so the add button cannot target a stale one.
  /// </summary>
  private void OnSearchPlayerCb(PlayerEntity player) {
    this.mSearchedPlayer = player;
    RefreshUI();

    if (player == null) {
      AppEnv.Instance.ShowToastByLangKey("Pub_CantFindPlayer");
    }

  }

  void OnApplyFriendCb(SC_Friend_ApplyFriend pb) {
    // A failed application shows nothing here and keeps the page open.
    if(ErrInfo.CheckIsSucc(pb.ErrCode)) {
      AppEnv.Instance.ShowToastByLangKey("Pub_FriendApplySendSuc");
      OnBackPage();
    }
  }
}
