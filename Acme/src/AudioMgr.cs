/*
 * Plays sound effects and background music loaded from Resources for the whole game. Each effect
 * call adds a fresh AudioSource to a target object and records it in mSFXAudioSources, so the mute
 * and stop methods can reach every live effect. Update prunes entries Unity has already destroyed
 * every LIST_CLEAN_TIME frames. Music uses the one AudioSource made in Awake, and every PlayMusic
 * call reuses it, with mCurMusicName stopping restarts of the current track. The starting mute
 * state of each source comes from SysSvc's IsSFXOn and IsMusicOn.
 */
using System.Collections.Generic;

using UnityEngine;
using Acme.Server.Common;
using Acme.Svc;

public class AudioMgr : TalreRia.DontDestroyScript
{
    private GameObject mAudioGameObject;

    /// <summary>
    /// Counted in Update calls, so the list is pruned once every 60 frames, not every 60 seconds.
    /// </summary>
    private const int LIST_CLEAN_TIME = 60;
    private int pCleanLists = LIST_CLEAN_TIME;
    /// <summary>
    /// Holds clips loaded by name for PlaySFX(string); music clips are never cached here.
    /// </summary>
    private Dictionary<string, AudioClip> mClipDic = new Dictionary<string, AudioClip>();
    
    /// <summary>
    /// Can hold entries destroyed after their delay; these compare equal to null and the loops
    /// below remove them.
    /// </summary>
    private List<AudioSource> mSFXAudioSources;
    private AudioSource mMusicAudioSource;
    /// <summary>
    /// Holds the name given to the last PlayMusic(string) call; it starts empty, so an empty first
    /// call returns early.
    /// </summary>
    private string mCurMusicName = string.Empty;

    protected override void Awake()
    {
        base.Awake();
        mAudioGameObject = gameObject;
        mSFXAudioSources = new List<AudioSource>();
        // The music source stays on this persistent object for the manager's lifetime, while
        // effect sources are added separately on each call.
        mMusicAudioSource = mAudioGameObject.AddComponent<AudioSource>();
    }

    protected override void Update()
    {
        base.Update();
        pCleanLists--;
        if (pCleanLists <= 0)
        {
            pCleanLists = LIST_CLEAN_TIME;
            CleanAudioSourcesList();
            
        }
    }

    public AudioSource PlaySFX(string soundName, bool loop = false, GameObject anObjectToBindTo = null)
    {
        AudioClip clip = null;
        mClipDic.TryGetValue(soundName, out clip);

        if (clip == null)
        {
            // A name that fails to load is stored as null, and the null check above loads it again
            // on the next call.
            clip = Resources.Load<AudioClip>("Audio/Sound/" + soundName); 
            mClipDic[soundName] = clip;
        }


        if (clip == null)
        {
            Debug.LogError("sound not found：" + soundName);
            return null;
        }
        if (anObjectToBindTo == null)
        {
            anObjectToBindTo = mAudioGameObject;
        }
        return PlaySFX(clip, loop, anObjectToBindTo);
    }


    public AudioSource PlaySFX(AudioClip clip, bool loop = false, GameObject anObjectToBindTo = null)
    {
        if (clip == null)
        {
            return null;
        }
        if (anObjectToBindTo == null)
        {
            anObjectToBindTo = mAudioGameObject;
        }

        return PlaySFX(anObjectToBindTo, clip, 1.0f, loop);
    }


    /// <summary>
    /// Every call adds a new AudioSource component, so overlapping effects on one object never cut
    /// each other off.
    /// </summary>
    private AudioSource PlaySFX(GameObject anObjectToBindTo, AudioClip clip, float volum, bool loop)
    {
        AudioSource _currentAudioSource = anObjectToBindTo.AddComponent<AudioSource>();
        _currentAudioSource.priority = 10;
        _currentAudioSource.clip = clip;
        _currentAudioSource.volume = volum;
        _currentAudioSource.loop = loop;
        _currentAudioSource.mute = !Singleton<SysSvc>.Instance.IsSFXOn;

        if (!loop)
        {
            // One-shot sources remove themselves after the clip length scaled by timeScale plus
            // 0.2 s, so a 2 s clip at timeScale 1 goes after 2.2 s. Looping sources stay until
            // StopSFX or StopAllSFX.
            Destroy(_currentAudioSource, 0.2f + clip.length * Time.timeScale);
        }
        _currentAudioSource.Play();

        mSFXAudioSources.Add(_currentAudioSource);
        
        return _currentAudioSource;
    }


