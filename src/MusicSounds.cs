using System.Collections;
using UnityEngine;

/// <summary>
/// Scene singleton for the music on MusicSource, which fades out when a fight is over.
/// </summary>
public class MusicSounds : MonoBehaviour
{
    public static MusicSounds instance;

    [Header("Source")]
    public AudioSource MusicSource;

    private float fullVolume;

    void Awake()
    {
        if (instance == null)
            instance = this;
        else if (instance != this)
            Destroy(gameObject);

        fullVolume = MusicSource.volume;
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
