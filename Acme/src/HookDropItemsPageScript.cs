/*
 * Lists the drop items held by the hook service's Hook entity and lets the player collect them. On
 * entry it subscribes to the settle and pickup events. It then asks the server to settle drops if
 * the last settle is more than 60 seconds old; otherwise it draws the cached list at once. A
 * settle reply redraws the list even after raising an error, while a successful pickup reply shows
 * a toast and leaves the page. ExitPage removes both handlers.
 */
using System;
using TalreRia;
using Acme.Svc;
using UnityEngine;
using Acme.Blocks;
using Acme.Server.Common;
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Protoes;
using Acme.Server.Common.Err;

public class HookDropItemsPageScript : PageBaseScript {

    [UnityEngine.SerializeField]
    private RectTransform mItemViewContainer;

    public HookDropItemsPageScript()
    {

    }
    public override void EnterPage(UnityEngine.Transform parent, object arg)
    {
        base.EnterPage(parent, arg);

        Singleton<HookSvc>.Instance.SettleDropItemsEvent += OnHookSvc_SettleDropItems;
        Singleton<HookSvc>.Instance.PickupDropItemsEvent += OnHookSvc_PickupDropItems;

        // The difference of the two times builds a TimeSpan, so both are treated as tick counts.
        // For example, a gap of 900,000,000 ticks is 90 seconds, which triggers a settle request.
        var offsetSec = new TimeSpan(Singleton<TimeSvc>.Instance.GetCurServerTime() - Singleton<HookSvc>.Instance.Hook.LastSettleTime_DropItems).TotalSeconds;
        if (offsetSec > 60)
        {
            // In this branch the list is drawn only when the settle reply reaches
            // OnHookSvc_SettleDropItems.
            Singleton<HookSvc>.Instance.ReqSettleDropItems();
        }
        else
        {
            RefreshUI();
        }
    }
    public override void ExitPage()
    {
        Singleton<HookSvc>.Instance.SettleDropItemsEvent -= OnHookSvc_SettleDropItems;
        Singleton<HookSvc>.Instance.PickupDropItemsEvent -= OnHookSvc_PickupDropItems;

        base.ExitPage();
    }


    public void OnPickupDropItemsBtnClicked()
    {
        // With nothing to collect, no request is sent and the click does nothing.
        if (Singleton<HookSvc>.Instance.Hook.DropItems.Count > 0)
        {
            Singleton<HookSvc>.Instance.ReqPickupDropItems();
        }
    }
    
    private void RefreshUI()
    {
        // Old views are destroyed first so each redraw rebuilds the list instead of adding to it.
        Singleton<HelpSvc>.Instance.DestroyChildren(mItemViewContainer);
        
        // DropItems maps an item config id to a count; each entry becomes one item view showing
        // that count.
        foreach (var kvp in Singleton<HookSvc>.Instance.Hook.DropItems)
        {
            var itemViewScript = AppEnv.Instance.CreateRefComp<ItemViewScript>();

            var itemInfo = Singleton<ItemCfgCollection>.Instance.GetCfgRow(kvp.Key);
            var itemEntity = ItemFactory.CreateItem<ItemEntity>(itemInfo);
            itemEntity.Cnt = kvp.Value;
            itemViewScript.SetData(itemEntity);
            itemViewScript.RectTrans.SetParent(mItemViewContainer, false);
        }
    }

    private void OnHookSvc_SettleDropItems(SC_Hook_SettleDropItems pbdata)
    {
        if(!ErrInfo.CheckIsSucc(pbdata.ErrCode))
        {
            Singleton<SysEventSvc>.Instance.RaiseErrEvent(pbdata.ErrCode);
        }

        // Runs after an error too, so the page shows whatever drop data is cached.
        RefreshUI();
    }

    private void OnHookSvc_PickupDropItems(SC_Hook_PickupDropItems pbdata)
    {
        if(!ErrInfo.CheckIsSucc(pbdata.ErrCode))
        {
            Singleton<SysEventSvc>.Instance.RaiseErrEvent(pbdata.ErrCode);
            return;
        }

        AppEnv.Instance.ShowToast("领取成功");
        OnBackPage();
    }
}
