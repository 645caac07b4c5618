/*
 * Rebuilds a row of item cells. Each SetData clears this transform's children, then for every
 * entry instantiates mItemDispCell, parents it here, scales it by mCellZoom and fills it. An empty
 * list leaves the layer empty.
 */
using UnityEngine;

using Acme.Blocks;
using System.Collections.Generic;
using Acme.Server.Common;
using Acme.Svc;
using Acme.Configs.CardMagic;

public class ItemDispLayerScript : TalreRia.RectTransformBaseScript
{
    [SerializeField]
    private ItemDispCellScript mItemDispCell;
    [SerializeField]
    private float mCellZoom = 1;

    public void SetData(List<ItemEntity> itemList, bool isDispOwnCnt = true)
    {
        Singleton<HelpSvc>.Instance.DestroyChildren(RectTrans);
        foreach (ItemEntity item in itemList)
        {
            ItemDispCellScript _curCell = GameObject.Instantiate(mItemDispCell);
            // With worldPositionStays false, this transform lays out the cell instead of it
            // keeping its world pose; an mCellZoom of 0.8 then gives a cell at 80% size.
            _curCell.RectTrans.SetParent(RectTrans, false);
            _curCell.RectTrans.localScale = new Vector3(mCellZoom, mCellZoom, 1 );
            _curCell.SetData(item, isDispOwnCnt);
        }
    }

    public void SetData(List<TidCnt> tcList,  bool isDispOwnCnt = true){
        Singleton<HelpSvc>.Instance.DestroyChildren(RectTrans);
        foreach (TidCnt item in tcList)
        {
            ItemDispCellScript _curCell = GameObject.Instantiate(mItemDispCell);
            _curCell.RectTrans.SetParent(RectTrans, false);
            _curCell.RectTrans.localScale = new Vector3(mCellZoom, mCellZoom, 1 );
            _curCell.SetData(item, isDispOwnCnt);
        }
    }
}
