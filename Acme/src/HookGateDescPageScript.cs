/*
 * Shows one stage from the hook config: its carbon and stage name, the coin and experience
 * produced per minute, the first-clear awards and the displayed awards. arg must be the HookInfo
 * to show; with a null arg nothing is drawn. The change button makes this stage the current one if
 * it is unlocked, then leaves the page.
 */
using TalreRia;
using UnityEngine;
using UnityEngine.UI;
using Acme.Server.Common;
using Acme.Svc;
using Acme.Blocks;
using Acme.Configs.CardMagic.Mgr;
using Acme.Configs.CardMagic;


public class HookGateDescPageScript : PageBaseScript
{
    [UnityEngine.SerializeField]
    private Text mLbl_Title;
    [UnityEngine.SerializeField]
    private Text mLbl_Coin;
    [UnityEngine.SerializeField]
    private Text mLbl_Exp;
    [UnityEngine.SerializeField]
    private RectTransform mFirstPassItemViewContainer;
    [UnityEngine.SerializeField]
    private RectTransform mItemViewContainer;

    /// <summary>
    /// Set only from a non-null EnterPage argument; the change button reads it without a null
    /// check.
    /// </summary>
    private HookInfo mHookInfo;

    public HookGateDescPageScript()
    {
    }
    public override void EnterPage(UnityEngine.Transform parent, object arg)
    {
        base.EnterPage(parent, arg);
        
        if(arg != null)
        {
            mHookInfo = (HookInfo)arg;
            RefreshUI();
        }
    }

    public void OnChangeGateBtnClicked()
    {
        var hookEntity = Singleton<HookSvc>.Instance.Hook;
        // If this stage is already current, the page just goes back without sending a request.
        if (hookEntity.CurHookId != mHookInfo.Id)
        {
            // A stage counts as unlocked when its id is at most the highest id reached. For
            // example, with MyMaxHookId 12, stage 10 can be chosen but stage 13 gets a
            // not-unlocked toast.
            if (hookEntity.MyMaxHookId >= mHookInfo.Id)
            {
                Singleton<HookSvc>.Instance.ReqChangeCurHookId(mHookInfo.Id);
                // The page goes back right after sending, without waiting for the server's reply.
                OnBackPage();
            }
            else
            {
                AppEnv.Instance.ShowToast("此关卡还未解锁");
            }
        }
        else
        {
            OnBackPage();
        }
    }

    private void RefreshUI()
    {
        if (mHookInfo == null)
        {
            return;
        }

        var carbonInfo = Singleton<HookCarbonCfgCollection>.Instance.GetCfgRow(mHookInfo.CarbonId);

        // Title is the carbon's name in the current language, then a space, then the stage name.
        mLbl_Title.text = string.Format("{0} {1}", carbonInfo.GetNameByLangCode(AppEnv.Instance.LangCode), mHookInfo.Name);
        // Only the coin and experience entries are shown and other item ids are skipped; if either
        // is missing, its label keeps its earlier text.
        foreach(var tidCnt in mHookInfo.ProductsPerMinute)
        {
            if(tidCnt.Tid == CertainItemTid.Coin)
            {
                mLbl_Coin.text = string.Format("{0}枚/分钟", tidCnt.Cnt);
            }
            else if(tidCnt.Tid == CertainItemTid.Exp)
            {
                mLbl_Exp.text = string.Format("{0}枚/分钟", tidCnt.Cnt);
            }
        }

        Singleton<HelpSvc>.Instance.DestroyChildren(mFirstPassItemViewContainer);
        // Each PassAwards entry carries an item id and a count and becomes one 80x80 item view.
        foreach (var tidCnt in mHookInfo.PassAwards)
        {
            var itemViewScript = AppEnv.Instance.CreateRefComp<ItemViewScript>();

            var itemInfo = Singleton<ItemCfgCollection>.Instance.GetCfgRow(tidCnt.Tid);
            var itemEntity = ItemFactory.CreateItem<ItemEntity>(itemInfo);
            itemEntity.Cnt = tidCnt.Cnt;
            itemViewScript.SetData(itemEntity);
            itemViewScript.RectTrans.sizeDelta = new UnityEngine.Vector2(80, 80);
            itemViewScript.RectTrans.SetParent(mFirstPassItemViewContainer, false);
        }

        Singleton<HelpSvc>.Instance.DestroyChildren(mItemViewContainer);
        // DispAwards holds bare item ids, so every view here shows a count of 1.
        foreach (var tidCnt in mHookInfo.DispAwards)
        {
            var itemViewScript = AppEnv.Instance.CreateRefComp<ItemViewScript>();

            var itemInfo = Singleton<ItemCfgCollection>.Instance.GetCfgRow(tidCnt);
            var itemEntity = ItemFactory.CreateItem<ItemEntity>(itemInfo);
            itemEntity.Cnt = 1;
            itemViewScript.SetData(itemEntity);
            itemViewScript.RectTrans.sizeDelta = new UnityEngine.Vector2(80, 80);
            itemViewScript.RectTrans.SetParent(mItemViewContainer, false);
        }
    }
}
