/*
 * Adds a flip animation with a sound to an item slot, and always shows the item's name once data
 * is set.
 */
using TalreRia;
using System;
using UnityEngine;

/// <summary>
/// 用于容器编队，这些item的后退
/// </summary>
public class DispItemSlotViewScript : ItemSlotViewScript {
    [SerializeField] Animator mAnim;

    public bool IsFlipped;
    #region method from out

    /// <summary>
    /// 当修改完数据后，由容器直接调用该方法
    /// </summary>
    public override void SetData(int pos, ItemBaseViewScript elemView, Action<ItemSlotViewScript> clickedCb) {
        base.SetData(pos, elemView, clickedCb);

        //展开的都是基于图标缩放的，图标会按比例缩小下来
        elemView.SetNameVisible(true);
    }

    /// <summary>
    /// 翻牌
    /// </summary>
    public void Flip() {
        AppEnv.Instance.AudioMgr.PlaySFX("Flip");

        mAnim.SetTrigger("Flip");
        // Set when the flip starts; nothing here sets it back to false.
        IsFlipped = true;
    }
    #endregion
}
