/// <summary>
/// Shows arena progress as a bar. SetData forwards the current and total values to the progress
/// view with an empty label and keeps the rewards dialog hidden.
/// </summary>
public class ArenaProgressViewScript : TalreRia.CtlCompBaseScript
{
    #region Subview
    [UnityEngine.SerializeField]
    protected ProgressViewScript mProgressView;
    [UnityEngine.SerializeField]
    protected RewardsDialogScript mRewardsDialog;
    #endregion

    #region Prop
    #endregion

    #region Method
    public void SetData(float cur, float total, Acme.Configs.CardMagic.TidCnt reward)
    {
        this.mProgressView.SetData(cur, total, string.Empty);
        this.mRewardsDialog.gameObject.SetActive(false);
    }        
    #endregion

    #region Inner
    #endregion
}