    public AudioSource PlayMusic(string musicName, bool isLoop)
    {
        // The name is recorded before the empty check and the load, so after a failed load or a
        // StopMusic call, a repeat of the same name still returns early.
        if (mCurMusicName == musicName)
        {
            return null;
        }
        mCurMusicName = musicName;

        // An empty name stops the music and keeps the empty name, so the next non-empty name
        // always starts.
        if (musicName == string.Empty)
        {
            mMusicAudioSource.Stop();
            return null;
        }

        AudioClip _clip = Resources.Load<AudioClip>("Audio/BGM/" + musicName);
        if (_clip == null)
        {
            Debug.LogError("sound not found：" + musicName);
            return null;
        }
        return PlayMusic(_clip, 1.0f, isLoop);
    }

    /// <summary>
    /// Bypasses mCurMusicName, so the name check in PlayMusic(string) does not see clips played
    /// this way.
    /// </summary>
    public AudioSource PlayMusic(AudioClip clip, float volume, bool loop)
    {
        mMusicAudioSource.Stop();
        mMusicAudioSource.priority = 1;
        mMusicAudioSource.clip = clip;
        mMusicAudioSource.volume = volume;
        mMusicAudioSource.loop = loop;
        mMusicAudioSource.mute = !Singleton<SysSvc>.Instance.IsMusicOn;
        mMusicAudioSource.Play();

        return mMusicAudioSource;
    }

    public void MuteSFX(bool mute)
    {
        AudioSource _source;
        int _count = mSFXAudioSources.Count;
        // Iterates from the end so that RemoveAt on a destroyed entry does not shift indices not
        // yet visited.
        for (int i = _count - 1; i >= 0; i--)
        {
            _source = mSFXAudioSources[i];
            if (_source != null)
            {
                _source.mute = mute;
            }
            else
            {
                mSFXAudioSources.RemoveAt(i);
            }
        }
    }

    public void MuteMusic(bool muted)
    {
        mMusicAudioSource.mute = muted;
    }

    public void MuteAllAudio(bool mute)
    {
        MuteSFX(mute);
        MuteMusic(mute);
    }

    /// <summary>
    /// Matches on clip name and, going backwards, stops only the most recently added matching
    /// effect before returning.
    /// </summary>
    public void StopSFX(string name)
    {
        AudioSource _source;
        int _count = mSFXAudioSources.Count;
        for (int i = _count - 1; i >= 0; i--)
        {
            _source = mSFXAudioSources[i];
            if (_source != null)
            {
                if (_source.clip.name == name)
                {
                    Destroy(_source);
                    mSFXAudioSources.RemoveAt(i);

                    return;
                }
            }
            else
            {
                mSFXAudioSources.RemoveAt(i);
            }
        }
    }

    public void StopAllSFX()
    {
        AudioSource _source;
        int _count = mSFXAudioSources.Count;
        for (int i = _count - 1; i >= 0; i--)
        {
            _source = mSFXAudioSources[i];
            if (_source != null)
            {
                Destroy(_source);
            }
            // Each entry is removed whether it is live or already destroyed, so the list ends
            // empty.
            mSFXAudioSources.RemoveAt(i);
        }
    }

    public void StopMusic()
    {
        mMusicAudioSource.Stop();
    }

    /// <summary>
    /// Removes only destroyed entries and leaves live sources and their mute state alone.
    /// </summary>
    private void CleanAudioSourcesList()
    {
        AudioSource _source;
        int _count = mSFXAudioSources.Count;
        for (int i = _count - 1; i >= 0; i--)
        {
            _source = mSFXAudioSources[i];
            if (_source == null)
            {
                mSFXAudioSources.RemoveAt(i);
            }
        }
    }
}
