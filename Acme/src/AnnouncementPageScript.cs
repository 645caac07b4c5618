/*
 * Shows an announcement entity passed as the page argument.
 */
using TalreRia;
using UnityEngine;
using Acme.Server.Common;
using Acme.Svc;
using Text = UnityEngine.UI.Text;


public class AnnouncementPageScript : PageBaseScript {

  [SerializeField]
  Text mLbl_Title;

  [SerializeField]
  Text mLbl_Content;

  public override void EnterPage(Transform parent, object arg) {
    base.EnterPage(parent, arg);

    AnnouncementEntity announcement = arg as AnnouncementEntity;

    // The LangCode comparison ignores case, so "zh" or "ZH" selects Content, and every other
    // language gets Content_EN.
    string str = string.Compare(AppEnv.Instance.LangCode, "zh", true) == 0 ? announcement.Content : announcement.Content_EN;

    this.mLbl_Content.text = str;
  }

}
