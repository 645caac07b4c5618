/*
 * Effect base that turns itself from its own position toward the world position of a target
 * RectTransform.
 */
using TalreRia;
using UnityEngine;
using Image = UnityEngine.UI.Image;


public class Eff_AttEffScript : RectTransformBaseScript {
  public virtual void SetData(RectTransform mTar) {
    RectTrans.rotation = Quaternion.LookRotation(mTar.position - RectTrans.position, new Vector3(0, 0, 1));
    Vector3 tarPos = mTar.position;
    Vector3 selfPos = RectTrans.position;
    RectTrans.localRotation = GetQuaternionFromVToV(selfPos, tarPos);
  }
}
