/*
 * Shows one item as an icon and a formatted count. Every SetData overload funnels into the tid
 * version, which looks up ItemInfo in ItemCfgCollection, and the ItemInfo setter then refreshes
 * the icon through ResourcesSvc.
 */
using UnityEngine;

using Acme.Blocks;
using UnityEngine.UI;
using Acme.Server.Common;
using Acme.Svc;
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;

public class ItemDispCellScript : TalreRia.RectTransformBaseScript
{
    [SerializeField]
    protected Image mImg_ItemIcon;
    [SerializeField]
    protected Text mLbl_ItemCnt;
    private int mCnt;

    public int Cnt{get{return mCnt;}}
    private ItemInfo mItemInfo;
    public ItemInfo ItemInfo { 
        get { return mItemInfo; }
        // Dereferences the value, so the config lookup must find the tid.
        set
        {

            mItemInfo = value;
            mImg_ItemIcon.sprite = Singleton<ResourcesSvc>.Instance.GetImg_ItemIcon(mItemInfo.Icon);
        }
    }

    public virtual void SetData(ItemEntity item, bool isDispOwnCnt)
    {
        SetData(item.Tid, item.Cnt, isDispOwnCnt);
    }

    public virtual void SetData(int tid, int cnt, bool isDispOwnCnt)
    {
        ItemInfo = Singleton<ItemCfgCollection>.Instance.GetItemInfo(tid);
        mCnt = cnt;

        ItemEntity _own = Singleton<ItemSvc>.Instance.ItemPool.GetItem(ItemInfo.GetBaseEid(tid));


        // The label shows the cnt passed in, formatted by HelpSvc, not the owned quantity.
        string _ownNumStr = Singleton<HelpSvc>.Instance.FormatNormalNum(cnt);

        mLbl_ItemCnt.text = _ownNumStr.ToString();
    }

    public virtual void SetData(TidCnt tc, bool isDispOwnCnt){
        SetData(tc.Tid, tc.Cnt, isDispOwnCnt);
    }

}
