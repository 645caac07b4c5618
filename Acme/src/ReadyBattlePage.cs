/// <summary>
/// Page that adds no behaviour beyond the base page's startup.
/// </summary>
public class ReadyBattlePage : TalreRia.PageBaseScript {
    protected override void Start() {
        base.Start();
    }
}
