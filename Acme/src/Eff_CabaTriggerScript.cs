/*
 * Shows a triggered ChaCabalaBase in a pop-up effect: its name localized for the current LangCode,
 * and its icon sprite loaded through ResourcesSvc from the info's Icon key.
 */
using TalreRia;
using UnityEngine;
using Acme.Server.CardMagic.Fight.GameLogic;
using Acme.Svc;
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Server.Common;

using Animator = UnityEngine.Animator;
using Image = UnityEngine.UI.Image;
using Text = UnityEngine.UI.Text;


public class Eff_CabaTriggerScript : RectTransformBaseScript {
  [SerializeField]
  Text mLbl_CabaName;

  [SerializeField]
  Image mImg_Caba;

  public void SetData(ChaCabalaBase mCaba) {
    this.mLbl_CabaName.text = mCaba.Info.GetNameByLangId(AppEnv.Instance.LangCode);
    this.mImg_Caba.sprite = Singleton<ResourcesSvc>.Instance.GetImg_CabalaIcon(mCaba.Info.Icon);
  }


}
