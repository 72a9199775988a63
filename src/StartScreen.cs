using UnityEngine;

/// <summary>
/// Scene singleton for the start menu shown before a game begins.
/// </summary>
public class StartScreen : MonoBehaviour
{
    public static StartScreen instance;

    public SaveLoad saveLoad;

    void Awake()
    {
        if (instance == null)
            instance = this;
        else if (instance != this)
            Destroy(gameObject);
    }
}
