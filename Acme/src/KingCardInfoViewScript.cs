/*
 * Shows the king card's level and max HP and lets the player open the upgrade page. Start
 * subscribes to the player service's upgrade event and then fills both labels, and OnDestroy
 * removes that handler. The labels are redrawn only after a successful upgrade response.
 */
using UnityEngine;
using UnityEngine.UI;
using TalreRia;
using Acme.Svc;
using Acme.Blocks;
using Acme.Server.Common;
using Acme.Configs.CardMagic.Mgr;
using Acme.Configs.CardMagic;
using Acme.Protoes;

public class KingCardInfoViewScript : CtlCompBaseScript {
    [SerializeField]
    private Text mLbl_Level;

    [SerializeField]
    private Text mLbl_HpVal;

    protected override void Start() {
        base.Start();

        Singleton<PlayerSvc>.Instance.UpgradeKingEvent += OnPlayerSvc_UpgradeKing;

        RefreshUI();
    }

    protected override void OnDestroy() {
        Singleton<PlayerSvc>.Instance.UpgradeKingEvent -= OnPlayerSvc_UpgradeKing;
        base.OnDestroy();
    }

    public void OnUpgradeLevelBtnClicked() {
        var curLv = Singleton<PlayerSvc>.Instance.Player.KingLevel;
        // Upgrading is offered only if a config entry exists for the next level. A null lookup
        // means the current level is the highest configured one, so a toast is shown instead of
        // the page.
        var newLvInfo = Singleton<MonsterCardLvCfgCollection>.Instance.GetLvInfo(CertainItemTid.KingCard, curLv + 1);
        if(null != newLvInfo) {
            PageMgr.Instance.ShowPage<UpgradeKingPageScript>();
        } else {
            AppEnv.Instance.ShowToast("已达最大等级");
        }
    }

    private void RefreshUI() {
        var kingLv = Singleton<PlayerSvc>.Instance.Player.KingLevel;
        mLbl_Level.text = "等级: " + kingLv;

        // HP comes from the level config for the current king level, not from the player object.
        var lvInfo = Singleton<MonsterCardLvCfgCollection>.Instance.GetLvInfo(CertainItemTid.KingCard, kingLv);
        mLbl_HpVal.text = "血量: " + lvInfo.MaxHp;
    }

    private void OnPlayerSvc_UpgradeKing(SC_Player_UpgradeKing pbdata) {
        // A failed response is ignored here: it shows no toast and redraws nothing.
        if(Acme.Server.Common.Err.ErrInfo.CheckIsSucc(pbdata.ErrCode)) {
            AppEnv.Instance.ShowToast("升级成功");
            RefreshUI();
        }
    }
}
