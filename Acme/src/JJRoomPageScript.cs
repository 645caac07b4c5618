/*
 * Shows the JJ room held by JJSvc: a round title, the local player's status text and the player
 * list. Every refresh reads JJSvc.Instance.JJRoom at call time, so the page keeps no copy of the
 * room state. Room-data events refresh the title and status, and player-list events rebuild the
 * list. Per-player updates are passed to the list view by player id.
 */
using System.Collections.Generic;
using System.Linq;
using Acme.Blocks;
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Protoes;
using Acme.Server.Common;
using Acme.Server.Common.Err;
using Acme.Server.Common.ScheduleTask;
using Acme.Svc;
using TalreRia;
using UnityEngine;
using UnityEngine.UI;

public class JJRoomPageScript : PageBaseScript
{
	[SerializeField]
	private Text mLbl_Round;

	[SerializeField]
	private Text mLbl_StatusText;

	[SerializeField]
	private JJRoomPlayerListViewScript mRoomPlayerListView;

	public override void EnterPage(Transform parent, object arg)
	{
		base.EnterPage(parent, arg);
		RefreshUI_Common();
		RefreshUI_InitPlayerList();
	}

	protected override void Start()
	{
		base.Start();
		// Subscriptions follow the component's lifetime (Start/OnDestroy), not EnterPage/ExitPage,
		// so events still arrive while the page object exists.
		JJSvc.Instance.GetJJRoomDataEvent += OnJJSvc_GetJJRoomData;
		JJSvc.Instance.GetJJRoomPlayerListEvent += JJSvc_GetJJRoomPlayerList;
		JJSvc.Instance.UpdJJRoomPlayerEvent += JJSvc_UpdJJRoomPlayer;
	}

	protected override void OnDestroy()
	{
		JJSvc.Instance.GetJJRoomDataEvent -= OnJJSvc_GetJJRoomData;
		JJSvc.Instance.GetJJRoomPlayerListEvent -= JJSvc_GetJJRoomPlayerList;
		JJSvc.Instance.UpdJJRoomPlayerEvent -= JJSvc_UpdJJRoomPlayer;
		base.OnDestroy();
	}

	private void RefreshUI_Common()
	{
		var jjRoom = JJSvc.Instance.JJRoom;
		mLbl_Round.text = GetTitle(jjRoom.Round, jjRoom.MaxWaitingSeaterCnt);

		RefreshUI_PlayerStatusText();
	}

	private void RefreshUI_InitPlayerList()
	{
		RefreshUI_PlayerStatusText();
		var jjRoom = JJSvc.Instance.JJRoom;
		mRoomPlayerListView.InitWithJJPlayerList(jjRoom.JJPlayerList);
	}

	private void RefreshUI_PlayerStatusText()
	{
		var jjRoom = JJSvc.Instance.JJRoom;
		var myPlayerId = PlayerSvc.Instance.Player.PlayerId;
		// Finds the local player by PlayerId; this is null when the local player is not in the
		// room list.
		var myJJPlayer = jjRoom.JJPlayerList.FirstOrDefault(x => x.CommonPlayer.PlayerId == myPlayerId);
		// Round 0 always shows the ready text. Otherwise the status comes from the local player's
		// entry, and if there is no such entry the label keeps its previous text.
		if (jjRoom.Round == 0)
		{
			mLbl_StatusText.text = AppEnv.Instance.GetLangContent("Pub_JJ_ReadyToBattle");
		}
		else if (myJJPlayer != null)
		{
			mLbl_StatusText.text = GetStatusText(myJJPlayer.JJStatus);
		}
	}

	private string GetTitle(int round, int maxWaitingSeaterCnt)
	{
		// Two or fewer waiting seats use the final-round title, which takes only the round number.
		if (maxWaitingSeaterCnt <= 2)
		{
			var titleFmt = AppEnv.Instance.GetLangContent("Pub_JJRoomTitleFinalFmt");
			return string.Format(titleFmt, round);
		}
		else
		{
			// Halves the seat count, rounds up, then snaps it to 2, 4 or 8. For example, 7 gives
			// ceil(3.5)=4, which stays 4, and 11 gives 6, which becomes 8. Results above 8 are
			// kept as they are, so 20 gives 10.
			var seaterCnt = (int) Mathf.Ceil(maxWaitingSeaterCnt/2f);
			if (seaterCnt <= 2)
			{
				seaterCnt = 2;
			}
			else if (seaterCnt <= 4)
			{
				seaterCnt = 4;
			}
			else if (seaterCnt <= 8)
			{
				seaterCnt = 8;
			}
			var titleFmt = AppEnv.Instance.GetLangContent("Pub_JJRoomTitleFmt");
			return string.Format(titleFmt, round, seaterCnt);
		}
	}

	private string GetStatusText(JJ_JJStatus jjStatus)
	{
		// The language key is built from the enum member's name, so each JJ_JJStatus value needs a
		// matching Pub_StatusText_ entry.
		var statusStr = System.Enum.GetName(typeof(JJ_JJStatus), jjStatus);
		var langKey = string.Format("Pub_StatusText_{0}", statusStr);
		var statusText = AppEnv.Instance.GetLangContent(langKey);
		return statusText;
	}

	#region events

	private void OnJJSvc_GetJJRoomData()
	{
		RefreshUI_Common();
	}

	private void JJSvc_GetJJRoomPlayerList()
	{
		RefreshUI_InitPlayerList();
	}

	private void JJSvc_UpdJJRoomPlayer(List<string> playerIdList)
	{
		this.mRoomPlayerListView.UpdJJPlayers(playerIdList);
	}

	#endregion
}
