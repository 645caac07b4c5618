/*
 * On Start, reads the maze map stored under "AmazeMap_1" from AmazeSvc and hands it to the map
 * view.
 */
using Acme.Configs.CardMagic;
using Acme.Svc;
using TalreRia;
using Acme.Server.Common;
using UnityEngine;


public class AmazePageScript : PageBaseScript {

  [SerializeField]
  AmazeMapViewScript mAmazeMapView;

  protected override void Start() {
    base.Start();
    var map = Singleton<AmazeSvc>.Instance.ReadAmazeMap("AmazeMap_1");
    mAmazeMapView.SetData(map);
  }
}
