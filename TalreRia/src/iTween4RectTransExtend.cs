/*
 * Moves a RectTransform's anchored position through iTween value tweens: a helper component on the
 * target receives each tweened Vector2 and writes it back.
 */
using UnityEngine;
using TalreRia;

public class iTween4RectTransExtend : RectTransformBaseScript {

    /// <summary>
    /// Both update handlers set the position absolutely, since ValueTo passes the interpolated
    /// value, not a delta.
    /// </summary>
    public void RectTrans_OnMoveToUpdate(Vector2 pos)
    {
        RectTrans.anchoredPosition = pos;
    }

    public void RectTrans_OnMoveByUpdate(Vector2 pos)
    {
        RectTrans.anchoredPosition = pos;
    }
}

public static class iTween4RectTransInterface
{

    //对itween的封装
    public static void RectTrans_MoveTo(RectTransform rectTrans, Vector2 from, Vector2 to, float time, iTween.EaseType easetype = iTween.EaseType.linear, iTween.LoopType looptype = iTween.LoopType.none, float delay = 0f)
    {
        AddRectTransExtend(rectTrans.gameObject);
        // ValueTo calls the named onupdate method on the target object every frame, which is why
        // the helper component is added first.
        iTween.ValueTo(rectTrans.gameObject, iTween.Hash("from", from, "to", to, "time", time, "easetype", easetype, "looptype", looptype, "delay", delay, "onupdate", "RectTrans_OnMoveToUpdate"));
    }

    public static void RectTrans_MoveTo(RectTransform rectTrans, Vector2 to, float time, iTween.EaseType easetype = iTween.EaseType.linear, iTween.LoopType looptype = iTween.LoopType.none, float delay = 0f)
    {
        // Starts from the current anchored position.
        RectTrans_MoveTo(rectTrans, rectTrans.anchoredPosition, to, time, easetype, looptype, delay);
    }

    public static void RectTrans_MoveBy(RectTransform rectTrans, Vector2 amount, float time, iTween.EaseType easetype = iTween.EaseType.linear, float delay = 0f)
    {
        AddRectTransExtend(rectTrans.gameObject);
        Vector2 from = rectTrans.anchoredPosition;
        // The target is relative: from (10,0) with amount (5,5) the tween ends at (15,5).
        Vector2 to = amount + from;
        iTween.ValueTo(rectTrans.gameObject, iTween.Hash("from", from, "to", to, "time", time, "easetype", easetype, "delay", delay, "onupdate", "RectTrans_OnMoveByUpdate"));
    }

    /// <summary>
    /// 不支持暂停（因为ValueTo暂停无效）
    /// </summary>
	private static void AddRectTransExtend(GameObject go)
    {
        // Adds the helper only once per object.
        if (go.GetComponent<iTween4RectTransExtend>() == null)
        {
            go.AddComponent<iTween4RectTransExtend>();
        }
    }
}
