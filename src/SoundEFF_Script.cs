using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Effect sounds, each on a channel of its own so that several can play at once. Play returns the
/// channel, which Stop and IsPlaying take; -1 when the effect option is off. Also the vibration.
/// </summary>
public class SoundEFF_Script : MonoBehaviour
{
    private static SoundEFF_Script m_instance;

    public static SoundEFF_Script _I
    {
        get
        {
            if (m_instance == null)
            {
                m_instance = FindObjectOfType(typeof(SoundEFF_Script)) as SoundEFF_Script;
            }

            if (m_instance == null)
            {
                GameObject container = new GameObject("SoundEFF");
                m_instance = container.AddComponent(typeof(SoundEFF_Script)) as SoundEFF_Script;

                DontDestroyOnLoad(container);
            }

            return m_instance;
        }
    }

    List<AudioSource> Channel = new List<AudioSource>();

    public int Play(int index)
    {
        return Play(index, false);
    }

    public int Play(int index, bool loop)
    {
        if (_G._I.Option_Eff_Sound != 0)
        {
            return -1;
        }
        return PlayClip("3_Sound/EFF/" + index, loop);
    }

    /// <summary>A jingle that stands in for the music, so it follows the music option.</summary>
    public int PlayBGM(int index)
    {
        if (_G._I.Option_BG_Sound != 0)
        {
            return -1;
        }
        return PlayClip("3_Sound/EFF/" + index, false);
    }

    int PlayClip(string path, bool loop)
    {
        int channel = Channel.FindIndex(c => !c.isPlaying);
        if (channel < 0)
        {
            Channel.Add(gameObject.AddComponent(typeof(AudioSource)) as AudioSource);
            channel = Channel.Count - 1;
        }
        Channel[channel].clip = Resources.Load<AudioClip>(path);
        Channel[channel].loop = loop;
        Channel[channel].Play();
        return channel;
    }

    public bool IsPlaying(int channel)
    {
        return channel >= 0 && channel < Channel.Count && Channel[channel].isPlaying;
    }

    public void Stop()
    {
        foreach (AudioSource c in Channel)
        {
            c.Stop();
        }
    }

    public void Stop(int channel)
    {
        if (channel >= 0 && channel < Channel.Count)
        {
            Channel[channel].Stop();
        }
    }

    public void Vibrate()
    {
        if (_G._I.Option_Vibration == 0)
        {
            Handheld.Vibrate();
        }
    }
}

/// <summary>Button and shop sounds, by effect number.</summary>
public enum SE
{
    Button_Act_2 = 4,
    Button_Act_3 = 5,
    Button_Act_4 = 6,
    Buy_Success = 8,
    Sell_Success = 9,
    Upgrade = 10,
    Equip = 11,
    Open_box_i = 12,
}
