/*
 * Shows the KK ticket balance and the KK store goods with a countdown to the next refresh.
 * Entering draws the balance, subscribes to resource and goods-list events, requests the goods
 * list and starts a coroutine that ticks once per second. Each goods response stores the next
 * refresh time and rebuilds every goods view from StoreSvc. When the countdown runs out, the list
 * is requested again.
 */
using System.Collections;
using System.Collections.Generic;
using Acme.Blocks;
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Protoes;
using Acme.Server.Common;
using Acme.Server.Common.Err;
using Acme.Svc;
using TalreRia;
using UnityEngine;
using UnityEngine.UI;
using Text = UnityEngine.UI.Text;

public class KKStorePageScript : PageBaseScript
{
	[SerializeField] private Text mLbl_KKTicket;
	[SerializeField] private Image mImg_KKTicket;
	[SerializeField] private Text mLbl_TimeDown;
	[SerializeField] private RectTransform mGoodsContainer;

	/// <summary>
	/// This is the server time of the next goods refresh. It stays 0 until the first response, and
	/// while it is 0 the countdown does nothing.
	/// </summary>
	private long mNextRefreshTime;

	public override void EnterPage(Transform parent, object arg)
	{
		base.EnterPage(parent, arg);
		RefreshUI();
		
		ItemSvc.Instance.ResValueChangedEvent += OnItemSvc_ResValueChanged;
		StoreSvc.Instance.GetKKGoodsListEvent += OnStoreSvc_GetKKGoodsList;
		
		StoreSvc.Instance.ReqGetKKGoodsList();
		
		StartCoroutine(OnOneSecondPassed());
	}

	public override void ExitPage()
	{
		ItemSvc.Instance.ResValueChangedEvent -= OnItemSvc_ResValueChanged;
		StoreSvc.Instance.GetKKGoodsListEvent -= OnStoreSvc_GetKKGoodsList;
		
		base.ExitPage();
	}

	public void OnKKTicketClicked()
	{
		// Reuses the instruction popup with the ticket icon on screen and the ticket's localized
		// description.
		var cfg = ItemCfgCollection.Instance.GetCfgRow(CertainItemTid.KKTicket);
		var para = new InstructionPageScript.Para
		{
			Sp_Icon = mImg_KKTicket.sprite,
			Desc = cfg.GetDescByLangId(AppEnv.Instance.LangCode),
		};
		PageMgr.Instance.ShowPage<InstructionPageScript>(para);
	}

	private void OnItemSvc_ResValueChanged(List<long> eidList)
	{
		// Any resource change redraws the balance; the changed eid list is not inspected.
		RefreshUI();
	}

	private void RefreshUI()
	{
		var kkTiketCnt = ItemSvc.Instance.ItemPool.GetItemCnt(CertainItemEid.KKTicket);
		mLbl_KKTicket.text = HelpSvc.Instance.FormatNormalNum(kkTiketCnt);
	}

	private void RefreshUI_TimeDown()
	{
		if (this.mNextRefreshTime > 0)
		{
			// The difference is passed to the TimeSpan(long) constructor, which reads it as ticks,
			// so both times must be in tick units.
			var restTime = this.mNextRefreshTime - TimeSvc.Instance.GetCurServerTime();
			if (restTime > 0)
			{
				mLbl_TimeDown.text = HelpSvc.Instance.GetTimeDownStr(new System.TimeSpan(restTime));
			}
			else
			{
				// At or past the refresh time, the label shows zeros and the list is requested.
				// This repeats every second until a response updates mNextRefreshTime.
				mLbl_TimeDown.text = "00:00:00";
				StoreSvc.Instance.ReqGetKKGoodsList();
			}
		}
	}
	
	#region items

	private void OnStoreSvc_GetKKGoodsList(SC_Store_GetKKGoodsList pbdata)
	{
		this.mNextRefreshTime = pbdata.NextRefreshTime;
		// Old goods views are removed before the rebuild so that entries are not duplicated.
		mGoodsContainer.DestroyChildren();
		var goodsList = StoreSvc.Instance.GetKKGoodsList();
		foreach (var goods in goodsList)
		{
			var goodsEleView = CreateGoodsElemView(goods);
			goodsEleView.RectTrans.SetParent(mGoodsContainer, false);
		}
	}

	private GoodsElemViewScript CreateGoodsElemView(RdGoodsEntity goods)
	{
		var comp = AppEnv.Instance.CreateRefComp<GoodsElemViewScript>();
		comp.SetDataByRd(goods);
		return comp;
	}

	#endregion

	private IEnumerator OnOneSecondPassed()
	{
		RefreshUI_TimeDown();
		yield return new WaitForSeconds(1f);
		// Each pass waits one second and then starts a fresh coroutine, which gives one countdown
		// redraw per second.
		StartCoroutine(OnOneSecondPassed());
	}
}
