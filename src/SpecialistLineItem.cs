/*
 * Holds inspector references for a specialist row: a portrait and a label.
 */
using UnityEngine;
using UnityEngine.UI;

    public class SpecialistLineItem : MonoBehaviour
    {
        public Portrait UnitPortrait;
        public Text UnitLabel;
    }
