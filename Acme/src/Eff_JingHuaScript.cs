/*
 * Effect view that adds no behavior to RectTransformBaseScript.
 */
using TalreRia;
using UnityEngine;


public class Eff_JingHuaScript : RectTransformBaseScript {
}
