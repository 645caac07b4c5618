/*
 * Entry scene script: on Start it opens the login page with AutoLogin set. It also offers a check
 * that shows any player upgrades still waiting to be displayed.
 */
using System.Collections.Generic;
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Server;
using Acme.Protoes;
using Acme.Server.Common;
using Acme.Svc;
using TalreRia;
using UnityEngine;
using UnityEngine.SceneManagement;
using Acme.Blocks;


/// <summary>
/// MScene
/// </summary>
public class MSceneScript : SceneBaseScript {

  protected override void Awake() {
    base.Awake();
  }

  protected override void Start() {
    base.Start();
    PageMgr.Instance.ShowPage<LoginPageScript>(new LoginPageScript.Para{AutoLogin = true});
  }

  protected override void OnDestroy() {
    base.OnDestroy();
  }

  /// <summary>
  /// Hands a copy of the pending upgrade messages to the upgrade page and then clears the shared
  /// list, so each upgrade is shown once. Returns true only when the page was opened.
  /// </summary>
  public bool CheckPlayerUpgrade() {
    if(Singleton<PlayerSvc>.Instance.PlayerUpdateDataList.Count>0) {
      List<SC_Player_Upgrade> upgradePbs = new List<SC_Player_Upgrade>(Singleton<PlayerSvc>.Instance.PlayerUpdateDataList);
      Singleton<PlayerSvc>.Instance.PlayerUpdateDataList.Clear();
      PageMgr.Instance.ShowPage<PlayerUpgradePageScript>(upgradePbs);
      return true;
    }
    return false;
  }
}
