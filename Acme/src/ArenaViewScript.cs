/// <summary>
/// Shows an arena level's localized name and image. On click it passes that level's info to an
/// optional callback.
/// </summary>
public class ArenaViewScript : TalreRia.CtlCompBaseScript
{
    [UnityEngine.SerializeField]
    private UnityEngine.UI.Image mImg_ArenaLv;
    [UnityEngine.SerializeField]
    private UnityEngine.UI.Text mLbl_ArenaName;

    private Acme.Configs.CardMagic.ArenaLvInfo mInfo;
    private System.Action<Acme.Configs.CardMagic.ArenaLvInfo> mOnClickedCb;

    public void SetData(Acme.Configs.CardMagic.ArenaLvInfo areanLvInfo, System.Action<Acme.Configs.CardMagic.ArenaLvInfo> onClickedCb)
    {
        this.mInfo = areanLvInfo;
        this.mOnClickedCb = onClickedCb;

        this.mLbl_ArenaName.text = this.mInfo.GetNameByLangId(AppEnv.Instance.LangCode);
        this.mImg_ArenaLv.sprite = Acme.Svc.ResourcesSvc.Instance.GetImg_Arena(this.mInfo);
    }

    /// <summary>
    /// A null callback, as ArenaCellScript passes, makes a click a no-op.
    /// </summary>
    public void OnAreanClicked()
    {
        if (this.mOnClickedCb != null)
            this.mOnClickedCb(this.mInfo);
    }
}
