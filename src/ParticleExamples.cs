/*
 * A serializable record for one example particle effect, holding its text, its GameObject and its
 * placement.
 */
using UnityEngine;

[System.Serializable]
public class ParticleExamples : System.Object
{
    public string title;
    /// <summary>
    /// Shown as a multi-line box in the Inspector.
    /// </summary>
    [TextArea]
    public string description;
    public bool isWeaponEffect;
    public GameObject particleSystemGO;
    public Vector3 particlePosition;
    public Vector3 particleRotation;
}
