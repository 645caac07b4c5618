/*
 * Bow hit effect whose SetData only calls the empty base hook.
 */
using UnityEngine;


public class Eff_BeAtt4BowScript : Eff_BaseScript {
  public override void SetData() {
    base.SetData();
  }



}
