/*
 * Builds the opponent's rune row once, at Start. It reads the opponent summoner's RuneList and
 * adds a view for each rune that no slot holds yet, matching runes by CabaId. Each view is made
 * with its cooldown text hidden, and clicks on slots do nothing. New slots come from CreateSlot
 * and are parented under this row.
 */
using System.Collections.Generic;
using TalreRia;
using Acme;
using Acme.Blocks;
using Acme.Configs.CardMagic;
using Acme.Protoes;
using Acme.Svc;
using Acme.Server.Common;
using Acme.Server.CardMagic.Fight;
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Server.CardMagic.Fight.GameLogic;
using UnityEngine;

/// <summary>
/// Opponent's rune row. Its views hide the cooldown text, and clicks do nothing.
/// </summary>
public class KRuneCollView4OppScript : KRuneCollViewBaseScript
{

	public KRuneCollView4OppScript() { }

	protected override void Start()
	{
		base.Start();

		// The row is built only here, at Start.
		RefreshUI();
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
	}

	protected override KRuneSlotViewScript CreateSlot()
	{
		KRuneSlotViewScript elemSlotView = AppEnv.Instance.CreateRefComp<KRuneSlotViewScript>();
		elemSlotView.SetData(-1, null, OnElemSlotClicked);
		// Passing false keeps the slot's local position, rotation and scale, so it is laid out
		// inside the row instead of keeping its world placement.
		elemSlotView.RectTrans.SetParent(RectTrans, false);
		return elemSlotView;
	}

	protected override void OnElemSlotClicked(KRuneSlotViewScript slot)
	{
	}

	private void RefreshUI()
	{
		SummonerEntity selfSummoner = Singleton<FightSvc>.Instance.Game.SelfSummoner;
		// Finds the opponent through GetOppSummoner(self).
		SummonerEntity oppSummoner = Singleton<FightSvc>.Instance.Game.GetOppSummoner(selfSummoner);
		List<KRuneEntity> krunes = oppSummoner.RuneList;
		foreach (var krune in krunes)
		{
			KRuneSlotViewScript slot = GetSlotByKRune(krune);
			// Only runes without a matching slot get a view. If two runes share a CabaId, the
			// second finds the first one's slot, so only the first is shown.
			if (slot == null)
			{
				KRuneViewScript view = CreateKRuneView(oppSummoner, krune);
				AddElemViewToSlot(view);
			}
		}
	}

	private KRuneViewScript CreateKRuneView(SummonerEntity summoner, KRuneEntity krune)
	{
		KRuneViewScript ret = AppEnv.Instance.CreateRefComp<KRuneViewScript>();
		ret.SetData(summoner, krune);
		// Only the cooldown text is turned off. SetData has already given the rune to the view.
		ret.SetCDTextVisible(false);
		return ret;
	}

	private KRuneSlotViewScript GetSlotByKRune(KRuneEntity krune)
	{
		KRuneSlotViewScript slot = GetSlot((KRuneSlotViewScript x) =>
		{
			KRuneViewScript view = x.GetElemView();
			// Empty slots are skipped, so a slot without a view never matches.
			if (null == view)
			{
				return false;
			}
			KRuneEntity c = view.GetElem<KRuneEntity>();
			// Matches by CabaId, so two runes with the same CabaId would share one slot.
			return c.CabaId == krune.CabaId;
		});
		return slot;
	}

	private void OnFightSvc_ErrForUseRune(FC_Fight_UseRune pbdata)
	{
		ResetElemViewPositionByCabaId(pbdata.CabaId);
	}

	private void OnFightSvc_FireRune(KRuneEntity pbdata)
	{
		ResetElemViewPositionByCabaId(pbdata.CabaId);
	}

	/// <summary>
	/// If no slot holds the rune, nothing happens.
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
