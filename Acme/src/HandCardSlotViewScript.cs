/*
 * Slot for one hand card that turns a drag into an aiming arrow and tells the player's own battle
 * field about it through broadcast messages. Drag start shows the shared arrow from the slot's
 * screen position and sends the dragged card, each drag step moves the arrow and forwards the
 * pointer data, and drag end hides the arrow. A click only reaches the base handler when the press
 * was short.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TalreRia;
using Acme;
using Acme.Server.CardMagic.Fight.Blocks;

public class HandCardSlotViewScript : DragSlotViewScript<HandCardSlotViewScript, HandCardViewScript>
{
	private bool tmpCanShowCardDetailPage;
	private CardDetailPageScript mCardDetailPage;
	private DynArrowScript tmpDynArrowView;

	public HandCardSlotViewScript() { }

	protected override void RaiseDragBeganEvent()
	{
		DynArrowView.gameObject.SetActive(true);
		Vector2 rootPos = GetScreenPosByWorldPos(RectTrans.position);
		DynArrowView.SetSrcPosByScreenPos(rootPos);

		HandCardViewScript view = GetElemView<HandCardViewScript>();
		CardBaseEntity card = view.GetElem<CardBaseEntity>();

		BattlePageScript.Instance.BattleField4Self.BroadcastMessage("OnDragBegan_HandCard", card);
	}

	protected override void RaiseDragEndedEvent()
	{
		DynArrowView.MoveOutScreen();

		// RequireReceiver makes Unity log an error if nothing under the battle field handles the
		// message.
		BattlePageScript.Instance.BattleField4Self.BroadcastMessage("OnDragEnded_HandCard", SendMessageOptions.RequireReceiver);
	}

	public override void OnDrag(PointerEventData eventData)
	{
		DestroyCardDetailPage();

		// tmpIsBeganDrag comes from the base class. Pointer movement before a drag has begun only
		// closes the detail page.
		if (!tmpIsBeganDrag)
		{
			return;
		}

		DynArrowView.UpdateTargetPos(eventData);

		RaiseDragEvent(eventData);

		BattlePageScript.Instance.BattleField4Self.BroadcastMessage("OnDrag_HandCard", eventData, SendMessageOptions.RequireReceiver);
	}

	private void DestroyCardDetailPage()
	{
		tmpCanShowCardDetailPage = false;

		if (null != mCardDetailPage)
		{
			mCardDetailPage.OnBackPage();
		}
	}

	private DynArrowScript DynArrowView
	{
		// Looked up from BattlePageScript on first use and cached after that.
		get
		{
			if (tmpDynArrowView == null)
			{
				tmpDynArrowView = BattlePageScript.Instance.DynArrowView;
			}
			return tmpDynArrowView;
		}
	}

	public override void OnClicked()
	{
		// A press held for 0.4 s or longer is not treated as a click.
		if (Time.time - mTime_OnPointerDown < 0.4f)
		{
			base.OnClicked();
		}
	}

}
