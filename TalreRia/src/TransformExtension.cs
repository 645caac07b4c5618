/*
 * Extension helpers for a Transform's children: deleting all of them, and instantiating a prefab
 * as a new child, optionally renamed, with a typed variant that returns a component from the new
 * object.
 */
using UnityEngine;

using Object = UnityEngine.Object;

public static class TransformExtension {
    public static void DestroyChildren(this Transform trans) {
        // Walks from the last child down; destruction happens at the end of the frame, so the
        // children still count until then.
        for (int _i = trans.childCount - 1; _i >= 0; _i--) {
            Transform _childTrans = trans.GetChild(_i);
            Object.Destroy(_childTrans.gameObject);
        }
    }

    //----------------------------------------------------------------------
    public static T AddChildFromPrefab<T>(this Transform trans, GameObject prefab, bool worldPositionStays = false, string name = null) {
        GameObject _tarObj = AddChildFromPrefab(trans, prefab, worldPositionStays, name);
        return _tarObj.GetComponent<T>();
    }

    //----------------------------------------------------------------------
    public static GameObject AddChildFromPrefab(this Transform trans, GameObject prefab, bool worldPositionStays = false, string name = null) {
        var _obj = UnityEngine.Object.Instantiate(prefab);
        _obj.transform.SetParent(trans, worldPositionStays);
        if (name != null) {
            _obj.name = name;
        }
        return _obj;
    }
}
