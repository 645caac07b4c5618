/*
 * Shows a card fragment item as the card it belongs to. It checks that the item is a fragment,
 * clears mRoot, builds a card view from the fragment's card tid under mRoot, and hides that card's
 * name.
 */
using UnityEngine;
using Acme.Blocks;
using Acme.Configs.CardMagic;
using Acme.Server.Common;
using System;

public class CardFragViewScript : ItemBaseViewScript
{
    #region unity inspector
    [SerializeField]
    GameObject mRoot;
    #endregion

    ItemViewScript mItemView;

    public override void SetData(ItemEntity item)
    {
        var itemInfo = item.GetItemInfo<CardFragItemInfo>();

        // A non-fragment item throws before base.SetData runs, so the view keeps its previous item
        // and children.
        if(itemInfo == null)
        {
            throw new ArgumentException();
        }

        base.SetData(item);

        //销毁原有子物体
        mRoot.transform.DestroyChildren();

        //根据cardtid创建卡片
        var cardView = Singleton<Acme.Svc.HelpSvc>.Instance.CreateItemView(itemInfo.CardTid);

        cardView.RectTrans.SetParent(mRoot.transform, false);

        //关闭名字
        cardView.SetNameVisible(false);

    }

}
