/*
 * Shows the player's KK activity: win count, loss markers, the current and next awards from the KK
 * award config, a register or matching button, and a countdown to opening or closing. Entering
 * subscribes to MyKK data changes and starts a one-second schedule that is dispatched to the main
 * thread. Exiting unsubscribes and stops and closes that schedule. A data change re-runs
 * RefreshUI, which reloads remainSeconds from MyKK. Each tick then moves that local value one step
 * toward zero and redraws the label.
 */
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

public class KKActivityPageScript : PageBaseScript
{
	[SerializeField] private Text mLbl_KK_OpenCloseTime;
	
	[SerializeField] private Text mLbl_WinCnt;
	[SerializeField] private Text mLbl_GainCoinCnt;
	[SerializeField] private Text mLbl_GainTicketCnt;
	[SerializeField] private Text mLbl_NextCoinCnt;
	[SerializeField] private Text mLbl_NextTicketCnt;
	[SerializeField] private Button mBtn_Matching;
	[SerializeField] private Button mBtn_Register;
	[SerializeField] private GameObject mNode_RegisterNeeds;
	[SerializeField] private Text mLbl_KKRegisterTicket;
	[SerializeField] private Text mLbl_KKRegisterCoin;
	[SerializeField] private GameObject[] mImgArr_Lose;

	/// <summary>
	/// A new schedule is created on each EnterPage and is released in ExitPage.
	/// </summary>
	private ScheduleTask mTimeDownSchTask;
	/// <summary>
	/// Positive values are seconds until opening (shown with the open-left label). Negative values
	/// count toward closing, and zero triggers a reload from MyKK.
	/// </summary>
	private int remainSeconds;

	public override void EnterPage(Transform parent, object arg)
	{
		base.EnterPage(parent, arg);
		KKSvc.Instance.MyKK.MyKKDataChangedEvent += OnMyKK_MyKKDataChanged;
		this.mTimeDownSchTask = TimeSvc.Instance.CreateSchedule(new ExecutionCycSchedule(System.TimeSpan.FromSeconds(1f)),
			(state) =>
			{
				// The schedule callback touches Unity UI through OnTimeDown, so it is routed onto
				// the main thread via Loom.
				Loom.DispatchToMainThread(() =>
				{
					OnTimeDown();
				});
			}, string.Empty);
		this.mTimeDownSchTask.Start();

		RefreshUI();
	}

	public override void ExitPage()
	{
		KKSvc.Instance.MyKK.MyKKDataChangedEvent -= OnMyKK_MyKKDataChanged;
		if (this.mTimeDownSchTask != null)
		{
			this.mTimeDownSchTask.Stop();
			this.mTimeDownSchTask.Close();
		}
		base.ExitPage();
	}

	public void OnMatchingBtnClicked()
	{
		// A positive remaining time means the activity has not opened yet, so matching is blocked
		// with a toast.
		if (KKSvc.Instance.MyKK.GetRemainSeconds() > 0)
		{
			AppEnv.Instance.ShowToastByLangKey("Pub_NotInOpenTime");
			return;
		}
		
		var para = new MatchingPageScript.Para
			{
				Pattern = Lobby_LobbyPattern.KK,
				ExtData = "{}",
			};
		PageMgr.Instance.ShowPage<MatchingPageScript>(para);
	}

	public void OnRegiseterBtnClicked()
	{
		KKSvc.Instance.ReqKKRegister();
	}

	public void OnEditCaseBtnClicked()
	{
		PageMgr.Instance.ShowPage<CasePreEditorPageScript>(new CasePreEditorPageScript.Para(CardCaseSvc.Instance.KKCase));
	}

	public void OnKKStoreBtnClicked()
	{
		PageMgr.Instance.ShowPage<KKStorePageScript>();
	}

	#region private

