/*
 * Plays named audio clips. On enable, each AudioSource in SoundSources and MusicSources is filed
 * under its GameObject name, and every call looks sources up by that name. Effects requested with
 * PlayingSound are queued, deduplicated and capped at effectCount, then played together in
 * LateUpdate; the other calls play, loop or stop a source at once. Only one background music
 * source is current at a time. When soundSwitch or musicSwitch in DataManger is 0, new playback is
 * skipped, but sound already playing is not stopped.
 */
using UnityEngine;
using System.Collections;
using jalriNor.Unity;
using System.Collections.Generic;

public class SoundManager : SingletonScript<SoundManager>
{
    private List<string> effects;

    /// <summary>
    /// Name-to-source maps filled in initSounds. If two sources share a name, the last one wins.
    /// </summary>
    private Hashtable allSounds;
    private Hashtable allMusics;
    public List<AudioSource> SoundSources;
    public List<AudioSource> MusicSources;
    private AudioSource currentMusic;


    /// <summary>
    /// 同时可以发出音效的最大个数
    /// </summary>
    public int effectCount = 3;

    private int callCount = 0;

    private static int COIN_SOUND_COUNT = 4;

    public void OnEnable()
    {
        initSounds();
    }

    /// <summary>
    /// 初始化声音
    /// </summary>
    void initSounds()
    {
        allSounds = new Hashtable();
        allMusics = new Hashtable();
        for (int i = 0; i < SoundSources.Count; i++)
        {
            allSounds[SoundSources[i].gameObject.name] = SoundSources[i];
        }
        for (int i = 0; i < MusicSources.Count; i++)
        {
            allMusics[MusicSources[i].gameObject.name] = MusicSources[i];
        }
        effects = new List<string>();
    }

    /// <summary>
    /// 播放声音
    /// </summary>
    /// <param name="_soundName"></param>
    public void PlayingSound(string _soundName)
    {
        // A request is dropped when effectCount names are already queued or the same name is
        // already queued; with 3, a fourth distinct name is ignored. The sound switch is checked
        // later, in LateUpdate.
        if (effects.Count >= effectCount)
        {
            return;
        }
        if (effects.Contains(_soundName))
        {
            return;
        }
        effects.Add(_soundName);
    }

    public void PlayingSoundLoop(string _soundName)
    {
        if (DataManger.Instance.getInt(DataManger.DataType.soundSwitch) == 0)
            return;
        if (allSounds.Contains(_soundName))
        {
            AudioSource source = (allSounds[_soundName]) as AudioSource;
            // A looping sound that is already playing is left alone, not restarted.
            if (source.isPlaying)
            {
                return;
            }
            source.loop = true;
            source.Play();
        }
    }

    public void StopSoundLoop(string _soundName)
    {
        if (allSounds == null)
        {
            return;
        }
        if (allSounds.Contains(_soundName))
        {
            AudioSource source = (allSounds[_soundName]) as AudioSource;
            source.Stop();
        }
    }

    /// <summary>
    /// 播放声音
    /// </summary>
    /// <param name="_soundName"></param>
    public void PlayingSoundOnce(string _soundName)
    {
        // Guards against calls made before OnEnable has filled the tables.
        if (allSounds == null)
        {
            return;
        }
        if (DataManger.Instance.getInt(DataManger.DataType.soundSwitch) == 0)
            return;
        if (allSounds.Contains(_soundName))
        {
            AudioSource source = (allSounds[_soundName]) as AudioSource;
            // A one-shot that is already playing is stopped and restarted from the beginning.
            if (source.isPlaying)
            {
                source.Stop();
            }
            source.loop = false;
            source.Play();
        }
    }

    public void PlayingSoundOnce(string _soundName, float delay)
    {
        if (allSounds == null)
        {
            return;
        }
        if (DataManger.Instance.getInt(DataManger.DataType.soundSwitch) == 0)
            return;
        if (allSounds.Contains(_soundName))
        {
            AudioSource source = (allSounds[_soundName]) as AudioSource;
            if (source.isPlaying)
            {
                source.Stop();
            }
            source.loop = false;
            // PlayDelayed takes its delay in seconds.
            source.PlayDelayed(delay);
        }
    }

    public void StopSoundOnce(string _soundName)
    {
        if (allSounds == null)
        {
            return;
        }
        if (allSounds.Contains(_soundName))
        {
            AudioSource source = (allSounds[_soundName] as AudioSource);
            source.Stop();
        }
    }
    /// <summary>
    /// 播放集合中的声音
    /// </summary>
    public void LateUpdate()
    {
        if (effects.Count == 0)
        {
            return;
        }
        // With sound off the queued names are dropped, so they don't play once sound is turned
        // back on.
        if (DataManger.Instance.getInt(DataManger.DataType.soundSwitch) == 0)
        {
            effects.Clear();
            return;
        }
        for (int i = 0; i < effects.Count; i++)
        {
            string name = effects[i];
            if (allSounds.Contains(name))
            {
                // Play here leaves the loop flag as PlayingSoundLoop or PlayingSoundOnce last set
                // it.
                AudioSource source = (allSounds[name] as AudioSource);
                source.Play();
            }
        }
        effects.Clear();
    }

    /// <summary>
    /// 停止所有声音
    /// </summary>
    public void stopAll()
    {
        if (currentMusic != null)
        {
            currentMusic.Stop();
        }
        // Looping sounds are in allSounds too, so they stop as well.
        foreach (string key in allSounds.Keys)
        {
            (allSounds[key] as AudioSource).Stop();
        }
        effects.Clear();
    }

    public void StartBGM(string name)
    {
        StartBGM(name, 0);
    }

    public void StartBGM(string name, float delay)
    {
        // With music off, the call returns without stopping music that is already playing.
        if (DataManger.Instance.getInt(DataManger.DataType.musicSwitch) == 0)
            return;
        if (allMusics.Contains(name))
        {
            if (currentMusic != null && currentMusic.isPlaying)
            {
                currentMusic.Stop();
            }
            currentMusic = (allMusics[name]) as AudioSource;
            currentMusic.loop = true;
            // Play with a ulong counts the delay in samples at 44.1 kHz, so a delay of 1 becomes
            // 44100 samples, about one second.
            currentMusic.Play((ulong)(delay * 44100));
        }
    }

    public void StopBGM()
    {
        if (currentMusic != null && currentMusic.isPlaying)
            currentMusic.Stop();
    }
}
