/*
 * Sword hit effect whose SetData turns it by a random angle from Next(0, 90).
 */
using Acme.Server.Common;
using UnityEngine;

public class Eff_BeAtt4SwordScript : Eff_BaseScript {
  public override void SetData() {
    base.SetData();
    float z = RandomInstance.Rd.Next(0,90);
    RectTrans.Rotate(Vector3.back * z);
  }
}
