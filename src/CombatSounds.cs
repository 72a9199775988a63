using UnityEngine;

/// <summary>
/// Scene singleton for the battle sounds: weapons, actions and hits. Each Play method plays its
/// clip once on SoundSource, so sounds may overlap.
/// </summary>
public class CombatSounds : MonoBehaviour
{
    /// <summary>
    /// Set by the first Awake; later copies remove themselves.
    /// </summary>
    public static CombatSounds instance;

    [Header("Source")]
    public AudioSource SoundSource;

    [Header("Weapons")]
    public AudioClip[] GunfireSounds;           //0-2 one-handed projectiles (1400-1402), 3-5 two-handed (1500-1502)
    public AudioClip[] GunfireSuccessiveSounds; //Bursts, in the same order
    public AudioClip SwingSound;
    public AudioClip HeavyMeleeSound;
    public AudioClip ReloadSound;
    public AudioClip IncomingSound;             //Artillery shells on their way

    [Header("Actions")]
    public AudioClip[] ActionNormalSounds;      //0 perk, 1 guard, 2 rally, 3 patch up
    public AudioClip[] ActionShieldSounds;      //0 shield bash, 1 shields up
    public AudioClip[] ActionAccessoriesSounds; //0 aid kit, 1 taser, 2 inhaler, 3 bugle, 4 explosion

    [Header("Hits")]
    public AudioClip MissSound;
    public AudioClip BlockSound;
    public AudioClip MeleeImpactSound;
    public AudioClip RangedImpactSound;
    public AudioClip GruntSound;

    void Awake()
    {
        // A second copy destroys its whole GameObject, not only this component.
        if (instance == null)
            instance = this;
        else if (instance != this)
            Destroy(gameObject);
    }

    /// <summary>
    /// A melee weapon has no shot of its own (Up The Gut fires whatever is equipped), so it swings.
    /// </summary>
    public void PlayGunfire(int _weaponNumber)
    {
        // Any number below 1400 is treated as melee.
        if (_weaponNumber < 1400)
        {
            PlaySwing();
            return;
        }
        SoundSource.PlayOneShot(GunfireSounds[GunfireIndex(_weaponNumber)]);
    }

    /// <summary>
    /// Expects a projectile number, 1400 up. Unlike PlayGunfire, it has no melee fallback.
    /// </summary>
    public void PlayGunfireSuccessive(int _weaponNumber)
    {
        SoundSource.PlayOneShot(GunfireSuccessiveSounds[GunfireIndex(_weaponNumber)]);
    }

    public void PlaySwing()
    {
        SoundSource.PlayOneShot(SwingSound);
    }

    public void PlayHeavyMelee()
    {
        SoundSource.PlayOneShot(HeavyMeleeSound);
    }

    public void PlayActionReload()
    {
        SoundSource.PlayOneShot(ReloadSound);
    }

    public void PlayIncoming()
    {
        SoundSource.PlayOneShot(IncomingSound);
    }

    /// <summary>
    /// _sound indexes the array in the order its field comment lists. An index outside it throws
    /// IndexOutOfRangeException.
    /// </summary>
    public void PlayActionNormal(int _sound)
    {
        SoundSource.PlayOneShot(ActionNormalSounds[_sound]);
    }

    public void PlayActionShield(int _sound)
    {
        SoundSource.PlayOneShot(ActionShieldSounds[_sound]);
    }

    public void PlayActionAccessories(int _sound)
    {
        SoundSource.PlayOneShot(ActionAccessoriesSounds[_sound]);
    }

    public void PlayMiss()
    {
        SoundSource.PlayOneShot(MissSound);
    }

    public void PlayBlock()
    {
        SoundSource.PlayOneShot(BlockSound);
    }

    public void PlayImpact(bool _ranged)
    {
        if (_ranged)
            SoundSource.PlayOneShot(RangedImpactSound);
        else
            SoundSource.PlayOneShot(MeleeImpactSound);
    }

    public void PlayGrunt()
    {
        SoundSource.PlayOneShot(GruntSound);
    }

    /// <summary>
    /// One-handed projectiles (1400 up) come first, two-handed ones (1500 up) after them.
    /// </summary>
    private int GunfireIndex(int _weaponNumber)
    {
        // 1401 gives 1, and 1502 gives 3 + 2 = 5. Both gunfire arrays need six clips in this
        // order.
        if (_weaponNumber >= 1500)
            return 3 + _weaponNumber - 1500;
        return _weaponNumber - 1400;
    }
}
