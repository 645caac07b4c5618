/*
 * Stretches the page root to fill its parent on screens taller than 16:9; 1080x2340 gives 21060 >
 * 17280 and stretches, while 1080x1920 ties and keeps its layout.
 */
using UnityEngine;

using UnityEngine.UI;
using UnityEngine.EventSystems;

public class PageRootScript : TalreRia.RectTransformBaseScript
{
    protected override void Awake()
    {
        base.Awake();

        if (Screen.height * 9 > Screen.width * 16)
        {
            RectTrans.anchorMin = new Vector2(0,0);
            RectTrans.anchorMax = new Vector2(1,1);
            RectTrans.sizeDelta = new Vector2(0,0);
        }
    }
    
}
