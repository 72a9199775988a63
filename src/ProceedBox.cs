using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scene singleton for the shared confirm box. A caller clears YesButton's listeners, sets
/// UIStatus.proceedBoxOpen, shows the box, fills it with one of the Populate methods and adds its
/// own Yes listener, which closes the box again. No closes it without doing anything.
/// </summary>
public class ProceedBox : MonoBehaviour
{
    public static ProceedBox instance;

    [Header("Labels")]
    public Text MessageLabel;
    public Text YesLabel;
    public Text NoLabel;

    [Header("Buttons")]
    public Button YesButton;
    public Button NoButton;

    void Awake()
    {
        if (instance == null)
            instance = this;
        else if (instance != this)
            Destroy(gameObject);

        NoButton.onClick.AddListener(Close);
    }

    public void Close()
    {
        UIStatus.proceedBoxOpen = false;
        gameObject.SetActive(false);
        GameSounds.instance.PlayCancel();
    }

    /// <summary>
    /// The warning reads more cautious when the defenders outnumber the attackers.
    /// </summary>
    public void PopulateAttackBox(List<Unit> _attackers, List<Unit> _defenders)
    {
        if (_defenders.Count > _attackers.Count)
            Populate(GameText.cautionWithAttack);
        else
            Populate(GameText.proceedWithAttack);
    }

    public void PopulateButcherBox(Unit _unit)
    {
        if (_unit is Dog)
            Populate(GameText.proceedWithButcherDog);
        else if (_unit.isAnimal)
            Populate(GameText.proceedWithButcherPig);
        else
            Populate(GameText.proceedWithButcher);
    }

    public void PopulateReleaseBox(Unit _unit)
    {
        if (_unit is Dog)
            Populate(GameText.proceedWithReleaseDog);
        else if (_unit.isAnimal)
            Populate(GameText.proceedWithReleasePig);
        else
            Populate(GameText.proceedWithRelease);
    }

    public void PopulateMarryBox(Unit _unit)
    {
        Populate(GameText.proceedWithMarry);
    }

    public void PopulateRetireBox()
    {
        Populate(GameText.proceedWithRetire);
    }

    public void PopulateRevealBaseBox()
    {
        Populate(GameText.proceedWithLeak);
    }

    void Populate(string _message)
    {
        MessageLabel.text = _message;
        YesLabel.text = GameText.yes;
        NoLabel.text = GameText.no;
    }
}
