/*
 * Plays a fixed clip through AudioMgr whenever the Button on the same object is clicked; the
 * listener is attached in Awake.
 */
using UnityEngine;
using UnityEngine.UI;
using Acme.Configs.CardMagic.Mgr;
using Acme.Server.Common;
using Acme.Svc;

[RequireComponent(typeof(Button))]
[DisallowMultipleComponent]
public class BtnSoundScript : TalreRia.RectTransformBaseScript
{
    [SerializeField]
    private AudioClip mAudioClip;
    protected override void Awake()
    {
        base.Awake();

        Button _btn = GetComponent<Button>();
        _btn.onClick.AddListener(OnPointerClick);
    }

    public void OnPointerClick()
    {
        // Skipped when effects are off, so no muted AudioSource is created.
        if (!Singleton<SysSvc>.Instance.IsSFXOn) return;

        AppEnv.Instance.AudioMgr.PlaySFX(mAudioClip);
        
    }
}
