/*
 * Keeps one text tip in this container and replaces it with a random TipCfgCollection entry every
 * eight seconds.
 */
using Acme.Configs.CardMagic.Mgr;
using Acme.Server.Common;
using Acme.Svc;
using TalreRia;
using UnityEngine;
using System.Collections;



public class TipContainerViewScript : CtlCompBaseScript {

  protected override void Start() {
    base.Start();
    StartCoroutine(ChangeTip());
  }

  IEnumerator ChangeTip() {
    // Old tip views are destroyed first so only the newest tip stays in the container.
    Singleton<HelpSvc>.Instance.DestroyChildren(this.RectTrans);
    var info = Singleton<TipCfgCollection>.Instance.GetRdInfo();
    var tipView = AppEnv.Instance.CreateRefComp<TipView4TextScript>();
    tipView.RectTrans.SetParent(this.RectTrans,false);
    tipView.SetData(info);

    yield return new WaitForSeconds(8f);
    // Each run starts the next one after its wait, so the cycle continues for as long as the
    // object runs coroutines.
    StartCoroutine(ChangeTip());
  }
}
