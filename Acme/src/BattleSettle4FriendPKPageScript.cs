/*
 * Shows the result screen for a friend PK fight, built from the server's friend-PK FightGG
 * message. On entry it finds the local player's seat result, shows the win, lose or draw node by
 * the sign of OverState, and plays a win or lose sound. It then fills the award list from the
 * award group tagged "normal". The OK button returns to the previous page.
 */
using UnityEngine;
using System.Linq;
using Acme.Server.Common;
using Acme.Svc;
using Acme.Protoes;
using Acme.Blocks;
using Acme.Configs.CardMagic.Mgr;

public class BattleSettle4FriendPKPageScript : TalreRia.PageBaseScript {
	[SerializeField]
	protected GameObject mWinNode;
	[SerializeField]
	protected GameObject mLooseNode;
	[SerializeField]
	protected GameObject mDrawNode;
	[SerializeField]
	protected RectTransform mAwardListView;

	private SC_Lobby_FightGG_FriendPK mPara;

	public override void EnterPage(Transform parent, object arg) {
		base.EnterPage(parent, arg);
		// The arg is cast with `as`, so any other type leaves mPara null, and RefreshUI reads it
		// on the very next line.
		mPara = arg as SC_Lobby_FightGG_FriendPK;
		RefreshUI();
	}

	public void OnOKBtnClicked() {
		OnBackPage();
	}

	protected void RefreshUI() { 
		G_Fight_SeaterData selfSeater = FightSvc.Instance.Game.SelfSummoner.SeaterData;
		SeaterFResult fResult = mPara.FResultList.FirstOrDefault(x => x.SeaterId == selfSeater.SeaterId);
		// The three sign tests exclude each other, so exactly one node is active: 1 shows win, -1
		// shows lose and 0 shows draw.
		mWinNode.SetActive(fResult.OverState > 0);
		mLooseNode.SetActive(fResult.OverState < 0);
		mDrawNode.SetActive(fResult.OverState == 0);

		AppEnv.Instance.AudioMgr.StopMusic();
		string bgm = "Win_1";
		if (fResult.OverState < 0) {
			bgm = "Loose_1";
		}
		AppEnv.Instance.AudioMgr.PlaySFX(bgm, false, this.gameObject);

		Reason_Awards awards = mPara.ReasonAwardsList.FirstOrDefault(x => x.Reason == "normal");
		if (awards != null) {
			foreach (TC tc in awards.Awards) {
				ItemViewScript itemview = AppEnv.Instance.CreateRefComp<ItemViewScript>();
				itemview.RectTrans.SetParent(mAwardListView, false);
				ItemEntity itemData = ItemFactory.CreateItem<ItemEntity>(tc.Tid);
				itemData.Cnt = tc.Cnt;
				itemview.SetData(itemData);
			}
		}
	}
}
