/*
 * Hit effect whose SetData only calls the base hook and adds nothing.
 */
using UnityEngine;


public class Eff_BeAtt4RdScript : Eff_BaseScript {
  public override void SetData() {
    base.SetData();
  }
}
