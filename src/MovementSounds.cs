using UnityEngine;

/// <summary>
/// Scene singleton for the sound of the party travelling, which loops on MovementSource while the
/// party moves.
/// </summary>
public class MovementSounds : MonoBehaviour
{
    public static MovementSounds instance;

    [Header("Source")]
    public AudioSource MovementSource;

    void Awake()
    {
        if (instance == null)
            instance = this;
        else if (instance != this)
            Destroy(gameObject);
    }

    public void StopMovement()
    {
        MovementSource.Stop();
    }
}
