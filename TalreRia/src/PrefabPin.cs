/*
 * In Awake, instantiates the serialized prefab, if set, and parents it under this object keeping
 * its local layout; GetMyGo returns that instance cast to the requested type.
 */
using UnityEngine;
using TalreRia;
public class PrefabPin : RectTransformBaseScript
{
    [SerializeField]
    private RectTransformBaseScript mMyPrefab;
    private RectTransformBaseScript mMyGo;
    public T GetMyGo<T>() where T: RectTransformBaseScript{
        return mMyGo as T;
    }
    protected override void Awake ()
    {
        base.Awake ();
        if (mMyPrefab != null) {
            mMyGo = GameObject.Instantiate (mMyPrefab) as RectTransformBaseScript;
            mMyGo.transform.SetParent (this.transform, false);
        }
    }
}
