// Stand-in for iTween, the third-party tween script: there is no animation. Each call adds an iTween
// component to the target that waits "delay" + "time" seconds, then applies the end value
// ("position" for MoveTo), sends "onupdate" (with "to" for ValueTo) and "oncomplete" to the target
// by name, and removes itself. A looping tween ("looptype" other than none) applies its end value
// again every "time" and never completes. ShakeRotation ends where it started.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
    public enum EaseType { linear }
    public enum LoopType { none, loop }

    Hashtable mArgs;
    string mKind;
    float mWait;

    public static Hashtable Hash(params object[] args) {
        var hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args) => Launch(target, "move", args);
    public static void ValueTo(GameObject target, Hashtable args) => Launch(target, "value", args);
    public static void ShakeRotation(GameObject target, Hashtable args) => Launch(target, "shake", args);

    static void Launch(GameObject target, string kind, Hashtable args) {
        var tween = target.AddComponent<iTween>();
        tween.mKind = kind;
        tween.mArgs = args;
        tween.mWait = Seconds(args, "delay", 0f) + Seconds(args, "time", 1f);
    }

    static float Seconds(Hashtable args, string key, float defaultValue) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : defaultValue;

    void Update() {
        mWait -= Time.deltaTime;
        if (mWait > 0) return;
        if (mKind == "move") transform.position = (Vector3)mArgs["position"];
        if (mArgs["onupdate"] is string onUpdate) SendMessage(onUpdate, mKind == "value" ? mArgs["to"] : null, SendMessageOptions.DontRequireReceiver);
        if (mArgs["looptype"] is LoopType loop && loop != LoopType.none) {
            mWait = Seconds(mArgs, "time", 1f);
            return;
        }
        if (mArgs["oncomplete"] is string onComplete) SendMessage(onComplete, SendMessageOptions.DontRequireReceiver);
        Destroy(this);
    }
}
