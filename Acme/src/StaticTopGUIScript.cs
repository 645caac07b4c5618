/*
 * Persistent top-level UI that holds the high layer plus the loading, toast and reconnect layers,
 * exposed read-only to other code. Start hides the loading and reconnect layers so neither shows
 * until requested, and leaves the toast layer as authored.
 */
using UnityEngine;

public class StaticTopGUIScript : TalreRia.DontDestroyScript
{
    [SerializeField]
    private RectTransform mHighLayer;
    [SerializeField]
    private LoadingLayerScript mLoadingLayer;
    [SerializeField]
    private ToastLayerScript mToastLayer;
    [SerializeField]
    private ReconnectLayerScript mReconnectLayer;

    protected override void Start()
    {
        base.Start();

        mLoadingLayer.Hide();
        mReconnectLayer.Hide();
    }

    public RectTransform HighLayer { get { return mHighLayer; } }

    public LoadingLayerScript LoadingLayer { get { return mLoadingLayer; } }

    public ToastLayerScript ToastLayer { get { return mToastLayer; } }

    public ReconnectLayerScript ReconnectLayer { get { return mReconnectLayer; } }

}
