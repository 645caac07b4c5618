/*
 * Projectile effect that, instead of turning toward the target, waits 0.2 s, moves linearly to the
 * target over 0.2 s, then switches animation state.
 */
using Animator = UnityEngine.Animator;
using Vector3 = UnityEngine.Vector3;


public class Eff_RdAttEffScript : Eff_AttEffScript {
  public override void SetData(UnityEngine.RectTransform mTar) {
    Vector3 tarPos = mTar.position;
    iTween.MoveTo(base.gameObject, iTween.Hash( "position", tarPos, "easetype", iTween.EaseType.linear ,"time", 0.2f, "oncomplete", "OnArrivedTar", "delay", 0.2f));
  }

  /// <summary>
  /// iTween calls this by its name string through the "oncomplete" key, so it must stay public and
  /// keep this name.
  /// </summary>
  public void OnArrivedTar() {
    Animator animator = this.GetComponent<Animator>();
    animator.SetInteger("state",1);
  }
}
