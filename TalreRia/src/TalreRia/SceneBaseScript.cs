/*
 * Publishes the most recently awakened scene as a static current scene and requires a child named
 * PagesRoot to hold pages.
 */
using UnityEngine;

namespace TalreRia
{
	public abstract class SceneBaseScript : BaseScript {
		public static SceneBaseScript S_CurScene = null;
		public static T GetCurScene<T>()where T: SceneBaseScript{
			return S_CurScene as T;
		}

		[SerializeField]
		protected Camera mUICamera = null;
    protected RectTransform mPagesRoot;

    public RectTransform PagesRoot
    {
        get { return mPagesRoot; }
    }

		public Camera UICamera {
			get {
				return mUICamera;
			}
		}
		protected override void Awake(){
			S_CurScene = this;
      // Only a direct child is found; without it Awake throws before base.Awake runs.
      mPagesRoot = transform.FindChild("PagesRoot") as RectTransform;
      if (null == mPagesRoot) {
        throw new System.Exception("Not find PagesRoot");
      }
			base.Awake ();
		}

		public void Log(string str){
			Debug.Log (str);
		}
		public Camera GetCamera(){
			// Looks the camera up by object name on each call, separately from the serialized UI
			// camera.
			return GameObject.Find ("Main Camera").GetComponent<Camera> ();
		}

		public virtual void PlaySong(string songName)
		{
			
		}
	}
}
