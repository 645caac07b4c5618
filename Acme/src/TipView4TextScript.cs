/*
 * Shows one tip as "label:content", using the localized "Pub_Tip" label and the tip text for the
 * current LangCode.
 */
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using TalreRia;
using UnityEngine;
using UnityEngine.UI;


public class TipView4TextScript : CtlCompBaseScript {

  [SerializeField]
  private Text mLbl_Content;

  public void SetData(TipInfo info) {
    this.mLbl_Content.text = string.Format("{0}:{1}", AppEnv.Instance.GetLangContent("Pub_Tip"), info.GetContent(AppEnv.Instance.LangCode));
  }
}
