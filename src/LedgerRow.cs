using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One line of the ledger: what the amount is for, and the amount.
/// </summary>
public class LedgerRow : MonoBehaviour
{
    public Text TextLabel;
    public Text AmountLabel;
}
