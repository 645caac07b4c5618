/*
 * Lists every carbon from the carbon config so the player can pick one, marking the carbon id
 * passed in as arg as selected. The page also reads the carbons of the current stage and of the
 * highest stage reached from the hook config.
 */
using TalreRia;
using UnityEngine;
using UnityEngine.UI;
using Acme.Server.Common;
using Acme.Svc;
using Acme.Blocks;
using Acme.Configs.CardMagic.Mgr;
using Acme.Configs.CardMagic;


public class HookSelectCarbonPageScript : PageBaseScript
{
    [UnityEngine.SerializeField]
    private RectTransform mCarbonViewContainer;

    private int mSelectedCarbonId;

    public HookSelectCarbonPageScript()
    {
    }
    public override void EnterPage(UnityEngine.Transform parent, object arg)
    {
        base.EnterPage(parent, arg);

        // arg must be a boxed int carbon id; the unboxing cast throws for null or any other type.
        mSelectedCarbonId = (int)arg;

        RefreshUI();
    }
    public override void ExitPage()
    {
        base.ExitPage();
    }

    private void RefreshUI()
    {
        var hookEntity = Singleton<HookSvc>.Instance.Hook;

        var curHookInfo = Singleton<HookCfgCollection>.Instance.GetCfgRow(hookEntity.CurHookId);
        var curHookCarbonId = curHookInfo.CarbonId;         //当前关卡所属副本
        var maxHookInfo = Singleton<HookCfgCollection>.Instance.GetCfgRow(hookEntity.MyMaxHookId);
        var maxHookCarbonId = maxHookInfo.CarbonId;         //可挑战的最大关卡所属副本

        var carbonList = Singleton<HookCarbonCfgCollection>.Instance.GetCarbonList();
        foreach (var carboninfo in carbonList)
        {
            var carbonViewScirpt = AppEnv.Instance.CreateRefComp<HookCarbonViewScript>();
            // Each view gets its carbon row and a flag for whether it is the selected one;
            // SetParent with false keeps the view's local layout instead of its world position.
            carbonViewScirpt.SetData(carboninfo, carboninfo.Id == mSelectedCarbonId);
            carbonViewScirpt.RectTrans.SetParent(mCarbonViewContainer, false);
        }
    }
}
