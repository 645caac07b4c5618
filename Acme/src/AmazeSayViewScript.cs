/// <summary>
/// Speech bubble that starts hidden. Show makes it visible with the given text and schedules its
/// own removal through DelayDestroySelf(1).
/// </summary>
public class AmazeSayViewScript : TalreRia.CtlCompBaseScript
{
    [UnityEngine.SerializeField]
    private UnityEngine.UI.Text mLbl_Content;

    protected override void Awake()
    {
        base.Awake();
        this.gameObject.SetActive(false);
    }

    public void Show(string content)
    {
        this.gameObject.SetActive(true);
        this.mLbl_Content.text = content;
        this.DelayDestroySelf(1);
    }
}
