/// <summary>
/// Fills an arena list cell from an ArenaLvInfo. It passes the info to the embedded
/// ArenaViewScript, then sets the localized arena name, the minimum cup count and the season award
/// text.
/// </summary>
public class ArenaCellScript : TalreRia.CtlCompBaseScript
{
    [UnityEngine.SerializeField]
    private ArenaViewScript mArenaViewScript;
    [UnityEngine.SerializeField]
    private UnityEngine.UI.Text mLbl_ArenaName;
    [UnityEngine.SerializeField]
    private UnityEngine.UI.Text mLbl_Cup;
    [UnityEngine.SerializeField]
    private UnityEngine.RectTransform mContent;
    [UnityEngine.SerializeField]
    private UnityEngine.UI.Text mLbl_AwardDesc;

    private Acme.Configs.CardMagic.ArenaLvInfo mInfo;

    public void SetData(Acme.Configs.CardMagic.ArenaLvInfo areanLvInfo, System.Action<Acme.Configs.CardMagic.ArenaLvInfo> onClickedCb)
    {
        this.mInfo = areanLvInfo;
        // A null callback makes clicks on the inner arena view do nothing, because ArenaViewScript
        // checks for null.
        this.mArenaViewScript.SetData(areanLvInfo, null);

        this.mLbl_ArenaName.text = areanLvInfo.GetNameByLangId(AppEnv.Instance.LangCode);
        // Shown as the minimum followed by a plus, e.g. CupCnt_Min 300 displays "300+".
        this.mLbl_Cup.text = $"{this.mInfo.CupCnt_Min}+";
        this.mLbl_AwardDesc.text = this.mInfo.SeasonAwardsDesc;
    }

    private void OnItemSlotClicked(ItemSlotViewScript slot)
    {
        // Opens the detail page for the ItemEntity held by the clicked slot's item view.
        Acme.Svc.HelpSvc.Instance.ShowItemDetailPage(slot.GetElemView<ItemBaseViewScript>().GetElem<Acme.Blocks.ItemEntity>());
    }
}
