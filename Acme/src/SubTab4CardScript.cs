/*
 * Card sub-tab with two collection views, owned and not owned. Each view has a sort button whose
 * label names the sort order the next click will apply.
 */
using UnityEngine;
using UnityEngine.UI;
using Acme.Svc;

public class SubTab4CardScript : TalreRia.CtlCompBaseScript
{
    [SerializeField]
    Text mLbl_SortBy;
    [SerializeField]
    MyCollViewScript mMyCollView;

    [SerializeField]
    Text mLbl_SortBy_NoOwn;
    [SerializeField]
    NoOwnCollViewScript mNoOwnCollView;
    #region Base
    protected override void Awake()
    {
        base.Awake();

 
    }

    protected override void Start()
    {
        base.Start();

        mLbl_SortBy.text = mMyCollView.GetNextSortKeyStr();
        mLbl_SortBy_NoOwn.text = mNoOwnCollView.GetNextSortKeyStr();
    }
 
 
    #endregion

    public void OnSorbyBtnClicked()
    {
        // The view sorts first and the next key is read afterwards, so the label shows the order
        // that follows this one.
        this.mMyCollView.SortByNext();
        mLbl_SortBy.text = mMyCollView.GetNextSortKeyStr();
    }

    public void OnSortbyBtnClicked_NoOwn()
    {
        this.mNoOwnCollView.SortByNext();
        mLbl_SortBy_NoOwn.text = mNoOwnCollView.GetNextSortKeyStr();
    }
}
