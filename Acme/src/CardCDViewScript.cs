/*
 * A cooldown view whose fill fraction is set from outside through Percent and returned unchanged,
 * with empty text.
 */
using UnityEngine;

public class CardCDViewScript : CDViewScript
{
    private float mPercent;

    public float Percent {
        get {
            return mPercent;
        }
        set {
            mPercent = value;
        }
    }
    
    public override float GetPercentAndText (out string text)
    {
        text = string.Empty;
        return mPercent;
    }
}
