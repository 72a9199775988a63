/*
 * Holds inspector references for a tradesman box: name and info labels and a portrait.
 */
using UnityEngine;
using UnityEngine.UI;

    public class TradesmanBox : MonoBehaviour
    {
        public Text NameLabel;
        public Text InfoLabel;
        public Image Portrait;
    }
