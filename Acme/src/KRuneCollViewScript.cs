/*
 * Shows the local summoner's runes, one slot per rune, matching views to runes by CabaId. Start
 * subscribes to the fight service's rune-use and rune-fire events and adds views for the runes
 * present, and OnDestroy removes the handlers. Either event puts the dragged view of the named
 * rune back in its slot. Clicking a slot does nothing here, because the slot itself opens the
 * details.
 */
using System.Collections.Generic;
using TalreRia;
using Acme;
using Acme.Blocks;
using Acme.Svc;
using Acme.Protoes;
using Acme.Configs.CardMagic;
using Acme.Server.Common;
using Acme.Server.CardMagic.Fight;
using Acme.Server.CardMagic.Fight.GameLogic;
using Acme.Server.CardMagic.Fight.Blocks;
using UnityEngine;

public class KRuneCollViewScript : KRuneCollViewBaseScript
{

	public KRuneCollViewScript() { }

	protected override void Start()
	{
		base.Start();
		Singleton<FightSvc>.Instance.UseRuneEvent += OnFightSvc_ErrForUseRune;
		Singleton<FightSvc>.Instance.FireRuneEvent += OnFightSvc_FireRune;

		// Runs only once, since this class does not rebuild the rune list later.
		RefreshUI();
	}

	protected override void OnDestroy()
	{
		Singleton<FightSvc>.Instance.UseRuneEvent -= OnFightSvc_ErrForUseRune;
		Singleton<FightSvc>.Instance.FireRuneEvent -= OnFightSvc_FireRune;
		base.OnDestroy();
	}

	protected override KRuneSlotViewScript CreateSlot()
	{
		KRuneSlotViewScript elemSlotView = AppEnv.Instance.CreateRefComp<KRuneSlotViewScript>();
		// Slots are parented under this collection and keep their local layout.
		elemSlotView.SetData(-1, null, OnElemSlotClicked);
		elemSlotView.RectTrans.SetParent(RectTrans, false);
		return elemSlotView;
	}

	protected override void OnElemSlotClicked(KRuneSlotViewScript slot)
	{
	}

	private void RefreshUI()
	{
		SummonerEntity summoner = Singleton<FightSvc>.Instance.Game.SelfSummoner;
		List<KRuneEntity> krunes = summoner.RuneList;
		// Runes that already have a slot are skipped, so a repeated call would not duplicate
		// views.
		foreach (var krune in krunes)
		{
			KRuneSlotViewScript slot = GetSlotByKRune(krune);
			if (slot == null)
			{
				KRuneViewScript view = CreateKRuneView(summoner, krune);
				AddElemViewToSlot(view);
			}
		}
	}

	private KRuneViewScript CreateKRuneView(SummonerEntity summoner, KRuneEntity krune)
	{
		KRuneViewScript ret = AppEnv.Instance.CreateRefComp<KRuneViewScript>();
		ret.SetData(summoner, krune);
		return ret;
	}

	private KRuneSlotViewScript GetSlotByKRune(KRuneEntity krune)
	{
		KRuneSlotViewScript slot = GetSlot((KRuneSlotViewScript x) =>
		{
			KRuneViewScript view = x.GetElemView();
			if (null == view)
			{
				return false;
			}
			KRuneEntity c = view.GetElem<KRuneEntity>();
			return c.CabaId == krune.CabaId;
		});
		return slot;
	}

	/// <summary>
	/// Runs for every use-rune reply, with no error check, and resets the view of the rune with
	/// that CabaId.
	/// </summary>
	private void OnFightSvc_ErrForUseRune(FC_Fight_UseRune pbdata)
	{
		ResetElemViewPositionByCabaId(pbdata.CabaId);
	}

	private void OnFightSvc_FireRune(KRuneEntity pbdata)
	{
		ResetElemViewPositionByCabaId(pbdata.CabaId);
	}

	/// <summary>
	/// Does nothing when no slot holds a rune with this CabaId.
	/// </summary>
	private void ResetElemViewPositionByCabaId(int cabaId)
	{
		KRuneSlotViewScript slot = GetSlot((KRuneSlotViewScript x) =>
		{
			KRuneViewScript view = x.GetElemView();
			if (null == view)
			{
				return false;
			}
			KRuneEntity c = view.GetElem<KRuneEntity>();
			return c.CabaId == cabaId;
		});
		if (slot != null)
		{
			slot.ResetElemViewPosition();
		}
	}
}
