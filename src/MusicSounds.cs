using System.Collections;
using UnityEngine;

/// <summary>
/// Scene singleton for the music: the battle theme loops on MusicSource while a fight lasts and
/// fades out when it is over.
/// </summary>
public class MusicSounds : MonoBehaviour
{
    public static MusicSounds instance;

    [Header("Source")]
    public AudioSource MusicSource;

    [Header("Music")]
    public AudioClip CombatMusic;

    private float fullVolume;

    void Awake()
    {
        if (instance == null)
            instance = this;
        else if (instance != this)
            Destroy(gameObject);

        fullVolume = MusicSource.volume;
    }

    public void PlayCombatMusic()
    {
        MusicSource.volume = fullVolume;
        MusicSource.clip = CombatMusic;
        MusicSource.loop = true;
        MusicSource.Play();
    }

    public void FadeOutMusic(float _seconds)
    {
        StartCoroutine(FadeOut(_seconds));
    }

    /// <summary>
    /// Lowers the volume a little each frame; at the end the music stops and the volume is set
    /// back, so the next piece plays at full volume.
    /// </summary>
    private IEnumerator FadeOut(float _seconds)
    {
        float _time = 0f;
        while (_time < _seconds)
        {
            _time += Time.deltaTime;
            MusicSource.volume = fullVolume * Mathf.Clamp01(1f - _time / _seconds);
            yield return null;
        }
        MusicSource.Stop();
        MusicSource.volume = fullVolume;
    }
}
