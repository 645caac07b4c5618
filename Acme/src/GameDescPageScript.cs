/*
 * Page for the game description; entry only runs the base page setup, so the content label keeps
 * the text it already holds.
 */
using TalreRia;
using UnityEngine.UI;
using Acme.Server.Common;
using Acme.Svc;


public class GameDescPageScript : PageBaseScript {

    [UnityEngine.SerializeField]
    private Text mLbl_Content;

    public GameDescPageScript()
    {

    }
    public override void EnterPage(UnityEngine.Transform parent, object arg)
    {
        base.EnterPage(parent, arg);
    }

}
