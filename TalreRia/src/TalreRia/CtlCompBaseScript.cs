/*
 * Base for UI control components that carry their own table of prefab references. Awake fills
 * mRefCompDict from the serialized prefab array, keyed by each prefab's GetCtlCompId, which is its
 * runtime type name unless overridden. CreateRefComp looks a key up and instantiates a copy of the
 * matching prefab, which is how page containers create pages by id.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

namespace TalreRia {
    public abstract class CtlCompBaseScript : RectTransformBaseScript, ICtlComp {
        #region Ref Comp
        [SerializeField]
        protected CtlCompBaseScript[] mRefCompPrefabArray;
        protected Dictionary<string, CtlCompBaseScript> mRefCompDict = new Dictionary<string, CtlCompBaseScript>();

        //----------------------------------------------------------------------
        protected override void Awake() {
            base.Awake();


            // Null arrays and entries are skipped; for a duplicate id the first prefab stays and
            // an error with the array index is logged.
            if (null != mRefCompPrefabArray) {
                for (int _i = 0; _i < mRefCompPrefabArray.Length; _i++) {
                    var _ref = mRefCompPrefabArray[_i];
                    try {
                        if (null == _ref) {
                            continue;
                        }

                        if (!mRefCompDict.ContainsKey(_ref.GetCtlCompId())) {
                            mRefCompDict.Add(_ref.GetCtlCompId(), _ref);
                        }
                        else {
                            Debug.LogError("组件引用添加出错：Key出现重复，idx = " + _i);
                        }

                    } catch (Exception) {
                        _ref.GetCtlCompId();
                        throw;
                    }
                }
            }
        }

        protected virtual T GetRefCompPrefab<T>(string ctlCompId) where T : CtlCompBaseScript {
            if (mRefCompDict.ContainsKey(ctlCompId)) {
                var e = mRefCompDict[ctlCompId];
                // A prefab found under the id but not of type T yields null without logging.
                return e as T;
            }

            Debug.LogError($"找不到组件：{ctlCompId}");
            return null;
        }

        /// <summary>
        /// 从本页面预制资源引用表中找到该页面的预制，并且实例化出来
        /// </summary>
        /// <param name="ctlCompId"></param>
        public virtual T CreateRefComp<T>(string ctlCompId) where T : CtlCompBaseScript {
            T _refInPool = GetRefCompPrefab<T>(ctlCompId);
            if (null != _refInPool) {
                // Returns a new copy with no parent; the caller must place it.
                return UnityEngine.Object.Instantiate(_refInPool);
            }
            return null;
        }

        //----------------------------------------------------------------------
        public virtual T CreateRefComp<T>() where T : CtlCompBaseScript {
            // The key is the name of T itself, so a derived page prefab is not found when
            // requested through its base type.
            T _refInPool = GetRefCompPrefab<T>(typeof(T).Name);
            if (null != _refInPool) {
                return UnityEngine.Object.Instantiate(_refInPool);
            }
            return null;
        }

        #endregion Ref Comp

        #region CtlCompId
        /// <summary>
        /// 获得组件的ID
        /// </summary>
        public virtual string GetCtlCompId() {
            return this.GetType().Name;
        }
        #endregion CtlCompId
    }
}
