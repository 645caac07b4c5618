/*
 * Click handler that opens a confirmation page with the localized text for the configured key,
 * showing only the yes button.
 */
using UnityEngine;
using Acme.Svc;
using UnityEngine.UI;

public class ShowConfirmPageScript : TalreRia.CtlCompBaseScript
{
    [SerializeField]
    string mLangKey = string.Empty;
   
    public void OnClicked()
    {
        if (!string.IsNullOrEmpty(mLangKey))
        {
            string content = AppEnv.Instance.GetLangContent(mLangKey);
            // Nothing opens when the key is empty or has no localized text.
            if (!string.IsNullOrEmpty(content))
            {
                ConfirmPageScript.Para para = new ConfirmPageScript.Para();
                para.Content = content;
                para.IsDispNoBtn = false;
                PageMgr.Instance.ShowPage<ConfirmPageScript>(para);
            }
        }

    }
}
