/*
 * Common hit effect whose particle node switches on 0.2 seconds after Start, called by name
 * through Invoke.
 */
using UnityEngine;


public class Eff_BeAtt4CommonCabaScript : Eff_BaseScript {

  [SerializeField]
  GameObject mParticleNode;

  public override void SetData() {
    base.SetData();
  }

  protected override void Start() {
    base.Start();
    Invoke("ActivePaticle",0.2f);
  }

  void ActivePaticle() {
    mParticleNode.SetActive(true);
  }

}
