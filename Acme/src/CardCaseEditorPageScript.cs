/*
 * Places one chosen card into the current card case. On entry the page shows the card passed in
 * Para. Clicking a slot sends an up-case request with the card's Eid and that slot's position. The
 * page closes when the case raises its up-case event.
 */
using UnityEngine;
using Acme.Server.Common;
using Acme.Svc;
using Acme.Protoes;
using Acme.Blocks;

public class CardCaseEditorPageScript : TalreRia.PageBaseScript {
	[SerializeField]
	private CardCaseEditorViewScript mCardCaseEditorView;
	[SerializeField]
	private RectTransform mUpCardViewContainer;

	private Para mPara;
	private CardCaseEntity mCardCase;

	protected override void Awake(){
		base.Awake();
		// The case is cached once in Awake, so every later EnterPage subscribes to whichever
		// CurCase was current when the page object was created.
		mCardCase = CardCaseSvc.Instance.CurCase;
	}

	public override void EnterPage(Transform parent, object arg) {
		base.EnterPage(parent, arg);
		mCardCaseEditorView.SetCardSlotClickCb(OnCardSlotClicked);
		mCardCase.UpCase4CardEvent += OnCardCase_UpCase;

		mPara = arg as Para;
		CardViewScript cardView = AppEnv.Instance.CreateRefComp<CardViewScript>();
		cardView.SetData(mPara.CardItem);
		cardView.RectTrans.SetParent(mUpCardViewContainer, false);
	}

	public override void ExitPage() {
		mCardCase.UpCase4CardEvent -= OnCardCase_UpCase;
		base.ExitPage();
	}

	private void OnCardSlotClicked(CardSlotViewScript slot) {
		CardCaseSvc.Instance.ReqUpCardCase(mPara.CardItem.Eid, slot.Pos);
	}

	private void OnCardCase_UpCase(CardCaseEntity cardCase, SC_CardCase_UpCase pbdata) {
		OnBackPage();
	}

	public class Para {
		public CardItemEntity CardItem;
	}
}
