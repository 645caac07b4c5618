/*
 * Cure effect whose SetData only calls the empty base hook.
 */
using Acme.Server.CardMagic.Fight.GameLogic;
using UnityEngine;


public class Eff_CureScript : Eff_BaseScript {

  public override void SetData() {
    base.SetData();
  }


}
