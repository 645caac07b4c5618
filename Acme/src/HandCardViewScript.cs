/*
 * Displays one hand card. It builds a CardViewScript for the card item, places the cooldown
 * overlay inside it, and plays animator triggers when the card appears and when it becomes
 * affordable. Each frame it compares the summoner's fee with the card's fee to drive the highlight
 * and the cooldown fill, except while the parent slot is waiting on the server.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TalreRia;
using Acme;
using Acme.Blocks;
using Acme.Configs.CardMagic;
using Acme.Server.CardMagic.Fight.GameLogic;
using Acme.Server.CardMagic.Fight.Blocks;

public class HandCardViewScript : ElemBaseViewScript
{
	[SerializeField]
	private RectTransform mRoot;
	[SerializeField]
	private Image mImg_Light;
	[SerializeField]
	private CardCDViewScript mCardCDView;
	private Animator mRootAnimator;

	private SummonerEntity mSummoner;
	private CardViewScript mCardView;

	public HandCardViewScript() { }

	protected override void Awake()
	{
		base.Awake();
		// The TriggerAnim methods depend on this Animator on mRoot, so mRoot must carry one.
		mRootAnimator = mRoot.GetComponent<Animator>();
	}

	public void SetData(SummonerEntity summoner, CardBaseEntity card)
	{
		base.SetData(card);
		mSummoner = summoner;
		CardBaseEntity c = GetElem<CardBaseEntity>();
		mCardView = AppEnv.Instance.CreateRefComp<CardViewScript>();
		mCardView.SetData(c.CardItem);
		mCardView.RectTrans.SetParent(mRoot, false);
		// The cooldown view is moved under the card view's mask node so that it sits inside the
		// card.
		mCardCDView.RectTrans.SetParent(mCardView.MaskNode.rectTransform, false);
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
	}

	public override void RefreshUI()
	{
	}

	protected override void Update()
	{
		base.Update();

		// Nothing happens until SetData has supplied both the summoner and the card view.
		if (mSummoner != null && mCardView != null)
		{
			HandCardSlotViewScript slot = GetComponentInParent<HandCardSlotViewScript>();
			// While the slot is waiting on the server, the light is forced off and the cooldown
			// fill is left unchanged.
			if (slot.IsComunicateToServer)
			{
				mImg_Light.gameObject.SetActive(false);
				return;
			}
			var card = mCardView.GetElem<CardItemEntity>();
			var cardInfo = card.GetItemInfo<CardItemInfo>();
			bool preActive = mImg_Light.gameObject.activeSelf;
			// The light needs the fee to be strictly above the card's fee, so an equal fee is not
			// enough.
			bool nowActive = mSummoner.FeeVal > cardInfo.Fee;
			mImg_Light.gameObject.SetActive(nowActive);
			// 未满费 > 切 > 满费时才触发
			if (nowActive && !preActive)
			{
				TriggerAnim_FullFee();
			}

			if (mCardCDView != null)
			{
				// The fill is zero whenever the light is on. Otherwise it is the missing part of
				// the fee divided by the card's fee.
				if (mSummoner.FeeVal > cardInfo.Fee)
				{
					mCardCDView.Percent = 0;
				}
				else
				{
					mCardCDView.Percent = (cardInfo.Fee - mSummoner.FeeVal) / cardInfo.Fee;
				}
			}
		}
	}

	/// <summary>
	/// Returns a new, unparented card view for the same item, which the caller positions.
	/// </summary>
	public CardViewScript CloneCardView()
	{
		var card = mCardView.GetElem<CardItemEntity>();
		CardViewScript cardCloned = AppEnv.Instance.CreateRefComp<CardViewScript>();
		cardCloned.SetData(card);
		return cardCloned;
	}

	public void FlipY()
	{
		Vector3 sca = mCardView.RectTrans.localScale;
		// Only the inner card view is flipped, so calling this twice restores it.
		sca.y *= -1;
		mCardView.RectTrans.localScale = sca;
	}

	public void TriggerAnim_Disp(float delaySecs)
	{
		StartCoroutine(DelayTriggerAnin("trigger_disp", delaySecs));
	}

	public void TriggerAnim_FullFee()
	{
		StartCoroutine(DelayTriggerAnin("trigger_fullfee", 0));
	}

	public IEnumerator DelayTriggerAnin(string triggerName, float delaySecs)
	{
		// Delays of 0.01 s or less skip the wait, so the trigger fires during StartCoroutine
		// itself.
		if (delaySecs > 0.01f)
		{
			yield return new WaitForSeconds(delaySecs);
		}
		mRootAnimator.SetTrigger(triggerName);
	}
}
