/*
 * In Start, either gives this object its own canvas with a fixed sorting order, or sets that order
 * on every child renderer.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIDepthScript : MonoBehaviour {
	public int order = 0;
	public bool isSupportGraphicRaycaster = false;
    public bool isUI = true;
	void Start () {
        if (isUI)
        {
            Canvas canvas = GetComponent<Canvas>();
            if (canvas == null)
            {
                canvas = gameObject.AddComponent<Canvas>();
            }
            // Override sorting lets this canvas draw by its own order instead of its parent's.
            canvas.overrideSorting = true;
            canvas.sortingOrder = order;

            if (isSupportGraphicRaycaster)
            {
                // A nested canvas needs its own GraphicRaycaster to receive pointer events.
                GraphicRaycaster grap = GetComponent<GraphicRaycaster>();
                if (null == grap)
                {
                    grap = gameObject.AddComponent<GraphicRaycaster>();
                }
            }
        }
        else
        {
            var renders = GetComponentsInChildren<Renderer>();
            foreach (var t in renders)
            {
                t.sortingOrder = order;
            }
        }
	}
}
