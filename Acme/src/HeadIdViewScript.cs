/*
 * Shows one player head sprite chosen by id and passes that id to a caller-supplied callback when
 * its button is pressed; with no callback set, clicks do nothing.
 */
using Acme.Configs.CardMagic;
using Acme.Svc;
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class HeadIdViewScript : TalreRia.CtlCompBaseScript
{
    #region Context
    #region UI Node

    [SerializeField] private Image mImg_Head;
    #endregion
    #region Data
    private int mHeadId;
    private Action<int> mCb;
    #endregion
    #endregion

    public void SetHeadId(int headId, Action<int> cb) {
        mHeadId = headId;
        mCb = cb;
        RefreshUI();
    }

    private void RefreshUI() {
        mImg_Head.sprite = ResourcesSvc.Instance.GetImg_PlayerHead(mHeadId);
    }

    public void OnBtnClicked() {
        if (null != mCb) {
            mCb(mHeadId);
        }
    }
}
