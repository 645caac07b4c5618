/*
 * Effect view exposing a public mRoot object; SetData only calls the base hook.
 */
using UnityEngine;


public class Eff_Caba_TianLeiScript : Eff_BaseScript {

	public GameObject mRoot;
    public override void SetData() {
    base.SetData();
  }

}
