/*
 * Scene script that waits half a second after Start and then loads the scene named "SScene".
 */
using Acme.Server.Common;
using TalreRia;
using UnityEngine;
using UnityEngine.SceneManagement;
using Acme.Blocks;
using Acme.Server.CardMagic.Fight.GameLogic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Protoes;
using Acme.Configs.CardMagic;
using Acme.Svc;
using Newtonsoft.Json;

/// <summary>
/// DScene
/// </summary>
public class DSceneScript : SceneBaseScript {

  void Nav2SScene() {
    SceneManager.LoadScene("SScene");
  }


  protected override void Start() {
    base.Start();
    // Invoke finds the method by its name string, so renaming Nav2SScene would silently stop the
    // scene change.
    this.Invoke("Nav2SScene",0.5f);
  }
}
