/*
 * Shows one inventory item passed in a Para. It builds a card-fragment or generic item view, fills
 * in the localized name and description, and shows or hides the Use and Sell buttons from the
 * item's config. Use opens a box through BoxSvc. Sell asks for confirmation and then asks ItemSvc
 * to sell the whole stack. A successful open or sale closes the page and shows the gains through
 * HelpSvc. The box-open handler is attached on enter and detached on exit, so only a page that is
 * showing reacts to open results.
 */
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

public class ItemDetailPageScript : PageBaseScript
{
	 public class Para
	{
		public ItemEntity Item;
		public bool IsHideUseBtn;
	}
	
	[SerializeField] private Text mLbl_Name;
	[SerializeField] private Text mLbl_Desc;
	[SerializeField] private RectTransform mItemContainer;
	[SerializeField] private Button mBtn_Use;
	[SerializeField] private Button mBtn_Sell;
	[SerializeField] private Text mLbl_Price;

	private Para mPara;

	public override void EnterPage(Transform parent, object arg)
	{
		base.EnterPage(parent, arg);
		// Subscribed before any request can be sent from this page, so the open result from the
		// Use button is always caught.
		BoxSvc.Instance.OpenBoxEvent += OnBoxSvc_OpenBox;
		
		mPara = arg as Para;
		RefreshUI();
	}

	public override void ExitPage()
	{
		BoxSvc.Instance.OpenBoxEvent -= OnBoxSvc_OpenBox;
		base.ExitPage();
	}

	private void RefreshUI()
	{
		var item = this.mPara.Item;
		var itemInfo = item.GetItemInfo();
		if (itemInfo.ItemType == ItemType.CardFrag)
		{
			var cardfragView = AppEnv.Instance.CreateRefComp<CardFragViewScript>();
			cardfragView.SetData(item);
			cardfragView.SetNameVisible(false);
			cardfragView.RectTrans.SetParent(mItemContainer, false);
		}
		else
		{
			var itemView = AppEnv.Instance.CreateRefComp<ItemViewScript>();
			itemView.SetData(item);
			itemView.RectTrans.SetParent(mItemContainer, false);
		}

		mLbl_Name.text = itemInfo.GetNameByLangId(AppEnv.Instance.LangCode);
		var desc = itemInfo.GetDescByLangId(AppEnv.Instance.LangCode);
		// The second description line is added only when the raw Desc2 field is non-empty, and it
		// goes on its own line.
		if (!string.IsNullOrEmpty(itemInfo.Desc2))
		{
			desc += "\n" + itemInfo.GetDesc2ByLangId(AppEnv.Instance.LangCode);
		}
		mLbl_Desc.text = desc;

		// The caller's IsHideUseBtn flag overrides the config's CanUse, so the Use button can be
		// hidden even for usable items.
		if (mPara.IsHideUseBtn)
		{
			this.mBtn_Use.gameObject.SetActive(false);
		}
		else
		{
			this.mBtn_Use.gameObject.SetActive(itemInfo.CanUse);
		}

		// The Sell button and price label are only meaningful for a positive SellPrice; at zero
		// the price label text is left untouched.
		this.mBtn_Sell.gameObject.SetActive(itemInfo.SellPrice > 0);
		if (itemInfo.SellPrice > 0)
		{
			mLbl_Price.text = itemInfo.SellPrice.ToString();
		}
	}

	public void OnUseBtnClicked()
	{
		var item = this.mPara.Item;
		// Only box items act on Use; for any other item type the click does nothing.
		if (item.ItemType == ItemType.Box)
		{
			BoxSvc.Instance.ReqOpenBox(item.Eid);
		}
	}

	public void OnSellBtnClicked()
	{
		var itemInfo = this.mPara.Item.GetItemInfo();
		if (itemInfo.SellPrice > 0)
		{
			var para = new ConfirmPageScript.Para
				{
					Content = string.Format("确定要出售{0}个{1}]吗?", this.mPara.Item.Cnt, this.mPara.Item.GetItemInfo().Name),
					ConferCb = () =>
					{
						// Sells the item's full count as it stands when the user confirms, not
						// when the dialog opened.
						ItemSvc.Instance.ReqSellItem(this.mPara.Item.Eid, this.mPara.Item.Cnt, OnSelledItem);
					},
				};
			PageMgr.Instance.ShowPage<ConfirmPageScript>(para);
		}
	}

	private void OnBoxSvc_OpenBox(SC_Box_OpenBox pbdata)
	{
		// Only a successful open closes the page and shows the reward list.
		if (ErrInfo.CheckIsSucc(pbdata.ErrCode))
		{
			OnBackPage();
			HelpSvc.Instance.ShowGainItems(pbdata.TCJList);
		}
	}

	private void OnSelledItem(SC_Item_SellItem pbdata)
	{
		if (!ErrInfo.CheckIsSucc(pbdata.ErrCode))
		{
			SysEventSvc.Instance.RaiseErrEvent(pbdata.ErrCode);
		}
		else
		{
			OnBackPage();

			var helpSvc = HelpSvc.Instance;
			// The coin gain is wrapped in a one-element TC list so that the same gain display used
			// for boxes can show it.
			var gainTcList = new List<TC>();
			gainTcList.Add(new TC()
			{
				Tid = CertainItemTid.Coin,
				Cnt = pbdata.GainCoinCnt,
			});
			helpSvc.ShowGainItems(gainTcList);
		}
	}
}
