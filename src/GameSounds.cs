using UnityEngine;

/// <summary>
/// Scene singleton for the interface sounds: each Play method plays its clip once on SoundSource,
/// so sounds may overlap.
/// </summary>
public class GameSounds : MonoBehaviour
{
    public static GameSounds instance;

    [Header("Source")]
    public AudioSource SoundSource;

    [Header("Buttons")]
    public AudioClip SelectSound;
    public AudioClip OpenButtonSound;
    public AudioClip SubButtonSound;
    public AudioClip SmallButtonSound;
    public AudioClip CancelSound;
    public AudioClip ChipsSound;

    [Header("Events")]
    public AudioClip DrumsSound;
    public AudioClip TomsDrumsSound;
    public AudioClip HornSound;

    [Header("Sets")]
    public AudioClip[] CraftingSounds;  //0 built or upgraded, 1 crafted, 3 modification or tape
    public AudioClip[] OtherSounds;     //1 built, 2 equip, 3 weapon, 4 butcher, 8 mount, 9 unmount, 11 attack base, 12/13/16 base attacked or destroyed

    void Awake()
    {
        // The first GameSounds to wake keeps the static slot. A later copy destroys its whole
        // GameObject, not just this component, so nothing else should sit on a duplicate.
        if (instance == null)
            instance = this;
        else if (instance != this)
            Destroy(gameObject);
    }

    public void PlaySelect()
    {
        SoundSource.PlayOneShot(SelectSound);
    }

    public void PlayOpenButton()
    {
        SoundSource.PlayOneShot(OpenButtonSound);
    }

    public void PlaySubButton()
    {
        SoundSource.PlayOneShot(SubButtonSound);
    }

    public void PlaySmallButton()
    {
        SoundSource.PlayOneShot(SmallButtonSound);
    }

    public void PlayCancel()
    {
        SoundSource.PlayOneShot(CancelSound);
    }

    public void PlayChips()
    {
        SoundSource.PlayOneShot(ChipsSound);
    }

    public void PlayDrums()
    {
        SoundSource.PlayOneShot(DrumsSound);
    }

    public void PlayTomsDrums()
    {
        SoundSource.PlayOneShot(TomsDrumsSound);
    }

    public void PlayHorn()
    {
        SoundSource.PlayOneShot(HornSound);
    }

    public void PlayCrafting(int _sound)
    {
        // _sound is used as a raw index. A value outside CraftingSounds throws
        // IndexOutOfRangeException and no sound plays.
        SoundSource.PlayOneShot(CraftingSounds[_sound]);
    }

    public void PlayOther(int _sound)
    {
        // Same raw-index rule as PlayCrafting. The numbers in the OtherSounds note only hold while
        // the array order set in the Inspector matches them.
        SoundSource.PlayOneShot(OtherSounds[_sound]);
    }
}
