using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Pre-battle greeting: the message with the portraits of the player's and the enemy's speakers.
/// </summary>
public class MessagePanel : MonoBehaviour
{
    public Text MessageLabel;
    public Portrait PlayerPortrait;
    public Portrait EnemyPortrait;
}
