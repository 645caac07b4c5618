/*
 * Shows level-up notices one at a time from a queue of upgrade messages, drawing the new level and
 * award items of the entry at the head of the queue. EnterPage seeds the queue from its argument
 * and AddUpdPbData appends to it. Each close click first moves any upgrades held by PlayerSvc into
 * the queue. When this page opens the function-open page, that page comes back through
 * BackFromPage, which runs the close logic again after half a second.
 */
using System.Collections.Generic;
using System.Linq;
using Acme.Blocks;
using Acme.Protoes;
using Acme.Server.Common;
using Acme.Svc;
using UnityEngine;
using UnityEngine.UI;

public class PlayerUpgradePageScript : TalreRia.PageBaseScript {
    [SerializeField] private GameObject mRoot;
    [SerializeField] private Text mContent;
    [SerializeField] private RectTransform mAwardsContainer;

    /// <summary>
    /// Queue of pending notices. Index 0 is the notice on screen, because RefreshUI draws
    /// FirstOrDefault.
    /// </summary>
    private List<SC_Player_Upgrade> mUpdPbDataList = new List<SC_Player_Upgrade>();

    public override void EnterPage(Transform parent, object arg) {
        base.EnterPage(parent, arg);
        var arg0 = (List<SC_Player_Upgrade>) arg;
        mUpdPbDataList.AddRange(arg0);
        RefreshUI();
    }

    public override void BackFromPage(string pageId, object arg = null) {
        base.BackFromPage(pageId, arg);
        if (pageId == typeof (FuncOpenPageScript).Name) {
            Invoke("OnCloseBtnClicked", 0.5f);
        }
    }

    public void AddUpdPbData(SC_Player_Upgrade pbdata) {
        if (pbdata != null) {
            mUpdPbDataList.Add(pbdata);
        }
    }

    public void OnCloseBtnClicked() {
        int playerUpdateCnt = PlayerSvc.Instance.PlayerUpdateDataList.Count;
        if (playerUpdateCnt > 0) {
            mUpdPbDataList.AddRange(PlayerSvc.Instance.PlayerUpdateDataList);
            PlayerSvc.Instance.PlayerUpdateDataList.Clear();
        }
        // With two or more entries, the shown entry is dropped and the next one is drawn. The last
        // entry is never removed; the page instead hides its root and opens the function-open
        // page, or leaves.
        if (mUpdPbDataList.Count > 1) {
            mUpdPbDataList.RemoveAt(0);
            RefreshUI();
        }
        else if (FuncOpenSvc.Instance.FuncOpenIdList.Count > 0) {
            mRoot.SetActive(false);
            PageMgr.Instance.ShowPage<FuncOpenPageScript>();
        }
        else {
            OnBackPage();
        }
    }

    private void RefreshUI() {
        SC_Player_Upgrade pbdata = mUpdPbDataList.FirstOrDefault();
        if (pbdata == null) {
            return;
        }
        HelpSvc.Instance.DestroyChildren(mAwardsContainer);
        mContent.text = string.Format("恭喜升级到{0}级!", pbdata.ToLevel);
        foreach (TC award in pbdata.Awards) {
            ItemEntity item = Acme.Blocks.ItemFactory.CreateItem<ItemEntity>(award.Tid);
            item.Cnt = award.Cnt;
            ItemViewScript itemView = AppEnv.Instance.CreateRefComp<ItemViewScript>();
            itemView.RectTrans.SetParent(mAwardsContainer, false);
            itemView.SetData(item);
        }
    }
}
