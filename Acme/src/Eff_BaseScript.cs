/*
 * Base effect view whose SetData is an empty hook for subclasses.
 */
using TalreRia;
using UnityEngine;
using UnityEngine.UI;


public class Eff_BaseScript : RectTransformBaseScript {
  public virtual void SetData() {

  }
}
