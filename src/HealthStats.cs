/*
 * Holds a unit's current health as a plain integer field.
 */
using UnityEngine;

public class HealthStats : MonoBehaviour
{
    public int curHealth;
}
