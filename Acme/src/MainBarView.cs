/*
 * Shows the player's head image, nickname, level, experience progress, and coin and currency
 * counts. Its buttons lead to the shop tab or to the player detail page. Start subscribes to the
 * item service's resource-change event and to the player service's name and head events, then
 * draws everything; OnDestroy removes the same handlers. A resource change redraws the whole bar,
 * while a name or head change updates only its own widget.
 */
using UnityEngine;
using UnityEngine.UI;

using TalreRia;
using Acme.Svc;
using Acme.Blocks;
using Acme.Configs.CardMagic.Mgr;
using Acme.Configs.CardMagic;
using System.Collections.Generic;
using Acme.Server.Common;

public class MainBarView : CtlCompBaseScript {
    [SerializeField]
    private Image mImg_Head;

    [SerializeField]
    private Text mLbl_NickName;

    [SerializeField]
    private Text mLbl_Level;

    [SerializeField]
    protected ProgressViewScript mExpProgressView;
    
    [SerializeField]
    private Text mLbl_Coin;

    [SerializeField]
    private Text mLbl_Diamand;

    protected override void Start() {
        base.Start();

        Singleton<ItemSvc>.Instance.ResValueChangedEvent += OnItemSvc_ResValueChanged;

        Singleton<PlayerSvc>.Instance.ModiNickNameEvent += OnPlayerSvc_ModiNickName;
        Singleton<PlayerSvc>.Instance.ModiHeadIdEvent += OnPlayerSvc_ModiHeadId;

        RefreshUI();
    }

    protected override void OnDestroy() {
        Singleton<ItemSvc>.Instance.ResValueChangedEvent -= OnItemSvc_ResValueChanged;

        Singleton<PlayerSvc>.Instance.ModiNickNameEvent -= OnPlayerSvc_ModiNickName;
        Singleton<PlayerSvc>.Instance.ModiHeadIdEvent -= OnPlayerSvc_ModiHeadId;
        base.OnDestroy();
    }

    public void OnBuyCoinBtnClicked() {
        // SendMessageUpwards calls NavToDashTab on the components of this object and its
        // ancestors. Both buy buttons open the same shop tab.
        SendMessageUpwards("NavToDashTab", new DashPageScript.DashTabPara {
            DashTabName = "DashTab_Shop",
        });
    }

    public void OnBuyDiamandBtnClicked() {
        SendMessageUpwards("NavToDashTab", new DashPageScript.DashTabPara {
            DashTabName = "DashTab_Shop",
        });
    }

    public void OnPlayerInfoClicked() {
        // The player is refreshed before it is handed to the detail page.
        Singleton<PlayerSvc>.Instance.Player.RefreshSelf();
        PageMgr.Instance.ShowPage<PlayerDetailPageScript>(new PlayerDetailPageScript.Para {
            Player = Singleton<PlayerSvc>.Instance.Player
        });
    }

    public void SetVisible(bool isVisi) {
        var animator = GetComponent<Animator>();
        // Visibility is driven by the animator's IsVisi integer, set to 1 or 0, rather than by
        // activating or deactivating the object.
        animator.SetInteger("IsVisi", isVisi ? 1 : 0);
    }

    private void RefreshUI() {
        var player = Singleton<PlayerSvc>.Instance.Player;
        var itemPool = Singleton<ItemSvc>.Instance.ItemPool;
        var playerLv = player.PlayerLv;
        var expItem = itemPool.GetItem(CertainItemEid.Exp);
        var coinItem = itemPool.GetItem(CertainItemEid.Coin);
        var diamandItem = itemPool.GetItem(CertainItemEid.Currency);

        // Level info is looked up from the experience count, and its MaxExp becomes the progress
        // bar's maximum. The level label, however, uses PlayerLv directly.
        var lvInfo = Singleton<PlayerLvCfgCollection>.Instance.GetPlayerLvInfoByExp(expItem.Cnt);
        mImg_Head.sprite = Singleton<ResourcesSvc>.Instance.GetImg_PlayerHead(player.HeadId);
        mLbl_NickName.text = player.NickName;
        mLbl_Level.text = player.PlayerLv.ToString();
        mExpProgressView.SetData(expItem.Cnt, lvInfo.MaxExp);
        mLbl_Coin.text = Singleton<HelpSvc>.Instance.FormatNormalNum(coinItem.Cnt);
        mLbl_Diamand.text = Singleton<HelpSvc>.Instance.FormatNormalNum(diamandItem.Cnt);
    }

    #region Event Handler
    /// <summary>
    /// The list of changed ids is ignored, and every label is recomputed.
    /// </summary>
    private void OnItemSvc_ResValueChanged(List<long> eidList) {
        RefreshUI();
    }

    private void OnPlayerSvc_ModiNickName(string newName) {
        mLbl_NickName.text = newName;
    }

    private void OnPlayerSvc_ModiHeadId(int newHeadId) {
        mImg_Head.sprite = Singleton<ResourcesSvc>.Instance.GetImg_PlayerHead(newHeadId);
    }
    #endregion
}
