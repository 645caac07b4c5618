/*
 * A progress bar that, after the base redraw, shows the "bar1" and "up1" sprites while the current
 * value is below the total, and "bar2" and "up2" once it reaches or passes the total.
 */
using UnityEngine;
using Acme.Server.Common;

public class CardFragProgressViewScript : ProgressViewScript
{
    #region unity inspector
    [SerializeField]
    protected UnityEngine.UI.Image mImg_UpArrowIcon;
    #endregion

    protected override void RefreshUI()
    {
        base.RefreshUI();

        this.mImg_Progress.sprite = this.mCur < this.mTotal ? Singleton<Acme.Svc.ResourcesSvc>.Instance.GetImg_Misc("bar1") : Singleton<Acme.Svc.ResourcesSvc>.Instance.GetImg_Misc("bar2");
        this.mImg_UpArrowIcon.sprite = this.mCur < this.mTotal ? Singleton<Acme.Svc.ResourcesSvc>.Instance.GetImg_Misc("up1") : Singleton<Acme.Svc.ResourcesSvc>.Instance.GetImg_Misc("up2");
    }
}
