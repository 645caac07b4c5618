/*
 * Shows a progress bar with a label. SetData stores the current value, the total and optional
 * text, then redraws at once. RefreshUI sets the label and stretches the fill image relative to
 * the background's width.
 */
using UnityEngine;
using UnityEngine.UI;
using Acme.Svc;


public class ProgressViewScript : TalreRia.CtlCompBaseScript
{
    [SerializeField]
    protected Image mImg_Bg;
    [SerializeField]
    protected Image mImg_Progress;
    [SerializeField]
    protected Text mLbl_Progress;

    protected float mCur;
    protected float mTotal;
    string mText = string.Empty;

    public void SetData(float cur, float total, string text = "")
    {
        this.mCur = cur;
        this.mTotal = total;
        this.mText = text;
        this.RefreshUI();
    }

    protected virtual void RefreshUI()
    {
        if (string.IsNullOrEmpty(this.mText))
        {
            mLbl_Progress.text = string.Format("{0}/{1}",HelpSvc.Instance.FormatNormalNum( this.mCur), HelpSvc.Instance.FormatNormalNum(this.mTotal));
        }
        else
        {
            mLbl_Progress.text = this.mText;
        }
          
        Vector2 sizeDelta = mImg_Progress.rectTransform.sizeDelta;
        // Scale is capped at 1. For example, cur 30 and total 120 give 0.25, so a 400-wide
        // background yields a 100-wide fill, while cur 150 still gives the full 400.
        float scale = Mathf.Min(1f , this.mCur / this.mTotal);
        sizeDelta.x = mImg_Bg.rectTransform.rect.width * scale;
        mImg_Progress.rectTransform.sizeDelta = sizeDelta;
    }
}
