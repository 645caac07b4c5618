/*
 * Lets the player choose a rune-case slot for a given rune. EnterPage shows the rune, and a slot
 * click sends a request to put that rune at the slot's position. The page closes itself when the
 * current card case raises its rune event, and ExitPage removes that handler.
 */
using Acme.Blocks;
using Acme.Protoes;
using Acme.Server.Common;
using Acme.Svc;
using UnityEngine;

/// <summary>
/// 符文匣编辑页
/// </summary>
public class RuneCaseEditorPageScript : TalreRia.PageBaseScript {
    public class Para {
        public RuneItemEntity RuneItem;
    }
    
    [SerializeField] private RuneCaseEditorViewScript mRuneCaseEditorView;
    [SerializeField] private RectTransform mUpRuneViewContainer;
    
    private Para mPara;
    private CardCaseEntity mCardCase;
    
    protected override void Awake() {
        base.Awake();
        // The case is captured once in Awake, so the event subscription stays on the case that was
        // current when the page was created.
        mCardCase = CardCaseSvc.Instance.CurCase;
    }

    public override void EnterPage(Transform parent, object arg) {
        base.EnterPage(parent, arg);
        mRuneCaseEditorView.SetRuneSlotClickCb(OnRuneSlotClicked);
        mCardCase.UpCase4RuneEvent += OnCardCase_UpCase4Rune;
        
        mPara = arg as Para;
        RuneViewScript runeView = AppEnv.Instance.CreateRefComp<RuneViewScript>();
        runeView.SetData(mPara.RuneItem);
        runeView.RectTrans.SetParent(mUpRuneViewContainer, false);
    }

    public override void ExitPage() {
        mCardCase.UpCase4RuneEvent -= OnCardCase_UpCase4Rune;
        base.ExitPage();
    }

    private void OnRuneSlotClicked(RuneSlotViewScript slot) {
        CardCaseSvc.Instance.ReqUpRuneCase(mPara.RuneItem.Eid, slot.Pos);
    }

    private void OnCardCase_UpCase4Rune(CardCaseEntity cardCase, SC_CardCase_UpRune pbdata) {
        OnBackPage();
    }
}
