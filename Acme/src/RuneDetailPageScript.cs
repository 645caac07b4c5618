/*
 * Shows a rune item's title, view, name and description. Depending on its Para flags, it also
 * shows a button to put the rune into the current card case or a button to unlock it. Putting the
 * rune in uses a free slot when one exists; otherwise this page is popped and the case editor
 * opens. Success closes the page: putting in closes it through the case's event, unlocking through
 * the request callback.
 */
using Acme.Blocks;
using Acme.Configs.CardMagic;
using Acme.Protoes;
using Acme.Server.Common.Err;
using Acme.Server.Common;
using Acme.Svc;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 符文详情页
/// </summary>
public class RuneDetailPageScript : TalreRia.PageBaseScript {

    public class Para {
        public ItemEntity RuneItem;
        public bool IsShowUnlockBtn;
        /// <summary>
        /// Function buttons are shown by default; the unlock button is hidden by default.
        /// </summary>
        public bool IsShowFuncBtns = true;
    }
    
    [SerializeField] private Text mLbl_Title;
    [SerializeField] private RectTransform mRuneContainer;
    [SerializeField] private Text mLbl_Name;
    [SerializeField] private Text mLbl_Desc;
    [SerializeField] private Button mBtn_UpCase;
    [SerializeField] private Button mBtn_DnCase;
    [SerializeField] private Button mBtn_Unlock;
    [SerializeField] private Text mLbl_Unlock;

    private Para mPara;
    private CardCaseEntity mCardCase;

    protected override void Awake() {
        base.Awake();
        mCardCase = CardCaseSvc.Instance.CurCase;
    }

    public void SetPara(Para para) {
        mPara = para;
        RefreshUI();
    }

    public override void EnterPage(Transform parent, object arg) {
        base.EnterPage(parent, arg);
        mCardCase.UpCase4RuneEvent += OnCardCase_UpCase4Rune;
        SetPara(arg as Para);
    }

    public override void ExitPage() {
        mCardCase.UpCase4RuneEvent -= OnCardCase_UpCase4Rune;
        base.ExitPage();
    }

    public void OnUpCaseBtnClicked() {
        int emptyPos = mCardCase.GetRuneEmptyPos();
        // Only a position above zero is taken as a free slot. Zero or a negative value sends the
        // player to the editor instead.
        if (emptyPos > 0) {
            CardCaseSvc.Instance.ReqUpRuneCase(RuneItem.Eid, emptyPos);
        }
        else {
            // This page is popped before the editor is shown with the same rune, passed as a
            // RuneItemEntity.
            PageContainer.BackPage();
            var para = new RuneCaseEditorPageScript.Para() {
                RuneItem =  RuneItem as RuneItemEntity,
            };
            PageContainer.ShowPage<RuneCaseEditorPageScript>(para);
        }
    }

    public void OnDnCaseBtnClicked() {}

    public void OnPicClicked() {}

    public void OnUnlockBtnClicked() {
        CardCaseSvc.Instance.ReqUnlockRune(RuneItem.Tid, OnCb_UnlockRune);
    }
    
    private void RefreshUI() {
        mLbl_Title.text = RuneItemInfo.GetNameByLangId(AppEnv.Instance.LangCode);
        //符文View
        RuneViewScript runeView = AppEnv.Instance.CreateRefComp<RuneViewScript>();
        runeView.SetData(RuneItem);
        runeView.RectTrans.SetParent(mRuneContainer, false);

        mLbl_Name.text = RuneItemInfo.GetNameByLangId(AppEnv.Instance.LangCode);
        mLbl_Desc.text = RuneItemInfo.Desc;

        // Both case buttons start hidden. Only the put-in button can be shown again, when the
        // player holds at least one rune of this Tid and this item's Eid is not already in the
        // case.
        mBtn_UpCase.gameObject.SetActive(false);
        mBtn_DnCase.gameObject.SetActive(false);
        if (mPara.IsShowFuncBtns) {
            bool hasRune = ItemSvc.Instance.ItemPool.GetItemCntByTid(RuneItem.Tid) > 0;
            bool isRuneInCase = mCardCase.ContainRune(RuneItem.Eid);
            mBtn_UpCase.gameObject.SetActive(hasRune && !isRuneInCase);
        }

        if (mPara.IsShowUnlockBtn) {
            // A positive diamond cost labels the unlock button with that cost; otherwise the label
            // shows the required player level. For example, UnlockDiamondCnt 50 gives the diamond
            // label and 0 gives the level label.
            if (RuneItemInfo.UnlockDiamondCnt > 0) {
                mBtn_Unlock.gameObject.SetActive(true);
                mLbl_Unlock.text = string.Format("解锁 (钻石: {0})", RuneItemInfo.UnlockDiamondCnt);
            }
            else {
                mBtn_Unlock.gameObject.SetActive(true);
                mLbl_Unlock.text = string.Format("解锁 (等级: {0})", RuneItemInfo.UnlockPlayerLv);
            }
        }
        else {
            mBtn_Unlock.gameObject.SetActive(false);
        }
    }
    
    #region 事件方法
    private void OnCardCase_UpCase4Rune(CardCaseEntity cardCase, SC_CardCase_UpRune pbdata) {
        OnBackPage();
    }
    private void OnCb_UnlockRune(SC_CardCase_UnlockRune pb) {
        // On an error code the error event is raised and the page stays open. Only success shows
        // the toast and closes the page.
        if (!ErrInfo.CheckIsSucc(pb.ErrCode)) {
            SysEventSvc.Instance.RaiseErrEvent(pb.ErrCode);
        }
        else {
            AppEnv.Instance.ShowToast("解锁成功");
            OnBackPage();
        }
    }
    #endregion

    #region property
    private ItemEntity RuneItem {
        get { return mPara.RuneItem; }
    }
    private RuneItemInfo RuneItemInfo {
        get { return RuneItem.GetItemInfo<RuneItemInfo>(); }
    }
    #endregion
}
