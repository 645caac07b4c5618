/*
 * Root of the component hierarchy: declares Unity's lifecycle messages as empty virtual methods,
 * so each subclass overrides them and calls base to keep the chain through RectTransformBaseScript
 * and CtlCompBaseScript intact. It also offers delayed self-destruction.
 */
using UnityEngine;

namespace TalreRia {
    public class BaseScript : MonoBehaviour {
        //----------------------------------------------------------------------
        protected virtual void Awake() {
        }

        //----------------------------------------------------------------------
        protected virtual void Start() {
        }

        //----------------------------------------------------------------------
        protected virtual void Update() {
        }

        //----------------------------------------------------------------------
        protected void FixedUpdate() {
        }

        //----------------------------------------------------------------------
        protected virtual void LateUpdate() {
        }

        //----------------------------------------------------------------------
        protected virtual void OnApplicationFocus() {
        }

        //----------------------------------------------------------------------
        protected virtual void OnApplicationPause() {
        }

        //----------------------------------------------------------------------
        protected virtual void OnApplicationQuit() {
        }

        //----------------------------------------------------------------------
        protected virtual void OnDisable() {
        }

        //----------------------------------------------------------------------
        protected virtual void OnEnable() {
        }

        //----------------------------------------------------------------------
        protected virtual void OnDrawGizmos() {
        }

        //----------------------------------------------------------------------
        protected virtual void OnDestroy() {
        }

        #region DelayDestroySelf
        /// <summary>
        /// Zero or negative delays destroy right away; otherwise Invoke schedules DestroySelf by
        /// name, so renaming that method breaks the delayed path without a compile error. Destroy
        /// itself takes effect at the end of the frame.
        /// </summary>
        public void DelayDestroySelf(float delaySecs) {
            if (delaySecs <= 0) {
                DestroySelf();
            }
            else {
                Invoke("DestroySelf", delaySecs);
            }
        }

        //----------------------------------------------------------------------
        protected void DestroySelf() {
            Destroy(gameObject);
        }
        #endregion DelayDestroySelf
    }
}
