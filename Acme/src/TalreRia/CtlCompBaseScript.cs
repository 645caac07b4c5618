/*
 * Gives UI controls a registry of prefab references. Awake indexes the serialized prefab array by
 * each prefab's control id, which by default is its class name. CreateRefComp looks a prefab up by
 * id or by type name and instantiates an unparented copy. Page containers build their pages
 * through this lookup, so a prefab must be in the array before it can be created.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace TalreRia
{
    public abstract class CtlCompBaseScript : RectTransformBaseScript 
    	,ICtlComp
    {
        [SerializeField]
        protected CtlCompBaseScript[] mRefCompPrefabArray;
        protected Dictionary<string, CtlCompBaseScript> mRefCompDict = new Dictionary<string, CtlCompBaseScript>();

	    protected override void Awake ()
	    {
		    base.Awake ();
            if (mRefCompPrefabArray != null)
		    {
                for (int i = 0; i < mRefCompPrefabArray.Length; i++)
                {
                    CtlCompBaseScript script = mRefCompPrefabArray[i];
                    try
                    {
                        // Empty array slots are skipped rather than raising an error.
                        if (script == null)
                        {
                            continue;
                        }
                        // On a duplicate id the first prefab stays registered and later ones are
                        // only logged; for example, two prefabs with the same id at indexes 0 and
                        // 3 log idx = 3.
                        if (!mRefCompDict.ContainsKey(script.GetCtlCompId()))
                        {
                            mRefCompDict.Add(script.GetCtlCompId(), script);
                        }
                        else
                        {
                            Debug.LogError("组件引用添加出错：Key出现重复，idx = " + i);
                        }
                    }
                    catch (Exception)
                    {
                        script.GetCtlCompId();
                        throw;
                    }

                }
		    }
	    }

        protected virtual T GetRefCompPrefab<T>(string ctlCompId) where T : CtlCompBaseScript
        {
            if (mRefCompDict.ContainsKey(ctlCompId))
            {
                // The as cast yields null, without logging, when the stored prefab is not a T.
                return mRefCompDict[ctlCompId] as T;
            }
            else
            {
                //error
                Debug.LogError(string.Format("找不到组件：{0}", ctlCompId));
            }
            return null;
        }

		public virtual T CreateRefComp<T>(string ctlCompId) where T :CtlCompBaseScript
		{
			T refComp = GetRefCompPrefab<T>(ctlCompId);
			if(refComp != null)
			{
				return GameObject.Instantiate<T>(refComp);
			}
			return null;
		}

		public virtual T CreateRefComp<T>() where T :CtlCompBaseScript
		{
			// Keys by typeof(T).Name, which matches a prefab only while its GetCtlCompId keeps the
			// default class name.
			T refComp = GetRefCompPrefab<T>(typeof(T).Name);
			if(refComp != null)
			{
				return GameObject.Instantiate<T>(refComp);
			}
			return null;
		}

        public virtual string GetCtlCompId()
        {
            // Uses the runtime type, so a subclass instance reports its own class name.
            return this.GetType().Name;
        }
    }
}