	private void RefreshUI()
	{
		var myKK = KKSvc.Instance.MyKK;
		var winCnt = myKK.WinCnt;
		var isMustRegister = myKK.IsMustRegister();

		// The current row is looked up by the win count and the next row by one more win. The
		// current figures come from TotalAwards, while the next figures come from Awards.
		var curAwardCfg = KKAwardCfgCollection.Instance.GetCfgRow(winCnt);
		var nextAwardCfg = KKAwardCfgCollection.Instance.GetCfgRow(winCnt + 1);

		this.mLbl_WinCnt.text = winCnt.ToString();

		// There are three fixed loss markers. With a LoseCnt of 2, the first two are shown and the
		// third is hidden.
		for (int ii = 0; ii < 3; ++ii)
		{
			mImgArr_Lose[ii].SetActive(ii < myKK.LoseCnt);
		}
		
		var gainCoinCfg = curAwardCfg.TotalAwards.FirstOrDefault(x => x.Tid == CertainItemTid.Coin);
		// A missing award entry displays as 0 rather than leaving the label empty.
		mLbl_GainCoinCnt.text = (gainCoinCfg == null ? 0 : gainCoinCfg.Cnt).ToString();

		var gainTicketCfg = curAwardCfg.TotalAwards.FirstOrDefault(x => x.Tid == CertainItemEid.KKTicket);
		mLbl_GainTicketCnt.text = (gainTicketCfg == null ? 0 : gainTicketCfg.Cnt).ToString();

		var nextCoinCnt = nextAwardCfg.Awards.FirstOrDefault(x => x.Tid == CertainItemTid.Coin);
		mLbl_NextCoinCnt.text = (nextCoinCnt == null ? 0 : nextCoinCnt.Cnt).ToString();

		var nextTicketCnt = nextAwardCfg.Awards.FirstOrDefault(x => x.Tid == CertainItemEid.KKTicket);
		mLbl_NextTicketCnt.text = (nextTicketCnt == null ? 0 : nextTicketCnt.Cnt).ToString();

		this.mBtn_Matching.gameObject.SetActive(!isMustRegister);
		this.mBtn_Register.gameObject.SetActive(isMustRegister);

		// Reloads the countdown from MyKK before drawing, so a data change resynchronizes the
		// ticking value.
		this.remainSeconds = myKK.GetRemainSeconds();
		RefreshUI_OpenTime();

		mNode_RegisterNeeds.gameObject.SetActive(isMustRegister);
		if (isMustRegister)
		{
			var itemPool = ItemSvc.Instance.ItemPool;
			var ticket = itemPool.GetItem(CertainItemEid.KKRegisterTicket);
			var coin = itemPool.GetItem(CertainItemEid.Coin);
			mLbl_KKRegisterTicket.text = string.Format("{0}/1", ticket.Cnt);
			var needCoinCntGlobalCfg = GlobalCfgCollection.Instance.GetInfoByKey("KKRegisterCoinCnt");
			var needCoinCnt = needCoinCntGlobalCfg.GetVal<int>();
			mLbl_KKRegisterCoin.text = string.Format("{0}/{1}", HelpSvc.Instance.FormatNormalNum(needCoinCnt),
				HelpSvc.Instance.FormatNormalNum(coin.Cnt));

			// Only one requirement is shown: the ticket line when at least one ticket is held,
			// otherwise the coin line.
			mLbl_KKRegisterTicket.gameObject.SetActive(ticket.Cnt > 0);
			mLbl_KKRegisterCoin.gameObject.SetActive(ticket.Cnt <= 0);
		}
	}

	private void RefreshUI_OpenTime()
	{
		// At zero the label is not redrawn. The value is re-fetched and the next tick shows it.
		if (this.remainSeconds == 0)
		{
			var myKK = KKSvc.Instance.MyKK;
			this.remainSeconds = myKK.GetRemainSeconds();
		}
		else if (this.remainSeconds > 0)
		{
			// Decrements before formatting, so a value of 3 shows 2, then 1, then 0, and on the
			// tick after that it reloads.
			--this.remainSeconds;
			var openLeftTime = HelpSvc.Instance.GetTimeDownStr(System.TimeSpan.FromSeconds(this.remainSeconds));
			mLbl_KK_OpenCloseTime.text = string.Format("{0}: {1}", AppEnv.Instance.GetLangContent("Pub_OpenLeftTime"),
				openLeftTime);
		}
		else
		{
			// Negative values count up toward zero and are shown with the sign flipped, so -5
			// becomes -4 and displays as 4 seconds.
			++this.remainSeconds;
			var closeLeftTime = HelpSvc.Instance.GetTimeDownStr(System.TimeSpan.FromSeconds(-this.remainSeconds));
			mLbl_KK_OpenCloseTime.text = closeLeftTime;
			mLbl_KK_OpenCloseTime.text = string.Format("{0}: {1}", AppEnv.Instance.GetLangContent("Pub_CloseLeftTime"),
				closeLeftTime);
		}
	}

	private void GetCurAwards()
	{
		RefreshUI_OpenTime();
	}

	#endregion


	private void OnTimeDown()
	{
		RefreshUI_OpenTime();
	}

	private void OnMyKK_MyKKDataChanged()
	{
		RefreshUI();
	}
}
