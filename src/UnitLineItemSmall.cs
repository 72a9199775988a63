using UnityEngine;
using UnityEngine.UI;

    /// <summary>
    /// Holds inspector references for a compact unit row: a portrait and a label.
    /// </summary>
    public class UnitLineItemSmall : MonoBehaviour
    {
        public Portrait UnitPortrait;
        public Text UnitLabel;
    }
