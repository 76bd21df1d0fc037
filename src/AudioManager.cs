/*
 * Plays background music and sound effects through two AudioSource components on this GameObject,
 * one for each. Awake binds or rebuilds that pair, so every other method depends on it having run
 * first. Music methods touch only musicSource and sound methods only soundSource, so a sound
 * effect never cuts off the music.
 */
using UnityEngine;
using UnityEngine.UI;

public class AudioManager : Singleton<AudioManager>
{
    public AudioSource musicSource;
    public AudioSource soundSource;

    private void Awake()
    {
        AudioSource[] sources = gameObject.GetComponents<AudioSource>();
        if (sources.Length == 2)
        {
            musicSource = sources[0];
            soundSource = sources[1];
        }
        else
        {
            Debug.LogWarning("AudioManager does not contain the exact number of AudioSource components. Removing existing.");
            foreach (var source in sources)
            {
                Destroy(source);
            }
            musicSource = gameObject.AddComponent<AudioSource>();
            musicSource.volume = 0.5f;
            soundSource = gameObject.AddComponent<AudioSource>();
        }
    }

    public void PlayMusic(AudioClip music, bool loop = false)
    {
        if (music != null)
        {
            // Asking for the clip already assigned returns early without restarting it, even when
            // that track is stopped or paused.
            if (musicSource.clip != null && musicSource.clip == music)
            {
                return;
            }
            else
            {
                musicSource.Stop();
                musicSource.clip = music;
                musicSource.loop = loop;
                musicSource.Play();
            }
        }
    }

    public AudioClip GetCurrentMusicClip()
    {
        return musicSource.clip;
    }

    public void StopMusic()
    {
        musicSource.Stop();
    }

    public void PlayMusic()
    {
        musicSource.Play();
    }

    public void PauseMusic()
    {
        musicSource.Pause();
    }

    public void UnPauseMusic()
    {
        musicSource.UnPause();
    }

    public bool IsMusicPlaying()
    {
        return musicSource.isPlaying;
    }

    public void PlaySound(AudioClip sound, bool loop = false)
    {
        if (sound != null)
        {
            // Stopping first cuts off a looping sound left by an earlier call. A one-shot leaves
            // clip untouched, while a looping sound must be set as clip to repeat.
            soundSource.Stop();
            if (!loop)
            {
                soundSource.loop = false;
                soundSource.PlayOneShot(sound);
            }
            else
            {
                soundSource.loop = true;
                soundSource.clip = sound;
                soundSource.Play();
            }
        }
    }

    public void StopSoud()
    {
        soundSource.Stop();
    }
}
