/*
 * Base MonoBehaviour that declares Unity's lifecycle messages as empty overridable methods, so
 * subclasses override them and call base to keep the chain. It also adds delayed self-destruction
 * of the GameObject.
 */
using UnityEngine;
using MiniJSON;

namespace TalreRia
{
    public class BaseScript:MonoBehaviour {

		protected virtual void Awake() 
		{
			
		}
		
		protected virtual void Start() {
			
		}
		protected virtual void Update()
		{
			
		}
		/// <summary>
		/// Not virtual, so subclasses cannot override this FixedUpdate.
		/// </summary>
		protected void FixedUpdate()
		{
		}
		protected virtual void LateUpdate()
		{
		}
		
		protected virtual void OnApplicationFocus()
		{
		}
		protected virtual void OnApplicationPause()
		{

		}
		protected virtual void OnApplicationQuit()
		{
		}
		
		protected virtual void OnDisable()
		{
		}
		
		protected virtual void OnEnable()
		{
		}
        
		protected virtual void OnDrawGizmos()
		{
		}

		protected virtual void OnDestroy()
		{
		}

        public void DelayDestroySelf(float delaySecs)
        {
            if (delaySecs <= 0)
            {
                this.DestroySelf();
            }
            else
            {
                // Invoke finds the method by its string name, so renaming DestroySelf silently
                // breaks the delayed path; a delay of zero or less destroys immediately instead.
                this.Invoke("DestroySelf", delaySecs);
            }
        }

        protected void DestroySelf()
        {
            GameObject.Destroy(gameObject);
        }
	}
}
