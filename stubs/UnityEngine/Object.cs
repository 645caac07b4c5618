// Stand-in for the Unity engine: the object tree (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform, RectTransform) with the members the game calls. Every GameObject
// carries a RectTransform, as the game is all UI. A destroyed object compares equal to null, as in
// Unity. Positions add up along the parent chain; rotation and scale stay local. The frame loop,
// lifecycle, cloning and prefab filling are in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
    public class Object {
        [NonSerialized] internal bool mDestroyed;
        [NonSerialized] private string mName;
        public virtual string name { get => mName; set => mName = value; }

        public static T Instantiate<T>(T original) where T : Object => (T)Engine.Instantiate(original);
        public static Object Instantiate(Object original) => Engine.Instantiate(original);
        public static void Destroy(Object obj, float t = 0f) => Engine.Destroy(obj, t);
        public static void DestroyObject(Object obj, float t = 0f) => Engine.Destroy(obj, t);
        public static void DontDestroyOnLoad(Object target) {
            var go = target as GameObject ?? ((Component)target).gameObject;
            // Called on a child, this flags the child's root in this stub, unlike Unity, which
            // warns and ignores objects that are not roots.
            go.transform.root.gameObject.mDontDestroy = true;
        }

        static bool Same(Object a, Object b) {
            if (a is null) return b is null || b.mDestroyed;
            if (b is null) return a.mDestroyed;
            return ReferenceEquals(a, b);
        }
        public static bool operator ==(Object a, Object b) => Same(a, b);
        public static bool operator !=(Object a, Object b) => !Same(a, b);
        public static implicit operator bool(Object o) => !(o is null) && !o.mDestroyed;
        /// <summary>
        /// Equals compares references only here, so a destroyed object's Equals(null) is false,
        /// unlike Unity, whose Equals follows the same destroyed-equals-null rule as ==.
        /// </summary>
        public override bool Equals(object other) => base.Equals(other);
        public override int GetHashCode() => base.GetHashCode();
        /// <summary>
        /// Gives the bare name here, unlike Unity, which appends the type in parentheses.
        /// </summary>
        public override string ToString() => name;
    }

    public sealed class GameObject : Object {
        [NonSerialized] internal readonly List<Component> mComponents = new List<Component>();
        [NonSerialized] internal bool mActiveSelf = true, mDontDestroy, mIsAsset;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name, params Type[] components) {
            this.name = name;
            mComponents.Add(new RectTransform { mGameObject = this });
            Engine.sRoots.Add(this);
            foreach (var type in components) AddComponent(type);
        }

        public Transform transform => (Transform)mComponents[0];
        public GameObject gameObject => this;
        public int layer { get; set; }
        public bool activeSelf => mActiveSelf;
        public bool activeInHierarchy => mActiveSelf && !mDestroyed && (transform.mParent == null || transform.mParent.gameObject.activeInHierarchy);

        public void SetActive(bool value) {
            if (mActiveSelf == value) return;
            bool wasActive = activeInHierarchy;
            mActiveSelf = value;
            Engine.ActiveChanged(this, wasActive);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type componentType) => Engine.AddComponent(this, componentType, true);
        public T GetComponent<T>() => mComponents.OfType<T>().FirstOrDefault();
        public Component GetComponent(Type type) => mComponents.FirstOrDefault(type.IsInstanceOfType);
        public T[] GetComponents<T>() => mComponents.OfType<T>().ToArray();
        public T GetComponentInChildren<T>(bool includeInactive = false) => GetComponentsInChildren<T>(includeInactive).FirstOrDefault();
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) =>
            Engine.Tree(this, includeInactive).SelectMany(go => go.mComponents.OfType<T>()).ToArray();
        public T GetComponentInParent<T>() {
            // Climbs through inactive parents too in this stub, unlike Unity, whose
            // GetComponentInParent skips inactive objects by default.
            for (var t = transform; t != null; t = t.mParent) {
                var c = t.gameObject.GetComponent<T>();
                if (c != null) return c;
            }
            return default;
        }

        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) =>
            Engine.Send(new[] { this }, methodName, value, options);
        public void SendMessage(string methodName, SendMessageOptions options) => SendMessage(methodName, null, options);
        public void BroadcastMessage(string methodName, object parameter = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) =>
            Engine.Send(Engine.Tree(this, false), methodName, parameter, options);
        public void BroadcastMessage(string methodName, SendMessageOptions options) => BroadcastMessage(methodName, null, options);
        public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) {
            var targets = new List<GameObject>();
            for (var t = transform; t != null; t = t.mParent) targets.Add(t.gameObject);
            Engine.Send(targets, methodName, value, options);
        }
        public void SendMessageUpwards(string methodName, SendMessageOptions options) => SendMessageUpwards(methodName, null, options);

        /// <summary>The first active object of that name in the scene.</summary>
        public static GameObject Find(string name) =>
            Engine.sRoots.ToArray().SelectMany(root => Engine.Tree(root, false)).FirstOrDefault(go => go.name == name);
    }

    public class Component : Object {
        [NonSerialized] internal GameObject mGameObject;
        public GameObject gameObject => mGameObject;
        public Transform transform => mGameObject.transform;
        public override string name { get => mGameObject.name; set => mGameObject.name = value; }

        public T GetComponent<T>() => mGameObject.GetComponent<T>();
        public Component GetComponent(Type type) => mGameObject.GetComponent(type);
        public T[] GetComponents<T>() => mGameObject.GetComponents<T>();
        public T GetComponentInChildren<T>(bool includeInactive = false) => mGameObject.GetComponentInChildren<T>(includeInactive);
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => mGameObject.GetComponentsInChildren<T>(includeInactive);
        public T GetComponentInParent<T>() => mGameObject.GetComponentInParent<T>();

        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) =>
            mGameObject.SendMessage(methodName, value, options);
        public void SendMessage(string methodName, SendMessageOptions options) => mGameObject.SendMessage(methodName, options);
        public void BroadcastMessage(string methodName, object parameter = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) =>
            mGameObject.BroadcastMessage(methodName, parameter, options);
        public void BroadcastMessage(string methodName, SendMessageOptions options) => mGameObject.BroadcastMessage(methodName, options);
        public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) =>
            mGameObject.SendMessageUpwards(methodName, value, options);
        public void SendMessageUpwards(string methodName, SendMessageOptions options) => mGameObject.SendMessageUpwards(methodName, options);
    }

    public class Behaviour : Component {
        private bool mEnabled = true;
        public bool enabled {
            get => mEnabled;
            set {
                if (mEnabled == value) return;
                mEnabled = value;
                Engine.EnabledChanged(this);
            }
        }
        public bool isActiveAndEnabled => mEnabled && mGameObject != null && mGameObject.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour {
        [NonSerialized] internal bool mAwoken, mStarted, mOnEnableCalled, mFilled;

        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
        public Coroutine StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Engine.Method(GetType(), methodName, false).Invoke(this, null));
        public void Invoke(string methodName, float time) => Engine.AddInvoke(this, methodName, time, -1f);
        public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.AddInvoke(this, methodName, time, repeatRate);
        public static void print(object message) => Debug.Log(message);
    }

    public class Transform : Component, IEnumerable {
        [NonSerialized] internal Transform mParent;
        [NonSerialized] internal readonly List<Transform> mChildren = new List<Transform>();
        private Vector3 mLocalEulerAngles;

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = Vector3.one;
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Quaternion rotation { get => localRotation; set => localRotation = value; }
        public Vector3 localEulerAngles {
            // Returns the last value assigned, so after Rotate, RotateAround or a rotation
            // assignment it is stale here, unlike Unity, which derives it from the current
            // rotation.
            get => mLocalEulerAngles;
            set { mLocalEulerAngles = value; localRotation = Quaternion.Euler(value); }
        }
        public Vector3 position {
            get => mParent == null ? localPosition : mParent.position + localPosition;
            set => localPosition = mParent == null ? value : value - mParent.position;
        }

        public Transform parent { get => mParent; set => SetParent(value); }
        public Transform root => mParent == null ? this : mParent.root;
        public int childCount => mChildren.Count;
        public int GetChildCount() => mChildren.Count;
        public Transform GetChild(int index) => mChildren[index];
        public void SetParent(Transform parent) => SetParent(parent, true);
        public void SetParent(Transform parent, bool worldPositionStays) => Engine.SetParent(this, parent, worldPositionStays);

        /// <summary>A child by name, or by a path of names separated by '/'.</summary>
        public Transform Find(string name) {
            Transform t = this;
            foreach (var part in name.Split('/')) {
                t = t.mChildren.FirstOrDefault(c => c.name == part);
                if (t == null) return null;
            }
            return t;
        }
        public Transform FindChild(string name) => Find(name);

        public void SetAsFirstSibling() => MoveInSiblings(0);
        public void SetAsLastSibling() => MoveInSiblings(-1);
        void MoveInSiblings(int index) {
            // A root keeps its place in this stub, unlike Unity, which reorders root objects in
            // the scene.
            if (mParent == null) return;
            mParent.mChildren.Remove(this);
            mParent.mChildren.Insert(index < 0 ? mParent.mChildren.Count : index, this);
        }

        public void Rotate(Vector3 eulers) => localRotation = localRotation * Quaternion.Euler(eulers);
        public void RotateAround(Vector3 point, Vector3 axis, float angle) {
            var q = Quaternion.AngleAxis(angle, axis);
            position = point + q * (position - point);
            rotation = q * rotation;
        }
        public void Translate(Vector3 translation, Space relativeTo = Space.Self) =>
            position += relativeTo == Space.World ? translation : localRotation * translation;

        /// <summary>
        /// Enumerates a copy of the children, so reparenting them inside a foreach skips none here,
        /// unlike Unity, whose enumerator indexes the live list.
        /// </summary>
        public IEnumerator GetEnumerator() => mChildren.ToList().GetEnumerator();
    }

    public class RectTransform : Transform {
        /// <summary>
        /// Starts at zero here, unlike Unity, where a new RectTransform is 100 by 100.
        /// </summary>
        public Vector2 sizeDelta { get; set; }
        public Vector2 anchorMin { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 anchorMax { get; set; } = new Vector2(0.5f, 0.5f);
        /// <summary>The local position's x and y (anchors and pivot at the centre).</summary>
        public Vector2 anchoredPosition {
            // Ignores anchorMin and anchorMax even after they change, unlike Unity, where this is
            // measured from the anchor reference point.
            get => localPosition;
            set => localPosition = new Vector3(value.x, value.y, localPosition.z);
        }
        /// <summary>
        /// Depends on sizeDelta alone here, unlike Unity, where stretched anchors add a share of
        /// the parent's size.
        /// </summary>
        public Rect rect => new Rect(-sizeDelta.x / 2, -sizeDelta.y / 2, sizeDelta.x, sizeDelta.y);
    }
}
