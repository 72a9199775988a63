/// <summary>
/// Tutorial numbers that screens name rather than write as numbers: the number of each one's
/// GameText.th (title) and GameText.t (text) pair.
/// </summary>
public enum TutorialLookupEnum
{
    Leadership = 25,
    KillNotch = 26,
    Promotion = 27
}
