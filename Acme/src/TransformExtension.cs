/*
 * Extension methods for building and clearing child objects. They remove all children, clone a
 * prefab under a transform with an optional name, and create a control through
 * AppEnv.Instance.CreateRefComp and parent it.
 */
using UnityEngine;
using TalreRia;

public static class TransformExtension
{
    public static void DestroyChildren(this Transform trans)
    {
        // Destroy is deferred to the end of the frame, so the children stay countable during the
        // downward loop.
        for (int i=trans.childCount-1; i >= 0; i--)
        {
            Transform tChild = trans.GetChild(i);
            GameObject.Destroy(tChild.gameObject);
        }
    }

    public static T AddChildFromPrefab<T>(this Transform trans, GameObject prefab, bool worldPositionStays = false, string name = null)
    {
        GameObject ins = AddChildFromPrefab(trans, prefab, worldPositionStays, name);
        // Null when the clone has no T component.
        return ins.GetComponent<T>();
    }

    public static GameObject AddChildFromPrefab(this Transform trans, GameObject prefab, bool worldPositionStays = false, string name = null)
    {
        GameObject ins = GameObject.Instantiate(prefab);
        // The default false keeps the prefab's local position, rotation and scale under the new
        // parent.
        ins.transform.SetParent(trans, worldPositionStays);
        if (name != null)
        {
            ins.name = name;
        }
        return ins;
    }

	public static T AddCtl<T>(this Transform trans,bool worldPositionStays = false, string name = null) where T :CtlCompBaseScript
	{
        T ins = AppEnv.Instance.CreateRefComp<T>();
        if (name != null)
        {
            ins.name = name;
        }
        ins.transform.SetParent(trans, worldPositionStays);
        return ins;
	}

}
