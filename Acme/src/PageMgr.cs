/*
 * Scene-level singleton for the page container: the first instance to wake becomes Instance, and
 * any later copy destroys its own game object. Instance is null until one has woken.
 */
using UnityEngine;
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;

public class PageMgr : TalreRia.PageContainerBaseScript
{
    private static PageMgr instance = null;

    public static PageMgr Instance { get { return instance; } }

    protected override void Awake()
    {
        base.Awake();
        if (instance != null && instance != this)
        {
            UnityEngine.Object.Destroy(gameObject);
        }
        else
        {
            instance = this;
        }
    }

}
