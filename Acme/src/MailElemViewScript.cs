/*
 * Renders one mail row: a shortened title from the content, a read marker, the sender with the
 * receive time, and a marker that shows when the mail's TCList is non-empty. SetData stores the
 * mail through the base class, and RefreshUI then reads it back.
 */
using Acme.Svc;
using Acme.Blocks;
using UnityEngine;
using UnityEngine.UI;
using System;

public class MailElemViewScript : ElemBaseViewScript {
    [SerializeField]
    private Text mLbl_Title;

    [SerializeField]
    private Image mImg_Readed;

    [SerializeField]
    private Text mLbl_SubTitle;

    [SerializeField]
    private Image mImg_ExtData;

    public void SetData(MailEntity mail) {
        this.SetData((object)mail);
        RefreshUI();
    }

    public override void RefreshUI() {
        var mail = GetElem<MailEntity>();
        // Content longer than 15 characters is cut to 15 characters plus an ellipsis, so a
        // 20-character text shows as 18 characters.
        mLbl_Title.text = mail.Content.Length > 15 ? mail.Content.Substring(0, 15) + "..." : mail.Content;
        // The marker shows when the status's numeric value is 2 or more.
        mImg_Readed.gameObject.SetActive((int)mail.MailStatus >= 2);

        // DateTime(long) reads RcvTimestamp as ticks.
        var date = new DateTime(mail.RcvTimestamp);
        mLbl_SubTitle.text = string.Format("{0}({1})", mail.SenderName, date.ToString("yyyy-MM-dd HH:mm:ss"));

        mImg_ExtData.gameObject.SetActive(mail.TCList.Count > 0);

    }
}
