/*
 * Each face button sends its face id as a string broadcast through LobbySvc and closes the page.
 */
using UnityEngine;
using UnityEngine.UI;
using Acme.Server.Common.Err;
using Acme.Server.Common;
using Acme.Blocks;
using Acme.Svc;
using Acme.Protoes;
using TalreRia;

public class FacePageScript : PageBaseScript
{
    public void OnFaceBtnClicked(int faceId)
    {
        Singleton<LobbySvc>.Instance.ReqBroadcastMsg(faceId.ToString());
        OnBackPage();
    }
}
