/*
 * Shows a list of rewarded items as face-down slots and plays the OpenBox sound on entry. It
 * counts how many slots are still unflipped, and the OK button becomes active once that count
 * reaches zero.
 */
using System.Collections.Generic;
using Acme.Blocks;
using Acme.Protoes;
using Acme.Server.Common;
using Acme.Server.Common.Err;
using Acme.Svc;
using TalreRia;
using UnityEngine;
using UnityEngine.UI;

public class ItemsDisplayPageScript : PageBaseScript
{
	public class Para
	{
		public List<TCJ> TCJList = new List<TCJ>();
	}
	
	[SerializeField] private RectTransform mContent;
	[SerializeField] private Button mBtn_Ok;

	private int mNotLeftCnt;

	public override void EnterPage(Transform parent, object arg)
	{
		base.EnterPage(parent, arg);
		AppEnv.Instance.AudioMgr.PlaySFX("OpenBox");
		
		var para = arg as Para;
		var seq = 0;
		foreach (var tcj in para.TCJList)
		{
			// Pre-increment makes the slot numbers 1-based: the first slot gets 1.
			++seq;
			var itemView = HelpSvc.Instance.CreateItemView(tcj.Tid, tcj.Cnt);
			mContent.AddCtl<DispItemSlotViewScript>().SetData(seq, itemView, OnItemSlotClicked);
		}
		mNotLeftCnt = para.TCJList.Count;
	}

	private void OnItemSlotClicked(ItemSlotViewScript slot)
	{
		var dispSlot = slot as DispItemSlotViewScript;
		// A flipped slot opens the item detail instead of counting again, so each slot lowers the
		// counter exactly once. With three items, the third first-click brings the counter to 0.
		if (dispSlot.IsFlipped)
		{
			HelpSvc.Instance.ShowItemDetailPage(slot.GetElemView<ItemBaseViewScript>().GetElem<ItemEntity>());
		}
		else
		{
			dispSlot.Flip();
			--mNotLeftCnt;
		}
		mBtn_Ok.gameObject.SetActive(mNotLeftCnt == 0);
	}
}
