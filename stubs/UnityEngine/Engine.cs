// Stand-in for the Unity engine: the player loop, which the host drives.
//
//   SceneManager.Register("DScene", () => { /* create the scene's root objects */ });
//   SceneManager.LoadScene("DScene");     // loaded at the end of the next frame
//   while (!Engine.QuitRequested) Engine.Tick(1f / 30);   // one frame each call
//
// A frame: Engine.Frame handlers (Loom's main-thread queue), Start for scripts not started yet,
// Update, Invoke timers, coroutines (null, WaitForSeconds, WWW, Coroutine), LateUpdate, coroutines
// waiting for WaitForEndOfFrame, the Destroy calls that are due, then a scene load asked for by
// LoadScene. Engine messages (Awake, OnEnable, Start, Update, LateUpdate, OnDisable, OnDestroy) are
// found by name on the script's class, private or protected too. An exception thrown by a script is
// logged and the frame goes on, as in Unity.
//
// Prefab data: scenes and prefabs are not written, so when a script is created each [SerializeField]
// field still null is filled as a prefab would have it: a component type gets a blank child object
// holding that component, a GameObject a blank child, a string "", an array of a script base class one
// shared inactive template of each concrete subclass in the loaded assemblies, any other array three
// blank elements. A template's own fields are filled when it is instantiated. Filling stops at
// MaxFillDepth, so a view that holds its own type ends. What a prefab holds beyond blank objects (child
// lists, tags, a field left as the code expects) the host supplies through Engine.Prefab, called with
// each script so created or instantiated from a template before its still-null fields are filled.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine {
    public static class Engine {
        const int MaxFillDepth = 4;
        const BindingFlags Declared = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>Raised on the main thread at the start of each frame.</summary>
        public static event Action Frame;
        /// <summary>For the host: sets up a script as its prefab would before the blank fill (see the top).</summary>
        public static Action<MonoBehaviour> Prefab;
        /// <summary>Set by Application.Quit.</summary>
        public static bool QuitRequested { get; internal set; }

        internal static readonly List<GameObject> sRoots = new List<GameObject>();
        static readonly List<MonoBehaviour> sBehaviours = new List<MonoBehaviour>();
        static readonly List<Coroutine> sCoroutines = new List<Coroutine>();
        static readonly List<(MonoBehaviour owner, string method, float time, float rate)> sInvokes = new List<(MonoBehaviour, string, float, float)>();
        static readonly List<(Object obj, float time)> sDestroys = new List<(Object, float)>();
        static readonly Dictionary<(Type, string, bool), MethodInfo> sMethods = new Dictionary<(Type, string, bool), MethodInfo>();
        static readonly Dictionary<Type, MonoBehaviour> sTemplates = new Dictionary<Type, MonoBehaviour>();
        static Type[] sScriptTypes;
        static int sFrame, sFillDepth;
        static bool sLoading;
        internal static string sPendingScene;

        /// <summary>Runs one frame of deltaTime seconds (scaled by Time.timeScale).</summary>
        public static void Tick(float deltaTime) {
            sFrame++;
            Time.deltaTime = deltaTime * Time.timeScale;
            Time.time += Time.deltaTime;
            Frame?.Invoke();
            foreach (var b in sBehaviours.ToArray()) {
                if (!b.mStarted && b.mAwoken && b.isActiveAndEnabled) {
                    b.mStarted = true;
                    Call(b, "Start", null);
                }
            }
            foreach (var b in sBehaviours.ToArray()) {
                if (b.mStarted && b.isActiveAndEnabled) Call(b, "Update", null);
            }
            foreach (var i in sInvokes.ToArray()) {
                if (!i.owner) sInvokes.Remove(i);
                else if (Time.time >= i.time) {
                    sInvokes.Remove(i);
                    if (i.rate >= 0) sInvokes.Add((i.owner, i.method, i.time + i.rate, i.rate));
                    Call(i.owner, i.method, null);
                }
            }
            StepCoroutines(false);
            foreach (var b in sBehaviours.ToArray()) {
                if (b.mStarted && b.isActiveAndEnabled) Call(b, "LateUpdate", null);
            }
            StepCoroutines(true);
            for (var due = sDestroys.Where(d => Time.time >= d.time).ToList(); due.Count > 0; due = sDestroys.Where(d => Time.time >= d.time).ToList()) {
                foreach (var d in due) {
                    sDestroys.Remove(d);
                    DestroyNow(d.obj);
                }
            }
            sBehaviours.RemoveAll(b => b.mDestroyed);
            if (sPendingScene != null) LoadScene();
        }

        static void LoadScene() {
            string name = sPendingScene;
            sPendingScene = null;
            foreach (var go in sRoots.ToArray()) {
                if (!go.mDontDestroy) DestroyNow(go);
            }
            if (!SceneManager.sScenes.TryGetValue(name, out var build)) {
                Debug.LogError("Scene '" + name + "' couldn't be loaded: it is not registered");
                return;
            }
            // Every object of the scene is created before any of them wakes, as in Unity.
            sLoading = true;
            try { build(); }
            finally { sLoading = false; }
            foreach (var go in sRoots.ToArray()) {
                if (go.activeInHierarchy) Walk(go, true);
            }
        }

        //---------------------------------------------------------------- object tree
        internal static IEnumerable<GameObject> Tree(GameObject go, bool includeInactive) {
            if (!includeInactive && !go.activeInHierarchy) return Enumerable.Empty<GameObject>();
            return new[] { go }.Concat(go.transform.mChildren.ToArray().SelectMany(t => Tree(t.gameObject, includeInactive)));
        }

        internal static void SetParent(Transform t, Transform parent, bool worldPositionStays) {
            var go = t.gameObject;
            bool wasActive = go.activeInHierarchy;
            var world = t.position;
            if (t.mParent is null) sRoots.Remove(go);
            else t.mParent.mChildren.Remove(t);
            t.mParent = parent;
            if (parent is null) sRoots.Add(go);
            else parent.mChildren.Add(t);
            if (worldPositionStays) t.position = world;
            ActiveChanged(go, wasActive);
        }

        internal static Component AddComponent(GameObject go, Type type, bool fill) {
            if (typeof(Transform).IsAssignableFrom(type)) return go.transform;
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true)) {
                if (go.GetComponent(r.m_Type0) == null) AddComponent(go, r.m_Type0, fill);
            }
            var c = (Component)Activator.CreateInstance(type, true);
            c.mGameObject = go;
            go.mComponents.Add(c);
            if (c is MonoBehaviour b) {
                sBehaviours.Add(b);
                if (fill) Fill(b);
                if (go.activeInHierarchy) Wake(b);
            }
            return c;
        }

        //---------------------------------------------------------------- lifecycle
        internal static void ActiveChanged(GameObject go, bool wasActive) {
            if (go.activeInHierarchy != wasActive) Walk(go, !wasActive);
        }

        internal static void EnabledChanged(Behaviour behaviour) {
            if (behaviour is MonoBehaviour b && b.gameObject.activeInHierarchy) {
                if (b.enabled) Wake(b);
                else Sleep(b);
            }
        }

        static void Walk(GameObject go, bool active) {
            foreach (var c in go.mComponents.ToArray()) {
                if (c is MonoBehaviour b) {
                    if (active) Wake(b);
                    else Sleep(b);
                }
            }
            foreach (var t in go.transform.mChildren.ToArray()) {
                if (t.gameObject.mActiveSelf) Walk(t.gameObject, active);
            }
        }

        static void Wake(MonoBehaviour b) {
            if (sLoading || b.mDestroyed) return;
            if (!b.mAwoken) {
                b.mAwoken = true;
                Call(b, "Awake", null);
            }
            if (b.enabled && !b.mOnEnableCalled && b.gameObject.activeInHierarchy) {
                b.mOnEnableCalled = true;
                Call(b, "OnEnable", null);
            }
        }

        static void Sleep(MonoBehaviour b) {
            if (!b.mOnEnableCalled) return;
            b.mOnEnableCalled = false;
            Call(b, "OnDisable", null);
        }

        internal static void Destroy(Object obj, float t) {
            if (obj) sDestroys.Add((obj, Time.time + t));
        }

        static void DestroyNow(Object obj) {
            if (obj.mDestroyed) return;
            if (obj is GameObject go) {
                if (go.activeInHierarchy) Walk(go, false);
                Kill(go);
                if (go.transform.mParent is null) sRoots.Remove(go);
                else go.transform.mParent.mChildren.Remove(go.transform);
            }
            else if (obj is Component c) {
                if (c is MonoBehaviour b) {
                    Sleep(b);
                    if (b.mAwoken) Call(b, "OnDestroy", null);
                }
                c.gameObject.mComponents.Remove(c);
                c.mDestroyed = true;
            }
            else obj.mDestroyed = true;
        }

        static void Kill(GameObject go) {
            foreach (var c in go.mComponents) {
                if (c is MonoBehaviour b && b.mAwoken) Call(b, "OnDestroy", null);
                c.mDestroyed = true;
            }
            go.mDestroyed = true;
            foreach (var t in go.transform.mChildren.ToArray()) Kill(t.gameObject);
        }

        //---------------------------------------------------------------- messages by name
        internal static MethodInfo Method(Type type, string name, bool withArg) {
            if (!sMethods.TryGetValue((type, name, withArg), out var m)) {
                for (var t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType) {
                    var found = t.GetMethods(Declared).Where(x => x.Name == name && x.GetParameters().Length <= 1).ToList();
                    m = found.FirstOrDefault(x => x.GetParameters().Length == (withArg ? 1 : 0)) ?? found.FirstOrDefault();
                }
                sMethods[(type, name, withArg)] = m;
            }
            return m;
        }

        /// <summary>Calls the named method if the script has one; a returned IEnumerator runs as a coroutine.</summary>
        static bool Call(MonoBehaviour b, string name, object arg) {
            var m = Method(b.GetType(), name, arg != null);
            if (m == null) return false;
            try {
                var result = m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { arg });
                if (result is IEnumerator routine) b.StartCoroutine(routine);
            }
            catch (Exception e) {
                Debug.LogException(e is TargetInvocationException t ? t.InnerException : e);
            }
            return true;
        }

        internal static void Send(IEnumerable<GameObject> targets, string name, object value, SendMessageOptions options) {
            bool received = false;
            foreach (var go in targets.ToList()) {
                foreach (var b in go.mComponents.OfType<MonoBehaviour>().ToArray()) received |= Call(b, name, value);
            }
            if (!received && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + name + " has no receiver!");
        }

        internal static void AddInvoke(MonoBehaviour b, string name, float time, float rate) => sInvokes.Add((b, name, Time.time + time, rate));

        //---------------------------------------------------------------- coroutines
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine) {
            var c = new Coroutine { mOwner = owner, mRoutine = routine };
            sCoroutines.Add(c);
            Step(c);
            return c;
        }

        static void Step(Coroutine c) {
            c.mWaitFor = null;
            c.mResumeTime = 0;
            c.mEndOfFrame = false;
            c.mFrame = sFrame;
            try {
                if (!c.mRoutine.MoveNext()) {
                    c.mDone = true;
                    return;
                }
            }
            catch (Exception e) {
                Debug.LogException(e);
                c.mDone = true;
                return;
            }
            switch (c.mRoutine.Current) {
                case WaitForSeconds w: c.mResumeTime = Time.time + w.mSeconds; break;
                case WaitForEndOfFrame _: c.mEndOfFrame = true; break;
                case Coroutine nested: c.mWaitFor = nested; break;
                case WWW www: c.mWaitFor = www; break;
                case IEnumerator nested: c.mWaitFor = StartCoroutine(c.mOwner, nested); break;
            }
        }

        static void StepCoroutines(bool endOfFrame) {
            foreach (var c in sCoroutines.ToArray()) {
                if (c.mDone) continue;
                if (!c.mOwner || !c.mOwner.gameObject.activeInHierarchy) c.mDone = true;
                else if (endOfFrame ? c.mEndOfFrame : !c.mEndOfFrame && c.Ready(sFrame)) Step(c);
            }
            sCoroutines.RemoveAll(c => c.mDone);
        }

        //---------------------------------------------------------------- Instantiate
        internal static Object Instantiate(Object original) {
            var src = original as GameObject ?? (original as Component)?.gameObject;
            if (src is null) {
                var copy = (Object)Activator.CreateInstance(original.GetType(), true);
                copy.name = original.name;
                return copy;
            }
            var map = new Dictionary<Object, Object>();
            var clone = CloneTree(src, map);
            clone.name = src.name + "(Clone)";
            if (src.mIsAsset) clone.mActiveSelf = true;
            foreach (var pair in map) {
                if (pair.Key is Component c) CopyFields(c, (Component)pair.Value, map);
            }
            // Only a template's copy is filled; the copy of a filled object has its fields already.
            // What the fill adds wakes with the rest of the copy, after it is whole, parents first.
            bool loading = sLoading;
            sLoading = true;
            try {
                foreach (var pair in map.ToList()) {
                    if (pair.Key is MonoBehaviour b) {
                        if (b.mFilled) ((MonoBehaviour)pair.Value).mFilled = true;
                        else Fill((MonoBehaviour)pair.Value);
                    }
                }
            }
            finally { sLoading = loading; }
            if (clone.activeInHierarchy) Walk(clone, true);
            return map[original];
        }

        static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map) {
            var go = new GameObject(src.name) { mActiveSelf = src.mActiveSelf, layer = src.layer };
            map[src] = go;
            map[src.transform] = go.transform;
            foreach (var c in src.mComponents.Skip(1)) {
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.mGameObject = go;
                go.mComponents.Add(copy);
                if (copy is MonoBehaviour b) sBehaviours.Add(b);
                map[c] = copy;
            }
            foreach (var t in src.transform.mChildren) {
                var child = CloneTree(t.gameObject, map);
                sRoots.Remove(child);
                child.transform.mParent = go.transform;
                go.transform.mChildren.Add(child.transform);
            }
            return go;
        }

        /// <summary>
        /// Copies what Unity serializes: the engine components' state, and a script's public and
        /// [SerializeField] fields. References into the copied tree point at the copies.
        /// </summary>
        static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map) {
            for (var t = src.GetType(); t != typeof(object); t = t.BaseType) {
                bool engineType = t.Assembly == typeof(Engine).Assembly;
                foreach (var f in t.GetFields(Declared)) {
                    if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute)) || !(engineType || f.IsPublic || f.IsDefined(typeof(SerializeField)))) continue;
                    var type = f.FieldType;
                    bool copyable = type.IsValueType || type == typeof(string) || typeof(Object).IsAssignableFrom(type) || type.IsArray
                                    || type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>);
                    if (copyable) f.SetValue(dst, Remap(f.GetValue(src), map));
                }
            }
        }

        static object Remap(object value, Dictionary<Object, Object> map) {
            switch (value) {
                case Object o: return map.TryGetValue(o, out var copy) ? copy : o;
                case Array a:
                    var array = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                    for (int i = 0; i < a.Length; i++) array.SetValue(Remap(a.GetValue(i), map), i);
                    return array;
                case IList l when !(value is string):
                    var list = (IList)Activator.CreateInstance(l.GetType());
                    foreach (var item in l) list.Add(Remap(item, map));
                    return list;
                default: return value;
            }
        }

        //---------------------------------------------------------------- prefab data
        static void Fill(MonoBehaviour b) {
            b.mFilled = true;
            if (b.GetType().Assembly == typeof(Engine).Assembly || sFillDepth >= MaxFillDepth) return;
            sFillDepth++;
            try {
                Prefab?.Invoke(b);
                for (var t = b.GetType(); t != typeof(MonoBehaviour); t = t.BaseType) {
                    foreach (var f in t.GetFields(Declared)) {
                        if (!f.IsDefined(typeof(SerializeField)) || f.GetValue(b) != null) continue;
                        var value = Blank(b, f.FieldType, f.Name);
                        if (value != null) f.SetValue(b, value);
                    }
                }
            }
            finally { sFillDepth--; }
        }

        static object Blank(MonoBehaviour owner, Type type, string name) {
            if (type == typeof(string)) return "";
            if (type == typeof(GameObject)) return BlankChild(owner, name);
            if (typeof(Component).IsAssignableFrom(type) && !type.IsAbstract) {
                var go = BlankChild(owner, name);
                return typeof(Transform).IsAssignableFrom(type) ? go.transform : AddComponent(go, type, true);
            }
            if (!type.IsArray) return null;
            var element = type.GetElementType();
            if (typeof(MonoBehaviour).IsAssignableFrom(element) && (element.IsAbstract || ScriptTypes.Any(x => x != element && element.IsAssignableFrom(x)))) {
                var templates = ScriptTypes.Where(x => element.IsAssignableFrom(x) && !x.IsAbstract && !x.ContainsGenericParameters).Select(Template).ToArray();
                var registry = Array.CreateInstance(element, templates.Length);
                Array.Copy(templates, registry, templates.Length);
                return registry;
            }
            var array = Array.CreateInstance(element, 3);
            for (int i = 0; i < 3; i++) {
                var item = Blank(owner, element, name + i);
                if (item != null) array.SetValue(item, i);
            }
            return array;
        }

        static GameObject BlankChild(Component owner, string name) {
            var go = new GameObject(name);
            go.transform.SetParent(owner.transform, false);
            return go;
        }

        static MonoBehaviour Template(Type type) {
            if (!sTemplates.TryGetValue(type, out var b)) {
                var go = new GameObject(type.Name) { mActiveSelf = false, mIsAsset = true };
                sRoots.Remove(go);
                sTemplates[type] = b = (MonoBehaviour)AddComponent(go, type, false);
            }
            return b;
        }

        static Type[] ScriptTypes => sScriptTypes ??= AppDomain.CurrentDomain.GetAssemblies()
            .Where(a => a.GetReferencedAssemblies().Any(r => r.Name == typeof(Engine).Assembly.GetName().Name))
            .SelectMany(a => a.GetTypes()).Where(typeof(MonoBehaviour).IsAssignableFrom).ToArray();
    }

    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction {
        internal MonoBehaviour mOwner;
        internal IEnumerator mRoutine;
        internal object mWaitFor;
        internal float mResumeTime;
        internal int mFrame;
        internal bool mDone, mEndOfFrame;

        internal bool Ready(int frame) {
            switch (mWaitFor) {
                case Coroutine c: return c.mDone;
                case WWW w: return w.isDone;
                default: return frame > mFrame && Time.time >= mResumeTime;
            }
        }
    }

    public sealed class WaitForSeconds : YieldInstruction {
        internal readonly float mSeconds;
        public WaitForSeconds(float seconds) { mSeconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public static class Time {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1f;
    }
}

namespace UnityEngine.SceneManagement {
    public static class SceneManager {
        internal static readonly Dictionary<string, Action> sScenes = new Dictionary<string, Action>();

        /// <summary>For the host: build creates the root objects of the scene of that name.</summary>
        public static void Register(string sceneName, Action build) => sScenes[sceneName] = build;

        /// <summary>
        /// At the end of the frame, destroys the roots not kept by DontDestroyOnLoad and builds the
        /// registered scene; its objects wake once all are created.
        /// </summary>
        public static void LoadScene(string sceneName) => Engine.sPendingScene = sceneName;
    }
}
