/*
 * Applies power as damage to the HealthStats of targets the weapon touches while canDamage is set.
 * againstEnemy picks which tags count: Enemy and EnemyTNT, or Friendly and FriendlyTNT. Each hit
 * plays hitSound and records the target in hittedObject. Charged then clears that record after
 * chargeTime, so the same target can be hit again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Weapon : MonoBehaviour
{
    public int power;
    public bool againstEnemy;
    public bool canDamage;
    public float chargeTime;
    public GameObject hittedObject;
    /// <summary>
    /// Counts hits so that Charged can tell whether its own hit is still the latest.
    /// </summary>
    private int hits;

    public AudioClip hitSound;
    private AudioSource aSource;
    // Start is called before the first frame update
    void Start()
    {
        aSource = GetComponent<AudioSource>();
    }

    private void OnTriggerEnter(Collider other)
    {
        // Blocks repeat hits on the recorded object until Charged clears it; a different object
        // can be hit at once.
        if (canDamage && other.gameObject != hittedObject)
        {
            // The pitch changes before the tag checks, so it also changes on touches that deal no
            // damage.
            aSource.pitch = Random.Range(0.9f, 1.1f);

            if (againstEnemy)
            {
                if (other.gameObject.tag == "Enemy")
                {
                    // No clamp is applied here: with power 10, a curHealth of 5 becomes -5.
                    other.gameObject.GetComponent<HealthStats>().curHealth -= power;
                    hittedObject = other.gameObject;
                    aSource.PlayOneShot(hitSound);
                    StartCoroutine(Charged());
                }
                if (other.gameObject.tag == "EnemyTNT")
                {
                    other.gameObject.GetComponent<HealthStats>().curHealth -= power;
                    hittedObject = other.gameObject;
                    aSource.PlayOneShot(hitSound);
                    StartCoroutine(Charged());
                }
            }
            else
            {
                if (other.gameObject.tag == "Friendly")
                {
                    other.gameObject.GetComponent<HealthStats>().curHealth -= power;
                    hittedObject = other.gameObject;
                    aSource.PlayOneShot(hitSound);
                    StartCoroutine(Charged());
                }
                if (other.gameObject.tag == "FriendlyTNT")
                {
                    other.gameObject.GetComponent<HealthStats>().curHealth -= power;
                    hittedObject = other.gameObject;
                    aSource.PlayOneShot(hitSound);
                    StartCoroutine(Charged());
                }
            }
        }        
    }

    public IEnumerator Charged()
    {
        // Uses scaled time, so the wait stops while timeScale is 0. Only the latest hit's wait clears:
        // with chargeTime 1, hitting A at 0s and B at 0.5s clears B at 1.5s.
        int hit = ++hits;
        yield return new WaitForSeconds(chargeTime);
        if (hit == hits)
        {
            hittedObject = null;
        }
    }
}
