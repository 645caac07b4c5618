/*
 * Describes the hook gate the player is currently on: its per-minute coin and experience output,
 * and a row of award item icons rebuilt from the gate's config on each RefreshUI call.
 */
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Svc;
using UnityEngine;
using UnityEngine.UI;

public partial class HookCurGateProductViewScript : TalreRia.CtlCompBaseScript
{
    #region Context
    #region UI Node
    [SerializeField] private Text mLbl_ProductRate_Coin;
    [SerializeField] private Text mLbl_ProductRate_Exp;
    [SerializeField] private RectTransform mDropItemContainer;
    #endregion
    #endregion

    public void RefreshUI() {
        var curHookId = HookSvc.Instance.Hook.CurHookId;
        // A current hook id of 0 means there is no gate, so the method returns and leaves the
        // previous texts and icons as they were.
        if (curHookId == 0) {
            return;
        }

        var hookInfo = HookCfgCollection.Instance.GetCfgRow(curHookId);

        // 掉落情况
        foreach (var tidCnt in hookInfo.ProductsPerMinute) {
            if (tidCnt.Tid == CertainItemTid.Coin) {
                mLbl_ProductRate_Coin.text = string.Format("{0}枚/分钟", tidCnt.Cnt);
            } else if (tidCnt.Tid == CertainItemTid.Exp) {
                mLbl_ProductRate_Exp.text = string.Format("{0}枚/分钟", tidCnt.Cnt);
            }
        }

        // 关卡掉落
        HelpSvc.Instance.DestroyChildren(mDropItemContainer);

        // Each award becomes an 80x80 ItemViewScript with Cnt set to 1, which that view renders as
        // an empty count label.
        foreach (var dropItemId in hookInfo.DispAwards) {
            var itemInfo = ItemCfgCollection.Instance.GetCfgRow(dropItemId);
            var item = Acme.Blocks.ItemFactory.CreateItem<Acme.Blocks.ItemEntity>(itemInfo);
            item.Cnt = 1;

            var itemView = AppEnv.Instance.CreateRefComp<ItemViewScript>();
            itemView.RectTrans.sizeDelta = new Vector2(80,80);
            itemView.RectTrans.SetParent(mDropItemContainer, false);
            itemView.SetData(item);
        }
    }
}
