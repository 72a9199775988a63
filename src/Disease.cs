/// <summary>
/// A lasting illness: minor 0..3 or major 10..13. It has no duration; only a hospital clears it.
/// Unit.DeductDiseasePenalty reads its stat penalties by diseaseNumber; 3 and 13 carry none.
/// </summary>
[System.Serializable]
public class Disease
{
    public int diseaseNumber;
    public string diseaseName;
    public string diseasePenaltyDescription;

    /// <summary>
    /// Stores the number, then sets the name and penalty text for it. Penalty text is built from
    /// GameData values, so changing a penalty constant also changes what is shown. A number outside
    /// 0..3 and 10..13 matches no case, so the name and description keep whatever they held.
    /// </summary>
    public void InitializeDisease(int _diseaseNumber)
    {
        diseaseNumber = _diseaseNumber;

        switch (diseaseNumber)
        {
            //minor
            case 0:
                diseaseName = GameText.diseaseMinor0;
                diseasePenaltyDescription = "(-" + GameData.diseasePenaltySmall + ") " + GameText.hitPoints;
                break;
            case 1:
                diseaseName = GameText.diseaseMinor1;
                diseasePenaltyDescription = "(-" + GameData.diseasePenaltySmall + ") " + GameText.hitChance;
                break;
            case 2:
                diseaseName = GameText.diseaseMinor2;
                // Two penalties are joined by " ■ ". Initiative takes the b value on its larger
                // scale, giving "(-10) " + initiative text + " ■ (-5) " + critical chance text.
                diseasePenaltyDescription = "(-" + GameData.diseasePenaltySmallb + ") " + GameText.initiative + " ■ (-" + GameData.diseasePenaltySmall + ") " + GameText.criticalChance;
                break;
            // Minor 3 and major 3 set only the name and leave the description as it was.
            case 3:
                diseaseName = GameText.diseaseMinor3;
                break;

            //major
            case 10:
                diseaseName = GameText.diseaseMajor0;
                diseasePenaltyDescription = "(-" + GameData.diseasePenaltyLarge + ") " + GameText.hitPoints;
                break;
            case 11:
                diseaseName = GameText.diseaseMajor1;
                diseasePenaltyDescription = "(-" + GameData.diseasePenaltyLarge + ") " + GameText.hitChance;
                break;
            case 12:
                diseaseName = GameText.diseaseMajor2;
                // Major 2 pairs 10 critical chance with 4 hit damage, the b value for damage.
                diseasePenaltyDescription = "(-" + GameData.diseasePenaltyLarge + ") " + GameText.criticalChance + " ■ (-" + GameData.diseasePenaltyLargeb + ") " + GameText.hitDamage;
                break;
            case 13:
                diseaseName = GameText.diseaseMajor3;
                break;
        }
    }
}
