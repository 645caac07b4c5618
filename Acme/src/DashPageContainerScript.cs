/*
 * Sizes this container's rect to the screen size reported by AppEnv as soon as it wakes.
 */
using UnityEngine;
using UnityEngine.UI;

using TalreRia;
using Acme.Server.Common;
using Acme.Svc;
using Acme.Configs.CardMagic;

public class DashPageContainerScript : CtlCompBaseScript
{

    protected override void Awake()
    {
        base.Awake();
        Vector2 sizeDelta = AppEnv.Instance.GetMyScreenSize();
        this.RectTrans.sizeDelta = sizeDelta;
    }
}
