/*
 * Floating number for damage or healing.
 */
using TalreRia;
using UnityEngine;
using Acme.Svc;
using Image = UnityEngine.UI.Image;
using Acme.Server.Common;
using Text = UnityEngine.UI.Text;
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;

public class Eff_BeHurtScript : RectTransformBaseScript {

  [SerializeField]
  Text mLbl_Num;

  Color mColor_Cure = Singleton<ResourcesSvc>.Instance.HexToColor("00FF00FF");

  public void SetData(int hurt, string tag) {
    // A positive value is healing: 5 shows as "+5" in the cure color. Zero or a negative value,
    // such as -12, shows as plain text in the label's existing color.
    if (hurt > 0) {
      mLbl_Num.text = "+" + hurt;
      mLbl_Num.color = this.mColor_Cure;
    } else {
      mLbl_Num.text = hurt.ToString();
    }
  }

}
