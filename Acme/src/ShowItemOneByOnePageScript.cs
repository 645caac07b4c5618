/*
 * Shows a list of gained items one at a time. EnterPage copies the list from Para into a working
 * queue and records its length. Each RefreshUI call shows the first queued item in a single slot,
 * plays a sound and removes that item. The OK button moves to the next item, and the page closes
 * itself once the queue is empty, while a label counts shown items against the total.
 */
using Acme.Blocks;
using Acme.Protoes;
using Acme.Server.Common;
using Acme.Svc;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 宝箱开启
/// </summary>
public class ShowItemOneByOnePageScript : TalreRia.PageBaseScript
{
    public class Para
    {
        public List<TC> TCList = new List<TC>();
    }

    [SerializeField]
    private RectTransform mPageRoot;
    [SerializeField]
    private RectTransform mItemContainer;

    [SerializeField]
    private Text mProgress;

    private Para mPara;
    private List<TC> mTmpList = new List<TC>();
    private int mTotalCnt = 0;

    public override void EnterPage(Transform parent, object arg)
    {
        base.EnterPage(parent, arg);

        // arg must be a Para with a non-null TCList; mPara is used without a null check.
        mPara = arg as Para;
        mTmpList.Clear();
        mTmpList.AddRange(mPara.TCList);

        mTotalCnt = mTmpList.Count;

        RefreshUI();
    }
    public override void ExitPage()
    {
        base.ExitPage();
    }

    private void RefreshUI()
    {
        // An empty queue closes the page instead of showing anything, so a page entered with an
        // empty list closes at once.
        if (mTmpList.Count == 0)
        {
            OnBackPage();
            return;
        }

        mPageRoot.gameObject.SetActive(false);

        var mainEntity = mTmpList[0];

        //显示
        mItemContainer.DestroyChildren();
        var itemView = Singleton<HelpSvc>.Instance.CreateItemView(mainEntity.Tid, mainEntity.Cnt);
        itemView.SetNameVisible(true);

        var slotView = mItemContainer.AddCtl<ItemSlotViewScript>(false);
        slotView.SetData(0, itemView, OnItemSlotClicked);

        mPageRoot.gameObject.SetActive(true);
        AppEnv.Instance.AudioMgr.PlaySFX("OpenBox");

        mTmpList.RemoveAt(0);

        // Progress is computed after removal. With 3 items, the first call leaves 2 queued and
        // shows 1/3, and the last call shows 3/3.
        mProgress.text = string.Format("{0}/{1}", mTotalCnt - mTmpList.Count, mTotalCnt);
    }

    /// <summary>
    /// 确定
    /// </summary>
    public void OnOkBtnClicked()
    {
        RefreshUI();
    }

    public void OnBackBtnClicked()
    {
        // Back closes the page only after every item has been shown; before that, the click is
        // ignored.
        if (mTmpList.Count == 0)
        {
            OnBackPage();
        }
    }

    private void OnItemSlotClicked(ItemSlotViewScript slot)
    {
        Singleton<HelpSvc>.Instance.ShowItemDetailPage(slot.GetElemView<ItemBaseViewScript>().GetElem<ItemEntity>());
    }

}
