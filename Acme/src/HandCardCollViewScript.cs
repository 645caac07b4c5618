/*
 * Keeps the local player's hand of cards on screen in step with the fight service, with one slot
 * per card, each holding a HandCardViewScript matched to its card by AutoId. Start subscribes to
 * the service's delete, use-monster and sacrifice events and fills the hand, and OnDestroy
 * unsubscribes. A deleted card frees its slot, and RefreshUI gives that slot to the first newly
 * arrived card or destroys it. A failed use or sacrifice reply sends the dragged card view back to
 * its slot. Subclasses change whose hand is shown by overriding GetSummoner and
 * CreateHandCardView.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TalreRia;
using Acme;
using Acme.Svc;
using Acme.Protoes;
using Acme.Configs.CardMagic;
using Acme.Blocks;
using Acme.Server.Common;
using Acme.Server.Common.Err;
using Acme.Server.CardMagic.Fight;
using Acme.Server.CardMagic.Fight.GameLogic;
using Acme.Server.CardMagic.Fight.Blocks;

public class HandCardCollViewScript : ElemCollBaseViewScript<HandCardSlotViewScript, HandCardViewScript>
{
	public HandCardCollViewScript() { }

	protected override void Start()
	{
		base.Start();
		Singleton<FightSvc>.Instance.DeleteCardEvent += OnFightSvc_DeleteCard;
		Singleton<FightSvc>.Instance.UseMonsterCardEvent += OnFightSvc_UseMonsterCard;
		Singleton<FightSvc>.Instance.SacrificeCardEvent += OnFightSvc_SacrificeCard;
		Singleton<FightSvc>.Instance.SacrificeCardFailEvent += OnFightSvc_SacrificeCardFail;

		// Null means there is no freed slot to reuse, so every card already in hand is added
		// through AddElemViewToSlot.
		RefreshUI(null);
	}

	protected override void OnDestroy()
	{
		Singleton<FightSvc>.Instance.DeleteCardEvent -= OnFightSvc_DeleteCard;
		Singleton<FightSvc>.Instance.UseMonsterCardEvent -= OnFightSvc_UseMonsterCard;
		Singleton<FightSvc>.Instance.SacrificeCardEvent -= OnFightSvc_SacrificeCard;
		Singleton<FightSvc>.Instance.SacrificeCardFailEvent -= OnFightSvc_SacrificeCardFail;
		base.OnDestroy();
	}

	protected override HandCardSlotViewScript CreateSlot()
	{
		HandCardSlotViewScript elemSlotView = AppEnv.Instance.CreateRefComp<HandCardSlotViewScript>();
		// New slots get the click handler below. SetParent with false keeps the slot's local
		// layout under this collection.
		elemSlotView.SetData(-1, null, OnElemSlotClicked);
		elemSlotView.RectTrans.SetParent(RectTrans, false);
		return elemSlotView;
	}

	protected override void OnElemSlotClicked(HandCardSlotViewScript slot)
	{
		HandCardViewScript view = slot.GetElemView<HandCardViewScript>();
		if (null != view)
		{
			CardBaseEntity card = view.GetElem<CardBaseEntity>();
			if (card != null)
			{
				// Opens the card's detail page at depth 2 with its function buttons hidden.
				PageMgr.Instance.ShowPageWithDeepth<CardDetailPageScript>(2, new CardDetailPageScript.Para()
				{
					CardItem = card.CardItem,
					IsShowFuncBtns = false,
				});
			}
		}
	}

	protected virtual SummonerEntity GetSummoner()
	{
		return Singleton<FightSvc>.Instance.Game.SelfSummoner;
	}

	/// <summary>
	/// Adds a view for each hand card that has no slot yet and leaves cards already shown alone.
	/// The first new view goes into useThisSlot, which is then cleared so that later views go
	/// through AddElemViewToSlot.
	/// </summary>
	protected void RefreshUI(HandCardSlotViewScript useThisSlot)
	{
		SummonerEntity summoner = GetSummoner();
		List<CardBaseEntity> cardList = summoner.GetHandCardList();

		// Display animations are staggered, so new cards start at 0.25 s, 0.5 s, 0.75 s and so on,
		// in hand-list order.
		float secs = 0.25f;
		foreach (var c in cardList)
		{
			HandCardSlotViewScript slot = GetSlotByCard(c);
			if (slot == null)
			{
				HandCardViewScript view = CreateHandCardView(summoner, c);
				if (null == useThisSlot)
				{
					AddElemViewToSlot(view);
				}
				else
				{
					useThisSlot.SetElemView(view, false);
					useThisSlot = null;
				}
				view.TriggerAnim_Disp(secs);
				secs += 0.25f;
			}
		}

		// The freed slot was not reused because no new card arrived, so it is removed.
		if (null != useThisSlot)
		{
			useThisSlot.DelayDestroySelf(0);
		}
	}

	protected virtual HandCardViewScript CreateHandCardView(SummonerEntity summoner, CardBaseEntity card)
	{
		HandCardViewScript ret = AppEnv.Instance.CreateRefComp<HandCardViewScript>();
		ret.SetData(summoner, card);
		return ret;
	}

	protected void OnFightSvc_DeleteCard(CardBaseEntity card)
	{
		HandCardSlotViewScript slot = GetSlotByCard(card);
		if (null == slot)
		{
			return;
		}

		// The flag is cleared before the slot is passed on for reuse. HandCardViewScript keeps its
		// light off while this flag is set.
		slot.RemoveElemView(true);
		slot.IsComunicateToServer = false;

		// Passing the emptied slot lets a card that arrived in the same update take this position.
		// If no card takes it, RefreshUI destroys it.
		RefreshUI(slot);
	}

	protected HandCardSlotViewScript GetSlotByCard(CardBaseEntity card)
	{
		HandCardSlotViewScript slot = GetSlot((HandCardSlotViewScript x) =>
		{
			HandCardViewScript view = x.GetElemView();
			if (null == view)
			{
				return false;
			}
			CardBaseEntity c = view.GetElem<CardBaseEntity>();
			// Cards are matched by AutoId, not by reference.
			return c.AutoId == card.AutoId;
		});
		return slot;
	}

	protected void OnFightSvc_UseMonsterCard(FC_Fight_UseMonsterCard pbdata)
	{
		// Only failed replies matter here: the card view is put back in its slot instead of
		// staying where the drag left it.
		if (!ErrInfo.CheckIsSucc(pbdata.ErrCode))
		{
			int autoId = pbdata.MonsterCardAutoId;
			ResetCardPosition(autoId);
		}
	}

	protected void OnFightSvc_SacrificeCardFail(CardBaseEntity card)
	{
		ResetCardPosition(card.AutoId);
	}

	protected void OnFightSvc_SacrificeCard(FC_Fight_SacrificeCard pbdata)
	{
		if (!ErrInfo.CheckIsSucc(pbdata.ErrCode))
		{
			int autoId = pbdata.CardAutoId;
			ResetCardPosition(autoId);
		}
	}

	/// <summary>
	/// Finds the slot whose view holds the card with this AutoId, and does nothing when no slot
	/// holds it.
	/// </summary>
	protected void ResetCardPosition(int cardAutoId)
	{
		HandCardSlotViewScript slot = GetSlot((HandCardSlotViewScript x) =>
		{
			HandCardViewScript view = x.GetElemView();
			if (null == view)
			{
				return false;
			}
			CardBaseEntity c = view.GetElem<CardBaseEntity>();
			return c.AutoId == cardAutoId;
		});
		if (slot != null)
		{
			slot.ResetElemViewPosition();
		}
	}

}
