/*
 * Shows owned versus required amounts as own/need, so 3 owned of 5 needed reads 3/5. An unowned
 * item counts as 0, and the label hides when need is 0.
 */
using UnityEngine;

using Acme.Blocks;
using UnityEngine.UI;
using Acme.Server.Common;
using Acme.Svc;

public class ItemNeedDispCellScript : ItemDispCellScript
{
    public override void SetData(ItemEntity item, bool isDispOwnCnt)
	{
		mImg_ItemIcon.sprite = Singleton<ResourcesSvc>.Instance.GetImg_ItemIcon(item.GetItemInfo().Icon);
		mLbl_ItemCnt.gameObject.SetActive(item.Cnt > 0);
		ItemEntity _own = Singleton<ItemSvc>.Instance.ItemPool.GetItem(item.Eid);

		int _ownCnt = _own == null ? 0 : _own.Cnt;

		mLbl_ItemCnt.text = string.Format("{0}/{1}", _ownCnt, item.Cnt);
    }
}
