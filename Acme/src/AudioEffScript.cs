/*
 * Plays one configured sound effect once, mDelaySecs after the component awakes, through the
 * shared AudioMgr, unless sound effects are switched off at play time.
 */
using UnityEngine;
using TalreRia;
using Acme.Svc;
using Acme.Server.Common;

/// <summary>
/// 音效播放脚本
/// </summary>
public class AudioEffScript : RectTransformBaseScript
{
    [SerializeField]
    AudioClip mAudioClip;
    [SerializeField]
    float mDelaySecs;
    [SerializeField]
    bool mPlayInAwake = true;

    protected override void Awake()
    {
        base.Awake();

        // Invoke finds Play by its name, so renaming Play silently stops the sound.
        base.Invoke("Play", mDelaySecs);
    }

    void Play()
    {
        if (!SysSvc.Instance.IsSFXOn)
        {
            return;
        }
        
        AppEnv.Instance.AudioMgr.PlaySFX(mAudioClip, false, this.gameObject);
    }
}
