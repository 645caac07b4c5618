/*
 * Draws a cooldown each frame: it asks GetPercentAndText for a fraction and a label, fills
 * mImg_Timedown and sets mLbl_Text when present, and subclasses supply the values.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Acme.Server.Common;
using Acme.Blocks;

public class CDViewScript : TalreRia.CtlCompBaseScript
{
    [SerializeField]
    protected Image mImg_Timedown;
    [SerializeField]
    protected Text mLbl_Text;

    public Image TimedownImg{get{return mImg_Timedown;}}

    protected override void  Update()
    {
        string _text = string.Empty;
        float _percent = GetPercentAndText(out _text);
        // Clamped to 0..1, so 1.4 shows full and -0.2 shows empty.
        mImg_Timedown.fillAmount = Mathf.Min(Mathf.Max(0, _percent), 1);

        if(mLbl_Text!=null)
        {
            mLbl_Text.text = _text;
        }
    }

    /// <summary>
    /// By default the image stays full and no text is shown.
    /// </summary>
    public virtual float GetPercentAndText(out string text)
    {
        
        text = string.Empty;
        return 1.0f;
    }

    public void SetCDTextVisible(bool isVisi)
    {
        mLbl_Text.gameObject.SetActive(isVisi);
    }
}
