using System.Collections;
using UnityEngine;

/// <summary>
/// Scene singleton for the battle's keyboard shortcuts: while the player chooses an action, the
/// number keys 1 to 9 press the command bar's buttons in order. Combat allows the keys when a
/// player unit's turn starts and forbids them once an action runs.
/// </summary>
public class CombatActionKeyPress : MonoBehaviour
{
    public static CombatActionKeyPress instance;

    public bool keyPressAllowed = false;

    void Awake()
    {
        if (instance == null)
            instance = this;
        else if (instance != this)
            Destroy(gameObject);
    }

    void Start()
    {
        StartCoroutine(ListenForKeys());
    }

    private IEnumerator ListenForKeys()
    {
        while (true)
        {
            if (keyPressAllowed)
            {
                for (int i = 0; i < 9 && i < CombatUI.instance.CommandButtons.Count; i++)
                {
                    if (Input.GetKeyDown(KeyCode.Alpha1 + i) && CombatUI.instance.CommandButtons[i].interactable)
                    {
                        CombatUI.instance.CommandButtons[i].onClick.Invoke();
                        break;
                    }
                }
            }
            yield return null;
        }
    }
}
