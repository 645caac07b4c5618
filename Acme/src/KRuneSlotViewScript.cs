/*
 * Slot for one rune that supports dragging with an aiming arrow and a short click that opens the
 * rune's detail page. A rune can be dragged only when its use scope is not None. Drag start and
 * drag end are broadcast to the global battle field, and the start message carries the rune. The
 * detail page is opened by a coroutine guarded by tmpCanShowKRuneDetailPage, and any drag movement
 * or pointer release closes it.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TalreRia;
using Acme;
using Acme.Blocks;
using Acme.Server.CardMagic.Fight.Blocks;

public class KRuneSlotViewScript : DragSlotViewScript<KRuneSlotViewScript, KRuneViewScript>, IPointerClickHandler
{
	/// <summary>
	/// Time of the last pointer press, set by OnPointerDown and read by OnPointerClick.
	/// </summary>
	private float tmpPointerDownTime;
	private bool tmpCanShowKRuneDetailPage;
	/// <summary>
	/// The detail page opened by this slot, kept so that it can be closed again.
	/// </summary>
	private RuneDetailPageScript mKRuneDetailPage;
	private DynArrowScript tmpDynArrowView;

	public KRuneSlotViewScript() { }

	/// <summary>
	/// A drag needs the base check to pass, a view, a rune, and a use scope other than None.
	/// </summary>
	protected override bool CanBeginDrag()
	{
		if (!base.CanBeginDrag())
		{
			return false;
		}

		KRuneViewScript view = GetElemView<KRuneViewScript>();
		if (view == null)
		{
			return false;
		}
		KRuneEntity rune = view.GetElem<KRuneEntity>();
		if (rune == null)
		{
			return false;
		}
		if (rune.Info.UseScope == Acme.Configs.CardMagic.E_RuneUseScope.RuneUseType_None)
		{
			return false;
		}
		return true;
	}

	protected override void RaiseDragBeganEvent()
	{
		DynArrowView.gameObject.SetActive(true);
		Vector2 rootPos = GetScreenPosByWorldPos(RectTrans.position);
		DynArrowView.SetSrcPosByScreenPos(rootPos);

		KRuneViewScript view = GetElemView<KRuneViewScript>();
		KRuneEntity rune = view.GetElem<KRuneEntity>();

		// RequireReceiver makes Unity log an error if nothing under the global battle field
		// handles the message.
		BattlePageScript.Instance.GlobalBattleField.BroadcastMessage("OnDragBegan_KRune", rune, SendMessageOptions.RequireReceiver);
	}

	protected override void RaiseDragEndedEvent()
	{
		DynArrowView.MoveOutScreen();

		BattlePageScript.Instance.GlobalBattleField.BroadcastMessage("OnDragEnded_KRune", SendMessageOptions.RequireReceiver);
	}

	public override void OnDrag(PointerEventData eventData)
	{
		DestroyKRuneDetailPage();

		if (!tmpIsBeganDrag)
		{
			return;
		}

		DynArrowView.UpdateTargetPos(eventData);

		// Unlike the hand-card slot, a rune drag sends no broadcast on each step.
		RaiseDragEvent(eventData);
	}

	public override void OnPointerDown(PointerEventData eventData)
	{
		// Overrides the base method without calling it and only records the press time.
		tmpPointerDownTime = Time.time;
	}

	public override void OnPointerUp(PointerEventData eventData)
	{
		// Releasing the pointer closes any detail page this slot has open.
		DestroyKRuneDetailPage();
	}

	public void OnPointerClick(PointerEventData eventData)
	{

		// 短点击显示符文详细界面
		if (Time.time - tmpPointerDownTime < 0.5f)
		{
			// A zero delay means the coroutine never yields, so the page opens during this call.
			StartCoroutine(DelayShowKRuneDetailPage(0));
		}
	}

	private IEnumerator DelayShowKRuneDetailPage(float seconds)
	{
		// Set before any wait, so a drag or release during the wait clears it and cancels the
		// page.
		tmpCanShowKRuneDetailPage = true;
		if (seconds > 0)
		{
			yield return new WaitForSeconds(seconds);
		}
		// No second page is opened while one is held.
		if (tmpCanShowKRuneDetailPage && mKRuneDetailPage == null)
		{
			KRuneViewScript view = GetElemView<KRuneViewScript>();
			if (null != view)
			{
				KRuneEntity krune = view.GetElem<KRuneEntity>();
				if (krune != null)
				{
					RuneItemEntity item = ItemFactory.CreateItem<RuneItemEntity>(krune.Info);
					((PageContainerBaseScript)PageMgr.Instance).ShowPage<RuneDetailPageScript>(new RuneDetailPageScript.Para()
					{
						RuneItem = item,
						IsShowFuncBtns = false,
					});
					// Keeps the page just shown so that DestroyKRuneDetailPage can close it.
					mKRuneDetailPage = PageMgr.Instance.GetCurPage() as RuneDetailPageScript;
				}
			}
		}
	}

	private void DestroyKRuneDetailPage()
	{
		tmpCanShowKRuneDetailPage = false;

		if (null != mKRuneDetailPage)
		{
			mKRuneDetailPage.OnBackPage();
		}
	}

	private DynArrowScript DynArrowView
	{
		get
		{
			// Looked up from BattlePageScript on first use and cached after that.
			if (tmpDynArrowView == null)
			{
				tmpDynArrowView = BattlePageScript.Instance.DynArrowView;
			}
			return tmpDynArrowView;
		}
	}
}
