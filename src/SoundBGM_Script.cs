/*
 * Plays background music from one shared object: _I returns a script found in the scene, or else
 * makes a new object kept through scene loads, and Play loads the numbered clip from 3_Sound/BGM
 * onto one AudioSource, made on first use, and loops it.
 */
using UnityEngine;

/// <summary>The music: one track at a time, looping, while the music option is on (0).</summary>
public class SoundBGM_Script : MonoBehaviour
{
    private static SoundBGM_Script m_instance;

    public static SoundBGM_Script _I
    {
        get
        {
            if (m_instance == null)
            {
                m_instance = FindObjectOfType(typeof(SoundBGM_Script)) as SoundBGM_Script;
            }

            if (m_instance == null)
            {
                GameObject container = new GameObject("SoundBGM");
                m_instance = container.AddComponent(typeof(SoundBGM_Script)) as SoundBGM_Script;

                DontDestroyOnLoad(container);
            }

            return m_instance;
        }
    }

    AudioSource Music;

    public void Play(int index)
    {
        // With the option off, Play returns early, and a track that is already playing keeps on.
        if (_G._I.Option_BG_Sound != 0)
        {
            return;
        }
        if (Music == null)
        {
            Music = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
        }
        Music.clip = Resources.Load<AudioClip>("3_Sound/BGM/" + index);
        Music.loop = true;
        Music.Play();
    }

    public void Stop()
    {
        if (Music != null)
        {
            Music.Stop();
        }
    }
}
