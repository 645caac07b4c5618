/*
 * Shows the current server's announcement text in a label. Each time the tab is entered, it
 * requests the announcement for the current server. The reply arrives through AnnouncementSvc's
 * event, and the text is picked by language.
 */
using TalreRia;
using UnityEngine;
using UnityEngine.UI;

using Acme.Blocks;

using Acme.Svc;
using Acme.Server.Common;

public class DashTabScript_ToDo : DashTabBaseScript
{
    [SerializeField]
    Text mLbl_Content;
    #region init&destroy

    public override void SetData(DashPageScript dashPage, string tabname, object obj)
    {
        base.SetData(dashPage, tabname, obj);
    }

    protected override void Start()
    {
        base.Start();

        Singleton<AnnouncementSvc>.Instance.GetAnnouncementEvent += OnAnnouncementSvc_GetAnnouncement;
    }
    protected override void OnDestroy()
    {
        Singleton<AnnouncementSvc>.Instance.GetAnnouncementEvent -= OnAnnouncementSvc_GetAnnouncement;

        base.OnDestroy();
    }
    #endregion

    #region dash outter method

    public override void EnterDashTab()
    {
        base.EnterDashTab();
        // Sends a request on every entry to the tab, so the label can change each time the tab is
        // opened.
        StartCoroutine(Singleton<AnnouncementSvc>.Instance.ReqGetAnnouncement(Singleton<ServerListSvc>.Instance.CurServer.SerId));
    }


    #endregion

    #region ProtoReturn

    private void OnAnnouncementSvc_GetAnnouncement(AnnouncementEntity announcement)
    {
        if (!string.IsNullOrEmpty(announcement.Content))
        {
            // Replies for another server are ignored, so the label keeps its previous text.
            if (announcement.SerId == Singleton<ServerListSvc>.Instance.CurServer.SerId)
            {
                // The comparison with "zh" ignores case: "ZH" or "zh" gives Content, while any
                // other code, such as "en", gives Content_EN.
                string content = string.Compare(AppEnv.Instance.LangCode, "zh", true) == 0 ? announcement.Content : announcement.Content_EN;
                // If the chosen language's text is empty, the label keeps what it showed before.
                if (!string.IsNullOrEmpty(content))
                {
                    mLbl_Content.text = content;
                }
            }
        }
    }
    #endregion
}
