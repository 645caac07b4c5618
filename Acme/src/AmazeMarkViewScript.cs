/// <summary>
/// Shows or hides a maze mark by activating or deactivating its GameObject. The class keeps no
/// state of its own.
/// </summary>
public class AmazeMarkViewScript : TalreRia.CtlCompBaseScript
{
    #region Subview
    #endregion

    #region Prop
    #endregion

    #region Field
    #endregion

    #region Method
    public void Show()
    {
        this.gameObject.SetActive(true);
    }

    public void Hide()
    {
        this.gameObject.SetActive(false);
    } 
    #endregion

    #region Inner
    #endregion
}
