/*
 * Shows the result screen for a KK fight from the server's KK FightGG message. RefreshUI picks the
 * local player's seat result, turns on the win or lose node by the sign of OverState, and swaps
 * the music for a one-shot win or lose sound. It also lists the awards tagged "normal". Besides
 * returning, the page can show a toast for sharing. It can also open a confirmation that sends a
 * friend request to the opponent of the current fight.
 */
using UnityEngine;
using System.Linq;
using Acme.Server.Common;
using Acme.Svc;
using Acme.Protoes;
using Acme.Blocks;
using Acme.Configs.CardMagic.Mgr;
using Acme.Server.CardMagic.Fight.GameLogic;

public class BattleSettle4KKPageScript : TalreRia.PageBaseScript {
	[SerializeField]
	protected GameObject mWinNode;
	[SerializeField]
	protected GameObject mLooseNode;
	[SerializeField]
	protected RectTransform mAwardListView;

	private SC_Lobby_FightGG_KK mPara;

	public override void EnterPage(Transform parent, object arg) {
		base.EnterPage(parent, arg);
		mPara = arg as SC_Lobby_FightGG_KK;
		RefreshUI();
	}

	public void OnOKBtnClicked() {
		OnBackPage();
	}

	public void OnShareBtnClicked() {
		AppEnv.Instance.ShowToastByLangKey ("Pub_IsDeving");
	}

	public void OnAddOppFriends() {
		// GetOppSummoner is given the local summoner, so the request always targets the other side
		// of the current fight.
		SummonerEntity oppSummoner = FightSvc.Instance.Game.GetOppSummoner(FightSvc.Instance.Game.SelfSummoner);
		G_Fight_SeaterData sid = oppSummoner.SeaterData;
		G_PlayerData oppPlayer = sid.PlayerData;

		PageMgr.Instance.ShowPage<ConfirmPageScript>(new ConfirmPageScript.Para(){
			Content = AppEnv.Instance.GetLangContent("Pub_ConfirmToAddFriend"), 
			ConferCb = delegate {
				FriendSvc.Instance.ReqApplyFriend(oppPlayer.PlayerId);
			}
		});
	}

	private void RefreshUI() { 
		G_Fight_SeaterData selfSeater = FightSvc.Instance.Game.SelfSummoner.SeaterData;
		// FirstOrDefault takes the first result whose SeaterId equals the local summoner's seat
		// id.
		SeaterFResult fResult = mPara.FResultList.FirstOrDefault(x => x.SeaterId == selfSeater.SeaterId);
		mWinNode.SetActive(fResult.OverState > 0);
		mLooseNode.SetActive(fResult.OverState < 0);

		AppEnv.Instance.AudioMgr.StopMusic();
		string bgm = "Win_1";
		if (fResult.OverState < 0) {
			bgm = "Loose_1";
		}
		AppEnv.Instance.AudioMgr.PlaySFX(bgm, false, this.gameObject);

		// Only the group whose Reason is exactly "normal" is listed; when no such group exists the
		// award list is left as it is.
		Reason_Awards awards = mPara.ReasonAwardsList.FirstOrDefault(x => x.Reason == "normal");
		if (awards != null) {
			foreach (TC tc in awards.Awards) {
				ItemViewScript itemview = AppEnv.Instance.CreateRefComp<ItemViewScript>();
				// Passing false to SetParent keeps the view's local layout values under the list
				// container instead of preserving its world position.
				itemview.RectTrans.SetParent(mAwardListView, false);
				ItemEntity itemData = ItemFactory.CreateItem<ItemEntity>(tc.Tid);
				itemData.Cnt = tc.Cnt;
				itemview.SetData(itemData);
			}
		}
	}
}
