using Acme.Protoes.CardMagic_C;
using Acme.Server.Common;
using Net;
using TalreRia;
using UnityEngine;
using UnityEngine.SceneManagement;
using Acme.Blocks;
using Acme.Server.CardMagic.Fight.GameLogic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Protoes;
using Acme.Configs.CardMagic;
using Acme.Svc;
using Acme.Server.CardMagic.Fight.GameLogic.Enums;
using Acme.Server.CardMagic.Fight.GameLogic.Cards;
using Acme.Server.CardMagic.Fight.GameLogic.CardLogics;
using Acme.Server.CardMagic.Fight.GameLogic.RdCards;
using Newtonsoft.Json;
using TalreRia.Unity3d;

/// <summary>
/// DScene
/// </summary>
public class DSceneScript : SceneBaseScript {

  /// <summary>
  /// Loads SScene half a second after this scene starts; the delay comes from the Invoke in Start.
  /// </summary>
  void Nav2SScene() {
    SceneManager.LoadScene("SScene");
  }


  protected override void Start() {
    base.Start();
    this.Invoke("Nav2SScene",0.5f);
  }
}
