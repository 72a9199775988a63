using UnityEngine;

/// <summary>
/// The circles that mark where the player clicked on the map. MouseDestination[0] marks the
/// destination of the party's current move.
/// </summary>
public class MouseClickCircle : MonoBehaviour
{
    public static MouseClickCircle instance;

    public SpriteRenderer[] MouseDestination;

    void Awake()
    {
        if (instance == null)
            instance = this;
        else if (instance != this)
            Destroy(gameObject);
    }
}
